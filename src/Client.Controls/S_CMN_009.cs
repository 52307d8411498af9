/*
 * Lets the user pick forming lines from a DataTable the caller supplies, filtering it in memory
 * rather than querying for rows. The caller sets DataSource and shows the form; Search copies that
 * table, applies a row filter built from the three text boxes and binds the result to the grid.
 * Commit then hands back either the current row through DataRow (single-select mode) or the whole
 * bound table through dataDT (multi-select mode, when the check column is shown). Optionally a
 * reason column is shown whose choices come from a dictionary table fetched from the service after
 * each non-empty search.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Client.CommonModule;
using Brisalin.LANLEVO.PRD.Basics.Library;
using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 成型线信息
    /// </summary>
    public partial class S_CMN_009 : Basics.BaseControls.FormBase
    {
        /// <summary>
        /// Caller-supplied rows that every search filters; it must be set before Search runs, since
        /// Search copies it.
        /// </summary>
        private DataTable _dataSource;
        private DataRow _dataRow;
        private DataTable _dataDT;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public S_CMN_009()
        {
            // The designer leaves the check column and reason column hidden, so this constructor
            // gives single-select mode; only the select-all box needs hiding here.
            InitializeComponent();
            #region 改变按钮的名字


            btnSearch.Text = ButtonText.BTN_SEARCH;
            btnOK.Text = ButtonText.BTN_OK;
            btnClose.Text = ButtonText.BTN_CANCEL;
            btnClearCondition.Text = ButtonText.BTN_CLEARCONDITION;
            #endregion
            cbSelectAll.Visible = false;
        }
        /// <summary>
        /// 构造函数2
        /// </summary>
        public S_CMN_009(int flag)
        {
            InitializeComponent();
            #region 改变按钮的名字


            btnSearch.Text = ButtonText.BTN_SEARCH;
            btnOK.Text = ButtonText.BTN_OK;
            btnClose.Text = ButtonText.BTN_CANCEL;
            btnClearCondition.Text = ButtonText.BTN_CLEARCONDITION;
            #endregion
            // A flag of 1 switches to multi-select: the check column appears and Commit returns
            // the whole table instead of one row.
            if (flag == 1)
            {
                this.sel.Visible = true;
                cbSelectAll.Visible = true;
            }
            else
            {
                this.sel.Visible = false;
                cbSelectAll.Visible = false;
            }
        }
        /// <summary>
        /// 构造函数3
        /// </summary>
        public S_CMN_009(int flag, int NoGroutingFlag)
        {
            InitializeComponent();
            #region 改变按钮的名字


            btnSearch.Text = ButtonText.BTN_SEARCH;
            btnOK.Text = ButtonText.BTN_OK;
            btnClose.Text = ButtonText.BTN_CANCEL;
            btnClearCondition.Text = ButtonText.BTN_CLEARCONDITION;
            #endregion
            if (flag == 1)
            {
                this.sel.Visible = true;
                cbSelectAll.Visible = true;
            }
            else
            {
                this.sel.Visible = false;
                cbSelectAll.Visible = false;
            }

            // A flag of 1 shows the reason combo column, whose items are bound in
            // BindNoGroutingRreason after a search finds rows.
            if (NoGroutingFlag == 1)
            {
                this.NoGroutingRreason.Visible = true;
            }
            else
            {
                this.NoGroutingRreason.Visible = false;
            }
        }

        /// <summary>
        /// 获取或者设定画面的数据源。
        /// </summary>
        [Description("获取或者设定画面的数据源。")]
        public DataTable DataSource
        {
            get { return _dataSource; }
            set { this._dataSource = value; }
        }

        /// <summary>
        /// Result in single-select mode; it stays null unless Commit found a current cell.
        /// </summary>
        public DataRow DataRow
        {
            get { return this._dataRow; }
            set { this._dataRow = value; }
        }


        /// <summary>
        /// Result in multi-select mode: the full table bound to the grid, including unchecked rows,
        /// so the reader must check each row's sel value ("1" or "0").
        /// </summary>
        public DataTable dataDT
        {
            get { return this._dataDT; }
            set { this._dataDT = value; }
        }


        /// <summary>
        /// 查询
        /// </summary>
        private void Search()
        {
            // Turning off column generation keeps the grid to the designer's columns, and clearing
            // the source first drops the old binding before the new table arrives.
            this.dgvGroutingLine.AutoGenerateColumns = false;
            this.dgvGroutingLine.DataSource = null;
            //使用Dataview返回过滤后的数据
            DataTable dt = this.DataSource.Copy();
            // Filtering a copy leaves the caller's table and its default view unchanged; ToTable
            // then yields a new table of just the matching rows.
            dt.DefaultView.RowFilter = this.GetFilterExpression();
            this.dgvGroutingLine.DataSource = dt.DefaultView.ToTable();
            this.dgvGroutingLine.Focus();
            // With no rows OK is disabled so nothing empty can be committed, and focus returns to
            // the job-number box for another try.
            if (this.dgvGroutingLine.RowCount <= 0)
            {
                MessageBox.Show(ControlsTips.DK_SearchBox_NoResult, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtUserCode.Focus();
                btnOK.Enabled = false;
            }
            else
            {
                btnOK.Enabled = true;
                /* 绑定未注浆原因 */
                BindNoGroutingRreason();
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void Commit()
        {
            if (this.sel.Visible)
            {
                // Without a current cell DialogResult is not set to OK, so the Close below ends
                // the dialog without an OK result.
                if (this.dgvGroutingLine.CurrentCell != null)
                {
                    //获取选中的行
                    this.dataDT = (DataTable)dgvGroutingLine.DataSource;
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                if (this.dgvGroutingLine.CurrentCell != null)
                {
                    //获取选中的行
                    DataRow = dgvGroutingLine.GetDataRow(dgvGroutingLine.CurrentCell.RowIndex);
                    this.DialogResult = DialogResult.OK;
                }
            }
            this.Close();
        }

        /// <summary>
        /// 查询条件
        /// </summary>
        private string GetFilterExpression()
        {
            StringBuilder sbFilter = new StringBuilder();

            // The leading 1=1 lets each filled box add its clause with AND; for code A1 and the
            // other boxes empty the result is (1=1 AND GroutingLineCode LIKE '%A1%').
            sbFilter.Append("(1=1");

            // The emptiness check is on the raw text, while the value itself is trimmed before
            // SelectFilterLike handles it.
            if (!string.IsNullOrEmpty(this.txtGroutingLineCode.Text))
            {
                sbFilter.Append(string.Format(" AND GroutingLineCode LIKE '%{0}%'", Utility.SelectFilterLike(this.txtGroutingLineCode.Text.Trim())));
            }

            if (!string.IsNullOrEmpty(this.txtGroutingLineName.Text))
            {
                sbFilter.Append(string.Format(" AND GroutingLineName LIKE '%{0}%'", Utility.SelectFilterLike(this.txtGroutingLineName.Text.Trim())));
            }

            if (!string.IsNullOrEmpty(this.txtUserCode.Text))
            {
                sbFilter.Append(string.Format(" AND UserCodeList LIKE '%{0}%'", Utility.SelectFilterLike(this.txtUserCode.Text.Trim())));
            }
            sbFilter.Append(")");
            return sbFilter.ToString();
        }

        /// <summary>
        /// 绑定未注浆原因
        /// </summary>
        private void BindNoGroutingRreason()
        {
            try
            {
                // Loads the dictionary rows of the Common type that feed the reason combo column.
                DataTable _tableResult = SystemModuleProxy.Service.GetDataDictionaryByType(Constant.DictionaryType.Common, 1);
                // A blank entry with ID -1 is put first so a row can show no reason.
                DataRow row = _tableResult.NewRow();
                row["DICTIONARYID"] = -1;
                row["DICTIONARYTYPE"] = -1;
                row["DICTIONARYVALUE"] = "";
                row["REMARKS"] = "";

                _tableResult.Rows.InsertAt(row, 0);
                this.NoGroutingRreason.DataSource = _tableResult;
                this.NoGroutingRreason.ValueMember = "DictionaryID";
                this.NoGroutingRreason.DisplayMember = "DictionaryValue";
            }
            catch (Exception ex)
            {
                // Errors go back to the caller, whose event handler passes them to
                // ExceptionManager.
                throw ex;
            }
        }

        /// <summary>
        /// 选择
        /// </summary>
        private void dgvGroutingLine_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Indexes of -1 mean the header row or header column, which must not commit.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                    if (!this.sel.Visible)
                    {
                        this.Commit();
                    }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        private void S_CMN_007_Load(object sender, EventArgs e)
        {
            try
            {
                this.dgvGroutingLine.AutoGenerateColumns = false;
                // A search runs at load only if the code box already holds text; otherwise the
                // grid stays empty until the user searches.
                if (!string.IsNullOrEmpty(this.txtGroutingLineCode.Text))
                {
                    this.Search();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                this.Search();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        private void dgvOrganization_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == (Keys.Control | Keys.C))
                {
                    // Appending an empty string turns a null formatted value into text, so empty
                    // cells are never copied.
                    if (this.dgvGroutingLine.CurrentRow != null
                        && !string.IsNullOrEmpty(this.dgvGroutingLine.CurrentRow.Cells[this.dgvGroutingLine.CurrentCell.ColumnIndex].EditedFormattedValue + ""))
                    {
                        Clipboard.SetText(this.dgvGroutingLine.CurrentRow.Cells[this.dgvGroutingLine.CurrentCell.ColumnIndex].EditedFormattedValue + "");
                    }
                }
                else if (e.KeyData == Keys.Enter)
                {
                    this.Commit();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Commit();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, Text, ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Sets Cancel explicitly so the caller can tell this apart from a commit.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in this.dgvGroutingLine.Rows)
            {
                // Writes 1 or 0 to match the check column's TrueValue and FalseValue; only rows
                // the grid shows are changed.
                dr.Cells["sel"].Value = this.cbSelectAll.Checked ? 1 : 0;
            }
        }
        /// <summary>
        /// 清空条件
        /// </summary>
        private void btnClearCondition_Click(object sender, EventArgs e)
        {
            // Clears only the search boxes; the grid keeps its rows until the next search.
            this.txtGroutingLineCode.Clear();
            this.txtGroutingLineName.Clear();
            this.txtUserCode.Clear();
        }

    }
}
