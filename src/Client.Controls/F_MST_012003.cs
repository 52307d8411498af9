/*
 * Edits one barcode print layout on the lbxInvoice canvas, alongside a side grid (dgvText) of
 * data-bound items that links each row to a canvas item through LayoutItemID. The layoutID
 * constructor opens an existing layout. The other constructor starts a new one with ID 0 and the
 * paper size it is given. Load fetches the item catalog, then the layout row and item table
 * through DoBarCodePrint requests. Save packs a DataSet (table 0 is one layout row with the
 * serialized canvas, table 1 is a copy of the item table) and sends an add or edit request. For an
 * add, the returned count also becomes the new layout ID. Selection is mirrored between canvas and
 * grids in both directions, guarded by _layoutSelectionChanging, and closing decides whether to
 * prompt and which DialogResult to return.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Basics.BaseControls;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Client.CommonModule;
using Brisalin.LANLEVO.PRD.Client.DataModels;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Brisalin.WinForm.Controls;
using Brisalin.WinForm.Controls.InvoiceLayout;
using GridItem = Brisalin.WinForm.Controls.InvoiceLayout.GridItem;
using ItemChangedEventArgs = Brisalin.WinForm.Controls.InvoiceLayout.ItemChangedEventArgs;


namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 条码打印格式编辑窗口
    /// </summary>
    public partial class F_MST_012003 : DKFormBase
    {
        #region 字段定义

        /// <summary>
        /// 放大缩小标志
        /// </summary>
        private bool _zooming = false;

        /// <summary>
        /// 纸张高度
        /// </summary>
        private float _paperHeight;

        /// <summary>
        /// 纸张宽度
        /// </summary>
        private float _paperWidth;

        /// <summary>
        /// 类别ID
        /// </summary>
        private int _goodstypeid = 0;

        /// <summary>
        /// Goods type code and name, shown as "name【code】" and written into the new layout row
        /// whenever SetSaveLayoutData builds one for an add or a Save As.
        /// </summary>
        private string _goodstypeCode;
        private string _goodstypeName;

        /// <summary>
        /// Logo ID; null means no logo and is written to the layout row as DBNull, and a DBNull
        /// read from the server becomes null here.
        /// </summary>
        private int? _logoid;

        /// <summary>
        /// 票据模板ID
        /// </summary>
        private int _invoiceLayoutID;

        /// <summary>
        /// 票据模板数据
        /// </summary>
        private DataTable _invoiceLayoutDataTable;

        /// <summary>
        /// 保存数据集
        /// </summary>
        private DataSet _saveData;

        /// <summary>
        /// 表单数据是否改变
        /// </summary>
        private bool _isFormDataChanged = false;

        /// <summary>
        /// 最近一次保存是否成功
        /// </summary>
        private bool _isSaveSucceeded = false;

        /// <summary>
        /// 票据内项目变更事件中表格、边框项目变更事件是否已被调用标志
        /// </summary>
        private bool _layoutSelectionChanging = false;

        /// <summary>
        /// 客户端请求实体
        /// </summary>
        private ClientRequestEntity _clientRequestEntity;

        #endregion

        #region 自定义方法

        /// <summary>
        /// 获取票据数据
        /// </summary>
        private ServiceResultEntity GetInvoiceData()
        {
            try
            {
                // A fresh request is built on each call and stored in the shared
                // _clientRequestEntity field, replacing whatever an earlier save request left
                // there.
                _clientRequestEntity = new ClientRequestEntity();
                _clientRequestEntity.NameSpace = "InvoiceLayout";
                _clientRequestEntity.Name = "GetBarCodePrintLayout";
                // For a new layout the ID is still 0 here, yet SetLayoutGridDataSource keeps the
                // returned tables: table 0 is the template whose columns SetSaveLayoutData uses
                // for the new row, and table 1 becomes the item table behind dgvText.
                _clientRequestEntity.Properties["LayoutID"] = _invoiceLayoutID;

                // Any failure here reaches the calling handler, which hands it to
                // ExceptionManager.HandleEventException.
                return SystemModuleProxy.Service.DoBarCodePrint(_clientRequestEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 保存新建票据数据
        /// </summary>
        private ServiceResultEntity SaveAddLayoutData()
        {
            try
            {
                _clientRequestEntity = new ClientRequestEntity();
                _clientRequestEntity.NameSpace = "InvoiceLayout";
                _clientRequestEntity.Name = "SaveAddBarCodePrintLayoutData";
                // _saveData must already hold the layout table and the item table, built in that
                // order by SetSaveLayoutData and SetSaveLayoutItemData.
                _clientRequestEntity.Data = _saveData;

                // The caller reads Result as a count; for an add, a positive value is also taken
                // as the new layout ID.
                return SystemModuleProxy.Service.DoBarCodePrint(_clientRequestEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 保存编辑票据数据
        /// </summary>
        private ServiceResultEntity SaveEditLayoutData()
        {
            try
            {
                _clientRequestEntity = new ClientRequestEntity();
                _clientRequestEntity.NameSpace = "InvoiceLayout";
                _clientRequestEntity.Name = "SaveEditBarCodePrintLayoutData";
                // Same DataSet shape as the add request; here the layout row's layoutid has been
                // overwritten with the current positive ID.
                _clientRequestEntity.Data = _saveData;

                return SystemModuleProxy.Service.DoBarCodePrint(_clientRequestEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 设置编辑功能按钮的状态
        /// </summary>
        private void SetLayoutBoxFunctionButtonStatus()
        {
            // Cut, copy and delete need at least one selected canvas item; the menu item's state
            // is computed once and copied to the matching buttons.
            tsmiCut.Enabled = 0 < lbxInvoice.SelectedItems.Count;
            tsmiCopy.Enabled = tsmiCut.Enabled;
            tsmiDelete.Enabled = tsmiCut.Enabled;
            tsbtnCut.Enabled = tsmiCut.Enabled;
            tsbtnCopy.Enabled = tsmiCut.Enabled;
            tsbtnDelete.Enabled = tsmiCut.Enabled;

            // Detail and the four stacking-order commands need exactly one selected item, e.g. two
            // selected items disable them all.
            tsmiDetail.Enabled = 1 == lbxInvoice.SelectedItems.Count;
            tsbtnDetail.Enabled = tsmiDetail.Enabled;

            tsmiFrontMost.Enabled = tsmiDetail.Enabled;
            tsmiFront.Enabled = tsmiDetail.Enabled;
            tsmiBack.Enabled = tsmiDetail.Enabled;
            tsmiBackMost.Enabled = tsmiDetail.Enabled;
            tsbtnMoveTop.Enabled = tsmiDetail.Enabled;
            tsbtnMoveFront.Enabled = tsmiDetail.Enabled;
            tsbtnMoveUnder.Enabled = tsmiDetail.Enabled;
            tsbtnMoveBottom.Enabled = tsmiDetail.Enabled;

            // Alignment needs at least two selected items, e.g. a single selection leaves all six
            // alignment commands disabled.
            tsbtnAlignmentLeft.Enabled = 1 < lbxInvoice.SelectedItems.Count;
            tsbtnAlignmentLeft.Enabled = tsbtnAlignmentLeft.Enabled;
            tsbtnAlignmentCenter.Enabled = tsbtnAlignmentLeft.Enabled;
            tsbtnAlignmentRight.Enabled = tsbtnAlignmentLeft.Enabled;
            tsbtnAlignmentTop.Enabled = tsbtnAlignmentLeft.Enabled;
            tsbtnAlignmentMiddle.Enabled = tsbtnAlignmentLeft.Enabled;
            tsbtnAlignmentBottom.Enabled = tsbtnAlignmentLeft.Enabled;
            tsmiAlignmentLeft.Enabled = tsbtnAlignmentLeft.Enabled;
            tsmiAlignmentCenter.Enabled = tsbtnAlignmentLeft.Enabled;
            tsmiAlignmentRight.Enabled = tsbtnAlignmentLeft.Enabled;
            tsmiAlignmentTop.Enabled = tsbtnAlignmentLeft.Enabled;
            tsmiAlignmentMiddle.Enabled = tsbtnAlignmentLeft.Enabled;
            tsmiAlignmentBottom.Enabled = tsbtnAlignmentLeft.Enabled;

            // Paste is enabled only when the clipboard holds data in the LayoutBox's own clipboard
            // format. The check runs only when this method runs (on Load and on each canvas
            // selection change), so a copy does not update it until the next selection change.
            tsmiPaste.Enabled = Clipboard.ContainsData(lbxInvoice.ClipboardFormat.Name);
            tsbtnPaste.Enabled = Clipboard.ContainsData(lbxInvoice.ClipboardFormat.Name);
        }

        /// <summary>
        /// 编辑条初始化
        /// </summary>
        private void InitLayoutBoxStyle()
        {
            // Only a new layout takes its paper size from the constructor; an existing one keeps
            // the size restored by ReadLayout, which is why Load calls this after
            // SetLayoutGridDataSource.
            if (0 == _invoiceLayoutID)
                lbxInvoice.SetPaperAreaSize(_paperWidth, _paperHeight);

            // The size is rounded to whole millimetres here, e.g. 210.4 by 297 shows
            // "210mm×297mm", while lbxInvoice_PaperSizeChanged later shows one decimal.
            txtInvoiceSize.Text = string.Format("{0:0}mm×{1:0}mm",lbxInvoice.PaperWidth, lbxInvoice.PaperHeight);
        }

        /// <summary>
        /// 将票据数据从服务器端取回设置到页面
        /// </summary>
        private void SetLayoutGridDataSource()
        {
            try
            {
                // The request uses _invoiceLayoutID, so the constructor must have set it before
                // Load runs.
                ServiceResultEntity result = GetInvoiceData();
                DataSet layoutDataSet = result.Data;

                // At least two tables are required; with fewer, nothing is bound, dgvText keeps no
                // data source and the text boxes keep their constructor values.
                if (null != layoutDataSet && 1 < layoutDataSet.Tables.Count)
                {
                    // Table 0 is kept as the template that SetSaveLayoutData copies when building
                    // the save row.
                    _invoiceLayoutDataTable = layoutDataSet.Tables[0];
                    // Table 1 is bound directly, so rows added by lbxInvoice_UserAddedItem and by
                    // dgvText edits land in this table, and SetSaveLayoutItemData later copies it.
                    dgvText.DataSource = layoutDataSet.Tables[1];

                    // Only an existing layout fills the form from the server row; a new layout
                    // keeps the values passed to its constructor.
                    if (0 != _invoiceLayoutID)
                    {
                        // The fields are filled only when exactly one layout row came back; with
                        // zero or several, they stay empty while Save As is still enabled below.
                        if (1 == layoutDataSet.Tables[0].Rows.Count)
                        {
                            // Same "name【code】" display format as the constructor and Save As use.
                            txtGoodsType.Text = 
                                layoutDataSet.Tables[0].Rows[0]["goodstypename"].ToString() +
                                "【" + layoutDataSet.Tables[0].Rows[0]["goodstypecode"].ToString() + "】";

                            txtInvoiceName.Text = layoutDataSet.Tables[0].Rows[0]["LayoutName"].ToString();
                            // The window title switches to the edit format with the stored layout
                            // name.
                            Text = string.Format(F_MST_012001.TITLE_F_MST_012002_EDIT, txtInvoiceName.Text.Trim());
                            txtRemarks.Text = layoutDataSet.Tables[0].Rows[0]["Remarks"].ToString();

                            txtLogo.Text = layoutDataSet.Tables[0].Rows[0]["LogoName"].ToString();


                            // goodstypeid must hold a number here; unlike logoid below, it is
                            // converted without a DBNull check.
                            _goodstypeid = Convert.ToInt32(layoutDataSet.Tables[0].Rows[0]["goodstypeid"]);
                            _goodstypeCode = layoutDataSet.Tables[0].Rows[0]["goodstypecode"].ToString();
                            _goodstypeName = layoutDataSet.Tables[0].Rows[0]["goodstypename"].ToString();

                            // A null or DBNull logoid becomes a null _logoid, which
                            // SetSaveLayoutData turns back into DBNull.
                            object _oLogoID = layoutDataSet.Tables[0].Rows[0]["logoid"];
                            if (null != _oLogoID && DBNull.Value != _oLogoID)
                                _logoid = Convert.ToInt32(_oLogoID);
                            else
                                _logoid = null;

                            // The "as" cast yields null for DBNull or any non-byte value, in which
                            // case the canvas keeps its empty layout.
                            byte[] objLayout = layoutDataSet.Tables[0].Rows[0]["LayoutData"] as byte[];
                            if (null != objLayout)
                                lbxInvoice.ReadLayout(objLayout);
                        }

                        // Save As is offered only once the layout has a stored ID; tsbtnSave_Click
                        // enables it after the first successful add.
                        tsbtnSaveAs.Enabled = true;
                        tsmiSaveAs.Enabled = true;
                    }
                    else
                    {
                        tsbtnSaveAs.Enabled = false;
                        tsmiSaveAs.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 将票据数据设置到执行保存操作的数据集中
        /// </summary>
        /// <param name="saveDataSet"></param>
        /// <param name="layoutID"></param>
        private void SetSaveLayoutData(ref DataSet saveDataSet, int layoutID)
        {
            try
            {
                // The template is copied so building the save row leaves _invoiceLayoutDataTable
                // untouched; only after a successful add does the caller replace it with the saved
                // table.
                DataTable saveLayoutDataTable = _invoiceLayoutDataTable.Copy();
                // The canvas is serialized into bytes here; a null result keeps whatever
                // LayoutData the row already held.
                byte[] layoutData = lbxInvoice.WriteLayout();

                // A positive ID updates the loaded row; 0 (a new layout, or a Save As copy) builds
                // a fresh row instead.
                if (0 < layoutID)
                {
                    // If the template has no rows, the copy is added as it is, with no layout row.
                    if (null != saveLayoutDataTable && 0 < saveLayoutDataTable.Rows.Count)
                    {
                        // In edit mode only the ID, layout bytes and paper size are refreshed;
                        // name, remarks, goods type and logo keep the values loaded from the
                        // server.
                        saveLayoutDataTable.Rows[0]["layoutid"] = layoutID;
                        if (null != layoutData)
                            saveLayoutDataTable.Rows[0]["LayoutData"] = layoutData;
                        saveLayoutDataTable.Rows[0]["Width"] = lbxInvoice.PaperWidth;
                        saveLayoutDataTable.Rows[0]["Height"] = lbxInvoice.PaperHeight;
                    }
                }
                else
                {
                    // The new row takes its columns from the template table, so the service's
                    // table 0 must contain every column named below.
                    DataRow dataRowNew = saveLayoutDataTable.NewRow();
                    // layoutid 0 marks the row as a new layout for the add request.
                    dataRowNew["layoutid"] = 0;
                    dataRowNew["LayoutName"] = txtInvoiceName.Text.Trim();
                    if (null != layoutData)
                        dataRowNew["LayoutData"] = layoutData;
                    // A null logo is stored as DBNull because a DataRow column cannot take a null
                    // nullable value.
                    dataRowNew["logoid"] = _logoid.HasValue ? (object)_logoid.Value : DBNull.Value;
                    dataRowNew["goodstypeid"] = _goodstypeid;
                    dataRowNew["goodstypecode"] = _goodstypeCode;
                    dataRowNew["goodstypename"] = _goodstypeName;
                    dataRowNew["Width"] = lbxInvoice.PaperWidth;
                    dataRowNew["Height"] = lbxInvoice.PaperHeight;
                    dataRowNew["Remarks"] = txtRemarks.Text.Trim();
                    // The copied rows are cleared so the saved table holds exactly this one row;
                    // in a Save As from an existing layout, the original row is dropped from the
                    // copy.
                    saveLayoutDataTable.Rows.Clear();
                    saveLayoutDataTable.Rows.Add(dataRowNew);
                }

                // This must run before SetSaveLayoutItemData so the layout table is table 0 and
                // the items are table 1; a copied table belongs to no DataSet, so Add accepts it.
                saveDataSet.Tables.Add(saveLayoutDataTable);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 将另存数据设置到执行保存操作
        /// </summary>
        /// <param name="saveDataSet"></param>
        /// <param name="layoutID"></param>
        private void SetSaveAsLayoutData(ref DataSet saveDataSet, int layoutID)
        {
            try
            {
                // Unlike SetSaveLayoutData, this writes into _invoiceLayoutDataTable itself before
                // adding a copy, so the kept table also takes the new name and bytes.
                byte[] layoutData = lbxInvoice.WriteLayout();

                _invoiceLayoutDataTable.Rows[0]["InvoiceLayoutName"] = txtInvoiceName.Text.Trim();
                if (null != layoutData)
                    _invoiceLayoutDataTable.Rows[0]["InvoiceLayoutData"] = layoutData;

                // A copy is added because a DataTable that already belongs to another DataSet
                // cannot be added to a second one.
                saveDataSet.Tables.Add(_invoiceLayoutDataTable.Copy());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 将票据项目内容数据设置到执行保存操作的数据集中
        /// </summary>
        /// <param name="saveDataSet"></param>
        private void SetSaveLayoutItemData(ref DataSet saveDataSet)
        {
            try
            {
                // dgvText must be bound to a DataTable, as set in SetLayoutGridDataSource; with no
                // data source the cast gives null and Copy throws to the caller's handler.
                DataTable saveLayoutItemDataTable = (DataTable)dgvText.DataSource;
                // The copy keeps each row's state, so rows marked Deleted by the canvas and grid
                // handlers travel to the service as deleted rows.
                saveDataSet.Tables.Add(saveLayoutItemDataTable.Copy());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 放大缩小值变更处理事件
        /// </summary>
        private void cbxMagnification_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag stops lbxInvoice_ZoomChanged, which the zoom setters below raise, from
                // writing an index back into this combo while it is being applied.
                _zooming = true;
                // The first entry "全体" fits the whole layout; every other entry is a percentage.
                if (cbxMagnification.SelectedItem.ToString().Equals("全体"))
                {
                    lbxInvoice.ZoomType = ZoomType.WholeLayout;
                }
                else
                {
                    // The percent sign is stripped and the rest parsed, e.g. "75%" gives Zoom 75.
                    lbxInvoice.Zoom = Convert.ToInt32(cbxMagnification.SelectedItem.ToString().Replace("%", ""));
                }
                _zooming = false;
            }
            catch (Exception ex)
            {
                // The flag is cleared on failure too, otherwise every later canvas zoom would be
                // ignored by lbxInvoice_ZoomChanged.
                _zooming = false;
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 保存按钮单击事件
        /// </summary>
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset first so FormClosing, which calls this handler, sees only the outcome of
                // this attempt.
                _isSaveSucceeded = false;
                // 格式化要保存到服务器端的数据
                _saveData = new DataSet();
                // The current ID picks the branch in SetSaveLayoutData: 0 builds a new row, a
                // positive ID updates the loaded one.
                SetSaveLayoutData(ref _saveData, _invoiceLayoutID);
                SetSaveLayoutItemData(ref _saveData);

                // ID 0 means the layout has never been stored, so an add request is sent.
                if (0 == _invoiceLayoutID)
                {
                    // 保存新建的票据数据
                    ServiceResultEntity saveLayoutResult = DoAsync<ServiceResultEntity>(() => { return SaveAddLayoutData(); });
                    // Result is converted to an int; a null Result converts to 0 and takes the
                    // warning branch.
                    int saveCount = Convert.ToInt32(saveLayoutResult.Result);
                    if (0 < saveCount)
                    {
                        MessageBox.Show(string.Format("{0}的{1}操作成功完成了。", "新建条码打印格式", "保存"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _isSaveSucceeded = true;
                        // The positive result becomes the layout ID, e.g. 57 switches the form to
                        // edit mode for layout 57, so later saves send edit requests and closing
                        // checks Dirty instead of always prompting.
                        _invoiceLayoutID = saveCount;
                        Text = string.Format(F_MST_012001.TITLE_F_MST_012002_EDIT, txtInvoiceName.Text.Trim());
                        // The saved table becomes the new template; its row still holds layoutid
                        // 0, which SetSaveLayoutData overwrites with the new ID on the next save.
                        _invoiceLayoutDataTable = _saveData.Tables[0];
                        tsbtnSaveAs.Enabled = true;
                        tsmiSaveAs.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show(string.Format("{0}的{1}操作没有更新任何数据，请确认该数据是否存在。", "新建条码打印", "保存"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // 更新编辑过的票据数据
                    ServiceResultEntity saveLayoutResult = DoAsync<ServiceResultEntity>(() => { return SaveEditLayoutData(); });
                    // For an edit, any positive count counts as success and the ID stays
                    // unchanged.
                    int saveCount = Convert.ToInt32(saveLayoutResult.Result);
                    if (0 < saveCount)
                    {
                        MessageBox.Show(string.Format("{0}的{1}操作成功完成了。", "编辑条码打印格式", "保存"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _isSaveSucceeded = true;
                    }
                    else
                    {
                        MessageBox.Show(string.Format("{0}的{1}操作没有更新任何数据，请确认该数据是否存在。", "编辑条码打印", "保存"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // Clears the canvas Dirty state that FormClosing checks in edit mode.
                lbxInvoice.AcceptChange();
                // Marks that a save ran in this session, so FormClosing returns DialogResult.OK to
                // the opener.
                _isFormDataChanged = true;
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 保存菜单单击事件
        /// </summary>
        private void tsmiSave_Click(object sender, EventArgs e)
        {
            // The menu item shares the toolbar button's handler, so both follow the same save
            // path.
            tsbtnSave_Click(sender, e);
        }

        /// <summary>
        /// 另存为按钮单击事件
        /// </summary>
        private void tsbtnSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                // The Save As dialog starts from the form's current metadata, so the user edits a
                // copy of these values.
                F_MST_012004 f004 = new F_MST_012004();
                f004.LayoutName = txtInvoiceName.Text.Trim();
                f004.Remarks = txtRemarks.Text.Trim();

                f004.GoodsTypeID = _goodstypeid;
                f004.GoodsTypeCode = _goodstypeCode;
                f004.GoodsTypeName = _goodstypeName;

                f004.LogoID = _logoid;
                f004.LogoName = txtLogo.Text;

                f004.FromForm = 1;

                DialogResult dresult = f004.ShowDialog();
                // Cancelling the dialog changes nothing and sends no request.
                if (DialogResult.OK == dresult)
                {
                    // The dialog's values overwrite the form's metadata first, because the new-row
                    // branch of SetSaveLayoutData reads the name, remarks, goods type and logo
                    // from these fields.
                    txtInvoiceName.Text = f004.LayoutName;
                    txtRemarks.Text = f004.Remarks;

                    _goodstypeid = f004.GoodsTypeID;
                    _goodstypeCode = f004.GoodsTypeCode;
                    _goodstypeName = f004.GoodsTypeName;
                    txtGoodsType.Text = _goodstypeName + "【" + _goodstypeCode + "】";

                    _logoid = f004.LogoID;
                    txtLogo.Text = f004.LogoName;

                    _saveData = new DataSet();
                    // Passing 0 forces a new row even in edit mode, so a separate record is added
                    // and the original layout stays as stored.
                    SetSaveLayoutData(ref _saveData, 0);
                    SetSaveLayoutItemData(ref _saveData);

                    // Save As always sends an add request, whatever the current ID.
                    ServiceResultEntity saveLayoutResult = DoAsync<ServiceResultEntity>(() => { return SaveAddLayoutData(); });
                    int saveCount = Convert.ToInt32(saveLayoutResult.Result);

                    if (0 < saveCount)
                    {
                        MessageBox.Show(string.Format("{0}的{1}操作成功完成了。", "另存条码打印格式", "保存"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // From now on the form edits the copy: its ID, title and template replace
                        // those of the original.
                        _invoiceLayoutID = saveCount;
                        Text = string.Format(F_MST_012001.TITLE_F_MST_012002_EDIT, txtInvoiceName.Text.Trim());
                        _invoiceLayoutDataTable = _saveData.Tables[0];
                    }
                    else
                    {
                        MessageBox.Show(string.Format("{0}的{1}操作没有更新任何数据，请确认该数据是否存在。", "另存条码打印格式", "保存"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // As in Save, the canvas is marked clean and the session is flagged as changed
                    // for FormClosing.
                    lbxInvoice.AcceptChange();
                    _isFormDataChanged = true;
                }
             }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 另存为菜单单击事件
        /// </summary>
        private void tsmiSaveAs_Click(object sender, EventArgs e)
        {
            // Shares the toolbar button's Save As path.
            tsbtnSaveAs_Click(sender, e);
        }

        /// <summary>
        /// 关闭菜单单击事件
        /// </summary>
        private void tsmiClose_Click(object sender, EventArgs e)
        {
            // Closing raises the FormClosing handler, where the save prompt is handled.
            Close();
        }

        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        private void F_INV_0301_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A layout with no stored ID always prompts on close, whether or not anything was
                // drawn.
                if (0 == _invoiceLayoutID)
                {
                    DialogResult dr = MessageBox.Show("当前页面的数据有过更改，请确认需要保存吗？", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (DialogResult.Yes == dr)
                    {
                        // The save path is reused; if it did not succeed, closing is cancelled so
                        // the user stays on the form.
                        tsbtnSave_Click(sender, e);
                        if (_isSaveSucceeded)
                            DialogResult = DialogResult.OK;
                        else
                            e.Cancel = true;
                    }
                    else if (DialogResult.Cancel == dr)
                    {
                        // Cancel keeps the form open.
                        e.Cancel = true;
                    }
                    else
                    {
                        // Choosing No closes the form; the result is OK if any save ran earlier in
                        // this session, otherwise Cancel.
                        if (_isFormDataChanged)
                        {
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            DialogResult = DialogResult.Cancel;
                        }
                    }
                }
                else
                {
                    _saveData = new DataSet();
                    // In edit mode the prompt appears only when the canvas reports unsaved
                    // changes; when it is clean, the result is OK only if a save ran this session.
                    if (lbxInvoice.Dirty)
                    {
                        DialogResult dr = MessageBox.Show("当前页面的数据有过更改，请确认需要保存吗？", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (DialogResult.Yes == dr)
                        {
                            tsbtnSave_Click(sender, e);
                            if (_isSaveSucceeded)
                                DialogResult = DialogResult.OK;
                            else
                                e.Cancel = true;
                        }
                        else if (DialogResult.Cancel == dr)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            if (_isFormDataChanged)
                            {
                                DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                DialogResult = DialogResult.Cancel;
                            }
                        }
                    }
                    else if (_isFormDataChanged)
                        DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 剪切按钮单击事件
        /// </summary>
        private void tsbtnCut_Click(object sender, EventArgs e)
        {
            // Cut acts on the canvas's current selection; SetLayoutBoxFunctionButtonStatus enables
            // this only when something is selected.
            lbxInvoice.CutItem();
        }

        /// <summary>
        /// 剪切菜单单击事件
        /// </summary>
        private void tsmiCut_Click(object sender, EventArgs e)
        {
            lbxInvoice.CutItem();
        }

        /// <summary>
        /// 复制按钮单击事件
        /// </summary>
        private void tsbtnCopy_Click(object sender, EventArgs e)
        {
            lbxInvoice.CopyItem();
        }

        /// <summary>
        /// 复制菜单单击事件
        /// </summary>
        private void tsmiCopy_Click(object sender, EventArgs e)
        {
            lbxInvoice.CopyItem();
        }

        /// <summary>
        /// 粘贴按钮单击事件
        /// </summary>
        private void tsbtnPaste_Click(object sender, EventArgs e)
        {
            // The canvas reads back its own clipboard format, the same one
            // SetLayoutBoxFunctionButtonStatus checks to enable paste.
            lbxInvoice.PasteItem();
        }

        /// <summary>
        /// 粘贴菜单单击事件
        /// </summary>
        private void tsmiPaste_Click(object sender, EventArgs e)
        {
            lbxInvoice.PasteItem();
        }

        /// <summary>
        /// 删除按钮单击事件
        /// </summary>
        private void tsbtnDelete_Click(object sender, EventArgs e)
        {
            lbxInvoice.DeleteItem();
        }

        /// <summary>
        /// 删除菜单单击事件
        /// </summary>
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            lbxInvoice.DeleteItem();
        }

        /// <summary>
        /// 文字按钮单击事件
        /// </summary>
        private void tsbtnNewTextItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Toolbar and menu creation in this form pass true as the second argument, while
                // items filled in from a grid row right after creation pass false.
                TextItem textItem = lbxInvoice.NewItem(ItemType.Text, true) as TextItem;
                if (null != textItem)
                {
                    // An empty DataMember leaves the item as fixed text;
                    // lbxInvoice_UserDeletedItem skips text items with an empty DataMember, so
                    // these never need a dgvText row.
                    textItem.DataMember = string.Empty;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 文字菜单单击事件
        /// </summary>
        private void tsmiCharacter_Click(object sender, EventArgs e)
        {
            tsbtnNewTextItem_Click(sender, e);
        }

        /// <summary>
        /// 表格按钮单击事件
        /// </summary>
        private void tsbtnDataGrid_Click(object sender, EventArgs e)
        {
            try
            {
                // A layout can hold only one grid; when one exists, it is selected instead of
                // drawing a second.
                if (null != lbxInvoice.OneGridItem)
                {
                    MessageBox.Show("票据中已经存在一个表格了\r\n\r\n*一个票据中只能有一个格", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // 表格只能选择一个，一次只能绘制一个，所以可以设置为选中状态
                    lbxInvoice.SelectItemSingle(lbxInvoice.OneGridItem, true);
                    return;
                }
                // The table button and menu are hidden in the designer, so this path runs only if
                // they are made visible.
                lbxInvoice.NewItem(ItemType.Grid, true);
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 表格菜单单击事件
        /// </summary>
        private void tsmiTable_Click(object sender, EventArgs e)
        {
            tsbtnDataGrid_Click(sender, e);
        }

        /// <summary>
        /// 添加表格列按钮单击事件
        /// </summary>
        private void tsbtnAddGridColumn_Click(object sender, EventArgs e)
        {
            try
            {
                // If no grid exists yet, one is created so the column has somewhere to go.
                if (null == lbxInvoice.OneGridItem)
                {
                    lbxInvoice.NewItem(ItemType.Grid, false);
                }
                // The generated name serves as both the column name and its header text.
                string columnName = lbxInvoice.OneGridItem.Columns.GeNewColumnName();
                // The canvas is refreshed so the new column appears at once.
                lbxInvoice.OneGridItem.Columns.Add(columnName, columnName);
                // 强制刷新画面
                lbxInvoice.Refresh();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 表格列菜单单击事件
        /// </summary>
        private void tsmiColumn_Click(object sender, EventArgs e)
        {
            tsbtnAddGridColumn_Click(sender, e);
        }

        /// <summary>
        /// 图像按钮单击事件
        /// </summary>
        private void tsbtnAddImage_Click(object sender, EventArgs e)
        {
            try
            {
                // Images get no dgvText row, because lbxInvoice_UserAddedItem handles only text
                // and amount items.
                lbxInvoice.NewItem(ItemType.Image, true);
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 图像菜单单击事件
        /// </summary>
        private void tsmiImage_Click(object sender, EventArgs e)
        {
            tsbtnAddImage_Click(sender, e);
        }

        /// <summary>
        /// 页码按钮单击事件
        /// </summary>
        private void tsbtnPageNumber_Click(object sender, EventArgs e)
        {
            try
            {
                // The page number button and menu are hidden in the designer, so this handler runs
                // only if they are made visible.
                lbxInvoice.NewItem(ItemType.Pagenum, true);
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 页码菜单单击事件
        /// </summary>
        private void tsmiPageNumber_Click(object sender, EventArgs e)
        {
            tsbtnPageNumber_Click(sender, e);
        }

        /// <summary>
        /// 金额按钮单击事件
        /// </summary>
        private void tsbtnAddAmount_Click(object sender, EventArgs e)
        {
            try
            {
                // The amount item is created without the interactive flag and its property dialog
                // opens right away; its button and menu are also hidden in the designer.
                TotalTextItem totalTextItem = lbxInvoice.NewItem(ItemType.TotalText, false) as TotalTextItem;
                totalTextItem.ShowItemPropertyDialog();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 金额菜单单击事件
        /// </summary>
        private void tsmiMoney_Click(object sender, EventArgs e)
        {
            tsbtnAddAmount_Click(sender, e);
        }

        /// <summary>
        /// 纸张按钮单击事件
        /// </summary>
        private void tsbtnPaperSize_Click(object sender, EventArgs e)
        {
            try
            {
                // A size chosen in this dialog raises PaperSizeChanged, which refreshes
                // txtInvoiceSize.
                lbxInvoice.ShowPaperPropertyDialog();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 纸张菜单单击事件
        /// </summary>
        private void tsmiPaperSize_Click(object sender, EventArgs e)
        {
            tsbtnPaperSize_Click(sender, e);
        }

        /// <summary>
        /// 背景按钮单击事件
        /// </summary>
        private void tsbtnBackgroundImage_Click(object sender, EventArgs e)
        {
            try
            {
                // The background choice lives in the canvas and is saved inside the bytes from
                // WriteLayout.
                lbxInvoice.ShowBackgroundSettingDialog();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 背景菜单单击事件
        /// </summary>
        private void tsmiBackgroundImage_Click(object sender, EventArgs e)
        {
            tsbtnBackgroundImage_Click(sender, e);
        }

        /// <summary>
        /// 绘制方框按钮单击事件
        /// </summary>
        private void tsbtnRectangle_Click(object sender, EventArgs e)
        {
            try
            {
                // Shapes get no dgvText row, since lbxInvoice_UserAddedItem handles only text and
                // amount items.
                lbxInvoice.NewItem(ItemType.Rectangle, true);
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 方框菜单单击事件
        /// </summary>
        private void tsmiRectangle_Click(object sender, EventArgs e)
        {
            tsbtnRectangle_Click(sender, e);
        }

        /// <summary>
        /// 绘制圆框按钮单击事件
        /// </summary>
        private void tsbtnCircle_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the rectangle: drawn on the canvas only, with no item-table row.
                lbxInvoice.NewItem(ItemType.Ellipse, true);
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 圆框菜单单击事件
        /// </summary>
        private void tsmiCircular_Click(object sender, EventArgs e)
        {
            tsbtnCircle_Click(sender, e);
        }

        /// <summary>
        /// 位置左对齐按钮单击事件
        /// </summary>
        private void tsbtnAlignmentLeft_Click(object sender, EventArgs e)
        {
            // Alignment applies to the current selection and is enabled only with two or more
            // selected items.
            lbxInvoice.ArrangeItemsLeft();
        }

        /// <summary>
        /// 左对齐菜单单击事件
        /// </summary>
        private void tsmiAlignmentLeft_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsLeft();
        }

        /// <summary>
        /// 位置居中对齐按钮单击事件
        /// </summary>
        private void tsbtnAlignmentCenter_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsHorizontalCenter();
        }

        /// <summary>
        /// 居中对齐菜单单击事件
        /// </summary>
        private void tsmiAlignmentCenter_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsHorizontalCenter();
        }

        /// <summary>
        /// 位置右对齐按钮单击事件
        /// </summary>
        private void tsbtnAlignmentRight_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsRight();
        }

        /// <summary>
        /// 右对齐菜单单击事件
        /// </summary>
        private void tsmiAlignmentRight_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsRight();
        }

        /// <summary>
        /// 位置顶端对齐按钮单击事件
        /// </summary>
        private void tsbtnAlignmentTop_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsTop();
        }

        /// <summary>
        /// 顶端对齐菜单单击事件
        /// </summary>
        private void tsmiAlignmentTop_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsTop();
        }

        /// <summary>
        /// 位置中间对齐按钮单击事件
        /// </summary>
        private void tsbtnAlignmentMiddle_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsVerticalCenter();
        }

        /// <summary>
        /// 中间对齐菜单单击事件
        /// </summary>
        private void tsmiAlignmentMiddle_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsVerticalCenter();
        }

        /// <summary>
        /// 位置底端对齐按钮单击事件
        /// </summary>
        private void tsbtnAlignmentBottom_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsBottom();
        }

        /// <summary>
        /// 底端对齐菜单单击事件
        /// </summary>
        private void tsmiAlignmentBottom_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsBottom();
        }

        /// <summary>
        /// 上移至顶层按钮单击事件
        /// </summary>
        private void tsbtnMoveTop_Click(object sender, EventArgs e)
        {
            // Stacking-order commands are enabled only when exactly one item is selected.
            lbxInvoice.ChangeItemsOrderForemost();
        }

        /// <summary>
        /// 顶层菜单单击事件
        /// </summary>
        private void tsmiFrontMost_Click(object sender, EventArgs e)
        {
            lbxInvoice.ChangeItemsOrderForemost();
        }

        /// <summary>
        /// 上移一层按钮单击事件
        /// </summary>
        private void tsbtnMoveFront_Click(object sender, EventArgs e)
        {
            lbxInvoice.ChangeItemsOrderFront();
        }

        /// <summary>
        /// 上一层菜单单击事件
        /// </summary>
        private void tsmiFront_Click(object sender, EventArgs e)
        {
            lbxInvoice.ChangeItemsOrderFront();
        }

        /// <summary>
        /// 下移一层按钮单击事件
        /// </summary>
        private void tsbtnMoveUnder_Click(object sender, EventArgs e)
        {
            lbxInvoice.ChangeItemsOrderBack();
        }

        /// <summary>
        /// 下一层菜单单击事件
        /// </summary>
        private void tsmiBack_Click(object sender, EventArgs e)
        {
            lbxInvoice.ChangeItemsOrderBack();
        }

        /// <summary>
        /// 下移至底层按钮单击事件
        /// </summary>
        private void tsbtnMoveBottom_Click(object sender, EventArgs e)
        {
            lbxInvoice.ChangeItemsOrderAftermost();
        }

        /// <summary>
        /// 底层菜单单击事件
        /// </summary>
        private void tsmiBackMost_Click(object sender, EventArgs e)
        {
            lbxInvoice.ChangeItemsOrderAftermost();
        }

        /// <summary>
        /// 详细按钮单击事件
        /// </summary>
        private void tsbtnDetail_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the property dialog for the selected item; it is enabled only for a single
                // selection.
                lbxInvoice.ShowItemPropertyDialog();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 详细菜单单击事件
        /// </summary>
        private void tsmiDetail_Click(object sender, EventArgs e)
        {
            tsbtnDetail_Click(sender, e);
        }

        /// <summary>
        /// 放大缩小值变更事件
        /// </summary>
        private void lbxInvoice_ZoomChanged(object sender, EventArgs e)
        {
            // Changes that came from the magnification combo are skipped, since the combo already
            // shows the right entry.
            if (!_zooming)
            {
                // Each zoom value maps to its position in the combo list, e.g. Zoom 75 selects
                // index 4 ("75%"). A value not in the list, such as 150, leaves the combo as it
                // was. Setting SelectedIndex raises the combo handler, which applies the same zoom
                // again with _zooming set, so the exchange stops after one round.
                if (lbxInvoice.ZoomType == ZoomType.WholeLayout)
                {
                    cbxMagnification.SelectedIndex = 0;
                }
                else if (500 == lbxInvoice.Zoom)
                {
                    cbxMagnification.SelectedIndex = 1;
                }
                else if (200 == lbxInvoice.Zoom)
                {
                    cbxMagnification.SelectedIndex = 2;
                }
                else if (100 == lbxInvoice.Zoom)
                {
                    cbxMagnification.SelectedIndex = 3;
                }
                else if (75 == lbxInvoice.Zoom)
                {
                    cbxMagnification.SelectedIndex = 4;
                }
                else if (50 == lbxInvoice.Zoom)
                {
                    cbxMagnification.SelectedIndex = 5;
                }
                else if (33 == lbxInvoice.Zoom)
                {
                    cbxMagnification.SelectedIndex = 6;
                }
                else if (25 == lbxInvoice.Zoom)
                {
                    cbxMagnification.SelectedIndex = 7;
                }
                else if (10 == lbxInvoice.Zoom)
                {
                    cbxMagnification.SelectedIndex = 8;
                }
            }
        }

        /// <summary>
        /// 用户编辑尺寸事件
        /// </summary>
        private void lbxInvoice_PaperSizeChanged(object sender, EventArgs e)
        {
            // One decimal is shown here, e.g. "210.0mm×297.0mm", unlike the whole millimetres
            // written by InitLayoutBoxStyle.
            txtInvoiceSize.Text = string.Format("{0:0.0}mm×{1:0.0}mm", lbxInvoice.PaperWidth, lbxInvoice.PaperHeight);
        }

        /// <summary>
        /// 票据内项目变更事件
        /// </summary>
        private void lbxInvoice_UserSelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Moving dgvText's current cell below raises dgvText_SelectionChanged, which would
                // push the selection back to the canvas; the flag breaks that loop.
                if (_layoutSelectionChanging)
                {
                    return;
                }

                _layoutSelectionChanging = true;
                // An empty canvas selection clears both side grids.
                if (0 == lbxInvoice.SelectedItems.Count)
                {
                    dgvText.ClearSelection();
                    dgvDetail.ClearSelection();
                    _layoutSelectionChanging = false;
                    return;
                }

                // 取得所选中的第一个文本框（固定文字，金额和条码）的票据项目ID

                int itemID = -1;
                // Only the first text-like item counts (plain text, barcode, QR code or amount),
                // e.g. selecting a rectangle and a barcode picks the barcode's ID.
                foreach (LayoutItem item in lbxInvoice.SelectedItems)
                {
                    if (ItemType.Text == item.ItemType || ItemType.QRCodeText == item.ItemType || ItemType.BarCodeText == item.ItemType)
                    {
                        TextItem textItem = item as TextItem;
                        if (null != textItem)
                        {
                            itemID = textItem.ID;
                            break;
                        }
                    }
                    else if (ItemType.TotalText == item.ItemType)
                    {
                        TotalTextItem totalTextItem = item as TotalTextItem;
                        if (null != totalTextItem)
                        {
                            itemID = totalTextItem.ID;
                            break;
                        }
                    }
                }

                // An ID of 0 or less means no text-like item was selected, and the text grid
                // selection is cleared.
                if (0 < itemID)
                {
                    int dataGridViewitemID = 0;
                    // Rows are searched in order for a matching LayoutItemID; if none matches,
                    // such as for fixed text with no row, dgvText keeps its current selection.
                    foreach (DataGridViewRow row in dgvText.Rows)
                    {
                        if (!row.IsNewRow)
                        {
                            dataGridViewitemID = Convert.ToInt32(row.Cells["LayoutItemID"].Value);
                            if (0 < dataGridViewitemID && itemID == dataGridViewitemID)
                            {
                                // Moving the current cell to the first column of the row also
                                // selects that row, since the grid uses full-row selection.
                                dgvText.CurrentCell = row.Cells[0];
                                break;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
                else
                {
                    dgvText.ClearSelection();
                }

                _layoutSelectionChanging = false;
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 票据内表格变更事件
        /// </summary>
        private void lbxInvoice_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // Any canvas selection change, from the user or from code, refreshes which edit,
            // order, alignment and paste commands are enabled.
            SetLayoutBoxFunctionButtonStatus();
        }

        /// <summary>
        /// 票据内编辑框变更事件
        /// </summary>
        private void lbxInvoice_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            try
            {
                // Only property changes and deletions of the grid item affect dgvDetail rows.
                if (ItemChangeType.PropertyChange == e.ChangedType && ItemType.Grid == e.Item.ItemType)
                {
                    // When the grid's column set changes, detail rows whose LayoutItemID no longer
                    // matches a column are marked Deleted.
                    if ("Columns".Equals(e.Property))
                    {
                        DataTable detailDataTable = dgvDetail.DataSource as DataTable;
                        // Select() returns an array of current rows, which leaves out rows already
                        // deleted and lets rows be deleted while looping over it.
                        DataRow[] detailRows = detailDataTable.Select();
                        GridItem gridItem = e.Item as GridItem;
                        foreach (DataRow dr in detailRows)
                        {
                            int layoutGridItemID = Convert.ToInt32(dr["LayoutItemID"]);
                            if (!gridItem.Columns.Contains(layoutGridItemID))
                            {
                                dr.Delete();
                            }
                        }
                    }
                }
                else if (ItemChangeType.Deleted == e.ChangedType && ItemType.Grid == e.Item.ItemType)
                {
                    // 票据模板参照设置表格情报为空
                    DataTable detailDataTable = dgvDetail.DataSource as DataTable;
                    // When the grid is deleted, every detail row goes with it.
                    DataRow[] detailRows = detailDataTable.Select();
                    foreach (DataRow dr in detailRows)
                    {
                        dr.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }


        /// <summary>
        /// 用户添加条码打印格式编辑框事件
        /// </summary>
        private void lbxInvoice_UserAddedItem(object sender, ItemChangedEventArgs e)
        {
            try
            {
                // Only plain text items are handled here; barcode and QR items fall through and
                // add no row in this handler.
                if (ItemType.Text == e.Item.ItemType)
                {
                    TextItem ti = e.Item as TextItem;
                    // Items without an ItemCode, such as fixed text drawn from the toolbar, get no
                    // row in the item table.
                    if (null != ti && !string.IsNullOrEmpty(ti.ItemCode))
                    {
                        // 取得数据集中项目存储表
                        DataTable dt = dgvText.DataSource as DataTable;
                        DataRow dr = dt.NewRow();
                        // LayoutItemID links the row to the canvas item; the selection handlers
                        // and the delete handlers look items up by it.
                        dr["LayoutItemID"] = e.Item.ID;
                        dr["ItemCode"] = ti.ItemCode;
                        // ItemStyle is stored as its integer value, the form
                        // dgvText_UserDeletingRow later compares against.
                        dr["ItemStyle"] = (int)ti.ItemStyle;
                        dt.Rows.Add(dr);
                    }
                }
                else if (ItemType.TotalText == e.Item.ItemType)
                {
                    TotalTextItem totalTextItem = e.Item as TotalTextItem;
                    // The amount check rejects whitespace-only codes as well, while the text check
                    // above rejects only null or empty codes.
                    if (null != totalTextItem && !string.IsNullOrWhiteSpace(totalTextItem.ItemCode))
                    {
                        // 取得数据集中项目存储表
                        DataTable dt = dgvText.DataSource as DataTable;
                        DataRow dr = dt.NewRow();
                        dr["LayoutItemID"] = e.Item.ID;
                        dr["ItemCode"] = totalTextItem.ItemCode;
                        dr["ItemStyle"] = (int)totalTextItem.ItemStyle;
                        dt.Rows.Add(dr);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 用户删除条码打印格式编辑框事件
        /// </summary>
        private void lbxInvoice_UserDeletedItem(object sender, ItemChangedEventArgs e)
        {
            try
            {
                // Text, barcode and QR rows are removed only when the item has a DataMember, which
                // items created from dgvText get from ControlCode and toolbar items do not.
                if (ItemType.Text == e.Item.ItemType || ItemType.QRCodeText == e.Item.ItemType || ItemType.BarCodeText == e.Item.ItemType)
                {
                    TextItem ti = e.Item as TextItem;
                    if (null != ti && !string.IsNullOrEmpty(ti.DataMember))
                    {
                        DataTable dt = dgvText.DataSource as DataTable;
                        // The filter is built from the integer ID, e.g. "LayoutItemID = 12", and
                        // only the first match is deleted; a row added since the last load is
                        // removed outright, and an older one is marked Deleted.
                        DataRow[] drPrev = dt.Select("LayoutItemID = " + e.Item.ID);
                        if (null != drPrev && 0 < drPrev.Length)
                        {
                            drPrev[0].Delete();
                        }
                    }
                }
                else if (ItemType.TotalText == e.Item.ItemType)
                {
                    // Amount rows are removed whether or not the item has a DataMember.
                    TotalTextItem totalTextItem = e.Item as TotalTextItem;
                    if (null != totalTextItem)
                    {
                        DataTable dt = dgvText.DataSource as DataTable;
                        DataRow[] drPrev = dt.Select("LayoutItemID = " + e.Item.ID);
                        if (null != drPrev && 0 < drPrev.Length)
                        {
                            drPrev[0].Delete();
                        }
                    }
                }
                else if (ItemType.Grid == e.Item.ItemType)
                {
                    // 从模板中删除表格项目时，将相关数据删除
                    DataTable detailDataTable = dgvDetail.DataSource as DataTable;
                    // Removing the grid from the canvas marks every detail row Deleted.
                    DataRow[] detailRows = detailDataTable.Select();
                    foreach (DataRow dr in detailRows)
                    {
                        dr.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }
        #endregion

        #region 私有成员

        /// <summary>
        /// Starts a new layout: ID 0 sends Load, Save and closing down their new-layout paths, and
        /// the paper size is applied later, in InitLayoutBoxStyle during Load.
        /// </summary>
        public F_MST_012003(int goodstypeID,
            string goodstypeCode,
            string goodstypeName,
            int? logoid,
            string logoname,
            float paperWidth,
            float paperHeight,
            string layoutName,
            string remarks)
        {
            InitializeComponent();
            Text = string.Format(F_MST_012001.TITLE_F_MST_012001_NEW, layoutName);
            // Index 3 is "100%"; setting it raises the combo handler, which sets the canvas to
            // 100% zoom.
            cbxMagnification.SelectedIndex = 3;

            txtGoodsType.Text = goodstypeName + "【" + goodstypeCode + "】";
            txtLogo.Text = logoname;
            txtInvoiceName.Text = layoutName;
            _paperHeight = paperHeight;
            _paperWidth = paperWidth;
            _invoiceLayoutID = 0;
            _goodstypeid = goodstypeID;
            _goodstypeCode = goodstypeCode;
            _goodstypeName = goodstypeName;
            _logoid = logoid;
            txtRemarks.Text = remarks;
            // Both constructors move the canvas, created in Edit mode, into Designing mode after
            // the components are built.
            lbxInvoice.LayoutMode = LayoutMode.Designing;
        }

        /// <summary>
        /// Opens an existing layout: only the ID is kept, and every field is filled from the server
        /// during Load.
        /// </summary>
        public F_MST_012003(int layoutID)
        {
            InitializeComponent();
            cbxMagnification.SelectedIndex = 3;
            _invoiceLayoutID = layoutID;
            lbxInvoice.LayoutMode = LayoutMode.Designing;
        }

        /// <summary>
        /// Barcodes drawn from the menu start with no data binding, like fixed text, so they get no
        /// item-table row until bound.
        /// </summary>
        private void tsmiBarcode_Click(object sender, EventArgs e)
        {
            try
            {
                TextItem textItem = lbxInvoice.NewItem(ItemType.BarCodeText, true) as TextItem;
                if (null != textItem)
                {
                    textItem.DataMember = string.Empty;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// Same as the barcode handler, but the canvas creates a QR code text item.
        /// </summary>
        private void tsmiQRcode_Click(object sender, EventArgs e)
        {
            try
            {
                TextItem textItem = lbxInvoice.NewItem(ItemType.QRCodeText, true) as TextItem;
                if (null != textItem)
                {
                    textItem.DataMember = string.Empty;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// Order matters: the catalog is bound to the combo column before dgvText gets its rows,
        /// the layout is read before InitLayoutBoxStyle reports its size, and button states come
        /// last.
        /// </summary>
        private void F_MST_012003_Load(object sender, EventArgs e)
        {
            try
            {
                ClientRequestEntity requestEntity = new ClientRequestEntity();
                requestEntity.NameSpace = "InvoiceLayout";
                // The catalog rows supply ItemName and ItemCode for the combo, plus ItemStyle,
                // ControlCode and ItemSample, which dgvText_CellValueChanged reads from the chosen
                // row.
                requestEntity.Name = "GetBarCodePrintItem";
                ServiceResultEntity result = SystemModuleProxy.Service.DoBarCodePrint(requestEntity);
                if (null != result && null != result.Data && 0 < result.Data.Tables.Count)
                {
                    InvoiceItemName.DataSource = result.Data.Tables[0];
                    InvoiceItemName.DisplayMember = "ItemName";
                    InvoiceItemName.ValueMember = "ItemCode";
                }

                // Automatic columns are turned off so binding the server tables shows only the
                // designer's columns.
                dgvText.AutoGenerateColumns = false;
                dgvDetail.AutoGenerateColumns = false;
                SetLayoutGridDataSource();
                InitLayoutBoxStyle();
                SetLayoutBoxFunctionButtonStatus();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }
        #endregion

        #region 画面控制
        /// <summary>
        /// 表格文本编辑框的单格进入事件
        /// </summary>
        private void dgvText_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                C_DataGridView grid = sender as C_DataGridView;
                // Once a row is past the new-row line it becomes read-only, so only the new row's
                // combo can pick an item and an existing link cannot be changed in place.
                if (null != grid && !grid.Rows[grid.CurrentCell.RowIndex].IsNewRow)
                {
                    grid.CurrentRow.ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 表格文本编辑框的单格编辑完成事件
        /// </summary>
        private void dgvText_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                C_DataGridView grid = sender as C_DataGridView;
                // Acts only on a row with an empty LayoutItemID, i.e. an item just chosen and not
                // yet linked; writing the ID below raises this event again, and that second call
                // returns here.
                if (null != grid && null != grid.CurrentCell && string.IsNullOrEmpty(Convert.ToString(grid.Rows[grid.CurrentCell.RowIndex].Cells["LayoutItemID"].Value)))
                {
                    if (!grid.CurrentCell.ReadOnly)
                    {
                        ComboBox cbx = grid.EditingControl as ComboBox;
                        // Requires the combo editing control with a selection, e.g. a value set
                        // from code without an editor is ignored.
                        if (null == cbx || cbx.SelectedIndex < 0)
                            return;
                        // The selected catalog row is read through its DataRowView, and its
                        // ItemStyle is copied into the bound item-table row.
                        DataRowView drv = (grid.EditingControl as ComboBox).SelectedItem as DataRowView;
                        ((DataRowView)grid.Rows[grid.CurrentCell.RowIndex].DataBoundItem)["ItemStyle"] = drv["ItemStyle"];

                        // ItemStyle picks the canvas item type: Amount gives a TotalText item,
                        // BarCode a barcode item, QRCode a QR item, and any other style plain
                        // text.
                        if (Convert.ToInt32(ItemStyle.Amount) == Convert.ToInt32(drv["ItemStyle"]))
                        {
                            TotalTextItem textItem = lbxInvoice.NewItem(ItemType.TotalText, false) as TotalTextItem;
                            if (null != textItem)
                            {
                                // ControlCode becomes the data member and ItemSample the displayed
                                // text, so the canvas shows sample data for the field.
                                textItem.DataMember = drv["ControlCode"].ToString();
                                textItem.DisplayValue = drv["ItemSample"].ToString();
                                textItem.ItemCode = drv["ItemCode"].ToString();
                                textItem.TextItemName = drv["ItemName"].ToString();
                                textItem.ItemSample = drv["ItemSample"].ToString();
                                textItem.ItemStyle = (ItemStyle)Convert.ToInt32(drv["ItemStyle"]);

                                // The new item's ID and code are written back to the row, linking
                                // it for the selection and delete handlers.
                                grid.Rows[grid.CurrentCell.RowIndex].Cells["LayoutItemID"].Value = textItem.ID;
                                grid.Rows[grid.CurrentCell.RowIndex].Cells["ItemCode"].Value = drv["ItemCode"].ToString();

                                // The property dialog opens at once so the new item can be placed
                                // and styled.
                                textItem.ShowItemPropertyDialog();
                            }
                            else
                            {
                                // If the canvas could not create the item, the grid row is removed
                                // so no unlinked row remains.
                                dgvText.Rows.RemoveAt(e.RowIndex);
                            }
                        }
                        else if (Convert.ToInt32(ItemStyle.BarCode) == Convert.ToInt32(drv["ItemStyle"]))
                        {
                            TextItem textItem = lbxInvoice.NewItem(ItemType.BarCodeText, false) as TextItem;
                            if (null != textItem)
                            {
                                textItem.DataMember = drv["ControlCode"].ToString();
                                textItem.DisplayValue = drv["ItemSample"].ToString();
                                textItem.ItemCode = drv["ItemCode"].ToString();
                                textItem.TextItemName = drv["ItemName"].ToString();
                                textItem.ItemSample = drv["ItemSample"].ToString();
                                textItem.ItemStyle = (ItemStyle)Convert.ToInt32(drv["ItemStyle"]);

                                grid.Rows[grid.CurrentCell.RowIndex].Cells["LayoutItemID"].Value = textItem.ID;
                                grid.Rows[grid.CurrentCell.RowIndex].Cells["ItemCode"].Value = drv["ItemCode"].ToString();

                                textItem.ShowItemPropertyDialog();
                            }
                            else
                            {
                                dgvText.Rows.RemoveAt(e.RowIndex);
                            }
                        }
                        else if (Convert.ToInt32(ItemStyle.QRCode) == Convert.ToInt32(drv["ItemStyle"]))
                        {
                            TextItem textItem = lbxInvoice.NewItem(ItemType.QRCodeText, false) as TextItem;
                            if (null != textItem)
                            {
                                textItem.DataMember = drv["ControlCode"].ToString();
                                textItem.DisplayValue = drv["ItemSample"].ToString();
                                textItem.ItemCode = drv["ItemCode"].ToString();
                                textItem.TextItemName = drv["ItemName"].ToString();
                                textItem.ItemSample = drv["ItemSample"].ToString();
                                textItem.ItemStyle = (ItemStyle)Convert.ToInt32(drv["ItemStyle"]);

                                grid.Rows[grid.CurrentCell.RowIndex].Cells["LayoutItemID"].Value = textItem.ID;
                                grid.Rows[grid.CurrentCell.RowIndex].Cells["ItemCode"].Value = drv["ItemCode"].ToString();

                                textItem.ShowItemPropertyDialog();
                            }
                            else
                            {
                                dgvText.Rows.RemoveAt(e.RowIndex);
                            }
                        }
                        else
                        {
                            TextItem textItem = lbxInvoice.NewItem(ItemType.Text, false) as TextItem;
                            if (null != textItem)
                            {
                                textItem.DataMember = drv["ControlCode"].ToString();
                                textItem.DisplayValue = drv["ItemSample"].ToString();
                                textItem.ItemCode = drv["ItemCode"].ToString();
                                textItem.TextItemName = drv["ItemName"].ToString();
                                textItem.ItemSample = drv["ItemSample"].ToString();
                                textItem.ItemStyle = (ItemStyle)Convert.ToInt32(drv["ItemStyle"]);
                                // Date fields default to "yyyy-MM-dd" with en-US culture and
                                // yes/no fields to a check mark; grid columns in
                                // dgvDetail_CellValidated use "yyyy/MM/dd" instead.
                                if (textItem.ItemStyle == ItemStyle.DateTime)
                                {
                                    textItem.Format = "yyyy-MM-dd";
                                    textItem.Culture = "en-US";
                                }
                                else if (textItem.ItemStyle == ItemStyle.YesNo)
                                {
                                    textItem.Format = "√";
                                }

                                grid.Rows[grid.CurrentCell.RowIndex].Cells["LayoutItemID"].Value = textItem.ID;
                                grid.Rows[grid.CurrentCell.RowIndex].Cells["ItemCode"].Value = drv["ItemCode"].ToString();

                                textItem.ShowItemPropertyDialog();
                            }
                            else
                            {
                                dgvText.Rows.RemoveAt(e.RowIndex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 表格文本编辑框的连动变更事件
        /// </summary>
        private void dgvText_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // 票据项目变更事件执行中
                if (_layoutSelectionChanging || lbxInvoice.ItemSelectionChanging)
                {
                    // Skipped while another handler is syncing selection or the canvas is changing
                    // its own selection.
                    return;
                }

                _layoutSelectionChanging = true;
                // No selection, or only the empty new row, clears the canvas selection.
                if (0 == dgvText.SelectedRows.Count || (1 == dgvText.SelectedRows.Count && dgvText.SelectedRows[0].IsNewRow))
                {
                    lbxInvoice.ClearSelection();
                    _layoutSelectionChanging = false;
                    return;
                }

                // Each selected row with a positive link selects its canvas item; with MultiSelect
                // off, this is at most one row.
                foreach (DataGridViewRow row in dgvText.SelectedRows)
                {
                    if (!row.IsNewRow)
                    {
                        int itemID = Convert.ToInt32(row.Cells["LayoutItemID"].Value);
                        if (0 < itemID)
                        {
                            // A row whose item is no longer on the canvas is skipped.
                            LayoutItem item = lbxInvoice.GetItem(itemID);
                            if (null != item)
                            {
                                lbxInvoice.SelectItemSingle(item, row.Selected);
                            }
                        }
                    }
                }

                _layoutSelectionChanging = false;
            }
            catch (Exception ex)
            {
                _layoutSelectionChanging = false;
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 表格文本编辑框的连动删除事件
        /// </summary>
        private void dgvText_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                C_DataGridView grid = sender as C_DataGridView;

                // An unlinked row converts to 0 and touches nothing on the canvas; the row
                // deletion itself is never cancelled.
                int layoutItemID = Convert.ToInt32(e.Row.Cells["LayoutItemID"].Value);

                DataRowView drvSelected = e.Row.DataBoundItem as DataRowView;

                if (0 < layoutItemID)
                {
                    // The stored ItemStyle decides the item type, e.g. Amount looks the item up as
                    // a TotalTextItem, before it is removed from the canvas.
                    if (Convert.ToInt32(ItemStyle.Amount) == Convert.ToInt32(drvSelected["ItemStyle"]))
                    {
                        TotalTextItem textItem = lbxInvoice.GetItem(layoutItemID) as TotalTextItem;
                        lbxInvoice.DeletetItem(textItem);
                    }
                    else
                    {
                        TextItem textItem = lbxInvoice.GetItem(layoutItemID) as TextItem;
                        lbxInvoice.DeletetItem(textItem);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }


        /// <summary>
        /// 表格列编辑框的单格编辑完成事件
        /// </summary>
        private void dgvDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Same guard as the text grid: only a detail row with an empty LayoutGridItemID is
                // handled.
                if (null != dgvDetail && null != dgvDetail.CurrentCell && string.IsNullOrEmpty(Convert.ToString(dgvDetail.Rows[dgvDetail.CurrentCell.RowIndex].Cells["LayoutGridItemID"].Value)))
                {
                    // A temporary text item is created only to obtain an ID for the row, then
                    // removed from the canvas at once; dgvDetail_CellValidated also writes
                    // LayoutGridItemID, with the new column's ID.
                    TextItem textItem = lbxInvoice.NewItem(ItemType.Text, false) as TextItem;
                    if (null != textItem)
                    {
                        DataRowView drv = (dgvDetail.EditingControl as ComboBox).SelectedItem as DataRowView;
                        dgvDetail.Rows[dgvDetail.CurrentCell.RowIndex].Cells["LayoutGridItemID"].Value = textItem.ID;
                        dgvDetail.Rows[dgvDetail.CurrentCell.RowIndex].Cells["ItemCodeDetail"].Value = drv["ItemCode"].ToString();
                        lbxInvoice.DeletetItem(textItem);
                    }
                    else
                    {
                        // If no item could be created, the unlinked row is removed.
                        dgvDetail.Rows.RemoveAt(e.RowIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 表格列编辑框的单格进入事件
        /// </summary>
        private void dgvDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                C_DataGridView grid = sender as C_DataGridView;
                // As in the text grid, rows past the new row become read-only once entered.
                if (null != grid && !grid.Rows[grid.CurrentCell.RowIndex].IsNewRow)
                {
                    grid.CurrentRow.ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 表格列编辑框的单格确认数据事件
        /// </summary>
        private void dgvDetail_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                C_DataGridView grid = sender as C_DataGridView;
                // Only an editable cell, i.e. the new row, adds a column.
                if (!grid.CurrentCell.ReadOnly)
                {
                    ComboBox cbx = grid.EditingControl as ComboBox;
                    if (null == cbx || cbx.SelectedIndex < 0)
                        return;

                    DataRowView drv = (grid.EditingControl as ComboBox).SelectedItem as DataRowView;

                    // The single grid item is created on demand when the first detail column is
                    // added.
                    GridItem dgvItem = lbxInvoice.OneGridItem;
                    if (null == dgvItem)
                        dgvItem = lbxInvoice.NewItem(ItemType.Grid, false) as GridItem;

                    if (null != dgvItem)
                    {
                        // The column gets a generated name and the catalog ItemName as its header;
                        // ControlCode binds it to data and ItemSample is the sample shown.
                        GridItemColumn column = new GridItemColumn(dgvItem.Columns.GeNewColumnName(), drv["ItemName"].ToString());
                        column.DataPropertyName = drv["ControlCode"].ToString();
                        column.DisplayValue = drv["ItemSample"].ToString();
                        column.ItemStyle = (ItemStyle)Convert.ToInt32(drv["ItemStyle"]);
                        // Dates show as "yyyy/MM/dd" with en-US culture, yes/no values as a check
                        // mark, and barcode columns are drawn as pictures.
                        if (column.ItemStyle == ItemStyle.DateTime)
                        {
                            column.Format = "yyyy/MM/dd";
                            column.Culture = "en-US";
                        }
                        else if (column.ItemStyle == ItemStyle.YesNo)
                        {
                            column.Format = "√";
                        }
                        else if (column.ItemStyle == ItemStyle.BarCode)
                        {
                            column.PicColumn = true;
                        }
                        dgvItem.Columns.Add(column);

                        // The row is linked to the new column's ID, which lbxInvoice_ItemChanged
                        // and dgvDetail_UserDeletingRow use to match rows and columns.
                        grid.Rows[grid.CurrentCell.RowIndex].Cells["LayoutGridItemID"].Value = column.ID;
                        // 强制刷新画面
                        lbxInvoice.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 表格列编辑框的连动变更事件
        /// </summary>
        private void dgvDetail_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // 票据项目变更事件执行中，则不处理
                if (_layoutSelectionChanging || lbxInvoice.ItemSelectionChanging)
                {
                    return;
                }

                _layoutSelectionChanging = true;
                // No detail selection, or no grid on the canvas, clears the canvas selection.
                if (0 == dgvDetail.SelectedRows.Count || null == lbxInvoice.OneGridItem)
                {
                    lbxInvoice.ClearSelection();
                    _layoutSelectionChanging = false;
                    return;
                }

                // 选中状态为只有可能是0（只选中一个列）或1（整个表格）
                // 表格只能选择一个，所以可以直选中
                lbxInvoice.SelectItemSingle(lbxInvoice.OneGridItem, true);
                // Any selected detail row selects the whole grid item.
                _layoutSelectionChanging = false;
            }
            catch (Exception ex)
            {
                _layoutSelectionChanging = false;
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        /// <summary>
        /// 表格列编辑框的删除前事件
        /// </summary>
        private void dgvDetail_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                if (null != lbxInvoice.OneGridItem)
                {
                    // A row's column ID removes that column from the grid; an unlinked row
                    // converts to 0 and removes nothing.
                    int columnID = Convert.ToInt32(e.Row.Cells["LayoutGridItemID"].Value);
                    if (0 < columnID)
                    {
                        lbxInvoice.OneGridItem.Columns.RemoveAtByID(columnID);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }
        #endregion
        private void tsbtnPrintPreview_Click(object sender, EventArgs e)
        {
            // The preview receives the canvas as it is now, unsaved edits included, together with
            // the displayed name, size, goods type, remarks and logo text.
            F_MST_012005 frm = new F_MST_012005();
            frm.LayoutName = this.txtInvoiceName.Text;
            frm.PageSizeName = this.txtInvoiceSize.Text;
            frm.GoodsTypeName = this.txtGoodsType.Text;
            frm.Remarks = this.txtRemarks.Text;
            frm.LayoutData = lbxInvoice.WriteLayout();
            frm.LogoName = txtLogo.Text;
            frm.ShowDialog();
        }
    }
}
