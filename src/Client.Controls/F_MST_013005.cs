/*
 * Previews and prints a label layout through the LayoutBox control lbxPreview. On load, the layout
 * comes either from the service, when LayoutID is positive, or from the LayoutData and text
 * properties set by the caller. The DataSource set by the caller is then bound for preview, and
 * without it the box is put in design mode. The preview and print handlers copy the bound data
 * into a print snapshot, then copy settings from either the single-print or the multi-print panel,
 * depending on which radio button is checked. Callers must set the public properties before the
 * form loads, because Load reads them once.
 */
using System;
using System.Data;
using System.Reflection;
using System.Drawing.Printing;
using System.Windows.Forms;
using Brisalin.WinForm.Controls.InvoiceLayout;
using Brisalin.LANLEVO.PRD.Client.CommonModule;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// F_MST_013005 订单模具标签预览
    /// </summary>
    public partial class F_MST_013005 : DKFormBase
    {
        /// <summary>
        /// 当前打印的模板ID
        /// </summary>
        public int LayoutID { get; set; }
        /// <summary>
        /// 当前打印的模板名称
        /// </summary>
        public string LayoutName { get; set; }
        /// <summary>
        /// 当前打印的产品类别
        /// </summary>
        public string GoodsTypeName { get; set; }
        /// <summary>
        /// 当前打印的产品商标
        /// </summary>
        public string LogoName { get; set; }
        /// <summary>
        /// 预览数据（Data：表头，DataDetail：明细）
        /// </summary>
        public DataSet DataSource { get; set; }
        /// <summary>
        /// 当前打印的纸张尺寸
        /// </summary>
        public string PageSizeName { get; set; }
        /// <summary>
        /// 当前打印的模板备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 模板二进制原始数据
        /// </summary>
        public byte[] LayoutData { get; set; }
        /// <summary>
        /// 客户端请求对象
        /// </summary>
        private ClientRequestEntity _clientRequestEntity = new ClientRequestEntity();

        /// <summary>
        /// 构造函数
        /// </summary>
        public F_MST_013005()
        {
            // InitializeComponent creates lbxPreview and both dialogs, so it must run before the
            // dialog documents are wired below.
            InitializeComponent();

            // Both dialogs share the preview box's PrintDocument, so paper and printer choices
            // made in them go straight to the document that lbxPreview prints with.
            this.printDialog.Document = lbxPreview.PrintDocument;
            this.pageSetupDialog.Document = lbxPreview.PrintDocument;

            //初始化文本
            InitializeControlText();

        }
        /// <summary>
        /// 单据预览与打印
        /// </summary>
        private void F_INV_0303_Load(object sender, EventArgs e)
        {
            // Order matters: the layout is read first, then data is bound against it, and the
            // navigation buttons are set last so they reflect the page numbers after both steps.
            // Any exception is reported and the form stays open.
            try
            {
                //读取模板数据
                LoadInvoiceLayout();

                //读取单据数据
                LoadInvoiceData();

                //设置按钮可用状态
                this.SetMoveButtonEnable();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        /// <summary>
        /// 点击页面设置按钮
        /// </summary>
        private void tsbtnPageSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog result is not checked, because the dialog itself writes to the shared
                // document's page settings only when the user confirms.
                this.pageSetupDialog.ShowDialog();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        /// <summary>
        /// 点击打印机设置按钮操作
        /// </summary>
        private void tsbtnPrinterSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // As with page setup, the printer chosen here goes to the shared document's
                // printer settings, and there is nothing further to apply.
                this.printDialog.ShowDialog();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        /// <summary>
        /// 点击打印预览按钮操作
        /// </summary>
        private void tsbtnPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // In design mode no DataSource was bound, so the print data is left as it is.
                if (lbxPreview.DataSource != null)
                {
                    // Within this form, lbxPreview.DataSource is only ever set from the DataSet
                    // property in LoadInvoiceData, so the cast yields a DataSet here.
                    DataSet dsOne = lbxPreview.DataSource as DataSet;
                    // Copy gives the print run its own snapshot of structure and rows, so later
                    // changes to the previewed data do not reach it.
                    lbxPreview.PrintDataSource = dsOne.Copy();
                    lbxPreview.PrintDataMember = lbxPreview.DataMember;
                }
                lbxPreview.PrintAreaVisible = true;
                lbxPreview.PrintBackground = cbxBackground.Checked;//计算背景色
                // Orientation is read back from the page setup dialog, whose page settings belong
                // to the shared document.
                lbxPreview.Landscape = pageSetupDialog.PageSettings.Landscape;  //是否横向打印
                //如果是单张打印模式
                if (rbtnSinglePrint.Checked == true)
                {
                    // Single mode uses two whole-number offsets that accept negative values down
                    // to -9999999, unlike the multi-print margins, which keep the default minimum
                    // of 0.
                    lbxPreview.PrintOffsetX = (float)nmrToRight.Value;
                    lbxPreview.PrintOffsetY = (float)nmrToBottom.Value;
                    // nmrPrintCopy has a minimum of 1, so at least one copy is always requested.
                    lbxPreview.NumberOfCopies = (int)nmrPrintCopy.Value;
                    lbxPreview.PrintPreview();
                }
                else
                {
                    // Multi mode takes its settings from the multi-print panel. nmrSkip is hidden
                    // in the designer, so it stays at 0 unless code changes it. The horizontal and
                    // vertical counts are at least 1, and the spacing and margin values have one
                    // decimal place and are never negative.
                    lbxPreview.NumberOfCopies = (int)nmrPrintRecord.Value;
                    lbxPreview.AllocationSkipCount = (int)nmrSkip.Value;
                    lbxPreview.AllocationNumX = (int)nmrHorizontal.Value;
                    lbxPreview.AllocationNumY = (int)nmrVertical.Value;
                    // The vertical space comes from the box labelled 上下 and the horizontal space
                    // from the box labelled 左右.
                    lbxPreview.AllocationVirticalSpace = (float)nmrVerticalSpace.Value;
                    lbxPreview.AllocationHorizontalSpace = (float)nmrHorizontalSpace.Value;
                    lbxPreview.MarginLeft = (float)nmrLeft.Value;
                    lbxPreview.MarginRight = (float)nmrRight.Value;
                    lbxPreview.MarginTop = (float)nmrUpper.Value;
                    lbxPreview.MarginBottom = (float)nmrBottom.Value;
                    lbxPreview.AllocationPrintPreview();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 单击数据打印按钮操作
        /// </summary>
        private void tsbtnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (lbxPreview.DataSource != null)
                {
                    DataSet dsOne = lbxPreview.DataSource as DataSet;
                    lbxPreview.PrintDataSource = dsOne.Copy();
                    lbxPreview.PrintDataMember = lbxPreview.DataMember;
                }
                // The second assignment wins, so the print area is hidden for the real print,
                // while the preview handler leaves it visible.
                lbxPreview.PrintAreaVisible = true;
                lbxPreview.PrintBackground = cbxBackground.Checked;//计算背景色
                lbxPreview.PrintAreaVisible = false;
                lbxPreview.Landscape = pageSetupDialog.PageSettings.Landscape;  //是否横向打印

                //如果是单张打印模式
                if (rbtnSinglePrint.Checked == true)
                {
                    lbxPreview.PrintOffsetX = (float)nmrToRight.Value;
                    lbxPreview.PrintOffsetY = (float)nmrToBottom.Value;
                    lbxPreview.NumberOfCopies = (int)nmrPrintCopy.Value;
                    // This call is the single-mode counterpart of PrintPreview, using the offsets
                    // and copy count set just above.
                    lbxPreview.Print(true);
                }
                else
                {
                    lbxPreview.NumberOfCopies = (int)nmrPrintRecord.Value;
                    lbxPreview.AllocationSkipCount = (int)nmrSkip.Value;
                    lbxPreview.AllocationNumX = (int)nmrHorizontal.Value;
                    lbxPreview.AllocationNumY = (int)nmrVertical.Value;
                    lbxPreview.AllocationVirticalSpace = (float)nmrVerticalSpace.Value;
                    lbxPreview.AllocationHorizontalSpace = (float)nmrHorizontalSpace.Value;
                    lbxPreview.MarginLeft = (float)nmrLeft.Value;
                    lbxPreview.MarginRight = (float)nmrRight.Value;
                    lbxPreview.MarginTop = (float)nmrUpper.Value;
                    lbxPreview.MarginBottom = (float)nmrBottom.Value;
                    // This call is the multi-mode counterpart of AllocationPrintPreview, using the
                    // grid, spacing and margin values just set.
                    lbxPreview.AllocationPrint();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        /// <summary>
        /// 点击首页
        /// </summary>
        private void tsbtnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                // After every page move, SetMoveButtonEnable runs again so the buttons match the
                // new page.
                this.lbxPreview.SetPageNum(1);
                this.SetMoveButtonEnable();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        /// <summary>
        /// 点击上一页
        /// </summary>
        private void tsbtnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                // There is no lower bound check here; the previous button is disabled on page 1,
                // which keeps this from requesting page 0.
                this.lbxPreview.SetPageNum(this.lbxPreview.CurrentPageNum - 1);
                this.SetMoveButtonEnable();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 点击下一页
        /// </summary>
        private void tsbtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Likewise, the next button is disabled on the last page, so this does not step
                // past TotalPageNum.
                this.lbxPreview.SetPageNum(this.lbxPreview.CurrentPageNum + 1);
                this.SetMoveButtonEnable();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        /// <summary>
        /// 点击尾页
        /// </summary>
        private void tsbtnLast_Click(object sender, EventArgs e)
        {
            try
            {
                // Jumps straight to the last page using the count reported by the box.
                this.lbxPreview.SetPageNum(this.lbxPreview.TotalPageNum);
                this.SetMoveButtonEnable();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 页面关闭
        /// </summary>
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 切换单张打印模式
        /// </summary>
        private void rbtnSinglePrint_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio handler sets both groups, so whichever button raises the event, the two
            // groups end up in opposite states. The designer sets Checked before hooking this
            // handler, so it does not run at start-up.
            gbxSinglePrint.Enabled = rbtnSinglePrint.Checked;
            gbxMultiPrint.Enabled = !rbtnSinglePrint.Checked;
        }
        /// <summary>
        /// 切换多张打印模式
        /// </summary>
        private void rbtnMultiPrint_CheckedChanged(object sender, EventArgs e)
        {
            gbxSinglePrint.Enabled = !rbtnMultiPrint.Checked;
            gbxMultiPrint.Enabled = rbtnMultiPrint.Checked;
        }
        /// <summary>
        /// 设置控件文本
        /// </summary>
        private void InitializeControlText()
        {
            // The window title is set only here. The button texts repeat the ones the designer
            // already assigns.
            this.Text = "模具标签打印预览";
            this.tsbtnPageSetting.Text = "页面设置(&G)";
            this.tsbtnPrinterSetting.Text = "打印机设置(&R)";
            this.tsbtnPrintPreview.Text = "打印预览(&W)";
            this.tsbtnPrint.Text = "打印(&P)";
            this.tsbtnClose.Text = "关闭(&X)";
        }
        /// <summary>
        /// 设置移动按钮的可用状态
        /// </summary>
        private void SetMoveButtonEnable()
        {
            // Page 1 disables first and previous, and the last page disables next and last. For
            // example, page 3 of 5 enables all four buttons, page 5 of 5 disables next and last,
            // and a one-page document disables all four.
            this.tsbtnFirst.Enabled = (this.lbxPreview.CurrentPageNum == 1) ? false : true;
            this.tsbtnPrevious.Enabled = (this.lbxPreview.CurrentPageNum == 1) ? false : true;
            this.tsbtnNext.Enabled = (this.lbxPreview.CurrentPageNum == this.lbxPreview.TotalPageNum) ? false : true;
            this.tsbtnLast.Enabled = (this.lbxPreview.CurrentPageNum == this.lbxPreview.TotalPageNum) ? false : true;
        }
        /// <summary>
        /// 获取预览数据信息
        /// </summary>
        /// <param name="invoiceLayoutID">单据模板ID</param>
        private ServiceResultEntity GetInvoiceData(int invoiceLayoutID)
        {
            // Each call builds a fresh request and replaces the shared field. The namespace and
            // name strings select the service operation, and the layout ID travels as a request
            // property.
            try
            {
                this._clientRequestEntity = new ClientRequestEntity();
                this._clientRequestEntity.NameSpace = "MouldLableLayout";
                this._clientRequestEntity.Name = "GetMouldLablePrintLayout";
                this._clientRequestEntity.Properties["LayoutID"] = invoiceLayoutID;
                return SystemModuleProxy.Service.DoBarCodePrint(this._clientRequestEntity);
            }
            catch (System.Exception ex)
            {
                // Rethrowing with throw ex restarts the stack trace at this line, so reports from
                // the Load handler point here rather than into the proxy.
                throw ex;
            }
        }

        /// <summary>
        /// 更新打印次数
        /// </summary>
        private ServiceResultEntity SetUpdatePrintTimes()
        {
            // Returns null without making any request.
            return null;
        }

        /// <summary>
        /// 获取预览详细数据信息
        /// </summary>
        /// <param name="invoiceLayoutID">单据模板ID</param>
        private ServiceResultEntity GetInvoiceItemData(int invoiceLayoutID)
        {
            // Returns null without making any request, so GetPreviewData always receives null from
            // this method.
            return null;
        }

        /// <summary>
        /// 读取单据模板的数据到控件
        /// </summary>
        private void LoadInvoiceLayout()
        {
            try
            {
                // A positive LayoutID loads the layout from the service. Zero or a negative ID
                // uses the properties supplied by the caller instead.
                if (this.LayoutID > 0)
                {
                    // If the service returns null, or Data is not a DataSet, the failure
                    // propagates to the Load handler.
                    ServiceResultEntity result = GetInvoiceData(this.LayoutID);
                    DataSet ds = result.Data as DataSet;
                    // At least two tables are required although only the first is read. A result
                    // with a single table loads nothing, and Rows[0] assumes the first table has
                    // at least one row.
                    if (ds != null && ds.Tables.Count > 1)
                    {
                        //单据版式数据
                        if (ds.Tables[0].Rows[0]["goodstypename"] != null && ds.Tables[0].Rows[0]["goodstypename"] != DBNull.Value)
                        {
                            // Shows the name with the code in brackets, for example name X and
                            // code 01 give X【01】. The text is skipped when the name is null or
                            // DBNull.
                            this.txtGoodsType.Text = ds.Tables[0].Rows[0]["goodstypename"].ToString() + "【" + ds.Tables[0].Rows[0]["goodstypecode"].ToString() + "】";
                        }
                        this.txtInvoiceName.Text = ds.Tables[0].Rows[0]["LayoutName"].ToString();
                        this.txtRemarks.Text = ds.Tables[0].Rows[0]["Remarks"].ToString();
                        // The {0:0} format rounds to whole millimetres, for example Width 210.4
                        // and Height 297 give 210mm×297mm.
                        this.txtInvoiceSize.Text = string.Format("{0:0}mm×{1:0}mm", ds.Tables[0].Rows[0]["Width"], ds.Tables[0].Rows[0]["Height"]);
                        //版式数据
                        Byte[] data = ds.Tables[0].Rows[0]["LayoutData"] as Byte[];
                        // The success flag from ReadLayout is not used. When the column is not a
                        // byte array, such as DBNull, no layout is read.
                        if (data != null)
                        {
                            //读取单据数据版式
                            bool isSuccess = this.lbxPreview.ReadLayout(data);
                        }
                    }
                }
                else
                {
                    // Caller path: the text boxes and layout come directly from the public
                    // properties, and LayoutData is passed to ReadLayout unchecked.
                    this.txtGoodsType.Text = this.GoodsTypeName;
                    this.txtInvoiceName.Text = this.LayoutName;
                    this.txtRemarks.Text = this.Remarks;
                    this.txtInvoiceSize.Text = this.PageSizeName;
                    this.lbxPreview.ReadLayout(this.LayoutData);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 读取单据数据到控件以预览
        /// </summary>
        private void LoadInvoiceData()
        {
            try
            {
                // With data, the box previews it. Without data, it switches to design mode, and
                // the print handlers then skip setting print data.
                if (DataSource != null)
                {
                    //单据数据

                    lbxPreview.LayoutMode = LayoutMode.Preview;
                    // The header table must be named Data and the detail table DataDetail, the
                    // same names GetPreviewData assigns.
                    lbxPreview.DataSource = DataSource;
                    lbxPreview.DataMember = "Data";
                    if (lbxPreview.OneGridItem != null)
                    {
                        // The detail table is bound only when the box exposes a grid item.
                        lbxPreview.OneGridItem.GridDataMember = "DataDetail";
                    }
                    lbxPreview.GridDataSource = DataSource;
                }
                else
                {
                    this.lbxPreview.LayoutMode = LayoutMode.Design;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取预览数据
        /// </summary>
        private DataSet GetPreviewData()
        {
            // Two tables are renamed Data and DataSetail's pair, Data and DataDetail; one table is
            // renamed Data alone; any other count, or a null result, returns null. Because
            // GetInvoiceItemData returns null, this currently returns null.
            try
            {
                DataSet dsResult = null;
                ServiceResultEntity result = GetInvoiceItemData(this.LayoutID);
                if (result != null && result.Data != null && result.Data.Tables.Count == 2)
                {
                    dsResult = result.Data;
                    //单据数据
                    dsResult.Tables[0].TableName = "Data";
                    //单据明细数据
                    dsResult.Tables[1].TableName = "DataDetail";
                }
                else if (result != null && result.Data != null && result.Data.Tables.Count == 1)
                {
                    dsResult = result.Data;
                    dsResult.Tables[0].TableName = "Data";
                }
                return dsResult;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
    }
}
