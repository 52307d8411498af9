/*
 * A selection dialog that lets a caller pick one row, or several, from a query result grid and
 * read them back as a DataTable through CheckedData. The MultiSelect flag drives everything:
 * ResetFormLayout shows or hides the second grid and the check columns, QueryData adds a SEL
 * column to the loaded table, and SetDataToOther builds the result either from the single
 * highlighted row or from the ticked rows of both grids. PKMember names the key column that is
 * applied to the loaded table and to the result, so merged rows with equal keys collapse into one.
 * The dialog closes through Cancel or through whatever the base dialog does with SetData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Client.CommonModule;
using Brisalin.LANLEVO.PRD.Basics.BaseControls;
using Brisalin.WinForm.Utilities;
using Brisalin.WinForm.Controls;
using Brisalin.WinForm.Library;
using System.Data;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchBox
{
    /// <summary>
    /// 通用检索框。
    /// </summary>
    public partial class SearchBoxForm : FormDialog, ISearchBoxForm
    {
        #region 构造方法

        /// <summary>
        /// Protected, so only derived search dialogs can be created. The layout is applied here so
        /// the single-select defaults take effect at once, but not in the designer.
        /// </summary>
        protected SearchBoxForm()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                ResetFormLayout();
            }
        }

        #endregion

        #region 字段和属性

        private bool _multiSelect = false;
        /// <summary>
        /// 获取或设置是否多选
        /// </summary>
        public bool MultiSelect
        {
            get { return _multiSelect; }
            set
            {
                // The layout is rebuilt only when the flag actually changes, so setting the same
                // value again does nothing.
                if (_multiSelect != value)
                {
                    _multiSelect = value;
                    ResetFormLayout();
                }
            }
        }

        private PurviewType _purviewType = PurviewType.Load; 
        /// <summary>
        /// 权限类型
        /// </summary>
        public PurviewType PurviewType
        {
            get { return _purviewType; }
            set
            {
                if (_purviewType != value)
                {
                    _purviewType = value;
                }
            }
        }

        /// <summary>
        /// Stays null until OK or a double-click builds it, and is reset to null each time
        /// SetDataToOther runs.
        /// </summary>
        private DataTable _checkedData = null;
        /// <summary>
        /// 获取选择的结果集的DataTable。
        /// </summary>
        public DataTable CheckedData
        {
            get
            {
                return _checkedData;
            }
        }

        private string _pk = null;
        /// <summary>
        /// 获取或设置主键字段名
        /// </summary>
        public string PKMember
        {
            get { return _pk; }
            set
            {
                if (_pk != value)
                {
                    // When a result table already exists the new key must be one of its columns;
                    // otherwise the setter returns and the old key name is kept. A null or empty
                    // name is accepted without touching the table's PrimaryKey.
                    if (_checkedData != null && !string.IsNullOrEmpty(value))
                    {
                        if (_checkedData.Columns.Contains(value))
                        {
                            _checkedData.PrimaryKey = new DataColumn[] { _checkedData.Columns[value] };
                        }
                        else
                        {
                            return;
                        }
                    }
                    _pk = value;
                }
            }
        }

        private ExtendedProperties _properties = null;
        /// <summary>
        /// Created lazily on first read, so callers never get null from the getter.
        /// </summary>
        public ExtendedProperties Properties
        {
            get
            {
                if (_properties == null)
                {
                    _properties = new ExtendedProperties();
                }
                return _properties;
            }
            set
            {
                _properties = value;
            }
        }
        /// <summary>
        /// Reads the backing field directly so that counting does not create the bag; it gives 0
        /// when nothing was ever stored.
        /// </summary>
        public int PropertieCount
        {
            get
            {
                if (_properties == null)
                {
                    return 0;
                }
                return ((Dictionary<string, object>)_properties).Count;
            }
        }

        #endregion

        #region 重写继承方法

        /// <summary>
        /// The checked grid is unbound after the base refresh, so ticks from an earlier query do
        /// not carry over.
        /// </summary>
        public override void RefreshData()
        {
            base.RefreshData();

            // 设置数据源为NULL
            this.dgvChecked.DataSource = null;
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        public override bool QueryData()
        {
            bool ok = base.QueryData();
            DataTable dt = dgvSelected.DataSource as DataTable;
            if (dt != null && !string.IsNullOrEmpty(_pk))
            {
                // The key is set on the loaded table so that rows copied from it keep a defined
                // key column for merging later.
                dt.PrimaryKey = new DataColumn[] { dt.Columns[_pk] };
            }
            // In multi-select mode each loaded row gets an integer SEL column starting at 0. The
            // check is there so a table that already has it is not extended twice. AcceptChanges
            // then commits the table, so its rows start in the Unchanged state.
            if (_multiSelect && dt != null && !dt.Columns.Contains("SEL"))
            {
                DataColumn column = new DataColumn("SEL", typeof(int));
                column.DefaultValue = 0;
                dt.Columns.Add(column);
                dt.AcceptChanges();
            }
            // Highlighting the first row means that OK in single-select mode has a row to return
            // without any click.
            if (dgvSelected.RowCount > 0)
            {
                dgvSelected.Rows[0].Selected = true;
            }

            dgvSelected.IsSetInputColumnsColor = true;
            return ok;
        }

        #endregion

        #region 继承的抽象方法

        /// <summary>
        /// 设置查询控制面板的值。
        /// </summary>
        /// <param name="values"></param>
        public virtual void SetConditions(params object[] values)
        {
            if (values.Length > 0)
            {
            }
        }

        /// <summary>
        /// 清空查询条件
        /// </summary>
        public override void ClearConditions()
        {
        }

        /// <summary>
        /// 清空查询结果。
        /// </summary>
        public override void ClearQueryResults()
        {
            dgvSelected.DataSource = null;
        }

        /// <summary>
        /// 根据是否多选重新修改FORM窗口显示
        /// </summary>
        public virtual void ResetFormLayout()
        {
            // Multi-select shows the checked grid, both check columns and the second splitter
            // panel, and makes the result grid editable so its checkbox can be ticked.
            // Single-select hides all of these and uses read-only full-row selection, which
            // SetDataToOther relies on to find the chosen row.
            if (_multiSelect)
            {
                this.dgvChecked.Visible = true;
                this.colChk.Visible = true;
                this.dgvSelected.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                this.colSel.Visible = true;
                this.dgvSelected.ReadOnly = false;
                this.splSplitContainer.Panel2Collapsed = false;
                this.splSplitContainer.IsSplitterFixed = false;
            }
            else
            {
                this.dgvChecked.Visible = false;
                this.colChk.Visible = false;
                this.dgvSelected.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.colSel.Visible = false;
                this.dgvSelected.ReadOnly = true;
                this.splSplitContainer.Panel2Collapsed = true;
                this.splSplitContainer.IsSplitterFixed = true;
            }
        }

        protected override void InitForm()
        {
            // 控件的默认文本
            this.tsbtnAdaptive.Text = Constant.TSBTN_ADAPTIVE;
            this.tsbtnSearch.Text = Constant.BTN_SEARCH;
            this.tsbtnClearCondition.Text = Constant.BTN_CLEARCONDITION;

            this.btnOK.Text = Constant.BTN_SUBMIT;
            this.btnCancel.Text = Constant.BTN_CANCEL;
            
            this.btnCancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnOK.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            // Both grids show only the columns defined on them, because columns are not generated
            // from the bound table.
            this.dgvChecked.AutoGenerateColumns = false;
            this.dgvSelected.AutoGenerateColumns = false;
            // Mirrors every result column except the select checkbox into the checked grid,
            // prefixing its name with c so names stay unique; a column named colCode becomes
            // ccolCode.
            foreach (DataGridViewColumn clone in this.dgvSelected.Columns)
            {
                if (clone.Name == this.colSel.Name)
                {
                    continue;
                }

                DataGridViewColumn col = (DataGridViewColumn)clone.Clone();
                col.Name = "c" + col.Name;
                this.dgvChecked.Columns.Add(col);
            }
        }

        protected override bool LoadForm()
        {
            return true;
        }
        protected override bool CheckDirty()
        {
            return false;
        }
        protected override bool CheckInputData()
        {
            return true;
        }
        protected override bool SetDataToOther()
        {
            _checkedData = null;
            if (_multiSelect)
            {
                DataTable dtSelected = dgvSelected.DataSource as DataTable;
                if (dtSelected != null)
                {
                    // Ends any pending cell edit first, so a checkbox that was just ticked is
                    // written to the row before the filter reads it.
                    dgvSelected.BindingContext[dtSelected].EndCurrentEdit();
                    dtSelected.DefaultView.Sort = "";
                    // Only rows whose select column equals 1 are copied; ToTable makes an
                    // independent table of the filtered view.
                    dtSelected.DefaultView.RowFilter = colSel.DataPropertyName + " = 1";
                    _checkedData = dtSelected.DefaultView.ToTable();
                    if (!string.IsNullOrEmpty(_pk))
                    {
                        _checkedData.PrimaryKey = new DataColumn[] { _checkedData.Columns[_pk] };
                    }
                }
                DataTable dtChecked = dgvChecked.DataSource as DataTable;
                if (dtChecked != null)
                {
                    dgvChecked.BindingContext[dtChecked].EndCurrentEdit();
                    dtChecked.DefaultView.Sort = "";
                    dtChecked.DefaultView.RowFilter = colChk.DataPropertyName + " = 1";
                    if (_checkedData == null)
                    {
                        _checkedData = dtChecked.DefaultView.ToTable();
                        if (!string.IsNullOrEmpty(_pk))
                        {
                            _checkedData.PrimaryKey = new DataColumn[] { _checkedData.Columns[_pk] };
                        }
                    }
                    else
                    {
                        // Because both tables carry the key set from PKMember, Merge updates a row
                        // that is already present rather than adding it again. For example, key 5
                        // ticked in both grids gives one row.
                        _checkedData.Merge(dtChecked.DefaultView.ToTable());
                    }
                }
            }
            else
            {
                // With nothing highlighted, CheckedData stays null. Otherwise Clone copies only
                // the schema, and ImportRow adds the single chosen row to it.
                if (dgvSelected.SelectedRows != null && dgvSelected.SelectedRows.Count > 0)
                {
                    DataTable dt = dgvSelected.DataSource as DataTable;
                    DataRowView drv = dgvSelected.SelectedRows[0].DataBoundItem as DataRowView;
                    if (dt != null && drv != null)
                    {
                        _checkedData = dt.Clone();
                        _checkedData.ImportRow(drv.Row);
                    }
                }
            }
            return true;
        }
        protected override void ShowMessageOnSetSucceed()
        {
        }
        protected override bool ShowMessageOnAddSucceed()
        {
            return false;
        }

        protected override bool CheckQueryConditions()
        {
            return true;
        }
        protected override bool QueryDataFromOther()
        {
            return true;
        }

        #endregion

        #region 控件事件
        /// <summary>
        /// Widens both grids' columns to fit every cell, including ones scrolled out of view.
        /// </summary>
        private void tsbtnAdaptive_Click(object sender, EventArgs e)
        {
            this.dgvSelected.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            this.dgvChecked.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                this.QueryData();
            }
            catch
            {
            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                this.ClearConditions();
            }
            catch
            {
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                SetData();
            }
            catch
            {
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void dgvSelected_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A double-click returns a row only in single-select mode, and only on a data
                // cell; header cells report index -1 and are ignored.
                if ((_multiSelect == true) || (e.ColumnIndex < 0) || e.RowIndex < 0)
                {
                    return;
                }
                SetData();
            }
            catch
            {
            }
        }
        /// <summary>
        /// The input-column flag is set again after each sort, the same way QueryData sets it after
        /// loading.
        /// </summary>
        private void dgvSelected_Sorted(object sender, EventArgs e)
        {
            dgvSelected.IsSetInputColumnsColor = true;
        }
        private void dgvChecked_Sorted(object sender, EventArgs e)
        {
            dgvChecked.IsSetInputColumnsColor = true;
        }
        #endregion

        #region IFormSearchBox 接口
        /// <summary>
        /// The explicit interface members forward to the Form's own event and property, so callers
        /// using ISearchBoxForm attach to, and set, the same underlying form state.
        /// </summary>
        event FormClosedEventHandler ISearchBoxForm.FormClosed
        {
            add
            {
                base.FormClosed += value;
            }
            remove
            {
                base.FormClosed -= value;
            }
        }
        DialogResult ISearchBoxForm.DialogResult
        {
            get
            {
                return base.DialogResult;
            }
            set
            {
                base.DialogResult = value;
            }
        }
        #endregion
    }
}
