/*
 * Lets a user pick rows from a DataTable. The caller either assigns the table, or the overridable
 * LoadData fetches it once when the dialog loads. A subclass sets up at most two text conditions
 * and the grid columns in its constructor. Search copies the rows that match every visible
 * condition into a new table and binds it to the grid, adding a string Sel column in multi-select
 * mode. Commit copies the bound table, collects the checked rows or the current row, stores both
 * for the subclass and closes with OK. Enter runs Search or Commit depending on focus, and
 * _isLoading makes both return early while a fetch is running.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using Brisalin.LANLEVO.PRD.Basics.BaseControls;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Basics.Library;
using Brisalin.LANLEVO.PRD.Client.CommonModule;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 检索选择画面的基类（S_CMN_0xx 等选择画面共用）。
    /// 编码／名称两个查询条件，查询时以 DataView.RowFilter（LIKE '%…%'）筛选数据源，
    /// 一览中单选（双击／回车／确定）或多选（勾选“选择”列，可全选）。
    /// 子类在构造函数中设定标题、查询条件和一览的列，并以自己的属性名公开选择结果。
    /// 多选时一览中的选择列 Sel 为文本 "1"/"0"（复选框列的 TrueValue/FalseValue），确定时原样交给调用方。
    /// </summary>
    public partial class SearchDialogBase : FormBase
    {
        #region 常量

        /// <summary>
        /// 选择列的列名（交给调用方的数据中值 "1"：选中，"0"：未选中）
        /// </summary>
        protected const string SelColumnName = "Sel";

        #endregion

        #region 成员变量

        /// <summary>
        /// 画面的数据源
        /// </summary>
        private DataTable _dataSource;

        /// <summary>
        /// 单选时选择的行
        /// </summary>
        private DataRow _selectedRow;

        /// <summary>
        /// 确定时一览的全部数据（含选择列）
        /// </summary>
        private DataTable _gridTable;

        /// <summary>
        /// 确定时选择的行（多选：选中的行；单选：选择的一行）
        /// </summary>
        private DataTable _selectedTable;

        /// <summary>
        /// 是否多选
        /// </summary>
        private bool _isMultiSelect;

        /// <summary>
        /// 编码条件筛选的列名
        /// </summary>
        private string _codeColumnName;

        /// <summary>
        /// 名称条件筛选的列名
        /// </summary>
        private string _nameColumnName;

        /// <summary>
        /// 正在由程序设定全选框（不触发全选处理）
        /// </summary>
        private bool _isSettingChooseAll;

        /// <summary>
        /// 正在取得数据（取得期间处理画面消息，防止重复查询）
        /// </summary>
        private bool _isLoading;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数（单选）
        /// </summary>
        protected SearchDialogBase()
            : this(0)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="flag">1：多选（显示选择列和全选），其他：单选</param>
        protected SearchDialogBase(int flag)
        {
            // InitializeComponent has to run first, because the button texts and the IsMultiSelect
            // setter below use designer controls such as Sel and chkChooseAll.
            this.InitializeComponent();
            this.btnSearch.Text = ButtonText.BTN_SEARCH;
            this.btnOK.Text = ButtonText.BTN_OK;
            this.btnClose.Text = ButtonText.BTN_CANCEL;
            this.btnClearCondition.Text = ButtonText.BTN_CLEARCONDITION;
            // For a subclass the form Name becomes the subclass type name, not SearchDialogBase.
            this.Name = this.GetType().Name;
            // Only a flag of exactly 1 turns on multi-select; 0, 2 or -1 all give single select.
            this.IsMultiSelect = (flag == 1);
            // Lays out the conditions from the labels' current text; every later SetCodeCondition
            // or SetNameCondition call lays them out again.
            this.LayoutConditions();
        }

        #endregion

        #region 属性

        /// <summary>
        /// 获取或者设定画面的数据源。为 null 时画面载入时用 LoadData() 取得。
        /// </summary>
        [Description("获取或者设定画面的数据源。")]
        public DataTable DataSource
        {
            get { return this._dataSource; }
            // A table assigned before the dialog loads means LoadData is never called; if this
            // stays null, EnsureDataSource fetches on load and again on each search.
            set { this._dataSource = value; }
        }

        /// <summary>
        /// 是否多选（显示选择列和全选框）
        /// </summary>
        protected bool IsMultiSelect
        {
            get { return this._isMultiSelect; }
            set
            {
                this._isMultiSelect = value;
                //单选时选择列不绑定数据
                this.Sel.DataPropertyName = value ? SelColumnName : string.Empty;
                this.Sel.Visible = value;
                this.chkChooseAll.Visible = value;
            }
        }

        /// <summary>
        /// 单选时选择的行（多选时为 null）
        /// </summary>
        protected DataRow SelectedRow
        {
            get { return this._selectedRow; }
        }

        /// <summary>
        /// 确定时一览的全部数据（含选择列 Sel）
        /// </summary>
        protected DataTable GridTable
        {
            get { return this._gridTable; }
        }

        /// <summary>
        /// 确定时选择的行（多选：Sel = "1" 的行；单选：选择的一行），含数据源的全部列
        /// </summary>
        protected DataTable SelectedTable
        {
            get { return this._selectedTable; }
        }

        /// <summary>
        /// 编码条件的文本
        /// </summary>
        protected string CodeConditionText
        {
            get { return this.txtCode.Text; }
            set { this.txtCode.Text = value; }
        }

        /// <summary>
        /// 名称条件的文本
        /// </summary>
        protected string NameConditionText
        {
            get { return this.txtName.Text; }
            set { this.txtName.Text = value; }
        }

        #endregion

        #region 子类设定画面的方法

        /// <summary>
        /// 设定编码条件（labelText 为 null 时不显示该条件）
        /// </summary>
        /// <param name="labelText">条件的标签</param>
        /// <param name="columnName">筛选的列名</param>
        protected void SetCodeCondition(string labelText, string columnName)
        {
            this.lblCode.Text = labelText;
            // A null label also drops the column name, so this condition never filters.
            // LayoutConditions hides it as well, because the label text is empty.
            this._codeColumnName = labelText == null ? null : columnName;
            this.LayoutConditions();
        }

        /// <summary>
        /// 设定名称条件（labelText 为 null 时不显示该条件）
        /// </summary>
        /// <param name="labelText">条件的标签</param>
        /// <param name="columnName">筛选的列名</param>
        protected void SetNameCondition(string labelText, string columnName)
        {
            this.lblName.Text = labelText;
            // Same rule as the code condition: a null label disables and hides the name condition.
            this._nameColumnName = labelText == null ? null : columnName;
            this.LayoutConditions();
        }

        /// <summary>
        /// 追加一览的列（列名与数据列名相同）
        /// </summary>
        /// <param name="columnName">数据列名</param>
        /// <param name="headerText">列标题</param>
        /// <param name="width">列宽（0：隐藏列）</param>
        /// <returns>追加的列</returns>
        protected DataGridViewTextBoxColumn AddColumn(string columnName, string headerText, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = columnName;
            column.HeaderText = headerText;
            column.Name = columnName;
            column.ReadOnly = true;
            // A width of 0 or less hides the column but keeps it bound.
            if (width > 0)
            {
                column.Width = width;
            }
            else
            {
                column.Visible = false;
            }
            // Load turns off AutoGenerateColumns, so only columns added here or in the designer
            // are shown. SelectedTable still carries every data source column.
            this.dgvData.Columns.Add(column);
            return column;
        }

        #endregion

        #region 可重写的方法

        /// <summary>
        /// 没有传入数据源时取得数据（在后台线程执行）。默认返回 null（由调用方传入数据源）
        /// </summary>
        /// <returns>数据</returns>
        protected virtual DataTable LoadData()
        {
            // Returning null leaves the data source null, so each Search binds an empty table,
            // calls LoadData again, and shows the no-result warning.
            return null;
        }

        /// <summary>
        /// 显示警告信息
        /// </summary>
        /// <param name="message">信息</param>
        protected virtual void ShowMessage(string message)
        {
            // Used for both the no-result and the no-selection warning; override it to change how
            // they appear.
            MessageBox.Show(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion

        #region 重写的方法

        /// <summary>
        /// 回车键：在查询条件中为查询，在一览中为确定
        /// （表格自己处理回车（移到下一行）之前在此处理）
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only plain Enter is intercepted; Shift+Enter and other combinations go straight to
            // the base handling.
            if (keyData == Keys.Return)
            {
                try
                {
                    // Enter in either condition box searches; returning true keeps the key from
                    // reaching the text box.
                    if (this.txtCode.Focused || this.txtName.Focused)
                    {
                        this.Search();
                        return true;
                    }
                    // ContainsFocus also covers an editing control hosted in the grid. Handling
                    // Enter here stops the grid from moving to the next row before Commit reads
                    // CurrentCell.
                    if (this.dgvData.ContainsFocus)
                    {
                        this.Commit();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    // An exception is reported and the key is still treated as handled.
                    ExceptionManager.HandleEventException(base.ToString(), MethodBase.GetCurrentMethod().Name, base.Text, ex);
                    return true;
                }
            }
            // Other keys, and Enter on any other control such as a button, get the default
            // handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 画面载入：取得数据源，有初始条件时查询
        /// </summary>
        private void SearchDialogBase_Load(object sender, EventArgs e)
        {
            try
            {
                // Turned off before any binding so that data columns not declared with AddColumn
                // never appear.
                this.dgvData.AutoGenerateColumns = false;
                // The first visible condition box gets the initial focus.
                this.ActiveControl = this.txtCode.Visible ? this.txtCode : this.txtName;
                // The fetch runs on load even without conditions; the grid stays empty until the
                // first search.
                this.EnsureDataSource();
                // Text preset through CodeConditionText or NameConditionText before showing
                // triggers an immediate search. Whitespace-only text or a hidden box does not
                // count.
                if ((this.txtCode.Visible && !string.IsNullOrEmpty(this.txtCode.Text.Trim()))
                    || (this.txtName.Visible && !string.IsNullOrEmpty(this.txtName.Text.Trim())))
                {
                    this.Search();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(base.ToString(), MethodBase.GetCurrentMethod().Name, base.Text, ex);
            }
        }

        /// <summary>
        /// 查询按钮点击事件
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                this.Search();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(base.ToString(), MethodBase.GetCurrentMethod().Name, base.Text, ex);
            }
        }

        /// <summary>
        /// 确定按钮点击事件
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Commit();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(base.ToString(), MethodBase.GetCurrentMethod().Name, base.Text, ex);
            }
        }

        /// <summary>
        /// 取消按钮点击事件
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel leaves SelectedRow, GridTable and SelectedTable untouched.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 清空条件按钮点击事件
        /// </summary>
        private void btnClearCondition_Click(object sender, EventArgs e)
        {
            // Only clears the boxes; the grid keeps the last results until the next search.
            this.txtCode.Clear();
            this.txtName.Clear();
        }

        /// <summary>
        /// 全选框的选中状态改变
        /// </summary>
        private void chkChooseAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Search sets this flag while it unchecks the box, so resetting the box does not
                // rewrite every row.
                if (this._isSettingChooseAll)
                {
                    return;
                }
                DataTable table = this.dgvData.DataSource as DataTable;
                // Nothing happens before the first search or in single select, where the bound
                // table has no Sel column.
                if (table == null || !table.Columns.Contains(SelColumnName))
                {
                    return;
                }
                // Ends any pending cell edit first, so an uncommitted check cannot overwrite the
                // values written below.
                this.dgvData.EndEdit();
                foreach (DataRow row in table.Rows)
                {
                    // Writes into the bound DataTable rather than the cells; Invalidate then
                    // repaints the grid with the new values.
                    row[SelColumnName] = this.chkChooseAll.Checked ? "1" : "0";
                }
                this.dgvData.Invalidate();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(base.ToString(), MethodBase.GetCurrentMethod().Name, base.Text, ex);
            }
        }

        /// <summary>
        /// 一览的双击：单选时选择该行
        /// </summary>
        private void dgvData_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Header clicks have index -1 and are ignored. In multi-select a double click does
                // nothing, so checking rows never closes the dialog.
                if (-1 < e.RowIndex && -1 < e.ColumnIndex && !this._isMultiSelect)
                {
                    this.Commit();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(base.ToString(), MethodBase.GetCurrentMethod().Name, base.Text, ex);
            }
        }

        /// <summary>
        /// 一览的按键：Ctrl+C 复制单元格（回车在 ProcessCmdKey 中处理）
        /// </summary>
        private void dgvData_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Copies EditedFormattedValue, i.e. what the cell shows, including a value being
                // edited. Handled is set even when nothing is copied, so the grid's own copy does
                // not run.
                if (e.KeyData == (Keys.Control | Keys.C))
                {
                    if (this.dgvData.CurrentCell != null
                        && !string.IsNullOrEmpty(this.dgvData.CurrentCell.EditedFormattedValue + ""))
                    {
                        // A null value becomes "" through the concatenation and is skipped by the
                        // check above, leaving the clipboard unchanged.
                        Clipboard.SetText(this.dgvData.CurrentCell.EditedFormattedValue + "");
                    }
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(base.ToString(), MethodBase.GetCurrentMethod().Name, base.Text, ex);
            }
        }

        /// <summary>
        /// 勾选选择列后立即提交（使全选和确定看到最新的值）
        /// </summary>
        private void dgvData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // A checkbox change would otherwise stay in the cell until it loses focus.
                // Committing on dirty writes "1" or "0" into the row at once.
                if (this.dgvData.IsCurrentCellDirty && this.dgvData.CurrentCell != null
                    && this.dgvData.CurrentCell.OwningColumn == this.Sel)
                {
                    this.dgvData.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(base.ToString(), MethodBase.GetCurrentMethod().Name, base.Text, ex);
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 没有数据源时取得数据
        /// </summary>
        private void EnsureDataSource()
        {
            // A table is fetched at most once per dialog; only a null result is fetched again.
            if (this._dataSource == null)
            {
                try
                {
                    // Set for the whole fetch so that Search and Commit, reached through Enter or
                    // buttons in the meantime, return early. The finally block clears it even when
                    // LoadData throws.
                    this._isLoading = true;
                    // The as cast turns any result that is not a DataTable into null, which counts
                    // as no data.
                    this._dataSource = this.DoAsync(new BaseAsyncMethod(() => this.LoadData())) as DataTable;
                }
                finally
                {
                    this._isLoading = false;
                }
            }
        }

        /// <summary>
        /// 执行查询
        /// </summary>
        private void Search()
        {
            if (this._isLoading)
            {
                return;
            }
            // If load produced no data, this fetches again before filtering.
            this.EnsureDataSource();
            // The grid stays unbound while the new table and column bindings are prepared, and is
            // bound once at the end.
            this.dgvData.DataSource = null;

            DataTable table;
            if (this._dataSource == null)
            {
                // An empty table without columns gives a RowCount of 0 and so the no-result
                // warning.
                table = new DataTable();
            }
            else
            {
                DataView view = new DataView(this._dataSource);
                // For example, code text "A1" on column CD with an empty name box gives "(1=1 AND
                // [CD] LIKE '%A1%')". With neither condition set, "(1=1)" keeps every row.
                view.RowFilter = this.GetFilterExpression(this._dataSource);
                // ToTable copies the matching rows into a new table, so the Sel column and checks
                // never touch _dataSource, and each search starts with every row unchecked.
                table = view.ToTable();
            }
            if (this._isMultiSelect)
            {
                // Rows already in the table get the column default "0" when the column is added.
                this.PrepareSelColumn(table);
            }
            table.AcceptChanges();
            // Runs after Sel is added, so a grid column bound to Sel is matched too.
            this.MatchColumnNames(table);
            this.dgvData.DataSource = table;

            // The flag stops the handler from rewriting Sel while the box is reset.
            this._isSettingChooseAll = true;
            this.chkChooseAll.Checked = false;
            this._isSettingChooseAll = false;

            // With no rows, focus returns to the first visible condition box so the user can
            // change the text.
            if (this.dgvData.RowCount <= 0)
            {
                //没有可用数据，显示警告信息
                this.ShowMessage(ControlsTips.DK_SearchBox_NoResult);
                (this.txtCode.Visible ? this.txtCode : this.txtName).Focus();
            }
            else
            {
                this.dgvData.Focus();
            }
        }

        /// <summary>
        /// 选择并关闭画面
        /// </summary>
        private void Commit()
        {
            // Ignored during a fetch, just like Search.
            if (this._isLoading)
            {
                return;
            }
            // EndEdit and EndCurrentEdit push pending grid and binding edits into the table, so a
            // check made just before OK is counted.
            this.dgvData.EndEdit();
            DataTable table = this.dgvData.DataSource as DataTable;
            if (table != null)
            {
                ((CurrencyManager)this.dgvData.BindingContext[table]).EndCurrentEdit();
                table.AcceptChanges();
            }

            //交给调用方的数据（多选时 Sel 为 "1"/"0"）
            DataTable result = table == null ? null : table.Copy();
            // result is a copy of the grid data; Clone gives selected the same columns with no
            // rows.
            DataTable selected = result == null ? null : result.Clone();
            DataRow selectedRow = null;
            // Multi-select takes every row whose Sel is exactly "1" and ignores the current cell.
            if (result != null && this._isMultiSelect)
            {
                foreach (DataRow row in result.Rows)
                {
                    if ("1".Equals(Convert.ToString(row[SelColumnName])))
                    {
                        selected.ImportRow(row);
                    }
                }
            }
            else if (result != null && this.dgvData.CurrentCell != null)
            {
                DataRow gridRow = this.dgvData.GetDataRow(this.dgvData.CurrentCell.RowIndex);
                if (gridRow != null)
                {
                    // Copy keeps row order, so the position of the bound row in table is also its
                    // position in result, even when the grid is sorted.
                    selectedRow = result.Rows[table.Rows.IndexOf(gridRow)];
                    selected.ImportRow(selectedRow);
                }
            }

            // If no row is checked, or single select has no current cell, a warning is shown and
            // the dialog stays open with earlier results unchanged.
            if (selected == null || selected.Rows.Count == 0)
            {
                //没有选择数据，显示警告信息
                this.ShowMessage(string.Format(Messages.MSG_CMN_W007, "没有选择数据"));
                return;
            }

            // Only single select sets SelectedRow; multi-select leaves it null.
            this._selectedRow = selectedRow;
            this._gridTable = result;
            this._selectedTable = selected;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 筛选条件表达式
        /// </summary>
        /// <param name="source">数据源</param>
        private string GetFilterExpression(DataTable source)
        {
            StringBuilder filter = new StringBuilder();
            // "(1=1" lets each condition append " AND …" without checking whether it is the first.
            filter.Append("(1=1");
            filter.Append(GetLikeExpression(source, this._codeColumnName, this.txtCode));
            filter.Append(GetLikeExpression(source, this._nameColumnName, this.txtName));
            filter.Append(")");
            return filter.ToString();
        }

        /// <summary>
        /// 一个条件的 LIKE 表达式（数据源没有该列时不筛选；非文本列转换为文本后比较）
        /// </summary>
        private static string GetLikeExpression(DataTable source, string columnName, TextBox textBox)
        {
            string text = textBox.Text.Trim();
            // A condition is skipped when its box is hidden, its trimmed text is empty, it has no
            // column name, or the source lacks that column.
            if (!textBox.Visible || string.IsNullOrEmpty(text) || string.IsNullOrEmpty(columnName)
                || !source.Columns.Contains(columnName))
            {
                return string.Empty;
            }
            DataColumn column = source.Columns[columnName];
            // Non-string columns are converted so LIKE can work. For example, an int column value
            // 1203 and text "20" compare as "1203" LIKE '%20%', which matches.
            string operand = column.DataType == typeof(string)
                ? string.Format("[{0}]", column.ColumnName)
                : string.Format("CONVERT([{0}], 'System.String')", column.ColumnName);
            // The trimmed text goes through Utility.SelectFilterLike before it is placed inside
            // the quotes; the column name is wrapped in brackets.
            return string.Format(" AND {0} LIKE '%{1}%'", operand, Utility.SelectFilterLike(text));
        }

        /// <summary>
        /// 多选时一览的数据没有选择列 Sel 时加上（"1"：选中，"0"：未选中）
        /// </summary>
        private void PrepareSelColumn(DataTable table)
        {
            // A Sel column already present in the data is kept with its own values.
            if (!table.Columns.Contains(SelColumnName))
            {
                table.Columns.Add(new DataColumn(SelColumnName, typeof(string)) { DefaultValue = "0" });
            }
        }

        /// <summary>
        /// 一览的列绑定到数据中同名（不区分大小写）的列
        /// </summary>
        private void MatchColumnNames(DataTable table)
        {
            foreach (DataGridViewColumn gridColumn in this.dgvData.Columns)
            {
                // Contains matches names without regard to case, so a grid column bound to "code"
                // is rebound to the table's exact name, such as "CODE". The unbound Sel column in
                // single select is skipped.
                if (!string.IsNullOrEmpty(gridColumn.DataPropertyName) && table.Columns.Contains(gridColumn.DataPropertyName))
                {
                    gridColumn.DataPropertyName = table.Columns[gridColumn.DataPropertyName].ColumnName;
                }
            }
        }

        /// <summary>
        /// 排列显示的查询条件
        /// </summary>
        private void LayoutConditions()
        {
            // Label text alone decides visibility; null or empty text hides both the label and its
            // box.
            bool showCode = !string.IsNullOrEmpty(this.lblCode.Text);
            bool showName = !string.IsNullOrEmpty(this.lblName.Text);
            this.lblCode.Visible = this.txtCode.Visible = showCode;
            this.lblName.Visible = this.txtName.Visible = showName;
            // Layout starts at x 8. The name condition goes 10 px right of the code box, or at 8
            // when the code condition is hidden.
            int x = 8;
            if (showCode)
            {
                x = PlaceCondition(this.lblCode, this.txtCode, x) + 10;
            }
            if (showName)
            {
                PlaceCondition(this.lblName, this.txtName, x);
            }
        }

        /// <summary>
        /// 放置一个查询条件（标签按文字大小，文本框紧接其后）
        /// </summary>
        /// <returns>文本框的右端</returns>
        private static int PlaceCondition(Label label, TextBox textBox, int x)
        {
            Size size = TextRenderer.MeasureText(label.Text, label.Font);
            // Centres the label on the box. For example, a box at top 20 with height 21 and text
            // height 13 puts the label top at 24. The label is 2 px wider than the measured text.
            label.Bounds = new Rectangle(x, textBox.Top + (textBox.Height - size.Height) / 2, size.Width + 2, size.Height);
            // The box moves to 2 px right of the label and keeps its width and top.
            textBox.Left = label.Right + 2;
            return textBox.Right;
        }

        #endregion
    }
}
