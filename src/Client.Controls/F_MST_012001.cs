/*
 * Lists barcode print templates returned by a service call and lets the user filter, create, edit,
 * preview and delete them. Search runs QueryDataFromOther, which first calls SearchSelectEntity to
 * build _clientRequestEntity from the condition controls, then sends it through
 * SystemModuleProxy.Service.DoBarCodePrint inside DoAsync and binds the first returned table to
 * the grid. Row selection drives which toolbar buttons are enabled. The row actions read the
 * layout id from the hidden InvoiceLayoutID column, open a modal form, and re-run the query when
 * that form returns OK. The static _instance serves as a single shared form that FormClosed
 * clears, so the next Instance access builds a fresh one.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Brisalin.LANLEVO.PRD.Basics.BaseControls;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;

using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;

using Brisalin.LANLEVO.PRD.Client.CommonModule;
using Brisalin.LANLEVO.PRD.Client.Controls.SearchBox;

using Brisalin.WinForm.Controls;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 票据格式
    /// </summary>
    public partial class F_MST_012001 : DKDockPanelBase
    {
        #region 变量
        /// <summary>
        /// 条码打印模板
        /// </summary>
        public static string TITLE_F_MST_012001 = "条码打印模板";

        /// <summary>
        /// 新增条码打印模板
        /// </summary>
        public static string TITLE_F_MST_012001_ADD = "新建条码打印模板";

        /// <summary>
        /// 编辑条码打印模板
        /// </summary>
        public static string TITLE_F_MST_012001_EDIT = "编辑条码打印模板";

        /// <summary>
        /// 新增票据格式
        /// </summary>
        public static string TITLE_F_MST_012001_NEW = "新建条码打印模板-{0}";

        /// <summary>
        /// 编辑票据格式
        /// </summary>
        public static string TITLE_F_MST_012002_EDIT = "编辑条码打印模板-{0}";

        /// <summary>
        /// 实例化
        /// </summary>
        static F_MST_012001 _instance = null;

        /// <summary>
        /// 票据格式ID
        /// </summary>
        int _invoiceLayoutID;

        /// <summary>
        /// 发送到服务器端的请求体
        /// </summary>
        ClientRequestEntity _clientRequestEntity = null;

        #endregion

        #region 实例化
        /// <summary>
        /// 构造函数
        /// </summary>
        public F_MST_012001()
        {
            // Must run first: every following line sets properties on controls that
            // InitializeComponent creates, and they are null until it has run.
            InitializeComponent();

            // Replaces the designer's captions with the shared ButtonText constants, except the
            // format-edit and preview buttons, which get literal captions with access keys (&L,
            // &P).
            this.Text = TITLE_F_MST_012001;
            this.tsbtnAddInvoice.Text = ButtonText.TSBTN_ADD;
            this.tsbtnEdit.Text = ButtonText.TSBTN_EDIT;
            this.tsbtnEditInvoice.Text = "编辑格式(&L)";
            this.tsbtnPreviewInvoice.Text = "预览(&P)";
            this.tsbtnDelete.Text = ButtonText.TSBTN_DELETE;
            this.tsbtnAdaptive.Text = ButtonText.TSBTN_ADAPTIVE;
            this.tsbtnClose.Text = ButtonText.TSBTN_CLOSE;
            this.tsbtnSearch.Text = ButtonText.BTN_SEARCH;
            this.tsbtnClearCondition.Text = ButtonText.BTN_CLEARCONDITION;

            // Keeps only the designer's columns, which bind through DataPropertyName. Without
            // this, every other column of the returned table would also be added to the grid.
            this.dgvInvoice.AutoGenerateColumns = false;

            // The designer leaves this control in the NULL state. Starting it at checkedYes means
            // the first search sends valueflag "1", and ClearConditions restores the same default.
            this.chkValueFlag.FlagBoxChecked = FlagCheckBoxChecked.checkedYes;

            // Row-dependent buttons start disabled until dgvInvoice_SelectionChanged sees a
            // selected row.
            tsbtnEditInvoice.Enabled = false;
            tsbtnEdit.Enabled = false;
            tsbtnPreviewInvoice.Enabled = false;
            tsbtnExport.Enabled = false;
            tsbtnDelete.Enabled = false;
        }
        /// <summary>
        /// 获取窗体实例
        /// </summary>
        public static F_MST_012001 Instance
        {
            get
            {
                // Creates the form on first access and again after F_MST_012001_FormClosed has
                // reset the field. Otherwise it returns the same form object.
                if (_instance == null)
                {
                    _instance = new F_MST_012001();
                }
                return _instance;
            }
        }
        #endregion

        #region 界面操作
        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender">发送窗口</param>
        /// <param name="e">窗口加载事件</param>
        private void F_MST_012001_Load(object sender, EventArgs e)
        {
            try
            {
                // Loads the logo list for the logo filter. If the result is null or has no tables,
                // the combo is left unbound and the load still completes.
                DataSet logoInfoDataSet = SystemModuleProxy.Service.GetLogoInfo();

                if (logoInfoDataSet != null && logoInfoDataSet.Tables.Count > 0)
                {
                    ckcLogo.DataSource = logoInfoDataSet.Tables[0];
                    // LogoNameCode is shown to the user, and LogoID becomes the value that
                    // SearchSelectEntity reads through CheckedValue.
                    ckcLogo.DisplayMember = "LogoNameCode";
                    ckcLogo.ValueMember = "LogoID";
                }
            }
            catch (Exception ex)
            {
                // Errors inside event handlers are reported through ExceptionManager with the
                // form, method name and title instead of propagating out of the handler.
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        /// <summary>
        /// 界面关闭
        /// </summary>
        /// <param name="sender">界面</param>
        /// <param name="e">界面关闭事件</param>
        private void F_MST_012001_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Drops the shared reference so the Instance property will not hand back the closed
            // form.
            _instance = null;
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender">查询按钮</param>
        /// <param name="e">查询按钮点击事件</param>
        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // QueryDataFromOther rethrows its errors, so they are reported here.
                QueryDataFromOther();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        /// <summary>
        /// 清空条件
        /// </summary>
        /// <param name="sender">清空条件按钮</param>
        /// <param name="e">清空条件点击事件</param>
        private void tsbtnClearCondition_Click(object sender, EventArgs e)
        {
            // Only resets the condition controls; the grid keeps its current rows until the next
            // search.
            ClearConditions();
        }
        /// <summary>
        /// 新建票据格式
        /// </summary>
        /// <param name="sender">新建按钮</param>
        /// <param name="e">新建按钮点击事件</param>
        private void tsbtnAddInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is refreshed only when the new-template dialog returns OK. Any other
                // result leaves the grid as it was.
                F_MST_012002 addInvoiceLayoutForm = new F_MST_012002();
                DialogResult dialogResult = addInvoiceLayoutForm.ShowDialog();

                if (DialogResult.OK == dialogResult)
                {
                    QueryDataFromOther();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        /// <summary>
        /// 编辑票据格式
        /// </summary>
        /// <param name="sender">编辑按钮</param>
        /// <param name="e">编辑按钮点击事件</param>
        private void tsbtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow drSelect = dgvInvoice.CurrentRow;

                if (drSelect != null)
                {
                    // The id comes from the hidden InvoiceLayoutID column, which is bound to the
                    // table's LayoutID field. A DBNull value makes Convert.ToInt32 throw, and the
                    // catch below reports it.
                    _invoiceLayoutID = Convert.ToInt32(drSelect.Cells["InvoiceLayoutID"].Value);
                    F_MST_012004 editLayoutForm = new F_MST_012004();
                    editLayoutForm.LayoutID = _invoiceLayoutID;
                    editLayoutForm.FromForm = 3;
                    DialogResult dialogResult = editLayoutForm.ShowDialog();

                    if (DialogResult.OK == dialogResult)
                    {
                        QueryDataFromOther();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        /// <summary>
        /// 编辑票据
        /// </summary>
        /// <param name="sender">编辑票据按钮</param>
        /// <param name="e">编辑票据按钮点击事件</param>
        private void tsbtnEditInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow drSelect = dgvInvoice.CurrentRow;

                if (drSelect != null)
                {
                    _invoiceLayoutID = Convert.ToInt32(drSelect.Cells["InvoiceLayoutID"].Value);
                    // Unlike the edit and preview forms, this form takes the layout id through its
                    // constructor rather than a property.
                    F_MST_012003 editInvoiceCoordinateForm = new F_MST_012003(_invoiceLayoutID);
                    if (DialogResult.OK == editInvoiceCoordinateForm.ShowDialog())
                    {
                        QueryDataFromOther();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        /// <summary>
        /// 预览票据格式
        /// </summary>
        /// <param name="sender">预览票据按钮</param>
        /// <param name="e">预览票据按钮点击事件</param>
        private void tsbtnPreviewInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow drSelect = dgvInvoice.CurrentRow;

                if (drSelect != null)
                {
                    // Preview never refreshes the list, and its dialog result is ignored.
                    F_MST_012005 invoiceLayoutPreviewForm = new F_MST_012005();
                    invoiceLayoutPreviewForm.LayoutID = Convert.ToInt32(drSelect.Cells["InvoiceLayoutID"].Value);
                    invoiceLayoutPreviewForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        /// <summary>
        /// 删除票据
        /// </summary>
        /// <param name="sender">删除按钮</param>
        /// <param name="e">删除按钮点击事件</param>
        private void tsbtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow drSelect = dgvInvoice.CurrentRow;

                if (drSelect != null)
                {
                    // Anything other than Yes cancels the delete without contacting the service.
                    DialogResult dialogResult = MessageBox.Show("是否删除当前选择条码打印模板。", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult != DialogResult.Yes) { return; }

                    // The id is read from the grid before DoAsync runs, so the delegate only uses
                    // this captured local value.
                    int layoutID = Convert.ToInt32(drSelect.Cells["InvoiceLayoutID"].Value);
                    // Uses the same DoBarCodePrint entry point and namespace as the list query.
                    // Only the request Name and its LayoutID property differ.
                    ServiceResultEntity deleteBarCodePrintLayoutResultEntity = this.DoAsync<ServiceResultEntity>(() =>
                    {
                        ClientRequestEntity deleteBarCodePrintLayoutEntity = new ClientRequestEntity();

                        deleteBarCodePrintLayoutEntity.NameSpace = "InvoiceLayout";
                        deleteBarCodePrintLayoutEntity.Name = "DeleteBarCodePrintLayout";
                        deleteBarCodePrintLayoutEntity.Properties["LayoutID"] = layoutID;

                        return SystemModuleProxy.Service.DoBarCodePrint(deleteBarCodePrintLayoutEntity);
                    });
                    // When the status is not Successful, no message is shown here and the grid is
                    // not refreshed.
                    if (deleteBarCodePrintLayoutResultEntity.Status == Constant.ServiceResultStatus.Successful)
                    {
                        MessageBox.Show(string.Format("{0}的{1}操作成功完成了。", "条码打印模板", "删除"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        QueryDataFromOther();
                    }
                }
                else
                {
                    // Reached when there is no current row; it warns the user and makes no service
                    // call.
                    MessageBox.Show("没有选择任何条码打印模板。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        /// <summary>
        /// 导出条码打印格式
        /// </summary>
        /// <param name="sender">导出条码打印格式按钮</param>
        /// <param name="e">导出条码打印格式按钮点击事件</param>
        private void tsbtnExport_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender">导入按钮</param>
        /// <param name="e">导入按钮点击事件</param>
        private void tsbtnImport_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        /// <summary>
        /// 自适应列宽
        /// </summary>
        /// <param name="sender">自适应列宽按钮</param>
        /// <param name="e">自适应列宽按钮点击事件</param>
        private void tsbtnAdaptive_Click(object sender, EventArgs e)
        {
            // A one-time resize of every column to fit its header and cell contents. It does not
            // set an auto-size mode, so later data does not resize the columns.
            dgvInvoice.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }
        /// <summary>
        /// 拷贝内容至剪贴板
        /// </summary>
        /// <param name="sender">列表</param>
        /// <param name="e">快捷</param>
        private void dgvInvoice_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Compares KeyData exactly, so only Ctrl+C matches; Ctrl+Shift+C does not.
                if (e.KeyData == (Keys.Control | Keys.C))
                {
                    // string.Concat turns a null value into an empty string, so empty cells are
                    // skipped. EditedFormattedValue returns the displayed text: a height of 1234.5
                    // formatted with "#,###.00" is copied as "1,234.50".
                    if (dgvInvoice.CurrentRow != null && !string.IsNullOrEmpty(string.Concat(dgvInvoice.CurrentRow.Cells[dgvInvoice.CurrentCell.ColumnIndex].EditedFormattedValue)))
                    {
                        try
                        {
                            // Any exception from Clipboard.SetText is caught and ignored, so the
                            // key press then has no effect and nothing is reported.
                            Clipboard.SetText(string.Concat(dgvInvoice.CurrentRow.Cells[dgvInvoice.CurrentCell.ColumnIndex].EditedFormattedValue));
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender">关闭按钮</param>
        /// <param name="e">关闭按钮点击事件</param>
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which clears the shared instance.
            this.Close();
        }
        #endregion

        #region 自定义方法及函数
        /// <summary>
        /// 当前行发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvInvoice_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // MultiSelect is off and selection is by full row, so at most one row can be
                // selected. With none selected, every row-dependent button is disabled.
                if (dgvInvoice.CurrentCell == null || dgvInvoice.SelectedRows.Count == 0)
                {
                    tsbtnEditInvoice.Enabled = false;
                    tsbtnEdit.Enabled = false;
                    tsbtnExport.Enabled = false;
                    tsbtnPreviewInvoice.Enabled = false;
                    tsbtnDelete.Enabled = false;
                }
                else
                {
                    // The guards only skip setting a value the button already has. Delete is set
                    // unconditionally, with the same end result.
                    if (!tsbtnEditInvoice.Enabled) tsbtnEditInvoice.Enabled = true;
                    if (!tsbtnEdit.Enabled) tsbtnEdit.Enabled = true;
                    if (!tsbtnPreviewInvoice.Enabled) tsbtnPreviewInvoice.Enabled = true;
                    if (!tsbtnExport.Enabled) tsbtnExport.Enabled = true;

                    tsbtnDelete.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvInvoice_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on header cells have index -1 and are ignored. Because the Enabled check is
            // required, a double-click opens the format editor only while a row is selected.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && tsbtnEditInvoice.Enabled)
            {
                tsbtnEditInvoice_Click(sender, e);
            }
        }

        /// <summary>
        /// 查询数据，共别的窗体打开时使用的查询方法
        /// </summary>

        private void QueryDataFromOther()
        {
            try
            {
                // Rebuilds the request from the current controls before each call. The delegate
                // below reads the _clientRequestEntity field, so this step must come first.
                SearchSelectEntity();//构造查询实体
                // The grid is cleared before the call, so it stays empty if the call throws or
                // returns a non-successful status.
                dgvInvoice.DataSource = null;

                ServiceResultEntity resultEntity = this.DoAsync<ServiceResultEntity>(() =>
                {
                    return SystemModuleProxy.Service.DoBarCodePrint(_clientRequestEntity);
                });
                // On success, only the first table of the returned data is shown.
                if (resultEntity.Status == Constant.ServiceResultStatus.Successful)
                {
                    dgvInvoice.DataSource = resultEntity.Data.Tables[0];
                    if (resultEntity.Data.Tables[0].Rows.Count > 0)
                    {
                        // Selecting the first row raises SelectionChanged, which enables the row
                        // buttons without the user having to click.
                        dgvInvoice.Rows[0].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Passes the error up to the calling click handler, which reports it through
                // ExceptionManager.
                throw ex;
            }
        }
        /// <summary>
        /// 清空条件
        /// </summary>
        public void ClearConditions()
        {
            // Resets each filter to its starting state, and the valid flag goes back to checkedYes
            // to match the constructor. No query is run.
            txtInvoiceName.Text = string.Empty;//票据名称
            scbGoodsType.ClearValue();//产品类型
            txtRemarks.Text = string.Empty;//备注
            chkValueFlag.FlagBoxChecked = FlagCheckBoxChecked.checkedYes;//有效标识
            ckcLogo.ClearValue();//商标
        }
        /// <summary>
        /// 构造查询实体
        /// </summary>
        private void SearchSelectEntity()
        {
            // A new request object is built on every search, so conditions from earlier searches
            // are not carried over.
            _clientRequestEntity = new ClientRequestEntity();
            _clientRequestEntity.NameSpace = "InvoiceLayout";
            _clientRequestEntity.Name = "GetBarCodePrintLayoutList";

            // Blank text boxes are sent as empty strings after trimming. The goods type is sent as
            // whatever SearchedValue holds.
            _clientRequestEntity.Properties["layoutname"] = txtInvoiceName.Text.Trim();//票据名称
            _clientRequestEntity.Properties["remarks"] = txtRemarks.Text.Trim();//备注
            _clientRequestEntity.Properties["goodstypecode"] = scbGoodsType.SearchedValue;//产品类型
            // When no logo is checked, the logos key is left out entirely. Otherwise the checked
            // value is wrapped in commas: a value of 5 is sent as ",5,".
            if (ckcLogo.CheckedValues.Length != 0)//商标
                _clientRequestEntity.Properties["logos"] = "," + ckcLogo.CheckedValue + ",";

            // checkedYes sends "1" and UncheckedNo sends "0". Any other state, such as NULL, adds
            // no valueflag key.
            if (chkValueFlag.FlagBoxChecked == FlagCheckBoxChecked.checkedYes)//有效标识
                _clientRequestEntity.Properties["valueflag"] = "1";
            else if (chkValueFlag.FlagBoxChecked == FlagCheckBoxChecked.UncheckedNo)
                _clientRequestEntity.Properties["valueflag"] = "0";
        }

        #endregion
    }
}
