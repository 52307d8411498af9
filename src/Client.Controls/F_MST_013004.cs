/*
 * Dialog for naming a mould label print layout and choosing its product type, driven by a mode the
 * caller sets in FromForm before showing it. On Load, modes 1 and 2 only set the caption, with
 * mode 2 prefilling the name from LayoutName. Any other mode fetches the layout by LayoutID and
 * fills the controls. btnOK requires a name, then asks the service whether the chosen product type
 * already has a layout. Only after both checks does it either save the edit through SaveEditLayout
 * (mode 3) or copy the entered values into the public properties for the caller to read. Every
 * service call goes through SystemModuleProxy.Service.DoBarCodePrint with a namespace, an
 * operation name and a property bag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Client.CommonModule;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    public partial class F_MST_013004 : DKFormBase
    {
        /// <summary>
        /// IsExistInvoice and SaveEditLayout share this request object. Each rebuilds it just
        /// before sending, so the lambda passed to DoAsync reads the request that was just built.
        /// </summary>
        ClientRequestEntity _clientRequestEntity = null;
        bool _canChangedText = true;

        /// <summary>
        /// 0--编辑
        /// 1--另存为模板
        /// 2--导入模板
        /// </summary>
        public int FromForm { get; set; }
        /// <summary>
        /// 模具标签打印模板
        /// </summary>
        public int LayoutID { get; set; }
        /// <summary>
        /// 模具标签打印模板
        /// </summary>
        public string LayoutName { get; set; }
        /// <summary>
        /// 产品类型代码
        /// </summary>
        public int? GoodsTypeID { get; set; }
        /// <summary>
        /// 产品类型代码
        /// </summary>
        public string GoodsTypeCode { get; set; }
        /// <summary>
        /// 产品类型名称
        /// </summary>
        public string GoodsTypeName { get; set; }

        public int? LogoID { get; set; }
        public string LogoName { get; set; }

        public string Remarks { get; set; }

        public F_MST_013004()
        {
            InitializeComponent();
            InitializeControlText();
        }

        private void F_MST_013004_Load(object sender, EventArgs e)
        {
            try
            {
                // Modes 1 and 2 force the validity flag on and hide it, so the user cannot change
                // it.
                if (1 == FromForm)                                          //1--另存为模板
                {
                    chkValueFlag.Checked = true;
                    chkValueFlag.Visible = false;
                    this.Text = "标签另存为...";
                }
                else if (2 == FromForm)                                     //2--导入模板
                {
                    chkValueFlag.Checked = true;   //默认有效
                    chkValueFlag.Visible = false;
                    txtInvoiceName.Text = LayoutName;
                    this.Text = "导入标签";
                }
                else
                {                                                           //0--编辑
                    this.Text = "编辑模具标签信息";
                    chkValueFlag.Visible = true;

                    ClientRequestEntity request = new ClientRequestEntity();
                    request.NameSpace = "MouldLableLayout";
                    request.Name = "GetMouldLablePrintLayoutInfo";

                    // The lookup is keyed only by LayoutID, so the caller must set LayoutID before
                    // the form loads in this mode.
                    request.Properties["LayoutID"] = this.LayoutID;
                    ServiceResultEntity result = SystemModuleProxy.Service.DoBarCodePrint(request);

                    // Only the first row of the first table is used. A table with no rows makes
                    // Rows[0] throw, and the catch below handles it.
                    if (result != null && result.Data != null && result.Data.Tables.Count>0)
                    {
                        DataRow dr = result.Data.Tables[0].Rows[0];

                        scbGoodsType.CheckedData = result.Data.Tables[0];
                        scbGoodsType.Text = dr["GoodsTypeName"].ToString();
                        txtInvoiceName.Text = dr["layoutName"].ToString();
                        txtRemark.Text = dr["Remarks"].ToString();
                        // valueflag is compared as text: only "1" checks the box, and any other
                        // value, including empty, leaves it unchecked.
                        chkValueFlag.Checked = dr["valueflag"].ToString() == "1";
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors go to ExceptionManager with the form, method name and caption rather than
                // reaching the caller.
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Because of Trim, a name made only of spaces counts as empty. The message fills
                // "标签名称" into both {0} placeholders.
                if (string.IsNullOrEmpty(txtInvoiceName.Text.Trim()))
                {
                    MessageBox.Show(string.Format("{0}是必须输入项目，请输入{0}。", "标签名称"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtInvoiceName.Focus();
                    return;
                }

                // The duplicate check runs in every mode, before any branch. It sends the chosen
                // product type together with the current LayoutID.
                bool result = IsExistInvoice();
                if (result)
                {
                    MessageBox.Show(string.Format("不允许进行该操作，原因：{0}。", "在该产品类别中已存在标签模板"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    scbGoodsType.Focus();
                    return;
                }

                if (FromForm == 2)                              //2--导入模板
                {
                }
                else if (FromForm == 3)                         //3--编辑
                {
                    // If Status is not Success, the dialog stays open and no message is shown.
                    ServiceResultEntity saveEdit = SaveEditLayout();
                    if (saveEdit.Status == Constant.ServiceResultStatus.Success)
                    {
                        MessageBox.Show(string.Format("{0}的{1}操作成功完成了。", "编辑模具标签信息", "保存"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                else
                {
                    // This branch saves nothing; it copies the product type, trimmed name and
                    // trimmed remark into the public properties. The + "" turns a null
                    // SearchedValue into an empty string. Setting DialogResult on a modal form
                    // also closes it.
                    GoodsTypeID = scbGoodsType.SearchedPKMember;
                    GoodsTypeCode = scbGoodsType.SearchedValue + "";
                    GoodsTypeName = scbGoodsType.SearchedText;
                    LayoutName = txtInvoiceName.Text.Trim();
                    Remarks = txtRemark.Text.Trim();

                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form is closed explicitly after setting the result.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeControlText()
        {
            // Replaces the designer captions with the shared ButtonText resources. The constructor
            // calls this after InitializeComponent, which creates the buttons.
            this.btnOK.Text = ButtonText.BTN_OK;
            this.btnCancel.Text = ButtonText.BTN_CANCEL;

        }
        /// <summary>
        ///修改或者另存为时，判断模具标签版式管理表中是否已经存在该产品类型ID的记录。
        ///存在，这样不允许保存
        ///不存在，这可以保存
        /// </summary>
        private bool IsExistInvoice()
        {
            int? goodsTypeID;
            try
            {
                // Convert.ToInt32 turns a null GoodsTypeID value into 0, so 0 is what gets sent in
                // that case.
                goodsTypeID = Convert.ToInt32(this.scbGoodsType.SearchedItem["GoodsTypeID"]);

                _clientRequestEntity = new ClientRequestEntity();
                _clientRequestEntity.NameSpace = "MouldLableLayout";
                _clientRequestEntity.Name = "IsExistMouldLablePrintLayout";

                _clientRequestEntity.Properties["GoodsTypeID"] = goodsTypeID;
                _clientRequestEntity.Properties["layoutid"] = this.LayoutID;

                ServiceResultEntity result = this.DoAsync<ServiceResultEntity>(() =>
                {

                    return SystemModuleProxy.Service.DoBarCodePrint(_clientRequestEntity);
                });
                // The service's Result is read as a boolean. True means a layout already exists
                // for the product type, and btnOK_Click then refuses the operation.
                return Convert.ToBoolean(result.Result);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 编辑标签模板
        /// </summary>
        /// <returns></returns>
        private ServiceResultEntity SaveEditLayout()
        {
            try
            {
                _clientRequestEntity = new ClientRequestEntity();
                _clientRequestEntity.NameSpace = "MouldLableLayout";
                _clientRequestEntity.Name = "SaveEditMouldLablePrintLayoutInfo";

                _clientRequestEntity.Properties["LayoutID"] = this.LayoutID;
                _clientRequestEntity.Properties["LayoutName"] = this.txtInvoiceName.Text.Trim();
                _clientRequestEntity.Properties["Remarks"] = this.txtRemark.Text.Trim();
                _clientRequestEntity.Properties["GoodsTypeID"] = this.scbGoodsType.SearchedPKMember;
                _clientRequestEntity.Properties["GoodsTypeCode"] = this.scbGoodsType.SearchedValue;
                _clientRequestEntity.Properties["GoodsTypeName"] = this.scbGoodsType.SearchedText;

                // ValueFlag is sent as the text "1" or "0", the same encoding Load reads back from
                // valueflag.
                if (this.chkValueFlag.Checked)
                {
                    _clientRequestEntity.Properties["ValueFlag"] = "1";
                }
                else
                {
                    _clientRequestEntity.Properties["ValueFlag"] = "0";
                }

                ServiceResultEntity result = this.DoAsync<ServiceResultEntity>(() =>
                {

                    return SystemModuleProxy.Service.DoBarCodePrint(_clientRequestEntity);
                });
                // The result is returned as is, and btnOK_Click checks its Status.
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void txtInvoiceName_TextChanged(object sender, EventArgs e)
        {
            // Any change to the text clears the flag, including the text Load assigns in modes 0
            // and 2.
            _canChangedText = false;
        }
    }
}
