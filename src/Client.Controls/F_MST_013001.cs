/*
 * Lists mould label print layouts and manages them through modal dialogs. The grid can be filtered
 * by layout name, remarks, goods type and valid flag. SearchSelectEntity copies the filter
 * controls into _clientRequestEntity, and QueryDataFromOther sends that request through DoAsync to
 * SystemModuleProxy.Service.DoBarCodePrint, then binds the first returned table to dgvInvoice.
 * Create, edit, edit-format, preview and delete act on the grid's current row, whose ID comes from
 * the hidden InvoiceLayoutID column. After a dialog returns OK, or after a successful delete, the
 * list is queried again with the current filter values. A single form is handed out through
 * Instance and is forgotten when the form closes.
 */
using Brisalin.LANLEVO.PRD.Basics.BaseControls;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Client.CommonModule;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using System;
using System.Windows.Forms;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    public partial class F_MST_013001 : DKDockPanelBase
    {
        //标题
        public static string TITLE_F_MST_013001 = "模具标签模板";
        /// <summary>
        /// Titles that contain {0} are templates meant for string.Format, with a value filled into
        /// the placeholder.
        /// </summary>
        public static string TITLE_F_MST_013001_ADD = "新建模具标签模板";
        public static string TITLE_F_MST_013001_EDIT = "编辑模具标签模板";
        public static string TITLE_F_MST_013001_NEW = "新建模具标签模板-{0}";
        public static string TITLE_F_MST_013002_EDIT = "编辑模具标签模板-{0}";

        /// <summary>
        /// Holds the layout ID taken from the current row by the two edit handlers just before they
        /// open their dialogs. It keeps the last value after the dialog closes.
        /// </summary>
        private int _invoiceLayoutID;
        /// <summary>
        /// Rebuilt by SearchSelectEntity on every query. QueryDataFromOther reads it inside its
        /// DoAsync lambda, so it must be built before that call.
        /// </summary>
        private ClientRequestEntity _clientRequestEntity = null;
        /// <summary>
        /// Backing field for Instance. FormClosed sets it back to null.
        /// </summary>
        private static F_MST_013001 _instance = null;
        public F_MST_013001()
        {
            InitializeComponent();
            // The toolbar captions set here replace the designer texts with the shared ButtonText
            // strings, so the designer captions never show at run time.
            this.Text = TITLE_F_MST_013001;
            //工具栏文本
            tsbtnAddInvoice.Text = ButtonText.TSBTN_ADD;
            tsbtnEdit.Text = ButtonText.TSBTN_EDIT;
            tsbtnEditInvoice.Text = "编辑格式(&L)";
            tsbtnPreviewInvoice.Text = "预览(&P)";
            tsbtnDelete.Text = ButtonText.TSBTN_DELETE;
            tsbtnAdaptive.Text = ButtonText.TSBTN_ADAPTIVE;
            tsbtnClose.Text = ButtonText.TSBTN_CLOSE;

            tsbtnSearch.Text = ButtonText.BTN_SEARCH;
            tsbtnClearCondition.Text = ButtonText.BTN_CLEARCONDITION;

            // With auto-generation off, only the designer columns appear, matched to the result
            // table by DataPropertyName. Any other columns in the returned table stay hidden.
            dgvInvoice.AutoGenerateColumns = false;
            // The designer starts this box Indeterminate; it is forced to Checked here. The first
            // search therefore sends valueflag "1", the same state ClearConditions restores.
            chkValueFlag.FlagBoxChecked = Brisalin.WinForm.Controls.FlagCheckBoxChecked.Checked;
            // These buttons all need a current row, so they stay off until
            // dgvInvoice_SelectionChanged turns them on.
            tsbtnEditInvoice.Enabled = false;
            tsbtnEdit.Enabled = false;
            tsbtnPreviewInvoice.Enabled = false;
            tsbtnExport.Enabled = false;
            tsbtnDelete.Enabled = false;
        }

        public static F_MST_013001 Instance
        {
            get
            {
                // The form is created lazily on first access. Every later access returns that same
                // object until FormClosed clears the field.
                if (_instance == null)
                {
                    _instance = new F_MST_013001();
                }
                return _instance;
            }
        }
        private void F_MST_013001_Load(object sender, EventArgs e)
        {
        }

        #region 事件

        private void F_MST_013001_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the field makes the next Instance access build a new form instead of
            // returning this closed one.
            _instance = null;
        }
        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // QueryDataFromOther rethrows its exceptions, so service failures are reported
                // here through ExceptionManager with the class, the handler name and the window
                // title.
                this.QueryDataFromOther();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        private void tsbtnClearCondition_Click(object sender, EventArgs e)
        {
            this.ClearConditions();
        }

        /// <summary>
        /// 新建模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsbtnAddInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                // The new-layout dialog is modal. Only an OK result triggers a refresh; any other
                // result leaves the grid untouched.
                F_MST_013002 frm = new F_MST_013002();
                DialogResult result = frm.ShowDialog();
                if (DialogResult.OK == result)
                {
                    this.QueryDataFromOther();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        /// <summary>
        /// 编辑模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsbtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow currRow = this.dgvInvoice.CurrentRow;
                // CurrentRow is null when the grid is empty, and the click then does nothing
                // without any message.
                if (currRow != null)
                {
                    // The ID comes from the hidden column bound to LayoutID. It is stored in the
                    // field and also passed to the dialog before ShowDialog, so the dialog has it
                    // when it opens.
                    this._invoiceLayoutID = Convert.ToInt32(currRow.Cells["InvoiceLayoutID"].Value);
                    F_MST_013004 frm = new F_MST_013004();
                    frm.LayoutID = this._invoiceLayoutID;
                    frm.FromForm = 3;
                    System.Windows.Forms.DialogResult result = frm.ShowDialog();
                    if (System.Windows.Forms.DialogResult.OK == result)
                    {
                        this.QueryDataFromOther();
                    }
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
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsbtnEditInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow currRow = this.dgvInvoice.CurrentRow;
                if (currRow != null)
                {
                    this._invoiceLayoutID = Convert.ToInt32(currRow.Cells["InvoiceLayoutID"].Value);
                    // This dialog takes the layout ID through its constructor rather than through
                    // a property.
                    F_MST_013003 frm = new F_MST_013003(this._invoiceLayoutID);
                    if (DialogResult.OK == frm.ShowDialog())
                    {
                        this.QueryDataFromOther();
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
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsbtnPreviewInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow currRow = this.dgvInvoice.CurrentRow;
                if (currRow != null)
                {
                    // The preview dialog's result is not checked, and the list is not queried
                    // again afterwards.
                    F_MST_013005 frm = new F_MST_013005();
                    frm.LayoutID = Convert.ToInt32(currRow.Cells["InvoiceLayoutID"].Value);
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        void tsbtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow currRow = this.dgvInvoice.CurrentRow;
                if (currRow != null)
                {
                    // Any answer other than Yes returns before the service is called.
                    DialogResult dr = MessageBox.Show("是否删除当前选择模板。", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr != DialogResult.Yes)
                    {
                        return;
                    }
                    // The ID is copied into a local first, so the lambda does not read the grid
                    // row.
                    int layoutID = Convert.ToInt32(currRow.Cells["InvoiceLayoutID"].Value);
                    ServiceResultEntity result = DoAsync<ServiceResultEntity>(() =>
                    {
                        ClientRequestEntity clientRequestEntity = new ClientRequestEntity();
                        clientRequestEntity.NameSpace = "MouldLableLayout";
                        clientRequestEntity.Name = "DeleteMouldLablePrintLayout";
                        clientRequestEntity.Properties["LayoutID"] = layoutID;
                        return SystemModuleProxy.Service.DoBarCodePrint(clientRequestEntity);
                    });

                    // Only a Successful status shows the confirmation and re-queries. Any other
                    // status returns with no message and leaves the grid as it was.
                    if (result.Status == Constant.ServiceResultStatus.Successful)
                    {
                        MessageBox.Show(string.Format("{0}的{1}操作成功完成了。", "模具标签模板", "删除"),
                             this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        this.QueryDataFromOther();
                    }
                }
                else
                {
                    // This warning is shown only when there is no current row at all.
                    MessageBox.Show("没有选择任何模板。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        void tsbtnExport_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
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
        /// 自适应调整列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsbtnAdaptive_Click(object sender, EventArgs e)
        {
            // AllCells sizes each column to fit its header and every cell's content. On a large
            // result this measures every row.
            this.dgvInvoice.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }
        /// <summary>
        /// 按键处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvInvoice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData must equal exactly Ctrl+C, so Ctrl+Shift+C does not match.
                if (e.KeyData == (Keys.C | Keys.Control))
                {
                    if (this.dgvInvoice.CurrentRow != null)
                    {
                        // EditedFormattedValue is the displayed text. For example, a height of
                        // 1234.5 is copied as "1,234.50" because of the "#,###.00" column format.
                        // An empty value leaves the clipboard unchanged.
                        if (!string.IsNullOrEmpty(Convert.ToString(this.dgvInvoice.CurrentRow.Cells[this.dgvInvoice.CurrentCell.ColumnIndex].EditedFormattedValue)))
                        {
                            // The inner catch swallows clipboard errors, so a failed copy is
                            // silent and never reaches ExceptionManager.
                            try
                            {
                                Clipboard.SetText(Convert.ToString(this.dgvInvoice.CurrentRow.Cells[this.dgvInvoice.CurrentCell.ColumnIndex].EditedFormattedValue));
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void dgvInvoice_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // When there is no current cell or no selected row, all five row-dependent buttons
                // are disabled. Otherwise all five are enabled.
                if (this.dgvInvoice.CurrentCell == null || this.dgvInvoice.SelectedRows.Count == 0)
                {
                    this.tsbtnEditInvoice.Enabled = false;
                    this.tsbtnEdit.Enabled = false;
                    this.tsbtnExport.Enabled = false;
                    this.tsbtnPreviewInvoice.Enabled = false;
                    this.tsbtnDelete.Enabled = false;
                }
                else
                {
                    if (!this.tsbtnEditInvoice.Enabled)
                    {
                        this.tsbtnEditInvoice.Enabled = true;
                    }
                    if (!this.tsbtnEdit.Enabled)
                    {
                        this.tsbtnEdit.Enabled = true;
                    }
                    if (!this.tsbtnPreviewInvoice.Enabled)
                    {
                        this.tsbtnPreviewInvoice.Enabled = true;
                    }
                    if (!this.tsbtnExport.Enabled)
                    {
                        this.tsbtnExport.Enabled = true;
                    }
                    this.tsbtnDelete.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        private void dgvInvoice_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report an index of -1, so double-clicks on headers are skipped. A cell
            // double-click opens the format editor only while its button is enabled, which means a
            // row is selected.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                if (this.tsbtnEditInvoice.Enabled)
                {
                    this.tsbtnEditInvoice_Click(sender, e);
                }
            }
        }
        #endregion
        private void QueryDataFromOther()
        {

            try
            {
                // The request is rebuilt from the filter controls first, so each query uses their
                // current values.
                this.SearchSelectEntity();
                // The binding is cleared before the call, so on a failed status the grid stays
                // empty instead of showing stale rows.
                dgvInvoice.DataSource = null;
                ServiceResultEntity resultEtity = DoAsync<ServiceResultEntity>(() =>
                {
                    return SystemModuleProxy.Service.DoBarCodePrint(this._clientRequestEntity);
                });

                if (resultEtity.Status == Constant.ServiceResultStatus.Successful)
                {
                    // Only Tables[0] of the returned DataSet is shown.
                    this.dgvInvoice.DataSource = resultEtity.Data.Tables[0];
                    if (resultEtity.Data.Tables[0].Rows.Count > 0)
                    {
                        // Selecting row 0 raises SelectionChanged, which enables the row-dependent
                        // buttons. An empty result leaves them disabled.
                        this.dgvInvoice.Rows[0].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions go back to the calling handler, which reports them through
                // ExceptionManager.
                throw ex;
            }
        }
        
        /// <summary>
        /// 清空查询条件
        /// </summary>
        public void ClearConditions()
        {
            // Resets the filters to the state the constructor sets, with the valid flag Checked.
            // The grid is not queried again until Search is clicked.
            this.txtInvoiceName.Text = string.Empty;
            this.scbGoodsType.ClearValue();
            this.txtRemarks.Text = string.Empty;
            this.chkValueFlag.FlagBoxChecked = Brisalin.WinForm.Controls.FlagCheckBoxChecked.Checked;
        }
        private void SearchSelectEntity()
        {
            // A new request object is built on each call, so keys from an earlier query do not
            // carry over.
            this._clientRequestEntity = new ClientRequestEntity();
            this._clientRequestEntity.NameSpace = "MouldLableLayout";
            this._clientRequestEntity.Name = "GetMouldLablePrintLayoutList";
            // Name and remarks are sent trimmed, so "  abc " is sent as "abc". The goods type is
            // sent as whatever SearchedValue currently holds.
            this._clientRequestEntity.Properties["layoutname"] = this.txtInvoiceName.Text.Trim();
            this._clientRequestEntity.Properties["remarks"] = this.txtRemarks.Text.Trim();
            this._clientRequestEntity.Properties["goodstypecode"] = this.scbGoodsType.SearchedValue;
            // Checked sends valueflag "1" and UnChecked sends "0". The Indeterminate state adds no
            // valueflag key at all, so the request carries no valid-flag condition.
            if (this.chkValueFlag.FlagBoxChecked == Brisalin.WinForm.Controls.FlagCheckBoxChecked.Checked)
            {
                _clientRequestEntity.Properties["valueflag"] = "1";
            }
            else if (this.chkValueFlag.FlagBoxChecked == Brisalin.WinForm.Controls.FlagCheckBoxChecked.UnChecked)
            {
                _clientRequestEntity.Properties["valueflag"] = "0";
            }
        }
    }
}
