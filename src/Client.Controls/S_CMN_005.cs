/*
 * Lets the user pick mould line types from a caller-supplied table. The caller sets DataSource
 * before searching. Search copies that table, filters the copy with the expression from
 * GetFilterExpression (code, name and multi-grouting box) and binds the result to the grid. Commit
 * then returns either the current row in single mode or the whole bound table in multi mode, and
 * sets DialogResult to OK. Sel.Visible, fixed by the constructor, is the mode switch that Commit
 * and the double-click handler read.
 */
using System;
using System.ComponentModel;
using System.Data;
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
    /// 成型线类型选择
    /// </summary>
    public partial class S_CMN_005 : FormBase
    {
        /// <summary>
        /// Search calls Copy on this table, so a null DataSource throws there, and the event
        /// handlers pass that error to ExceptionManager.
        /// </summary>
        DataTable _dataSource;
        /// <summary>
        /// 获取或者设定画面的数据源。
        /// </summary>
        [Description("获取或者设定画面的数据源。")]
        public DataTable DataSource
        {
            get { return this._dataSource; }
            set { this._dataSource = value; }
        }
       

        /// <summary>
        /// Filled by Commit only in single-select mode, with the row under the grid's current cell.
        /// </summary>
        DataRow _mouldTypeRow;

        public DataRow MouldTypeRow { get => _mouldTypeRow; set => _mouldTypeRow = value; }

        /// <summary>
        /// Filled by Commit only in multi-select mode, with the table bound to the grid, not a list
        /// of ticked rows, so callers must read the check states from it.
        /// </summary>
        DataTable _dataDT;
        public DataTable dataDT { get => _dataDT; set => _dataDT = value; }
        /// <summary>
        /// 构造
        /// </summary>
        public S_CMN_005()
        {
            InitializeComponent();

            btnSearch.Text = ButtonText.BTN_SEARCH;
            btnOK.Text = ButtonText.BTN_OK;
            btnClose.Text = ButtonText.BTN_CANCEL;
            btnClearCondition.Text = ButtonText.BTN_CLEARCONDITION;
        }

        /// <summary>
        /// A flag of 1 turns on multi-select: it shows the Sel column and hides the multi-grouting
        /// column and filter box. Any other value keeps single-select. The cancel button here gets
        /// the close text instead of the cancel text.
        /// </summary>
        public S_CMN_005(int flag)
        {
            InitializeComponent();
            btnSearch.Text = ButtonText.BTN_SEARCH;
            btnOK.Text = ButtonText.BTN_OK;
            btnClose.Text = ButtonText.BTN_CLOSE;
            btnClearCondition.Text = ButtonText.BTN_CLEARCONDITION;
            if (flag == 1)
            {
                Sel.Visible = true;
                CanManyTimes.Visible = false;
                cbCanManyTimes.Visible = false;
            }
            else
            {
                Sel.Visible = false;
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void Search()
        {
            // Keeps only the designer's columns, so extra columns in the source table are not
            // shown.
            dgvMouldType.AutoGenerateColumns = false;

            dgvMouldType.DataSource = null;

            // Filtering a copy leaves the caller's table and its view untouched. ToTable then
            // builds a new table holding only the matching rows.
            DataTable t = this.DataSource.Copy();
            t.DefaultView.RowFilter = GetFilterExpression();

            this.dgvMouldType.DataSource = t.DefaultView.ToTable();
            this.dgvMouldType.Focus();

            // With no rows, OK is disabled and focus returns to the code box. Enter in the grid
            // still reaches Commit, which closes without an OK result when there is no current
            // cell.
            if (this.dgvMouldType.RowCount > 0)
            {
                btnOK.Enabled = true;
                return;
            }
            MessageBox.Show(
            ControlsTips.DK_SearchBox_NoResult,
             this.Text,
             MessageBoxButtons.OK,
             MessageBoxIcon.Warning
            );

            txtMouldTypeCode.Focus();


            btnOK.Enabled = false;
        }

        /// <summary>
        /// 返回对象的确定
        /// </summary>
        private void Commit()
        {
            // Sel.Visible is set only by the constructor, so it tells which mode the dialog is in.
            if (Sel.Visible == true)
            {
                if (dgvMouldType.CurrentCell != null)
                {
                    dataDT = (DataTable)dgvMouldType.DataSource;
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                if (dgvMouldType.CurrentCell != null)
                {
                    this.MouldTypeRow = dgvMouldType.GetDataRow(dgvMouldType.CurrentCell.RowIndex);

                    this.DialogResult = DialogResult.OK;
                }
            }
            // Runs even without a current cell, and then the dialog closes without an OK result.
            Close();
        }

        #region 得到查询表达式

        /// <summary>
        /// 得到查询表达式
        /// </summary>
        private string GetFilterExpression()
        {
            // Starting with "1=1" lets each condition begin with AND, and with no conditions every
            // row matches. For example, only the box ticked gives "(1=1 AND CanManyTimes =1)".
            StringBuilder filter = new StringBuilder();
            filter.Append("(1=1");
            #region 查询条件

            if (!string.IsNullOrEmpty(this.txtMouldTypeCode.Text))
            {
                // The code box is upper-cased and limited to 6 characters by the designer; the
                // text is trimmed before being passed to Utility.SelectFilterLike.
                filter.Append(string.Format(" AND GMouldTypeCode LIKE '%{0}%'", Utility.SelectFilterLike(this.txtMouldTypeCode.Text.Trim())));
            }

            if (!string.IsNullOrEmpty(this.txtMouldTypeName.Text))
            {
                filter.Append(string.Format(" AND GMouldTypeName LIKE '%{0}%'", Utility.SelectFilterLike(this.txtMouldTypeName.Text.Trim())));
            }

            if (this.cbCanManyTimes.Checked)
            {
                filter.Append(string.Format(" AND CanManyTimes ={0}", 1));
            }
            #endregion
            filter.Append(")");

            return filter.ToString();
        }

        #endregion

        /// <summary>
        /// Searches on load only if the code box already holds text. Otherwise the grid starts
        /// empty while OK stays enabled.
        /// </summary>
        private void S_CMN_005_Load(object sender, EventArgs e)
        {
            try
            {
                dgvMouldType.AutoGenerateColumns = false;
                if (!string.IsNullOrEmpty(this.txtMouldTypeCode.Text ))
                {
                    this.Search();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(
                    this.ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    this.Text,
                    ex);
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
                ExceptionManager.HandleEventException(
                    this.ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    this.Text,
                    ex);
            }
        }

        private void dgvOrganization_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                // Ctrl+C copies the current cell's displayed value to the clipboard, and is
                // skipped when that value is empty.
                if (e.KeyData == (Keys.C | Keys.Control))
                {
                    if (dgvMouldType.CurrentRow != null &&
                        !string.IsNullOrEmpty(dgvMouldType.CurrentRow.Cells[dgvMouldType.CurrentCell.ColumnIndex].EditedFormattedValue + string.Empty))
                    {
                        Clipboard.SetText(dgvMouldType.CurrentRow.Cells[dgvMouldType.CurrentCell.ColumnIndex].EditedFormattedValue + string.Empty);
                    }
                }
                else if (e.KeyData == Keys.Return)
                {
                    // Enter commits in both modes, unlike double-click.
                    Commit();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(
                    this.ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    this.Text,
                    ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Commit();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(
                    this.ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    this.Text,
                    ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void dgvOrganization_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // An index of -1 means a header cell was clicked, and such clicks are ignored.
                if (-1 < e.RowIndex && -1 < e.ColumnIndex)
                {
                    // In multi-select mode, double-clicking must not close the dialog while boxes
                    // are being ticked.
                    if (Sel.Visible == false)
                    {
                        Commit();
                    }

                }

            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(
                    this.ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    this.Text,
                    ex);
            }
        }

        private void chkChooseAll_CheckedChanged(object sender, EventArgs e)
        {
            // Runs in either mode. In single mode the Sel column is hidden, so the change is not
            // visible.
            for (int i = 0; i < dgvMouldType.Rows.Count; i++)
            {
                dgvMouldType.Rows[i].Cells["Sel"].Value = chkChooseAll.Checked;
            }
        }

        private void btnClearCondition_Click(object sender, EventArgs e)
        {
            // Clears only the conditions. The grid keeps its rows until the next search.
            this.txtMouldTypeCode.Clear();
            this.txtMouldTypeName.Clear();
            this.cbCanManyTimes.Checked = false;
        }
    }
}
