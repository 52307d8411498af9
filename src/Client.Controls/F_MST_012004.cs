/*
 * Drives a dialog for barcode print layouts, and the FromForm value set before Load picks the
 * mode: 1 is save-as, 2 is import, and any other value is edit. Load fills the logo combo from the
 * service and, in edit mode, reads the stored layout row by LayoutID into the controls. OK
 * validates the goods type and name, then asks the service whether another layout already uses
 * that goods type and logo. Edit mode saves through the service and closes. Save-as copies the
 * entered values into the public properties so the caller can read them after the dialog returns
 * OK.
 */
using System;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Client.CommonModule;
using static Brisalin.LANLEVO.PRD.Basics.BaseResources.Constant;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Basics.BaseControls;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 条码打印其他信息编辑窗体
    /// </summary>
    public partial class F_MST_012004 : DKFormBase
    {
        /// <summary>
        /// 调用方式（1：另存为 2：导入票据 3：编辑）
        /// </summary>
        public int FromForm { get; set; }
        /// <summary>
        /// 发票ID
        /// </summary>
        public int LayoutID { get; set; }

        /// <summary>
        /// 发票名称
        /// </summary>
        public string LayoutName { get; set; }

        /// <summary>
        /// 产品类别ID
        /// </summary>
        public int GoodsTypeID { get; set; }

        /// <summary>
        /// 产品类别编码
        /// </summary>
        public string GoodsTypeCode { get; set; }

        /// <summary>
        /// 产品类别名称
        /// </summary>
        public string GoodsTypeName { get; set; }

        /// <summary>
        /// 发票商标ID
        /// </summary>
        public int? LogoID { get; set; }

        /// <summary>
        /// 发票商标名称
        /// </summary>
        public string LogoName { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        /// Shared by IsExistInvoice and SaveEditLayout, and rebuilt on each call; the delegate
        /// passed to DoAsync reads this field rather than a local.
        /// </summary>
        private ClientRequestEntity _clientRequestEntity = null;
        /// <summary>
        /// Stays true until the user edits the layout name, so save-as keeps building the name
        /// automatically only while the user has not typed one.
        /// </summary>
        private bool _canChangedText = true;

        /// <summary>
        /// 构造方法
        /// </summary>
        public F_MST_012004()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it sets text on buttons that
            // InitializeComponent creates.
            InitializeControlText();
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F_MST_012004_Load(object sender, System.EventArgs e)
        {
            // Any failure here, including a service error or an edit result with no rows, goes to
            // the shared exception handler, and the form stays open.
            try
            {
                //发票商标根据系统维护，不允许手工填写发票商标
                #region 初始化商标、发票名称、备注等信息
                if (this.FromForm == 1)  // 新建
                {
                    chkValueFlag.Checked = true;
                    chkValueFlag.Visible = false;
                    this.Text = "票据另存为...";
                    #region 加载商标信息
                    // The same logo list is loaded in all three modes, with LogoNameCode shown and
                    // LogoID kept as the value.
                    var ds = SystemModuleProxy.Service.GetLogoInfo();
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        ftcLogo.DataSource = ds.Tables[0];
                        ftcLogo.DisplayMember = "LogoNameCode";
                        ftcLogo.ValueMember = "LogoID";
                    }
                    #endregion
                    // A caller-supplied LogoID preselects that logo; otherwise the combo is set to
                    // DBNull, the value btnOK_Click later turns back into a null LogoID.
                    if (this.LogoID.HasValue)
                    {
                        ftcLogo.SelectedValue = this.LogoID.Value;
                    }
                    else
                    {
                        ftcLogo.SelectedValue = System.DBNull.Value;
                    }

                }
                else if (this.FromForm == 2) //导入票据 
                {
                    chkValueFlag.Checked = true;
                    chkValueFlag.Visible = false;
                    // Import shows the caller's LayoutName; this assignment also fires
                    // txtInvoiceName_TextChanged, but the flag it clears only matters in mode 1.
                    txtInvoiceName.Text = this.LayoutName;
                    this.Text = "导入票据";
                    #region 加载商标信息
                    var ds = SystemModuleProxy.Service.GetLogoInfo();
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        ftcLogo.DataSource = ds.Tables[0];
                        ftcLogo.DisplayMember = "LogoNameCode";
                        ftcLogo.ValueMember = "LogoID";
                    }
                    #endregion
                }
                else // 修改
                {
                    this.Text = "编辑条码打印信息";
                    chkValueFlag.Visible = true;

                    #region 加载商标信息
                    var ds = SystemModuleProxy.Service.GetLogoInfo();
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        ftcLogo.DataSource = ds.Tables[0];
                        ftcLogo.DisplayMember = "LogoNameCode";
                        ftcLogo.ValueMember = "LogoID";
                    }
                    #endregion

                    #region 根据边打印模板ID查询条码边打印模板表LayoutID编辑信息
                    // Edit mode loads the stored layout by LayoutID so every field reflects the
                    // saved record.
                    ClientRequestEntity clientRequest = new ClientRequestEntity();
                    clientRequest.NameSpace = "InvoiceLayout";
                    clientRequest.Name = "GetBarCodePrintLayoutInfo";
                    clientRequest.Properties["LayoutID"] = LayoutID;
                    var result = SystemModuleProxy.Service.DoBarCodePrint(clientRequest);
                    if (result != null && result.Data != null && result.Data.Tables.Count > 0)
                    {
                        // Only the first row is used; an empty table makes Rows[0] throw, and the
                        // catch below reports it.
                        var rowData = result.Data.Tables[0].Rows[0];

                        // The whole result table is handed to the search box as its checked data,
                        // and its Text is set to the stored goods type name.
                        this.scbGoodsType.CheckedData = result.Data.Tables[0];
                        this.scbGoodsType.Text = rowData["GoodsTypeName"].ToString();
                        this.txtInvoiceName.Text = rowData["layoutName"].ToString();
                        this.txtRemark.Text = rowData["Remarks"].ToString();
                        // A stored "1" checks the box and any other value unchecks it, matching
                        // the "1"/"0" that SaveEditLayout writes.
                        this.chkValueFlag.Checked = rowData["valueflag"].ToString() == "1" ? true : false;
                        // Selects the stored logo by both display text and ID through InitValue
                        // instead of SelectedValue.
                        this.ftcLogo.InitValue(rowData["LogoNameCode"].ToString(), rowData["LogoID"]);
                    }
                    #endregion
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                //异常处理
                ExceptionManager.HandleEventException(this.ToString(),
                                                      System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                      this.Text,
                                                      ex);
            }
        }

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                #region 验证
                // Checks run in order: goods type, then name, then duplicates. The first one that
                // fails shows a warning, focuses its control and stops the save.
                if ("".Equals(this.scbGoodsType.Text.Trim()))
                {
                    MessageBox.Show(string.Format("{0}是必须输入项目，请输入{0}。", "产品类别"),
                                    this.Text,
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Warning);
                    this.scbGoodsType.Focus();
                    return;
                }
                // Trim makes a name of only spaces count as missing.
                if (string.IsNullOrEmpty(this.txtInvoiceName.Text.Trim()))
                {
                    MessageBox.Show(string.Format("{0}是必须输入项目，请输入{0}。", "模板名称"),
                                    this.Text,
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Warning);
                    this.txtInvoiceName.Focus();
                    return;
                }
                // The duplicate check runs in every mode, and its service call happens only after
                // both required fields pass.
                bool isExist = this.IsExistInvoice();
                if (isExist)
                {
                    MessageBox.Show(string.Format("不允许进行该操作，原因：{0}。", "在该产品类别和商标中已存在打印模板"),
                                    this.Text,
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Warning);
                    this.scbGoodsType.Focus();
                    return;
                }

                #endregion
                #region 编辑
                // Import mode takes no action after validation passes.
                if (FromForm == 2) //导入票据
                {

                }
                else if (this.FromForm == 3)
                {

                    var result = SaveEditLayout();
                    // On any status other than Successful, nothing is shown and the dialog stays
                    // open.
                    if (result.Status == ServiceResultStatus.Successful)
                    {
                        MessageBox.Show(string.Format("{0}的{1}操作成功完成了。", "编辑条码打印信息", "保存"),
                                    this.Text,
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Information);
                        this.DialogResult = DialogResult.OK;
                        this.Close();

                    }
                }
                #endregion
                #region 新建按钮
                else
                {
                    // Save-as writes nothing to the server; it only fills the public properties
                    // for the caller to read once DialogResult is OK.
                    this.GoodsTypeID = scbGoodsType.SearchedPKMember;
                    // Appending "" turns a null SearchedValue into an empty string.
                    this.GoodsTypeCode = scbGoodsType.SearchedValue + "";
                    this.GoodsTypeName = scbGoodsType.SearchedText;
                    this.LayoutName = this.txtInvoiceName.Text.Trim();
                    this.Remarks = this.txtRemark.Text.Trim();

                    // A null or DBNull selection becomes a null LogoID; any other value is
                    // converted to int, so for example a selected value of 7 gives LogoID 7.
                    var logoID = this.ftcLogo.SelectedValue;
                    if (logoID != null && !logoID.Equals(DBNull.Value))
                    {
                        this.LogoID = Convert.ToInt32(logoID);
                    }
                    else
                    {
                        this.LogoID = null;
                    }
                    this.LogoName = this.ftcLogo.Text.Trim();
                    // Setting DialogResult on a modal form closes it, so no Close call is needed
                    // here.
                    this.DialogResult = DialogResult.OK;
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                //异常处理
                ExceptionManager.HandleEventException(this.ToString(),
                                                      System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                      this.Text,
                                                      ex);
            }
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // btnCancel is also the form's CancelButton, so pressing Esc ends here with a Cancel
            // result too.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 初始化表单文字
        /// </summary>
        private void InitializeControlText()
        {
            //按钮
            this.btnOK.Text = ButtonText.BTN_OK;
            this.btnCancel.Text = ButtonText.BTN_CANCEL;
        }

        /// <summary>
        /// 判断发票否已存在
        /// </summary>
        /// <returns></returns>
        private bool IsExistInvoice()
        {
            try
            {
                // The goods type ID comes from the GoodsTypeID column of the chosen search item.
                int? goodsTypeID = Convert.ToInt32(this.scbGoodsType.SearchedItem["GoodsTypeID"]);
                if (!goodsTypeID.HasValue)
                {
                    return true;
                }

                // May be DBNull when no logo is chosen, and is sent to the service as it is.
                var logoID = this.ftcLogo.SelectedValue;

                this._clientRequestEntity = new ClientRequestEntity();
                this._clientRequestEntity.NameSpace = "InvoiceLayout";
                this._clientRequestEntity.Name = "IsExistBarCodePrintLayout";
                this._clientRequestEntity.Properties["GoodsTypeID"] = goodsTypeID.Value;
                // The current LayoutID is sent with the goods type and logo; in save-as and import
                // it keeps whatever value the caller set.
                this._clientRequestEntity.Properties["layoutid"] = this.LayoutID;
                this._clientRequestEntity.Properties["LogoID"] = logoID;
                ServiceResultEntity asynThread = this.DoAsync<ServiceResultEntity>(delegate { return SystemModuleProxy.Service.DoBarCodePrint(_clientRequestEntity); });

                // The service result's Result is converted to bool, and true blocks the save in
                // btnOK_Click.
                return Convert.ToBoolean(asynThread.Result);
            }
            catch (Exception e)
            {
                // Rethrown so the error reaches the catch in btnOK_Click, the only caller.
                throw e;
            }
        }

        /// <summary>
        /// 编辑保存
        /// </summary>
        /// <returns></returns>
        private ServiceResultEntity SaveEditLayout()
        {
            try
            {
                this._clientRequestEntity = new ClientRequestEntity();
                this._clientRequestEntity.NameSpace = "InvoiceLayout";  //区域名称
                this._clientRequestEntity.Name = "SaveEditBarCodePrintLayoutInfo"; //发票保存
                // LayoutID selects the record to update; the other fields are read from the
                // controls at save time, not from the public properties.
                this._clientRequestEntity.Properties["LayoutID"] = this.LayoutID;
                this._clientRequestEntity.Properties["LayoutName"] = this.txtInvoiceName.Text.Trim();
                this._clientRequestEntity.Properties["Remarks"] = this.txtRemark.Text.Trim();
                // Sent as the raw SelectedValue, which may be DBNull when no logo is chosen.
                this._clientRequestEntity.Properties["LogoID"] = this.ftcLogo.SelectedValue;
                this._clientRequestEntity.Properties["GoodsTypeID"] = scbGoodsType.SearchedPKMember;
                this._clientRequestEntity.Properties["GoodsTypeCode"] = scbGoodsType.SearchedValue;
                this._clientRequestEntity.Properties["GoodsTypeName"] = scbGoodsType.SearchedText;
                // The valid flag is stored as the strings "1" or "0", the format Load reads back.
                if (this.chkValueFlag.Checked)
                {
                    this._clientRequestEntity.Properties["ValueFlag"] = "1";
                }
                else
                {
                    this._clientRequestEntity.Properties["ValueFlag"] = "0";
                }

                ServiceResultEntity asynThread = this.DoAsync<ServiceResultEntity>(delegate { return SystemModuleProxy.Service.DoBarCodePrint(_clientRequestEntity); });
                // Returned to btnOK_Click, which checks Status before closing.
                return asynThread;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 发票名称发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtInvoiceName_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change to the text, whether typed by the user or set by code.
            _canChangedText = false;
        }

        /// <summary>
        /// 商品分类发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scbGoodsType_SearchedItemChanged(object sender, EventArgs e)
        {
            // Builds the default name only in save-as mode and only while the user has not typed
            // one: goods type "A" and logo "B" give "A【B】".
            if (this.FromForm == 1 && this._canChangedText)
            {
                this.txtInvoiceName.Text = this.scbGoodsType.Text + "【" + this.ftcLogo.Text + "】";
                // Setting the text above fires TextChanged, which clears the flag; setting it back
                // here keeps automatic names from counting as user edits.
                this._canChangedText = true;
            }
        }

        /// <summary>
        /// 商标发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ftcLogo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same naming rule as scbGoodsType_SearchedItemChanged, so changing either the goods
            // type or the logo updates the default name.
            if (this.FromForm == 1 && this._canChangedText)
            {
                this.txtInvoiceName.Text = this.scbGoodsType.Text + "【" + this.ftcLogo.Text + "】";
                // Restores the flag cleared by the TextChanged event that the assignment above
                // raised.
                this._canChangedText = true;
            }
        }
    }
}
