/*
 * Drives a WinForms designer for a print layout that belongs to a goods type and a logo, built
 * around the lbxInvoice LayoutBox canvas and the dgvText grid of data items. Load first asks the
 * service for the item catalog and binds it to the combo column, then fetches the layout record,
 * whose first table becomes the master table and whose second table is bound to dgvText. Each
 * dgvText row is tied to one canvas item through its LayoutItemID. A new row picked from the
 * catalog creates a canvas item, and deleting either side removes the other. Selection is mirrored
 * in both directions, with _layoutSelectionChanging keeping the two handlers from re-entering each
 * other. Save, Save As and closing pack the serialized layout plus a copy of the item table into
 * _saveData and send it through SystemModuleProxy. _invoiceLayoutID of 0 means the layout has not
 * been stored yet.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Brisalin.WinForm.Controls;
using Brisalin.WinForm.Controls.InvoiceLayout;
using GridItem = Brisalin.WinForm.Controls.InvoiceLayout.GridItem;
using ItemChangedEventArgs = Brisalin.WinForm.Controls.InvoiceLayout.ItemChangedEventArgs;
using Brisalin.LANLEVO.PRD.Basics.BaseControls;
using Brisalin.LANLEVO.PRD.Client.CommonModule;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    public partial class F_MST_013003 : DKFormBase
    {
        #region 定义变量

        /// <summary>
        /// 票据纸张高度
        /// </summary>
        private float _paperHeight;

        /// <summary>
        /// 票据纸张宽度
        /// </summary>
        private float _paperWidth;

        /// <summary>
        /// 产品类别Id
        /// </summary>
        private Nullable<Int32> _goodstypeid;
        /// <summary>
        /// 产品类别Code
        /// </summary>
        private String _goodstypeCode;
        /// <summary>
        /// 产品类别
        /// </summary>
        private String _goodstypeName;
        /// <summary>
        /// 商标Id
        /// </summary>
        private Nullable<Int32> _logoid;
        /// <summary>
        /// 票据格式ID
        /// </summary>
        private Int32 _invoiceLayoutID;

        /// <summary>
        /// 票据项目名称DataTable
        /// </summary>
        private DataTable _invoiceLayoutDataTable;

        /// <summary>
        /// 保存数据
        /// </summary>
        private DataSet _saveData;

        /// <summary>
        /// 选择状态变化中标识
        /// </summary>
        private bool _layoutSelectionChanging;

        /// <summary>
        /// 票据格式-客户端请求实体
        /// </summary>
        private ClientRequestEntity _clientRequestEntity;

        /// <summary>
        /// 缩放中
        /// </summary>
        private bool _zooming = false;
        /// <summary>
        /// 单据格式否被变更过
        /// </summary>
        private bool _isFormDataChanged = false;
        /// <summary>
        /// 最近一次保存是否成功
        /// </summary>
        private bool _isSaveSucceeded = false;
        #endregion



        #region 初始化构造函数

        /// <summary>
        /// 票据格式设计器
        /// </summary>
        /// <param name="goodstypeID">产品类别Id</param>
        /// <param name="goodstypeCode">产品类别Code</param>
        /// <param name="goodstypeName">产品类别</param>
        /// <param name="logoid">商标Id</param>
        /// <param name="logoname">商标</param>
        /// <param name="paperWidth">纸张宽度</param>
        /// <param name="paperHeight">纸张高度</param>
        /// <param name="layoutName">票据模板名称</param>
        /// <param name="remarks">备注</param>
        public F_MST_013003(Nullable<Int32> goodstypeID, String goodstypeCode, String goodstypeName, Nullable<Int32> logoid, String logoname, float paperWidth, float paperHeight, string layoutName, string remarks)
        {
            InitializeComponent();
            //标题显示
            Text = string.Format(F_MST_013001.TITLE_F_MST_013001_NEW, layoutName);
            //初始化缩放比
            cbxMagnification.SelectedIndex = 3;

            //保存总体数据
            txtGoodsType.Text = goodstypeName + "【" + goodstypeCode + "】";
            // Only the logo name is shown; the logo ID is kept in _logoid so the Save As dialog
            // can be seeded with both values.
            txtLogo.Text = logoname;
            txtInvoiceName.Text = layoutName;
            _paperHeight = paperHeight;
            _paperWidth = paperWidth;
            // An ID of 0 puts the form in new-layout mode. In that mode Load reads only the table
            // schema, InitLayoutBoxStyle applies the paper size passed in here, Save takes the
            // insert path, and closing always asks whether to save.
            _invoiceLayoutID = 0;
            _goodstypeid = goodstypeID;
            _goodstypeCode = goodstypeCode;
            _goodstypeName = goodstypeName;
            _logoid = logoid;
            txtRemarks.Text = remarks;
            // The designer builds lbxInvoice in EDIT mode. Switching to DESIGN here, after
            // InitializeComponent, is what lets the canvas be edited as a design.
            lbxInvoice.LayoutMode = LayoutMode.DESIGN;
        }

        /// <summary>
        /// 票据格式设计器
        /// </summary>
        /// <param name="layoutID">画面票据格式ID</param>
        public F_MST_013003(int layoutID)
        {
            // Opens an existing layout. Only the ID is known here; the name, goods type, remarks
            // and serialized layout are filled in later by SetLayoutGridDataSource during Load.
            // Index 3 of the zoom list is "100%". Setting it raises SelectedIndexChanged, which
            // sets the canvas zoom to 100 before the form is shown.
            InitializeComponent();
            //初始化缩放比
            cbxMagnification.SelectedIndex = 3;
            // A nonzero ID makes Load read the stored record and its layout bytes, and makes Save
            // take the edit path.
            _invoiceLayoutID = layoutID;
            // The same switch from the designer's EDIT mode to DESIGN as in the other constructor.
            lbxInvoice.LayoutMode = LayoutMode.DESIGN;
        }
        #endregion

        #region 工具栏

        /// <summary>
        /// 改变票据格式显示大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxMagnification_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Turns the chosen zoom entry into a canvas setting. "全体" selects whole-page fitting
            // through ZoomType.Whole. Any other entry has its percent sign stripped and is parsed,
            // so "75%" becomes Zoom = 75. _zooming stays true while the canvas is changed, so the
            // ZoomChanged event this raises does not write back to the combo box.
            try
            {
                _zooming = true;
                // 票据格式显示大小
                if (cbxMagnification.SelectedItem.ToString().Equals("全体"))
                {
                    lbxInvoice.ZoomType = ZoomType.Whole;
                }
                else
                {
                    lbxInvoice.Zoom = Convert.ToInt32(cbxMagnification.SelectedItem.ToString().Replace("%", ""));
                }
                _zooming = false;
            }
            catch (Exception ex)
            {
                // The flag is also cleared on failure; otherwise every later ZoomChanged event
                // would be ignored and the combo box would stop following zoom changes made on the
                // canvas.
                _zooming = false;
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 保存按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            // Saves the current design. _saveData is rebuilt from scratch with the master row as
            // its first table and a copy of the item table as its second. It is then sent through
            // the insert request when _invoiceLayoutID is 0, or through the edit request
            // otherwise. In both cases the service's Result is read as an integer, and a value
            // above 0 counts as success.
            try
            {
                // Cleared first so that FormClosing, which calls this handler and then reads the
                // flag, sees only the outcome of this attempt and not an earlier one.
                _isSaveSucceeded = false;
                _saveData = new DataSet();
                // Both tables must be in _saveData before the service call, because
                // SaveAddLayoutData and SaveEditLayoutData send that field rather than taking a
                // parameter. The master table must be added first, since SetSaveLayoutData puts it
                // at index 0.
                SetSaveLayoutData(ref _saveData,_invoiceLayoutID);
                SetSaveLayoutItemData(ref _saveData);
                //保存票据格式
                if (_invoiceLayoutID == 0)
                {
                    ServiceResultEntity result;
                    result = DoAsync(() =>
                    {
                        return SaveAddLayoutData();
                    });
                    // For an insert the result is the new layout's ID. For example, a result of 57
                    // means record 57 was created, while 0 means nothing was stored and the
                    // warning branch runs.
                    int backauditid = Convert.ToInt32(result.Result);
                    if (backauditid > 0)
                    {
                        MessageBox.Show(string.Format("{0}的{1}操作成功完成了。", "新建标签格式", "保存"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _isSaveSucceeded = true;

                        // Adopting the returned ID switches the form to edit mode. The next Save
                        // then takes the edit path, and FormClosing only prompts when the canvas
                        // is dirty.
                        _invoiceLayoutID = backauditid;
                        this.Text = string.Format(F_MST_013001.TITLE_F_MST_013002_EDIT, this.txtInvoiceName.Text.Trim());
                        // The master table that was just sent becomes the working table. A later
                        // edit save copies it and overwrites layoutid in row 0 with the new ID, so
                        // the update targets the record just inserted.
                        _invoiceLayoutDataTable = _saveData.Tables[0];
                        // Save As is disabled while the layout is new; it becomes available once a
                        // record exists.
                        tsbtnSaveAs.Enabled = true;
                        tsmiSaveAs.Enabled = true;

                    }
                    else
                    {
                        MessageBox.Show(string.Format("{0}的{1}操作没有更新任何数据，请确认该数据是否存在。", "新建模具标签", "保存"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    ServiceResultEntity result;
                    result = DoAsync(() =>
                    {
                        return SaveEditLayoutData();
                    });
                    int backauditid = Convert.ToInt32(result.Result);
                    if (backauditid > 0)
                    {
                        MessageBox.Show(string.Format("{0}的{1}操作成功完成了。", "编辑标签格式", "保存"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _isSaveSucceeded = true;
                    }
                    else
                    {
                        MessageBox.Show(string.Format("{0}的{1}操作没有更新任何数据，请确认该数据是否存在。", "编辑模具标签", "保存"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                // These two steps run after either branch, whether or not the service reported a
                // stored row, as long as nothing threw. _isFormDataChanged is what makes
                // FormClosing hand DialogResult.OK back to the opener when the user declines a
                // further save.
                lbxInvoice.AcceptChange();
                _isFormDataChanged = true;
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 文件-保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiSave_Click(object sender, EventArgs e)
        {
            // The menu entry shares the toolbar handler, so both go through the same save logic
            // and flags.
            tsbtnSave_Click(sender, e);
        }

        /// <summary>
        /// 另存按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnSaveAs_Click(object sender, EventArgs e)
        {
            // Save As stores the current design as a new record. The F_MST_013004 dialog is seeded
            // with the current name, remarks, goods type and logo. Only when it returns OK are the
            // edited values copied back and an insert sent with layout ID 0. The record that was
            // open stays untouched, and the form then continues editing the copy.
            try
            {
                F_MST_013004 form = new F_MST_013004();
                form.LayoutName = this.txtInvoiceName.Text.Trim();
                form.Remarks=this.txtRemarks.Text.Trim();
                form.GoodsTypeID = _goodstypeid;
                form.GoodsTypeCode = _goodstypeCode;
                form.GoodsTypeName = _goodstypeName;
                form.LogoID = _logoid;
                form.LogoName = txtLogo.Text;
                form.FromForm = 1;
                DialogResult dr = form.ShowDialog();
                if (DialogResult.OK == dr)
                {
                    txtInvoiceName.Text = form.LayoutName;
                    txtRemarks.Text = form.Remarks;
                    _goodstypeid = form.GoodsTypeID;
                    _goodstypeCode = form.GoodsTypeCode;
                    _goodstypeName = form.GoodsTypeName;
                    // A goods type chosen in the dialog is shown as "name【code】". With no goods
                    // type the box is emptied, and SetSaveLayoutData will write DBNull for
                    // goodstypeid.
                    if (_goodstypeid.HasValue)
                    {
                        txtGoodsType.Text = _goodstypeName + "【" + _goodstypeCode + "】";
                    }
                    else
                    {
                        txtGoodsType.Text = null;
                    }
                    _logoid = form.LogoID;
                    txtLogo.Text = form.LogoName;
                    _saveData = new DataSet();
                    // Passing 0 rather than _invoiceLayoutID forces the new-row path in
                    // SetSaveLayoutData, so the copy is inserted with the metadata just taken from
                    // the dialog.
                    SetSaveLayoutData(ref _saveData, 0);
                    SetSaveLayoutItemData(ref _saveData);
                    //保存票据格式
                    ServiceResultEntity result;
                    result = DoAsync(() =>
                    {
                        return SaveAddLayoutData();
                    });
                    int backauditid = Convert.ToInt32(result.Result);
                    if (backauditid > 0)
                    {
                        MessageBox.Show(string.Format("{0}的{1}操作成功完成了。", "另存模具标签格式", "保存"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // From here on the form edits the copy. Its ID and title replace the old
                        // ones, and the sent master table becomes the working table, as after a
                        // first save.
                        _invoiceLayoutID = backauditid;
                        this.Text = string.Format(F_MST_013001.TITLE_F_MST_013002_EDIT, this.txtInvoiceName.Text.Trim());
                        _invoiceLayoutDataTable = _saveData.Tables[0];
                    }
                    else
                    {
                        MessageBox.Show(string.Format("{0}的{1}操作没有更新任何数据，请确认该数据是否存在。", "另存模具标签格式", "保存"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // As in Save, the canvas change state is accepted and _isFormDataChanged is
                    // set even when the service reported no stored row.
                    lbxInvoice.AcceptChange();
                    _isFormDataChanged = true;
                }            
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 文件-另存为
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiSaveAs_Click(object sender, EventArgs e)
        {
            tsbtnSaveAs_Click(sender, e);
        }

        /// <summary>
        /// 文件-关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the save prompt and the DialogResult chosen there also
            // apply to this menu path.
            this.Close();
        }
        /// <summary>
        /// 票据格式设计器关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F_INV_0301_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Decides whether to save, cancel or let the form close, and which DialogResult the
            // caller of ShowDialog receives. A layout that was never stored always triggers the
            // prompt. A stored layout only triggers it when the canvas reports Dirty, and
            // otherwise returns OK if any save ran during the session.
            try
            {
                //新建票据格式时
                if (_invoiceLayoutID == 0)
                {
                    DialogResult _msgResult = MessageBox.Show(string.Format("当前页面的数据有过更改，请确认需要保存吗？", this.Text), this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (_msgResult == DialogResult.Yes)
                    {
                        // If the user agrees, the normal save runs. A failed save cancels the
                        // close so the design is not lost. After a successful first save,
                        // _invoiceLayoutID is no longer 0, so a second close attempt goes through
                        // the Dirty check instead of this prompt.
                        tsbtnSave_Click(sender, e);
                        if (_isSaveSucceeded)
                            this.DialogResult = DialogResult.OK;
                        else
                            e.Cancel = true;
                    }
                    else if (_msgResult == DialogResult.Cancel)
                    {
                        // Cancel keeps the form open without saving.
                        e.Cancel = true;
                    }
                    else
                    {
                        // Answering No discards unsaved edits. The result is still OK when an
                        // earlier save in this session stored something, so the opener can tell
                        // that data changed.
                        if (_isFormDataChanged)
                        {
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            this.DialogResult = DialogResult.Cancel;
                        }
                    }
                }
                else
                {
                    // For a stored layout, the canvas's own Dirty flag decides whether there is
                    // anything to ask about. When it is clean, the form just closes, with OK if a
                    // save happened earlier.
                    _saveData = new DataSet();
                    if (lbxInvoice.Dirty)
                    {
                        DialogResult _msgResult = MessageBox.Show(string.Format("当前页面的数据有过更改，请确认需要保存吗？", this.Text), this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (_msgResult == DialogResult.Yes)
                        {
                            tsbtnSave_Click(sender, e);
                            if (_isSaveSucceeded)
                                this.DialogResult = DialogResult.OK;
                            else
                                e.Cancel = true;
                        }
                        else if (_msgResult == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            if (_isFormDataChanged)
                            {
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                this.DialogResult = DialogResult.Cancel;
                            }
                        }
                    }
                    else if (_isFormDataChanged)
                        this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 编辑-剪切按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnCut_Click(object sender, EventArgs e)
        {
            // Cut, copy, paste and delete act on the canvas selection. Their toolbar and menu
            // entries are enabled or disabled by SetLayoutBoxFunctionButtonStatus, and the menu
            // copies also carry the Ctrl+X, Ctrl+C, Ctrl+V and Delete shortcuts.
            lbxInvoice.CutItem();
        }

        /// <summary>
        /// 编辑-剪切事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiCut_Click(object sender, EventArgs e)
        {
            lbxInvoice.CutItem();
        }

        /// <summary>
        /// 编辑-复制按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnCopy_Click(object sender, EventArgs e)
        {
            lbxInvoice.CopyItem();
        }

        /// <summary>
        /// 编辑-复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiCopy_Click(object sender, EventArgs e)
        {
            lbxInvoice.CopyItem();
        }

        /// <summary>
        /// 编辑-粘贴按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnPaste_Click(object sender, EventArgs e)
        {
            lbxInvoice.PasteItem();
        }

        /// <summary>
        /// 编辑-粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiPaste_Click(object sender, EventArgs e)
        {
            lbxInvoice.PasteItem();
        }

        /// <summary>
        /// 编辑-删除按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnDelete_Click(object sender, EventArgs e)
        {
            // A deletion made here on the canvas is reported back through UserDeletedItem, which
            // removes the matching dgvText row.
            lbxInvoice.DeleteItem();
        }

        /// <summary>
        /// 编辑-删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            lbxInvoice.DeleteItem();
        }

        /// <summary>
        /// 项目-文本按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnNewTextItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds a fixed text item. Clearing DataMember leaves it unbound to any data field.
                // Because of this, lbxInvoice_UserDeletedItem skips it when it is deleted, and it
                // never gets a dgvText row. Data-bound text items are created only from the grid,
                // in dgvText_CellValueChanged.
                TextItem textItem = lbxInvoice.NewItem(ItemType.Text, true) as TextItem;
                if (textItem != null)
                {
                    textItem.DataMember = string.Empty;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 文本栏目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiCharacter_Click(object sender, EventArgs e)
        {
            // The menu entry reuses the toolbar handler.
            tsbtnNewTextItem_Click(sender, e);
        }

        /// <summary>
        /// 项目-表格按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnDataGrid_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one grid item is allowed per layout. If one exists, the user is warned and
                // the existing grid is selected instead of adding a second.
                if (lbxInvoice.OneGridItem != null)
                {
                    MessageBox.Show(string.Format("票据中已经存在一个表格了\r\n\r\n*一个票据中只能有一个格"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    lbxInvoice.SelectItemSingle((LayoutItem)lbxInvoice.OneGridItem, true);
                }
                else
                {
                    lbxInvoice.NewItem(ItemType.Grid, true);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 表格栏目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiTable_Click(object sender, EventArgs e)
        {
            tsbtnDataGrid_Click(sender, e);
        }

        /// <summary>
        /// 项目-绘制固定列按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnAddGridColumn_Click(object sender, EventArgs e)
        {
            try
            {
                // Adding a column creates a grid first if there is none. The generated column name
                // is used both as the column's name and as its header text, and Refresh repaints
                // the canvas so the new column appears at once.
                if (lbxInvoice.OneGridItem == null)
                {
                    lbxInvoice.NewItem(ItemType.Grid, false);
                }
                string _columnName = lbxInvoice.OneGridItem.Columns.GeNewColumnName();
                lbxInvoice.OneGridItem.Columns.Add(_columnName, _columnName);
                lbxInvoice.Refresh();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 固定列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiColumn_Click(object sender, EventArgs e)
        {
            tsbtnAddGridColumn_Click(sender, e);
        }

        /// <summary>
        /// 项目-图片按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnAddImage_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds an image item. It has no data field, so it never appears in dgvText.
                lbxInvoice.NewItem(ItemType.Image, true);
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 图片栏目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiImage_Click(object sender, EventArgs e)
        {
            tsbtnAddImage_Click(sender, e);
        }

        /// <summary>
        /// 项目-页码按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnPageNumber_Click(object sender, EventArgs e)
        {
            try
            {
                lbxInvoice.NewItem(ItemType.PageNumber, true);
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 页码栏目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiPageNumber_Click(object sender, EventArgs e)
        {
            tsbtnPageNumber_Click(sender, e);
        }

        /// <summary>
        /// 项目-金额按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnAddAmount_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds an amount item and opens its property dialog straight away. If NewItem does
                // not return a TotalTextItem, the dialog call throws and the catch passes the
                // error to ExceptionManager.
                TotalTextItem totalTextItem = lbxInvoice.NewItem(ItemType.Amount, false) as TotalTextItem;
                totalTextItem.ShowItemPropertyDialog();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 金额栏目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiMoney_Click(object sender, EventArgs e)
        {
            tsbtnAddAmount_Click(sender, e);
        }

        /// <summary>
        /// 格式-纸张大小按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnPaperSize_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the paper dialog. A size change there raises PaperSizeChanged, which
                // rewrites the size shown in txtInvoiceSize.
                lbxInvoice.ShowPaperPropertyDialog();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 纸张栏目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiPaperSize_Click(object sender, EventArgs e)
        {
            tsbtnPaperSize_Click(sender, e);
        }

        /// <summary>
        /// 格式-背景图片按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnBackgroundImage_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the background setting dialog.
                lbxInvoice.ShowBackgroundSettingDialog();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 背景图片栏目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiBackgroundImage_Click(object sender, EventArgs e)
        {
            tsbtnBackgroundImage_Click(sender, e);
        }

        /// <summary>
        /// 格式-矩形按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnRectangle_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds a rectangle shape. Shapes have no data binding, so they never get a dgvText
                // row.
                lbxInvoice.NewItem(ItemType.Rectangle, true);
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 矩形栏目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiRectangle_Click(object sender, EventArgs e)
        {
            tsbtnRectangle_Click(sender, e);
        }

        /// <summary>
        /// 格式-圆形按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnCircle_Click(object sender, EventArgs e)
        {
            try
            {
                // The circle button adds an item of ItemType.Easing.
                lbxInvoice.NewItem(ItemType.Easing, true);
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 圆形栏目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiCircular_Click(object sender, EventArgs e)
        {
            tsbtnCircle_Click(sender, e);
        }

        /// <summary>
        /// 格式-所选项目左对齐按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnAlignmentLeft_Click(object sender, EventArgs e)
        {
            // Alignment acts on the canvas selection. SetLayoutBoxFunctionButtonStatus enables
            // these commands only when more than one item is selected, because aligning a single
            // item has no reference.
            lbxInvoice.ArrangeItemsLeft();
        }

        /// <summary>
        /// 左对齐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiAlignmentLeft_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsLeft();
        }

        /// <summary>
        /// 格式-所选项目居中对齐按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnAlignmentCenter_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsHorizontalCenter();
        }

        /// <summary>
        /// 居中对齐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiAlignmentCenter_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsHorizontalCenter();
        }

        /// <summary>
        /// 格式-所选项目右对齐按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnAlignmentRight_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsRight();
        }

        /// <summary>
        /// 右对齐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiAlignmentRight_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsRight();
        }

        /// <summary>
        /// 格式-所选项目顶端对齐按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnAlignmentTop_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsTop();
        }

        /// <summary>
        /// 顶端对齐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiAlignmentTop_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsTop();
        }

        /// <summary>
        /// 格式-所选项目中间对齐按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnAlignmentMiddle_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsVerticalCenter();
        }

        /// <summary>
        /// 中间对齐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiAlignmentMiddle_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsVerticalCenter();
        }

        /// <summary>
        /// 格式-所选项目底端对齐按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnAlignmentBottom_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsBottom();
        }

        /// <summary>
        /// 底端对齐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiAlignmentBottom_Click(object sender, EventArgs e)
        {
            lbxInvoice.ArrangeItemsBottom();
        }

        /// <summary>
        /// 格式-所选项目置于顶层按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnMoveTop_Click(object sender, EventArgs e)
        {
            // The z-order commands are enabled only while exactly one item is selected.
            lbxInvoice.ChangeItemsOrderForemost();
        }

        /// <summary>
        /// 置于顶层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiFrontMost_Click(object sender, EventArgs e)
        {
            lbxInvoice.ChangeItemsOrderForemost();
        }

        /// <summary>
        /// 格式-所选项目上移一层按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnMoveFront_Click(object sender, EventArgs e)
        {
            lbxInvoice.ChangeItemsOrderFront();
        }

        /// <summary>
        /// 上移一层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiFront_Click(object sender, EventArgs e)
        {
            lbxInvoice.ChangeItemsOrderFront();
        }

        /// <summary>
        /// 格式-所选项目下移一层按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnMoveUnder_Click(object sender, EventArgs e)
        {
            lbxInvoice.ChangeItemsOrderBack();
        }

        /// <summary>
        /// 下移一层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiBack_Click(object sender, EventArgs e)
        {
            lbxInvoice.ChangeItemsOrderBack();
        }

        /// <summary>
        /// 格式-所选项目置于底层按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnMoveBottom_Click(object sender, EventArgs e)
        {
            lbxInvoice.ChangeItemsOrderAftermost();
        }

        /// <summary>
        /// 置于底层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiBackMost_Click(object sender, EventArgs e)
        {
            lbxInvoice.ChangeItemsOrderAftermost();
        }

        /// <summary>
        /// 格式-所选项目详细信息按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnDetail_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the property dialog for the canvas selection. The toolbar and menu entries
                // are enabled only when exactly one item is selected.
                lbxInvoice.ShowItemPropertyDialog();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 详细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiDetail_Click(object sender, EventArgs e)
        {
            tsbtnDetail_Click(sender, e);
        }
        #endregion

        #region 票据格式布局设置

        /// <summary>
        /// 标签格式缩放改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbxInvoice_ZoomChanged(object sender, EventArgs e)
        {
            // Keeps the combo box in step with zoom changes that start on the canvas. _zooming is
            // set while the combo handler itself changes the zoom, which prevents a loop. Only the
            // listed levels are mapped: for example, Zoom 75 selects index 4, "75%". Any other
            // value, such as 150, leaves the combo showing its previous entry.
            if (!_zooming)
            {
                if (lbxInvoice.ZoomType == ZoomType.Whole)
                {
                    cbxMagnification.SelectedIndex = 0;
                }
                else if (lbxInvoice.Zoom == 500)
                {
                    cbxMagnification.SelectedIndex = 1;
                }
                else if (lbxInvoice.Zoom == 200)
                {
                    cbxMagnification.SelectedIndex = 2;
                }
                else if (lbxInvoice.Zoom == 100)
                {
                    cbxMagnification.SelectedIndex = 3;
                }
                else if (lbxInvoice.Zoom == 75)
                {
                    cbxMagnification.SelectedIndex = 4;
                }
                else if (lbxInvoice.Zoom == 50)
                {
                    cbxMagnification.SelectedIndex = 5;
                }
                else if (lbxInvoice.Zoom == 33)
                {
                    cbxMagnification.SelectedIndex = 6;
                }
                else if (lbxInvoice.Zoom == 25)
                {
                    cbxMagnification.SelectedIndex = 7;
                }
                else if (lbxInvoice.Zoom == 10)
                {
                    cbxMagnification.SelectedIndex = 8;
                }
            }
        }
        /// <summary>
        /// 当票据格式的纸张设置改变的发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbxInvoice_PaperSizeChanged(object sender, EventArgs e)
        {
            // Shows the paper size with one decimal, so 210 by 297 reads "210.0mm×297.0mm". This
            // differs from the whole-number format InitLayoutBoxStyle uses at load.
            txtInvoiceSize.Text = String.Format("{0:0.0}mm×{1:0.0}mm", lbxInvoice.PaperWidth, lbxInvoice.PaperHeight);
        }
        /// <summary>
        /// 票据画面选中票据项目时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbxInvoice_UserSelectionChanged(object sender, EventArgs e)
        {
            // Mirrors a selection made on the canvas into dgvText. _layoutSelectionChanging is set
            // so that the grid's SelectionChanged, raised when CurrentCell moves, returns at once
            // instead of pushing the selection back to the canvas.
            try
            {
                if (_layoutSelectionChanging)
                    return;
                _layoutSelectionChanging = true;

                // An empty canvas selection clears both grids. The flag is reset before returning,
                // since later code would otherwise treat every event as re-entrant.
                if (lbxInvoice.SelectedItems.Count == 0)
                {
                    dgvText.ClearSelection();
                    dgvDetail.ClearSelection();
                    _layoutSelectionChanging = false;
                    return;
                }

                int selectLayoutItemID = -1;
                // Only the first data-capable item in the selection counts: text, barcode and QR
                // code items read as TextItem, and amount items as TotalTextItem. Grids, images
                // and shapes leave the ID at -1.
                foreach (LayoutItem item in lbxInvoice.SelectedItems)
                {
                    if (item.ItemType == ItemType.Text || item.ItemType == ItemType.BarCode || item.ItemType == ItemType.QRCode)
                    {
                        TextItem text = item as TextItem;
                        if (text != null)
                        {
                            selectLayoutItemID = text.ID;
                            break;
                        }
                    }
                    else if (item.ItemType == ItemType.Amount)
                    {
                        TotalTextItem amount = item as TotalTextItem;
                        if (amount != null)
                        {
                            selectLayoutItemID = amount.ID;
                            break;
                        }
                    }
                }

                // The first dgvText row whose LayoutItemID equals the selected item's ID becomes
                // current. Because the grid uses full-row selection, that row is highlighted. The
                // new-row placeholder and rows with no ID (0) are skipped.
                if (0 < selectLayoutItemID)
                {
                    int itemId = 0;
                    foreach (DataGridViewRow row in dgvText.Rows)
                    {
                        if (!row.IsNewRow)
                        {
                            itemId = Convert.ToInt32(row.Cells["LayoutItemID"].Value);
                            if (0 < itemId && selectLayoutItemID == itemId)
                            {
                                dgvText.CurrentCell = row.Cells[0];
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The selection holds no data-bound item, so no grid row should stay
                    // highlighted.
                    dgvText.ClearSelection();
                }
                _layoutSelectionChanging = false;
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 票据画面项目选中状态变化时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbxInvoice_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // Any change in canvas selection re-evaluates which edit, order and alignment commands
            // are usable.
            SetLayoutBoxFunctionButtonStatus();
        }

        /// <summary>
        /// 画面票据项目改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbxInvoice_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            // Keeps dgvDetail's table in line with the canvas grid item. After the grid's Columns
            // property changes, rows whose LayoutItemID no longer matches one of its columns are
            // deleted. After the grid itself is deleted, every row is deleted.
            try
            {
                if (e.ChangedType == ItemChangeType.ItemPropertyChanged && e.Item.ItemType == ItemType.Grid && "Columns".Equals(e.Property))
                {
                    DataTable invoiceLaytoutDetailTable = dgvDetail.DataSource as DataTable;
                    // Select() returns a snapshot array, so rows can be deleted while the loop
                    // runs without changing the collection being walked.
                    DataRow[] rows = invoiceLaytoutDetailTable.Select();
                    GridItem gridItem = e.Item as GridItem;
                    foreach (DataRow row in rows)
                    {
                        int layoutItemId = Convert.ToInt32(row["LayoutItemID"]);
                        if (!gridItem.Columns.Contains(layoutItemId))
                        {
                            row.Delete();
                        }
                    }
                }
                else if (e.ChangedType == ItemChangeType.ItemDeleted && e.Item.ItemType == ItemType.Grid)
                {
                    // With the grid gone no column can remain, so every row in the snapshot is
                    // deleted.
                    DataTable dt = dgvDetail.DataSource as DataTable;
                    DataRow[] rows = dt.Select();
                    foreach (DataRow row in rows)
                    {
                        row.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 向票据画面增加项目时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbxInvoice_UserAddedItem(object sender, ItemChangedEventArgs e)
        {
            try
            {
                // Adds a dgvText row for items the user adds to the canvas that carry an ItemCode.
                // The row stores the item ID, code and style, which is the same link that catalog
                // selection writes. Items with no ItemCode, such as fixed text, get no row.
                if (e.Item.ItemType == ItemType.Text)
                {
                    TextItem textItem = e.Item as TextItem;
                    if (textItem != null && !string.IsNullOrEmpty(textItem.ItemCode))
                    {
                        DataTable dt = dgvText.DataSource as DataTable;
                        DataRow dr = dt.NewRow();
                        dr["LayoutItemID"] = e.Item.ID;
                        dr["ItemCode"] = textItem.ItemCode;
                        dr["ItemStyle"] = (int)textItem.ItemStyle;
                        dt.Rows.Add(dr);
                    }
                }
                else if (e.Item.ItemType == ItemType.Amount)
                {
                    TotalTextItem amount = e.Item as TotalTextItem;
                    // Amount items are tested with IsNullOrWhiteSpace, so a code of only spaces
                    // adds no row. Text items use IsNullOrEmpty, so the same code would add a row
                    // for them.
                    if (amount != null && !string.IsNullOrWhiteSpace(amount.ItemCode))
                    {
                        DataTable dt = dgvText.DataSource as DataTable;
                        DataRow dr = dt.NewRow();
                        dr["LayoutItemID"] = e.Item.ID;
                        dr["ItemCode"] = amount.ItemCode;
                        dr["ItemStyle"] = (int)amount.ItemStyle;
                        dt.Rows.Add(dr);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        #endregion

        #region 工具栏和菜单设置
        /// <summary>
        /// 输入指定设置状态：toolbar按钮，menu菜单,contextmenu右键菜单的设置状态
        /// </summary>
        private void SetLayoutBoxFunctionButtonStatus()
        {
            // invoicebox有选择项目
            tsmiCut.Enabled = lbxInvoice.SelectedItems.Count > 0;
            // Cut, copy and delete need at least one selected item and all follow tsmiCut's state,
            // so the menu and toolbar always agree.
            tsmiCopy.Enabled = tsmiCut.Enabled;
            tsmiDelete.Enabled = tsmiCut.Enabled;

            tsbtnCut.Enabled = tsmiCut.Enabled;
            tsbtnCopy.Enabled = tsmiCut.Enabled;
            tsbtnDelete.Enabled = tsmiCut.Enabled;

            // invoicebox有一个选中项目
            tsmiDetail.Enabled = lbxInvoice.SelectedItems.Count == 1;

            tsbtnDetail.Enabled = tsmiDetail.Enabled;

            // The property dialog and the four z-order commands need exactly one selected item.
            // With two selected, all of them are disabled while alignment becomes enabled.
            tsmiFrontMost.Enabled = tsmiDetail.Enabled;
            tsmiFront.Enabled = tsmiDetail.Enabled;
            tsmiBack.Enabled = tsmiDetail.Enabled;
            tsmiBackMost.Enabled = tsmiDetail.Enabled;

            tsbtnMoveTop.Enabled = tsmiDetail.Enabled;
            tsbtnMoveFront.Enabled = tsmiDetail.Enabled;
            tsbtnMoveUnder.Enabled = tsmiDetail.Enabled;
            tsbtnMoveBottom.Enabled = tsmiDetail.Enabled;

            // invoicebox有两个以上选中项目
            tsbtnAlignmentLeft.Enabled = lbxInvoice.SelectedItems.Count > 1;

            tsbtnAlignmentLeft.Enabled = tsbtnAlignmentLeft.Enabled;
            // All twelve alignment entries, on the toolbar and in the menu, follow the toolbar's
            // left-align state, which is true only when more than one item is selected.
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

            //剪贴板包含格式
            tsmiPaste.Enabled = Clipboard.ContainsData(lbxInvoice.ClipboardFormat.Name);
            // Paste is enabled only when the clipboard holds data in the canvas's own clipboard
            // format. Text copied from another program does not enable it. The check runs on each
            // call, which happens on selection changes and at load.
            tsbtnPaste.Enabled = Clipboard.ContainsData(lbxInvoice.ClipboardFormat.Name);
        }

        #endregion

        #region DataGrid数据源设置

        /// <summary>
        /// 设置票据格式的DataGrid数据显示
        /// </summary>
        private void SetLayoutGridDataSource()
        {
            // Loads the layout record. The result must contain at least two tables: Tables[0] is
            // the master row, kept as _invoiceLayoutDataTable, and Tables[1] is the item list
            // bound to dgvText. For a new layout the same request is sent with ID 0, which still
            // gives the table structures that SetSaveLayoutData and UserAddedItem rely on.
            try
            {
                ServiceResultEntity result = GetInvoiceData();
                DataSet ds = result.Data;
                // With fewer than two tables nothing is bound. _invoiceLayoutDataTable and
                // dgvText.DataSource then stay null, and later saves or row additions on them will
                // throw.
                if (ds != null && ds.Tables.Count > 1)
                {
                    _invoiceLayoutDataTable = ds.Tables[0];
                    dgvText.DataSource = ds.Tables[1];

                    // Field values are copied only for a stored layout, and only when exactly one
                    // master row came back. Zero or several rows leave the header boxes and canvas
                    // as they are, but Save As is still enabled.
                    if (_invoiceLayoutID !=0)
                    {
                        if (1 == ds.Tables[0].Rows.Count)
                        {
                            Object goodstypeid = ds.Tables[0].Rows[0]["goodstypeid"];
                            // A missing goods type comes back as DBNull. It is kept as null and
                            // shown as an empty box rather than "【】".
                            if (goodstypeid != null && goodstypeid != DBNull.Value)
                            {
                                _goodstypeid = Convert.ToInt32(goodstypeid);
                            }
                            else {
                                _goodstypeid = null;
                            }
                            _goodstypeCode=ds.Tables[0].Rows[0]["goodstypecode"].ToString();
                            _goodstypeName=ds.Tables[0].Rows[0]["goodstypename"].ToString();
                            if (_goodstypeid.HasValue)
                            {
                                txtGoodsType.Text = ds.Tables[0].Rows[0]["goodstypename"].ToString() + "【" + ds.Tables[0].Rows[0]["goodstypecode"].ToString() + "】";
                            }
                            else
                            {
                                txtGoodsType.Text = null;
                            }
                            txtInvoiceName.Text = ds.Tables[0].Rows[0]["LayoutName"].ToString();
                            this.Text = string.Format(F_MST_013001.TITLE_F_MST_013002_EDIT, this.txtInvoiceName.Text.Trim());
                            txtRemarks.Text = ds.Tables[0].Rows[0]["Remarks"].ToString();
                            // The stored layout is bytes produced earlier by WriteLayout. A null
                            // or non-byte value leaves the canvas empty instead of failing.
                            byte[] layoutData = ds.Tables[0].Rows[0]["LayoutData"] as byte[];
                            if (layoutData != null)
                            {
                                lbxInvoice.ReadLayout(layoutData);
                            }
                        }
                        tsbtnSaveAs.Enabled = true;
                        tsmiSaveAs.Enabled = true;
                    }
                    else
                    {
                        // A layout that was never stored cannot be saved under another name; the
                        // first successful Save enables these entries.
                        tsbtnSaveAs.Enabled = false;
                        tsmiSaveAs.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                throw  ex;
            }
        }

        /// <summary>
        /// 新建保存的数据
        /// </summary>
        /// <param name="layoutID"></param>
        private void SetSaveLayoutData(ref DataSet saveDataSet, int layoutID)
        {
            // Builds the master table for a save on a copy of _invoiceLayoutDataTable, so the
            // working table is not changed until the save succeeds. The canvas is serialized once
            // with WriteLayout and used in either branch. The finished table is added to
            // saveDataSet as its first table.
            try
            {
                //票据表
                DataTable masterTable = _invoiceLayoutDataTable.Copy();
                byte[] invoiceData = this.lbxInvoice.WriteLayout();
                // Edit mode rewrites only row 0: the ID, the layout bytes when present, and the
                // paper width and height from the canvas. Name, goods type and remarks are left as
                // loaded. With no rows in the copy, the table is added unchanged.
                if (0 < layoutID)
                {
                    if (masterTable != null && masterTable.Rows.Count > 0)
                    {
                        masterTable.Rows[0]["layoutid"] = layoutID;
                        if (invoiceData != null)
                        {
                            masterTable.Rows[0]["LayoutData"] = invoiceData;
                        }
                        masterTable.Rows[0]["Width"] = lbxInvoice.PaperWidth;
                        masterTable.Rows[0]["Height"] = lbxInvoice.PaperHeight;
                    }
                }
                else
                {
                    //新建模式，必须初始化一个数据，一边清除掉数据库的内容初始化这个table的结构
                    DataRow newRow = masterTable.NewRow();
                    // New mode builds a full row from the form: ID 0, trimmed name and remarks,
                    // goods type with DBNull when absent, and the canvas paper size.
                    newRow["layoutid"] = 0;
                    newRow["LayoutName"] = this.txtInvoiceName.Text.Trim();

                    if (invoiceData != null)
                    {
                        newRow["LayoutData"] = invoiceData;
                    }
                    newRow["goodstypeid"] = _goodstypeid.HasValue ? (object)_goodstypeid.Value : System.DBNull.Value;
                    newRow["goodstypecode"] = _goodstypeCode;
                    newRow["goodstypename"] = _goodstypeName;
                    newRow["Width"] = lbxInvoice.PaperWidth;
                    newRow["Height"] = lbxInvoice.PaperHeight;
                    newRow["Remarks"] = this.txtRemarks.Text.Trim();
                    //清除数据，主要更新表结构的初始化
                    masterTable.Rows.Clear();
                    masterTable.Rows.Add(newRow);
                }
                saveDataSet.Tables.Add(masterTable);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 另存为保存的数据
        /// </summary>
        /// <param name="layoutID"></param>
        private void SetSaveAsLayoutData(ref DataSet saveDataSet, int layoutID)
        {
            try
            {
                //票据表
                byte[] layoutData = this.lbxInvoice.WriteLayout();
                _invoiceLayoutDataTable.Rows[0]["InvoiceLayoutName"] = this.txtInvoiceName.Text.Trim();
                if (layoutData != null)
                {
                    _invoiceLayoutDataTable.Rows[0]["InvoiceLayoutData"] = layoutData;
                }
                saveDataSet.Tables.Add(_invoiceLayoutDataTable.Copy());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 保存票据格式项目的数据
        /// </summary>
        /// <param name="saveDataSet"></param>
        private void SetSaveLayoutItemData(ref DataSet saveDataSet)
        {
            // A copy of the table bound to dgvText is sent rather than the table itself, so adding
            // it to saveDataSet leaves the grid's binding in place.
            try
            {
                //票据格式项目数据
                DataTable layoutItemTable = this.dgvText.DataSource as DataTable;
                saveDataSet.Tables.Add(layoutItemTable.Copy());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 检索票据格式
        /// </summary>
        /// <returns></returns>
        private ServiceResultEntity GetInvoiceData()
        {
            // Requests the layout by _invoiceLayoutID. NameSpace and Name together pick the server
            // operation, and ID 0 is sent for a new layout. The field is overwritten on every
            // request, so it only reflects the latest call.
            try
            {
                _clientRequestEntity = new ClientRequestEntity();
                _clientRequestEntity.NameSpace = "MouldLableLayout";
                _clientRequestEntity.Name = "GetMouldLablePrintLayout";
                _clientRequestEntity.Properties["LayoutID"] = _invoiceLayoutID;
                return SystemModuleProxy.Service.DoBarCodePrint(_clientRequestEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 保存新建票据格式
        /// </summary>
        /// <returns></returns>
        private ServiceResultEntity SaveAddLayoutData()
        {
            try
            {
                // Sends _saveData as it stands, so SetSaveLayoutData and SetSaveLayoutItemData
                // must run first. The caller reads the new layout ID from the result.
                _clientRequestEntity = new ClientRequestEntity();
                _clientRequestEntity.NameSpace = "MouldLableLayout";
                _clientRequestEntity.Name = "SaveAddMouldLablePrintLayoutData";
                _clientRequestEntity.Data = _saveData;
                return SystemModuleProxy.Service.DoBarCodePrint(_clientRequestEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 保存编辑票据格式
        /// </summary>
        /// <returns></returns>
        private ServiceResultEntity SaveEditLayoutData()
        {
            try
            {                
                // Same request shape as the insert, with the edit operation name. The master row
                // in _saveData already carries the layout ID to update.
                _clientRequestEntity = new ClientRequestEntity();
                _clientRequestEntity.NameSpace = "MouldLableLayout";
                _clientRequestEntity.Name = "SaveEditMouldLablePrintLayoutData";
                _clientRequestEntity.Data = _saveData;
                return SystemModuleProxy.Service.DoBarCodePrint(_clientRequestEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 票据格式栏目内容设置
        /// <summary>
        /// 项目-条码按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiBarcode_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds a barcode item with no data field, following the same pattern as the fixed
                // text button.
                TextItem textItem = lbxInvoice.NewItem(ItemType.BarCode, true) as TextItem;
                if (textItem != null)
                {
                    textItem.DataMember = string.Empty;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 项目-二维码按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiQRcode_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds a QR code item with no data field, as the barcode handler does.
                TextItem textItem = lbxInvoice.NewItem(ItemType.QRCode, true) as TextItem;
                if (textItem != null)
                {
                    textItem.DataMember = string.Empty;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        #endregion

        #region Load处理
        /// <summary>
        /// 票据格式设计器加载时初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F_MST_013003_Load(object sender, EventArgs e)
        {
            // Sets up the form in a fixed order. The catalog is fetched and bound to the
            // InvoiceItemName combo column (shown by ItemName, stored as ItemCode) before the item
            // table is bound, so existing codes can resolve to names. Next the layout is loaded,
            // then the paper size is applied, then the command states are set.
            try
            {
                // 票据项目初始化
                ClientRequestEntity clientRequestEntity = new ClientRequestEntity();
                clientRequestEntity.NameSpace = "MouldLableLayout";
                clientRequestEntity.Name = "GetMouldLablePrintItem";
                ServiceResultEntity serviceResultEntity = SystemModuleProxy.Service.DoBarCodePrint(clientRequestEntity);
                if (serviceResultEntity != null && serviceResultEntity.Data != null && serviceResultEntity.Data.Tables.Count > 0)
                {
                    InvoiceItemName.DataSource = serviceResultEntity.Data.Tables[0];
                    InvoiceItemName.DisplayMember = "ItemName";
                    InvoiceItemName.ValueMember = "ItemCode";
                }

                // Without this, binding a table would add a column for every field, such as
                // ItemStyle, next to the designer-defined columns.
                dgvText.AutoGenerateColumns = false;
                dgvDetail.AutoGenerateColumns = false;
                // 票据格式设成界面绑定的数据源
                SetLayoutGridDataSource();
                // This runs after SetLayoutGridDataSource, so for a stored layout the size text
                // comes from the paper in the layout just read rather than from the constructor's
                // values.
                InitLayoutBoxStyle();
                //按钮状态
                SetLayoutBoxFunctionButtonStatus();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        #endregion
        #region layoutbox格式设计器事件處理
        /// <summary>
        /// 票据画面删除项目时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbxInvoice_UserDeletedItem(object sender, ItemChangedEventArgs e)
        {
            try
            {
                // Removes the dgvText row of an item deleted on the canvas. Text, barcode and QR
                // code items are matched only when they have a DataMember, so fixed items created
                // by the toolbar are skipped. Amount items are always matched. Deleting the grid
                // clears every dgvDetail row.
                if (e.Item.ItemType == ItemType.Text || e.Item.ItemType == ItemType.BarCode || e.Item.ItemType == ItemType.QRCode)
                {
                    TextItem textItem = e.Item as TextItem;
                    if (textItem != null && !string.IsNullOrEmpty(textItem.DataMember))
                    {
                        DataTable dt = dgvText.DataSource as DataTable;
                        // The filter string is built from the item ID, so item 12 gives
                        // "LayoutItemID = 12". Only the first match is deleted.
                        DataRow[] rows = dt.Select(string.Format("LayoutItemID = {0}", e.Item.ID));
                        if (rows != null && rows.Length != 0)
                        {
                            rows[0].Delete();
                        }
                    }
                }
                else if (e.Item.ItemType == ItemType.Amount)
                {
                    TotalTextItem amountItem = e.Item as TotalTextItem;
                    if (amountItem != null)
                    {
                        DataTable dt = dgvText.DataSource as DataTable;
                        DataRow[] rows = dt.Select(string.Format("LayoutItemID = {0}", e.Item.ID));
                        if (rows != null && rows.Length != 0)
                        {
                            rows[0].Delete();
                        }
                    }
                }
                else if (e.Item.ItemType == ItemType.Grid)
                {
                    DataTable dt = dgvDetail.DataSource as DataTable;
                    DataRow[] rows = dt.Select();
                    foreach (DataRow row in rows)
                    {
                        row.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        #endregion
        #region 编辑子事件处理

        /// <summary>
        /// 编辑前处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvText_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Every row except the new-row placeholder becomes read-only when entered. This
                // means an item's catalog choice can only be made once, in a fresh row; changing
                // it means deleting the row and adding another.
                C_DataGridView c_DataGridView = sender as C_DataGridView;
                if (c_DataGridView != null && !c_DataGridView.Rows[c_DataGridView.CurrentCell.RowIndex].IsNewRow)
                {
                    c_DataGridView.CurrentRow.ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 编辑发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvText_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Creates the canvas item for a catalog entry picked in a new dgvText row. The
                // chosen catalog row gives ItemStyle, ControlCode, ItemSample, ItemCode and
                // ItemName. ItemStyle decides which kind of item is made. The others become the
                // item's data field, sample display value, code and name. The new ID is then
                // written back into the row, and the property dialog opens.
                C_DataGridView c_DataGridView = sender as C_DataGridView;

                // A row that already has a LayoutItemID is linked and is left alone. The value is
                // joined with "" so that null and DBNull both read as empty. A row holding 12
                // returns here. This check also ends the second call raised when the handler
                // writes the ID into the row.
                if (c_DataGridView == null || c_DataGridView.CurrentCell == null || !string.IsNullOrEmpty(c_DataGridView.Rows[c_DataGridView.CurrentCell.RowIndex].Cells["LayoutItemID"].Value + ""))
                {
                    return;
                }
                if (!c_DataGridView.CurrentCell.ReadOnly)
                {
                    // The handler acts only while the combo box is editing and an entry is chosen.
                    // Changes made by code, with no editing control, stop here.
                    ComboBox cbo = c_DataGridView.EditingControl as ComboBox;
                    if (cbo == null || cbo.SelectedIndex < 0)
                    {
                        return;
                    }
                    DataRowView drv = (c_DataGridView.EditingControl as ComboBox).SelectedItem as DataRowView;
                    ((DataRowView)c_DataGridView.Rows[c_DataGridView.CurrentCell.RowIndex].DataBoundItem)["ItemStyle"] = drv["ItemStyle"];
                    // Styles are compared as integers because the catalog column is untyped.
                    // TotalTextItem, TextEllipsisItem and BarCode each have their own branch, and
                    // every other style, including dates and check boxes, creates a plain text
                    // item.
                    if (Convert.ToInt32(ItemStyle.TotalTextItem) == Convert.ToInt32(drv["ItemStyle"]))
                    {//使用票据设计器自动生成的单行文本
                        TotalTextItem totalTextItem = lbxInvoice.NewItem(ItemType.Amount, false) as TotalTextItem;
                        if (totalTextItem != null)
                        {
                            totalTextItem.DataMember = drv["ControlCode"].ToString();
                            totalTextItem.DisplayValue = drv["ItemSample"].ToString();
                            totalTextItem.ItemCode = drv["ItemCode"].ToString();//票据项目编码
                            totalTextItem.TextItemName = drv["ItemName"].ToString();//票据项目名称
                            totalTextItem.ItemSample = drv["ItemSample"].ToString();//票据项目样本内容
                            totalTextItem.ItemStyle = (ItemStyle)(Convert.ToInt32(drv["ItemStyle"].ToString()));
                            // Writing the ID and code into the row links it to the canvas item.
                            // This cell change raises this handler again, and the early return
                            // above then ends it.
                            c_DataGridView.Rows[c_DataGridView.CurrentCell.RowIndex].Cells["LayoutItemID"].Value = totalTextItem.ID;
                            c_DataGridView.Rows[c_DataGridView.CurrentCell.RowIndex].Cells["ItemCode"].Value = drv["ItemCode"].ToString();
                            totalTextItem.ShowItemPropertyDialog();
                        }
                        else
                        {
                            // If the canvas could not give an item of the expected type, the
                            // half-filled row is removed so that no row is left without a link.
                            dgvText.Rows.RemoveAt(e.RowIndex);
                        }
                    }
                    else if (Convert.ToInt32(ItemStyle.TextEllipsisItem) == Convert.ToInt32(drv["ItemStyle"]))
                    {
                        TextItem textEllipsisItem = lbxInvoice.NewItem(ItemType.BarCode, false) as TextItem;
                        if (textEllipsisItem != null)
                        {
                            textEllipsisItem.DataMember = drv["ControlCode"].ToString();
                            textEllipsisItem.DisplayValue = drv["ItemSample"].ToString();
                            textEllipsisItem.ItemCode = drv["ItemCode"].ToString();//票据项目编码
                            textEllipsisItem.TextItemName = drv["ItemName"].ToString();//票据项目名称
                            textEllipsisItem.ItemSample = drv["ItemSample"].ToString();//票据项目样本内容
                            textEllipsisItem.ItemStyle = (ItemStyle)(Convert.ToInt32(drv["ItemStyle"].ToString()));
                            c_DataGridView.Rows[c_DataGridView.CurrentCell.RowIndex].Cells["LayoutItemID"].Value = textEllipsisItem.ID;
                            c_DataGridView.Rows[c_DataGridView.CurrentCell.RowIndex].Cells["ItemCode"].Value = drv["ItemCode"].ToString();
                            textEllipsisItem.ShowItemPropertyDialog();
                        }
                        else
                        {
                            dgvText.Rows.RemoveAt(e.RowIndex);
                        }
                    }
                    else if (Convert.ToInt32(ItemStyle.BarCode) == Convert.ToInt32(drv["ItemStyle"]))
                    {
                        TextItem barCodeItem = lbxInvoice.NewItem(ItemType.QRCode, false) as TextItem;
                        if (barCodeItem != null)
                        {
                            barCodeItem.DataMember = drv["ControlCode"].ToString();
                            barCodeItem.DisplayValue = drv["ItemSample"].ToString();
                            barCodeItem.ItemCode = drv["ItemCode"].ToString();//票据项目编码
                            barCodeItem.TextItemName = drv["ItemName"].ToString();//票据项目名称
                            barCodeItem.ItemSample = drv["ItemSample"].ToString();//票据项目样本内容
                            barCodeItem.ItemStyle = (ItemStyle)(Convert.ToInt32(drv["ItemStyle"].ToString()));
                            c_DataGridView.Rows[c_DataGridView.CurrentCell.RowIndex].Cells["LayoutItemID"].Value = barCodeItem.ID;
                            c_DataGridView.Rows[c_DataGridView.CurrentCell.RowIndex].Cells["ItemCode"].Value = drv["ItemCode"].ToString();
                            barCodeItem.ShowItemPropertyDialog();
                        }
                        else
                        {
                            dgvText.Rows.RemoveAt(e.RowIndex);
                        }
                    }
                    else
                    {
                        //这个是借用一个单行文本对象，其中规定只是用于票据格式设计器自动生成的单行文本，供业务类型选择使用。
                        TextItem textItem = lbxInvoice.NewItem(ItemType.Text, false) as TextItem;
                        if (textItem != null)
                        {
                            textItem.DataMember = drv["ControlCode"].ToString();
                            textItem.DisplayValue = drv["ItemSample"].ToString();
                            textItem.ItemCode = drv["ItemCode"].ToString();//票据项目编码
                            textItem.TextItemName = drv["ItemName"].ToString();//票据项目名称
                            textItem.ItemSample = drv["ItemSample"].ToString();//票据项目样本内容
                            textItem.ItemStyle = (ItemStyle)(Convert.ToInt32(drv["ItemStyle"].ToString()));
                            // Date items start with the pattern yyyy-MM-dd and the en-US culture.
                            // Check box items use "√" as their format.
                            if (textItem.ItemStyle == ItemStyle.DateItem)
                            {
                                textItem.Format = "yyyy-MM-dd";
                                textItem.Culture = "en-US";
                            }
                            if (textItem.ItemStyle == ItemStyle.CheckBox)
                            {
                                textItem.Format = "√";
                            }
                            c_DataGridView.Rows[c_DataGridView.CurrentCell.RowIndex].Cells["LayoutItemID"].Value = textItem.ID;
                            c_DataGridView.Rows[c_DataGridView.CurrentCell.RowIndex].Cells["ItemCode"].Value = drv["ItemCode"].ToString();
                            textItem.ShowItemPropertyDialog();
                        }
                        else
                        {
                            dgvText.Rows.RemoveAt(e.RowIndex);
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
        /// 选择状态变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvText_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors a dgvText selection onto the canvas. The handler does nothing while the
                // canvas is changing its own selection or while the reverse sync is running, which
                // prevents a loop between the two handlers.
                if (_layoutSelectionChanging || lbxInvoice.ItemSelectionChanging) return;
                _layoutSelectionChanging = true;


                // Selecting nothing, or only the empty new row, clears the canvas selection, since
                // no item matches it.
                if (this.dgvText.SelectedRows.Count == 0 || (this.dgvText.SelectedRows.Count == 1 && this.dgvText.SelectedRows[0].IsNewRow))
                {
                    this.lbxInvoice.ClearSelection();
                    _layoutSelectionChanging = false;
                    return;
                }

                foreach (DataGridViewRow row in this.dgvText.SelectedRows)
                {
                    if (!row.IsNewRow)
                    {
                        // Rows with no linked item read as 0 and are skipped, as are IDs the
                        // canvas no longer knows. With MultiSelect off, at most one item is
                        // selected.
                        int itemId = Convert.ToInt32(row.Cells["LayoutItemID"].Value);
                        if (0 < itemId)
                        {
                            LayoutItem item = lbxInvoice.GetItem(itemId);
                            if (item != null)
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
                // The flag is cleared on failure too; otherwise both sync handlers would stay
                // blocked for the rest of the session.
                _layoutSelectionChanging = false;
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 删除画面票据项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvText_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                // Deleting a linked row also deletes its canvas item. The stored ItemStyle decides
                // whether the item is looked up as a TotalTextItem or as a TextItem. The row
                // deletion itself is not cancelled, and rows with no item ID (0) only remove the
                // row.
                C_DataGridView dgv = sender as C_DataGridView;
                int itemID = Convert.ToInt32(e.Row.Cells["LayoutItemID"].Value);

                DataRowView ddrv = e.Row.DataBoundItem as DataRowView;
                if (0 < itemID)
                {
                    if ((int)ItemStyle.TotalTextItem == Convert.ToInt32(ddrv["ItemStyle"]))
                    {
                        TotalTextItem totalTextItem = lbxInvoice.GetItem(itemID) as TotalTextItem;
                        lbxInvoice.DeletetItem(totalTextItem);
                    }
                    else
                    {
                        TextItem item = lbxInvoice.GetItem(itemID) as TextItem;
                        lbxInvoice.DeletetItem(item);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 绘制项目固定列列的内容改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A dgvDetail row still without a LayoutGridItemID gets one. A temporary text item
                // is created only to obtain a fresh ID, the ID and the chosen item code are
                // written into the row, and the temporary item is deleted again. A row that
                // already has an ID returns at once, which also ends the call raised by that
                // write.
                if (dgvDetail == null || dgvDetail.CurrentCell == null || !string.IsNullOrEmpty(dgvDetail.Rows[dgvDetail.CurrentCell.RowIndex].Cells["LayoutGridItemID"].Value + ""))
                {
                    return;
                }
                TextItem item = lbxInvoice.NewItem(ItemType.Text, false) as TextItem;
                if (item != null)
                {
                    DataRowView drv = ((dgvDetail.EditingControl as ComboBox).SelectedItem as DataRowView);
                    dgvDetail.Rows[dgvDetail.CurrentCell.RowIndex].Cells["LayoutGridItemID"].Value = item.ID;
                    this.dgvDetail.Rows[this.dgvDetail.CurrentCell.RowIndex].Cells["ItemCodeDetail"].Value = drv["ItemCode"].ToString();
                    lbxInvoice.DeletetItem(item);
                }
                else
                {
                    // If no temporary item could be made, the row is removed so that none is left
                    // without an ID.
                    dgvDetail.Rows.RemoveAt(e.RowIndex);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        /// <summary>
        /// 编辑前处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // As in dgvText, rows other than the new-row placeholder become read-only once
                // entered, so a column's catalog choice cannot be changed later.
                C_DataGridView c_DataGridView = sender as C_DataGridView;
                if (c_DataGridView != null && !c_DataGridView.Rows[c_DataGridView.CurrentCell.RowIndex].IsNewRow)
                {
                    c_DataGridView.CurrentRow.ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 绘绘制项目单元格值验证器制项目固定列验证时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDetail_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // When a catalog entry has been chosen in an editable dgvDetail cell, this adds a
                // matching column to the single grid item, creating the grid if needed. The column
                // takes a generated name, the entry's ItemName as header, ControlCode as its data
                // property and ItemSample as its display value.
                C_DataGridView c_DataGridView = sender as C_DataGridView;
                if (!c_DataGridView.CurrentCell.ReadOnly)
                {
                    ComboBox cbo = c_DataGridView.EditingControl as ComboBox;
                    if (cbo == null || cbo.SelectedIndex < 0)
                    {
                        return;
                    }
                    DataRowView drv = ((c_DataGridView.EditingControl as ComboBox).SelectedItem as DataRowView);

                    GridItem gridItem = lbxInvoice.OneGridItem;
                    if (gridItem == null)
                    {
                        gridItem = lbxInvoice.NewItem(ItemType.Grid, false) as GridItem;
                    }
                    if (gridItem != null)
                    {
                        GridItemColumn newColumn = new GridItemColumn(gridItem.Columns.GeNewColumnName(), drv["ItemName"].ToString());
                        newColumn.DataPropertyName = drv["ControlCode"].ToString();
                        newColumn.DisplayValue = drv["ItemSample"].ToString();
                        newColumn.ItemStyle = (ItemStyle)(Convert.ToInt32(drv["ItemStyle"].ToString()));
                        if (newColumn.ItemStyle == ItemStyle.DateItem)
                        {
                            // Grid date columns use yyyy/MM/dd, while date text items use
                            // yyyy-MM-dd. Check box columns use "√", and picture styles set
                            // PicColumn.
                            newColumn.Format = "yyyy/MM/dd";
                            newColumn.Culture = "en-US";
                        }
                        else if (newColumn.ItemStyle == ItemStyle.CheckBox)
                        {
                            newColumn.Format = "√";
                        }
                        else if (newColumn.ItemStyle == ItemStyle.PictureItem)
                        {
                            newColumn.PicColumn = true;
                        }

                        gridItem.Columns.Add(newColumn);
                        // The row's LayoutGridItemID is replaced with the new column's ID.
                        // lbxInvoice_ItemChanged and dgvDetail_UserDeletingRow match against that
                        // ID.
                        c_DataGridView.Rows[c_DataGridView.CurrentCell.RowIndex].Cells["LayoutGridItemID"].Value = newColumn.ID;
                        lbxInvoice.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 绘制项目固定列选择状态改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDetail_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Any row selected in dgvDetail selects the whole grid item on the canvas, because
                // each row stands for a column inside that grid. With no rows selected, or with no
                // grid, the canvas selection is cleared.
                if (_layoutSelectionChanging || lbxInvoice.ItemSelectionChanging) return;
                _layoutSelectionChanging = true;

                if (this.dgvDetail.SelectedRows.Count == 0 || lbxInvoice.OneGridItem == null)
                {
                    this.lbxInvoice.ClearSelection();
                    _layoutSelectionChanging = false;
                    return;
                }
                this.lbxInvoice.SelectItemSingle(lbxInvoice.OneGridItem, true);

                _layoutSelectionChanging = false;
            }
            catch (Exception ex)
            {
                _layoutSelectionChanging = false;
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }

        /// <summary>
        /// 删除固定列项目时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDetail_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                // Removes the matching column from the grid by the ID stored in the row. Rows with
                // no ID (0), or a layout with no grid, leave the canvas as it is.
                if (lbxInvoice.OneGridItem == null) return;
                int itemID = Convert.ToInt32(e.Row.Cells["LayoutGridItemID"].Value);
                if (0 < itemID)
                {
                    lbxInvoice.OneGridItem.Columns.RemoveAtByID(itemID);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, this.Text, ex);
            }
        }
        #endregion
        /// <summary>
        /// 初始化票据格式样式
        /// </summary>
        private void InitLayoutBoxStyle()
        {
            // Only a new layout takes the paper size passed to the constructor. A stored layout
            // keeps the size read with its layout bytes.
            if (_invoiceLayoutID == 0)
            {
                lbxInvoice.SetPaperAreaSize(_paperWidth, _paperHeight);
            }
            // The size is shown as whole millimetres, so 210 by 297 reads "210mm×297mm".
            // PaperSizeChanged later rewrites it with one decimal.
            txtInvoiceSize.Text = String.Format("{0:0}mm×{1:0}mm", lbxInvoice.PaperWidth, lbxInvoice.PaperHeight);
        }

        /// <summary>
        /// Layout标签打印预览时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnPrintPreview_Click(object sender, EventArgs e)
        {
            // Opens the preview dialog with the canvas as it is now, serialized by WriteLayout, so
            // unsaved edits show in the preview. The header texts are passed exactly as displayed,
            // and nothing is stored.
            F_MST_013005 form = new F_MST_013005();
            form.LayoutName = txtInvoiceName.Text;
            form.PageSizeName = txtInvoiceSize.Text;
            form.GoodsTypeName = txtGoodsType.Text;
            form.Remarks = txtRemarks.Text;
            form.LayoutData = this.lbxInvoice.WriteLayout();
            form.LogoName = txtLogo.Text;
            form.ShowDialog();
        }
    }
}
