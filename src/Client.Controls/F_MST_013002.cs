/*
 * Collects a goods type, label name, remark and paper size, then opens the F_MST_013003 editor
 * with those values if no label template exists yet for that goods type. The paper list is built
 * from the default printer's paper sizes into a static table that every instance shares. Picking a
 * grid row copies its rounded height and width into the two numeric boxes through PaperHeight and
 * PaperWidth, which keep values inside the boxes' range. On confirm, the name is checked, a
 * service call looks for an existing template, and this form hides while the editor runs; the
 * editor's result becomes this form's result.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;
using Brisalin.LANLEVO.PRD.Basics.BaseControls;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Basics.Library;
using Brisalin.LANLEVO.PRD.Client.CommonModule;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 功能名 : 新规作成窗口。
    /// 作成日 ： 2013-02-20 (周三)
    /// </summary>
    public partial class F_MST_013002 : DKFormBase
    {
        /// <summary>
        /// Shared by all instances of the form: it is built once, and each later construction
        /// clears and refills it from the current printer settings.
        /// </summary>
        private static DataTable _paperSizes;
        /// <summary>
        /// Index of the first row whose name starts with "A4" and whose rounded size is exactly
        /// 210×297; it stays -1 when no such row exists.
        /// </summary>
        private int _indexA4 = -1;
        private List<int> _invoiceLayoutIDList;
        private bool _isSizeChanged = false;
        private bool _allowChangeSize = false;
        /// <summary>
        /// Kept in a field because the lambda passed to DoAsync in IsExistInvoice reads the request
        /// from here rather than from a local variable.
        /// </summary>
        private ClientRequestEntity _clientRequestEntity = null;
        private bool _canChangedText = true;

        #region 构造函数
        /// <summary>
        /// 构造函数。
        /// </summary>
        public F_MST_013002()
        {
            InitializeComponent();
            dgrdPaperSize.AutoGenerateColumns = false;
            // Binding happens while _allowChangeSize is still false, so any selection changes
            // raised during binding cannot overwrite the 210×297 defaults set in the designer.
            // ClearSelection then leaves no row shown as picked.
            InitializePaperSize();
            dgrdPaperSize.ClearSelection();
            _allowChangeSize = true;
            btnSave.Text = ButtonText.BTN_OK;
            btnCancel.Text = ButtonText.BTN_CANCEL;
            Text = F_MST_013001.TITLE_F_MST_013001_ADD;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 纸张宽度（毫米）。
        /// </summary>
        [DefaultValue(210)]
        public float PaperWidth
        {
            get
            {
                return Convert.ToSingle(numerWidth.Value);
            }
            set
            {
                // Clamps to the box's range, which the designer sets to 10 through 420.0. For
                // example, 500 becomes 420 and 5 becomes 10. A NaN value makes Convert.ToDecimal
                // throw OverflowException.
                decimal width = Convert.ToDecimal(value);
                if (width < numerWidth.Minimum)
                {
                    width = numerWidth.Minimum;
                }
                else if (numerWidth.Maximum < width)
                {
                    width = numerWidth.Maximum;
                }
                // The box and _isSizeChanged are written only when the clamped value actually
                // differs, so assigning the current value changes nothing.
                if (numerWidth.Value != width)
                {
                    _isSizeChanged = true;
                    numerWidth.Value = width;
                }
            }
        }

        /// <summary>
        /// 纸张高度（毫米）。
        /// </summary>
        [DefaultValue(297)]
        public float PaperHeight
        {
            get
            {
                return Convert.ToSingle(numerHeight.Value);
            }
            set
            {
                decimal height = Convert.ToDecimal(value);
                if (height < numerHeight.Minimum)
                {
                    height = numerHeight.Minimum;
                }
                else if (numerHeight.Maximum < height)
                {
                    height = numerHeight.Maximum;
                }
                if (numerHeight.Value != height)
                {
                    _isSizeChanged = true;
                    numerHeight.Value = height;
                }
            }
        }

        /// <summary>
        /// 单据布局ID列表。
        /// </summary>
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

        #region 事件。
        private void txtInvoiceName_TextChanged(object sender, EventArgs e)
        {
            _canChangedText = false;
        }

        private void dgrdPaperSize_SelectionChanged(object sender, EventArgs e)
        {
            // The SelectedRows check skips the event raised by ClearSelection, where CurrentRow
            // can still be set but nothing is selected. This keeps typed sizes from being reset
            // when the grid loses focus.
            if (dgrdPaperSize.CurrentRow != null && _allowChangeSize && dgrdPaperSize.SelectedRows.Count > 0)
            {
                // Cells hold Single values already rounded to whole millimetres, and both setters
                // clamp them again to the box ranges.
                this.PaperHeight = Convert.ToSingle(this.dgrdPaperSize.CurrentRow.Cells["colHeight"].Value);
                this.PaperWidth = Convert.ToSingle(this.dgrdPaperSize.CurrentRow.Cells["colWidth"].Value);
            }
        }

        private void dgrdPaperSize_Leave(object sender, EventArgs e)
        {
            // Focus leaving the grid clears the highlight, while the numeric boxes keep whatever
            // size was last copied into them.
            dgrdPaperSize.ClearSelection();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // 标签名称必须输入。
                if (string.IsNullOrEmpty(this.txtInvoiceName.Text.Trim()))
                {
                    MessageBox.Show(string.Format("{0}是必须输入项目，请输入{0}。", "标签名称"), 
                                    this.Text,
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Exclamation);
                    this.txtInvoiceName.Focus();
                    return;
                }

                // 模板重复验证。
                bool isExistInvoice = this.IsExistInvoice();
                if (isExistInvoice)
                {
                    MessageBox.Show(string.Format("不允许进行该操作，原因：{0}。", "在该产品类别中已存在标签模板"),
                                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.scbGoodsType.Focus();
                    return;
                }

                // The goods type's key member, value as a string and display text are passed
                // together with the paper size and the trimmed name and remark. The two nulls fill
                // parameters this form leaves empty.
                F_MST_013003 add = new F_MST_013003(scbGoodsType.SearchedPKMember,
                                                    Convert.ToString(scbGoodsType.SearchedValue),
                                                    scbGoodsType.SearchedText,
                                                    null,null,
                                                    this.PaperWidth, this.PaperHeight,
                                                    this.txtInvoiceName.Text.Trim(),
                                                    this.txtRemark.Text.Trim());

                // This form stays hidden while the editor is modal. Any editor result other than
                // OK, including closing it with the window button, becomes Cancel here.
                this.Hide();
                DialogResult showResult = add.ShowDialog();
                if (DialogResult.OK == showResult)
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
                // This also handles exceptions rethrown by IsExistInvoice, such as a failed
                // service call or a goods type ID that cannot be converted.
                ExceptionManager.HandleEventException(this.ToString(), MethodInfo.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void F_MST_013002_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region Methods
        private void InitializePaperSize()
        {
            if (_paperSizes == null)
            {
                _paperSizes = new DataTable();
                _paperSizes.TableName = "PaperSizes";
                _paperSizes.Columns.Add("SizeName", typeof(String));
                _paperSizes.Columns.Add("Width", typeof(Single));
                _paperSizes.Columns.Add("Height", typeof(Single));
            }
            else
            {
                _paperSizes.Clear();
            }

            var height = 0.0F;
            var width = 0.0F;
            var row = 0;
            // A new PrintDocument reports the paper sizes of the default printer, so the list
            // depends on the machine and can be empty if no sizes are reported.
            var printDoc = new System.Drawing.Printing.PrintDocument();
            foreach (System.Drawing.Printing.PaperSize paperSize in printDoc.PrinterSettings.PaperSizes)
            {
                var data = _paperSizes.NewRow();
                // PaperSize dimensions are in hundredths of an inch and are converted before they
                // are used for display and storage.
                height = Utility.Inch100ToMillimeter(paperSize.Height);
                width = Utility.Inch100ToMillimeter(paperSize.Width);
                // The display text formats with {0:0}, so a converted width of 210.06 shows as
                // 210. The Width and Height cells store the same values rounded by Math.Round, and
                // those stored values are what the A4 test below compares exactly with 210 and
                // 297.
                data[0] = string.Format("{0}  {1:0}mm×{2:0}mm", paperSize.PaperName, width, height);
                data[1] = Math.Round((Double)width);
                data[2] = Math.Round((Double)height);
                _paperSizes.Rows.Add(data);

                // The _indexA4 < 0 condition keeps only the first match when a driver lists
                // several A4 entries.
                if (paperSize.PaperName.StartsWith("A4") && (210.0F.Equals(data[1]) && 297.0F.Equals(data[2])) && _indexA4 < 0)
                {
                    _indexA4 = row;
                }
                ++row;
            }

            this.dgrdPaperSize.DataSource = _paperSizes;
        }

        /// <summary>
        /// 是否存在标签模板。
        /// </summary>
        private bool IsExistInvoice()
        {
            int? goodsTypeID;
            try
            {
                // The ID comes from the selected item's GoodsTypeID column, not from
                // SearchedValue, which is passed to the editor as a string instead.
                goodsTypeID = Convert.ToInt32(scbGoodsType.SearchedItem["GoodsTypeID"]);

                this._clientRequestEntity = new ClientRequestEntity();
                this._clientRequestEntity.NameSpace = "MouldLableLayout";
                this._clientRequestEntity.Name = "IsExistMouldLablePrintLayout";
                this._clientRequestEntity.Properties["GoodsTypeID"] = goodsTypeID;
                // The service is chosen by the NameSpace and Name strings on the request. DoAsync
                // from the base form runs the call and returns its ServiceResultEntity.
                ServiceResultEntity clientResult = this.DoAsync<ServiceResultEntity>(
                        () => { return SystemModuleProxy.Service.DoBarCodePrint(this._clientRequestEntity); });
                // A result that converts to true means a template already exists, and btnOK_Click
                // then refuses to continue.
                return Convert.ToBoolean(clientResult.Result);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
