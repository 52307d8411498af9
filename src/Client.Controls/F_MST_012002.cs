/*
 * Collects a product category, a logo, a template name, a remark and a paper size, asks the
 * service whether a print template already exists for that category and logo, and if not hides
 * itself and opens F_MST_012003 with those values. The paper grid is filled from the default
 * printer's paper sizes. Picking a row copies its width and height into the two numeric boxes
 * through the clamping PaperWidth and PaperHeight setters. The template name is rebuilt from
 * category and logo text until something else changes it. The form's DialogResult follows the edit
 * dialog's result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Basics.BaseControls;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Basics.Library;
using Brisalin.LANLEVO.PRD.Client.CommonModule;
using Brisalin.LANLEVO.PRD.Client.Controls.SearchBox;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Brisalin.WinForm.Controls;


namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>标签打印</summary>
    public partial class F_MST_012002 : DKFormBase
    {
        #region 字段

        /// <summary>纸张大小</summary>
        private static DataTable _paperSizes = null;

        /// <summary>A4纸张索引值</summary>
        private int _indexA4 = -1;

        /// <summary>纸张大小是否在程序中改变</summary>
        private bool _isSizeChanged = false;

        /// <summary>是否允许改变Size</summary>
        private bool _allowChangeSize = false;

        /// <summary>标签打印IDLis</summary>
        private List<int> _invoiceLayoutIDList;

        /// <summary>客户端请求</summary>
        private ClientRequestEntity _clientRequestEntity = null;

        /// <summary>名称改变</summary>
        private bool _canChangedText = true;

        #endregion

        #region 构造器

        /// <summary>构造器</summary>
        public F_MST_012002()
        {
            // Must run first, because every later line uses controls created here.
            InitializeComponent();

            //打印机纸张型号列表
            dgrdPaperSize.AutoGenerateColumns = false;
            // _allowChangeSize is still false here, so SelectionChanged raised while the grid
            // binds cannot overwrite the 210×297 defaults of the numeric boxes; it is turned on
            // only after the selection is cleared.
            InitializePaperSize();
            dgrdPaperSize.ClearSelection();
            _allowChangeSize = true;

            //部分控件显示值初始化
            btnSave.Text = ButtonText.BTN_OK;
            btnCancel.Text = ButtonText.BTN_CANCEL;

            // The title is a constant borrowed from F_MST_012001.
            this.Text = F_MST_012001.TITLE_F_MST_012001_ADD;
        }

        #endregion

        #region 属性

        /// <summary>纸张宽大小(mm)</summary>
        [DefaultValue(210)]
        public float PaperWidth
        {
            get
            {
                // The numeric box holds a decimal, so the value is converted to float on the way
                // out.
                return Convert.ToSingle(numerWidth.Value);
            }
            set
            {
                // Values outside the box's range are clamped instead of raising an error; with the
                // designer range of 10 to 420.0, setting 500 stores 420 and setting 5 stores 10.
                decimal val = Convert.ToDecimal(value);

                if (val < numerWidth.Minimum)
                {
                    val = numerWidth.Minimum;
                }
                else if (numerWidth.Maximum < val)
                {
                    val = numerWidth.Maximum;
                }

                // Writes only on a real change, so assigning the current size leaves
                // _isSizeChanged untouched.
                if (numerWidth.Value != val)
                {
                    this._isSizeChanged = true;

                    numerWidth.Value = val;
                }
            }
        }

        /// <summary>纸张高大小(mm)</summary>
        [DefaultValue(297)]
        public float PaperHeight
        {
            get
            {
                return Convert.ToSingle(numerHeight.Value);
            }
            set
            {
                // Same clamping as PaperWidth, against numerHeight's range.
                decimal val = Convert.ToDecimal(value);

                if (val < numerHeight.Minimum)
                {
                    val = numerHeight.Minimum;
                }
                else if (numerHeight.Maximum < val)
                {
                    val = numerHeight.Maximum;
                }

                if (numerHeight.Value != val)
                {
                    this._isSizeChanged = true;

                    numerHeight.Value = val;
                }
            }
        }

        /// <summary>标签打印IDLis</summary>
        public List<int> InvoiceLayoutIDList
        {
            get
            {
                return _invoiceLayoutIDList;
            }
            set
            {
                _invoiceLayoutIDList = value;
            }
        }

        #endregion

        #region 文本框

        /// <summary>名称改变触发事件</summary>
        private void txtInvoiceName_TextChanged(object sender, EventArgs e)
        {
            // Fires for every change to the name box, including assignments made by the two
            // handlers below.
            _canChangedText = false;
        }

        /// <summary>产品类别改变触发事件</summary>
        private void scbGoodsType_SearchedItemChanged(object sender, EventArgs e)
        {

            if (_canChangedText)
            {
                // For category "Shirt" and logo "X" the name becomes "Shirt【X】"; an empty logo
                // gives "Shirt【】".
                txtInvoiceName.Text = scbGoodsType.Text + "【" + ftcLogo.Text + "】";
                // Needed: the assignment above raises TextChanged synchronously, which cleared the
                // flag, so without this line the name would be filled only once; only a change
                // made outside these handlers leaves it false.
                _canChangedText = true;
            }

        }

        /// <summary>商标改变触发事件</summary>
        private void ftcLogo_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_canChangedText)
            {
                // Same rebuild as for a category change, including the reset after TextChanged
                // clears the flag.
                txtInvoiceName.Text = scbGoodsType.Text + "【" + ftcLogo.Text + "】";
                _canChangedText = true;
            }
        }

        /// <summary>DataGridView改变时触发事件</summary>
        private void dgrdPaperSize_SelectionChanged(object sender, EventArgs e)
        {
            
                // Needs a current row, the constructor to have finished, and a selected row; after
                // Leave clears the selection, the grid's current row alone is not enough. Height
                // is applied before width, and each is clamped.
                if (dgrdPaperSize.CurrentRow != null && this._allowChangeSize && 0 < dgrdPaperSize.SelectedRows.Count)
                {
                    this.PaperHeight = Convert.ToSingle(dgrdPaperSize.CurrentRow.Cells["colHeight"].Value);
                    this.PaperWidth = Convert.ToSingle(dgrdPaperSize.CurrentRow.Cells["colWidth"].Value);
                }
            
        }

        /// <summary>DataGridView离开时触发事件</summary>
        private void dgrdPaperSize_Leave(object sender, EventArgs e)
        {
            // With nothing selected after focus leaves, clicking any row later, even the same one,
            // raises SelectionChanged again and reapplies its size.
            dgrdPaperSize.ClearSelection();
        }

        #endregion

        #region 方法

        /// <summary>OK按钮点击事件</summary>
        private void btnOK_Click(Object sender, EventArgs e)
        {
            try
            {
                // Checks run in order: category, then template name, then the service-side
                // duplicate check; the first failure shows a warning, focuses the field and stops.
                if ("".Equals(scbGoodsType.Text.Trim()))
                {
                    MessageBox.Show(string.Format("{0}是必须输入项目，请输入{0}。", "产品类别")
                                   , this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    scbGoodsType.Focus();

                    return;

                }

                if (string.IsNullOrEmpty(txtInvoiceName.Text.Trim()))
                {
                    MessageBox.Show(string.Format("{0}是必须输入项目，请输入{0}。", "模板名称")
                                   , this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtInvoiceName.Focus();

                    return;
                }

                bool isExistInvoice = this.IsExistInvoice();

                if (isExistInvoice)
                {
                    //在该产品类别和商标中已存在打印模板
                    MessageBox.Show(string.Format("不允许进行该操作，原因：{0}。", "在该产品类别和商标中已存在打印模板")
                                   , this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    scbGoodsType.Focus();

                    return;
                }

                #region 获得商标

                // With HasNullData set the combo can hold an empty entry; a null or DBNull value
                // becomes a null logo ID.
                object val = ftcLogo.SelectedValue;
                int? logoID = null;
                if (val != null && val != DBNull.Value)
                {
                    logoID = Convert.ToInt32(val);
                }

                // Appending "" turns a null SearchedValue into an empty string.
                F_MST_012003 f_MST_012003 = new F_MST_012003(scbGoodsType.SearchedPKMember, scbGoodsType.SearchedValue + ""
                                                            , scbGoodsType.SearchedText, logoID, ftcLogo.Text, this.PaperWidth
                                                            , this.PaperHeight, txtInvoiceName.Text.Trim()
                                                            , txtRemark.Text.Trim());

                #endregion

                // The form is hidden while the edit dialog is modal, and is closed afterwards
                // whatever that dialog returns.
                this.Hide();

                //标签编辑画面 
                DialogResult dlgResult = f_MST_012003.ShowDialog();
                // OK passes through as OK; any other result becomes Cancel.
                if (DialogResult.OK == dlgResult)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }

                this.Close();
            }
            catch (Exception ex)
            {
                // Errors from validation, the service or the edit dialog are passed to
                // ExceptionManager, and the form stays open.
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>Cancel按钮点击事件</summary>
        private void btnCancel_Click(Object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region 窗体函数

        /// <summary>加载事件</summary>
        private void F_MST_012002_Load(object sender, EventArgs e)
        {
            try
            {
                //LogoInfo
                DataSet ds = SystemModuleProxy.Service.GetLogoInfo();
                // Binds only when at least one table comes back; otherwise the logo combo stays
                // empty.
                if (ds != null && ds.Tables.Count > 0)
                {
                    this.ftcLogo.DataSource = ds.Tables[0];
                    this.ftcLogo.DisplayMember = "LogoNameCode";
                    this.ftcLogo.ValueMember = "LogoID";
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        #endregion

        #region 纸张大小

        /// <summary>初始化打印机纸张型号列表</summary>
        private void InitializePaperSize()
        {
            // The table is static, so all instances share it; it is created once with three
            // columns, and on later constructions its rows are cleared and refilled.
            if (_paperSizes == null)
            {
                _paperSizes = new DataTable();
                _paperSizes.TableName = "PaperSizes";
                _paperSizes.Columns.Add("SizeName", typeof(string));
                _paperSizes.Columns.Add("Width", typeof(float));
                _paperSizes.Columns.Add("Height", typeof(float));
            }
            else
            {
                _paperSizes.Clear();
            }

            float height = 0f;
            float width = 0f;
            int index = 0;
            // A new PrintDocument uses the default printer, so the list reflects whatever that
            // printer reports.
            PrintDocument printDocument = new PrintDocument();
            foreach (PaperSize paperSize in printDocument.PrinterSettings.PaperSizes)
            {
                DataRow row = _paperSizes.NewRow();
                // PaperSize dimensions are in hundredths of an inch; the converted millimetres are
                // shown without decimals in the name and stored rounded, so 827×1169 hundredths,
                // about 210.1×296.9 mm, is stored as 210 and 297.
                height = Utility.Inch100ToMillimeter(paperSize.Height);
                width = Utility.Inch100ToMillimeter(paperSize.Width);
                row[0] = string.Format("{0}  {1:0}mm×{2:0}mm", paperSize.PaperName, width, height);
                // Math.Round yields a double, which the row converts to the float column type;
                // this lets the A4 test compare against boxed 210f and 297f.
                row[1] = Math.Round((double)width);
                row[2] = Math.Round((double)height);
                _paperSizes.Rows.Add(row);

                //记录第一个A4纸张的索引
                if (paperSize.PaperName.StartsWith("A4") && 210f.Equals(row[1]) && 297f.Equals(row[2]) && _indexA4 < 0)
                {
                    // Keeps only the first row named A4… whose rounded size is exactly 210×297,
                    // because _indexA4 starts at -1 and is set once.
                    _indexA4 = index;
                }
                // Counts every row, so the index matches the row's position in the bound grid.
                index++;
            }

            // AutoGenerateColumns was turned off first, so the table binds to the designer columns
            // by DataPropertyName.
            dgrdPaperSize.DataSource = _paperSizes;
        }

        #endregion

        #region 检查区分结果

        /// <summary>检查区分结果</summary>
        private bool IsExistInvoice()
        {
            bool result;
            try
            {
                //产品类别ID
                int? goodsTypeID = Convert.ToInt32(scbGoodsType.SearchedItem["GoodsTypeID"]);
                if (goodsTypeID == null)
                {
                    result = true;
                }
                else
                {
                    // A fresh request is built on each check, naming the layout service's
                    // existence check and carrying the category ID and the raw logo value, which
                    // may be null or DBNull.
                    _clientRequestEntity = new ClientRequestEntity();

                    //检查打印模板是否存在
                    _clientRequestEntity.NameSpace = "InvoiceLayout";
                    _clientRequestEntity.Name = "IsExistBarCodePrintLayout";
                    _clientRequestEntity.Properties["GoodsTypeID"] = goodsTypeID.Value;
                    _clientRequestEntity.Properties["LogoID"] = ftcLogo.SelectedValue;

                    // The call goes through the base form's DoAsync, and its Result is read as a
                    // boolean; true means a template already exists and blocks the save.
                    ServiceResultEntity serviceResultEntity = DoAsync(() =>
                    {
                        return SystemModuleProxy.Service.DoBarCodePrint(_clientRequestEntity);
                    });

                    result = Convert.ToBoolean(serviceResultEntity.Result);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Any failure in the lookup or the service call reaches btnOK_Click's handler instead
            // of a result.
            return result;
        }

        #endregion
    }
}
