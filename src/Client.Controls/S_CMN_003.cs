/*
 * Implements a modal staff picker dialog. The caller supplies a DataTable of staff rows through
 * DataSource, and can prefill the name box and an extra filter condition through the constructors.
 * Search copies that table, filters it with a DataView row filter built by GetFilterExpression,
 * and binds the grid to the result. Commit, reached from OK, Enter or a cell double-click, reads
 * the grid's current row into UserRow, copies its columns into StaffEntity and closes with
 * DialogResult.OK. The load, search, OK and grid handlers pass exceptions to
 * ExceptionManager.HandleEventException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Reflection;

using Brisalin.LANLEVO.PRD.Basics.BaseControls;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Client.CommonModule;
using Brisalin.LANLEVO.PRD.Client.DataModels;
using Brisalin.LANLEVO.PRD.Basics.Library;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 选择员工画面
    /// </summary>
    public class S_CMN_003 : FormBase
    {
        #region 成员变量

        /// <summary>
        /// Full staff table set by the caller; Search reads a copy of it and never filters it in
        /// place, so it must be assigned before the first search.
        /// </summary>
        private DataTable _dataSource;
        /// <summary>
        /// Row picked by the last successful Commit; stays null if the dialog is cancelled before
        /// any commit.
        /// </summary>
        private DataRow _userRow;
        /// <summary>
        /// Extra row-filter text ANDed into every search; set only by the two-argument constructor.
        /// </summary>
        private string _whereCondition;

        private C_Label c_Label1;
        private C_TextBox txtStaffCode;
        private C_Label c_Label2;
        private C_TextBox txtStaffName;
        private C_Button btnSearch;
        private C_DataGridView dgvUser;
        private C_Button btnOK;
        private C_Button btnClose;
        private C_Button btnClearCondition;
        private DataGridViewTextBoxColumn StaffID;
        private DataGridViewTextBoxColumn StaffCode;
        private DataGridViewTextBoxColumn StaffName;
        private DataGridViewTextBoxColumn IDCardNo;
        private DataGridViewTextBoxColumn Birthday;
        private IContainer components = null;
        #endregion

        #region 构造方法

        /// <summary>
        /// One entity instance for the form's lifetime that Commit overwrites field by field, so
        /// optional columns left empty keep whatever value the instance already held.
        /// </summary>
        DKStaffEntity _staffEntity = new DKStaffEntity();

        /// <summary>
        /// Chains to the one-argument constructor with an empty name, so the load event does not
        /// search automatically.
        /// </summary>
        public S_CMN_003()
            : this(String.Empty)
        {
        }

        /// <summary>
        /// A non-empty userName makes the load event run a search as soon as the form opens.
        /// </summary>
        public S_CMN_003(string userName)
        {
            this.InitializeComponent();
            this.txtStaffName.Text = userName;
            this.btnSearch.Text = ButtonText.BTN_SEARCH;
            this.btnOK.Text = ButtonText.BTN_OK;
            // This constructor captions the close button with the cancel text, while the
            // two-argument constructor uses the close text.
            this.btnClose.Text = ButtonText.BTN_CANCEL;
            this.btnClearCondition.Text = ButtonText.BTN_CLEARCONDITION;
        }

        /// <summary>
        /// Same as the one-argument constructor, plus storing a fixed filter condition that every
        /// search applies.
        /// </summary>
        public S_CMN_003(string userName, string whereCondition)
        {
            this.InitializeComponent();
            this.txtStaffName.Text = userName;
            this._whereCondition = whereCondition;
            this.btnSearch.Text = ButtonText.BTN_SEARCH;
            this.btnOK.Text = ButtonText.BTN_OK;
            this.btnClose.Text = ButtonText.BTN_CLOSE;
            this.btnClearCondition.Text = ButtonText.BTN_CLEARCONDITION;
        }
        #endregion

        #region 公开的属性

        /// <summary>
        /// Must be set before the form loads with a prefilled name, or before the user searches,
        /// because Search copies it.
        /// </summary>
        [Description("获取或者设定画面的数据源。")]
        public DataTable DataSource
        {
            get { return this._dataSource; }
            set { this._dataSource = value; }
        }

        /// <summary>
        /// Read by the caller after a DialogResult.OK to get the selected row.
        /// </summary>
        public DataRow UserRow
        {
            get { return this._userRow; }
            set { this._userRow = value; }
        }

        /// <summary>
        /// Filled by Commit from the selected row; replacing it before showing the dialog makes
        /// Commit write into the supplied instance.
        /// </summary>
        public DKStaffEntity StaffEntity
        {
            get { return _staffEntity; }
            set { _staffEntity = value; }
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// 载入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void S_CMN_003_Load(object sender, EventArgs e)
        {
            try
            {
                // Turning off auto-generation keeps the grid to the five designer columns even
                // though the bound table has more.
                this.dgvUser.AutoGenerateColumns = false;
                // Searches on open only when a name was passed in; otherwise the grid stays empty
                // until the user searches.
                if (!string.IsNullOrEmpty(this.txtStaffName.Text))
                {
                    this.Search();
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, this.Text, exception);
            }
        }


        /// <summary>
        /// 查询按钮处理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                this.Search();
            }
            catch (Exception exception)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, this.Text, exception);
            }
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Commit();
            }
            catch (Exception exception)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, this.Text, exception);
            }
        }


        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            //窗口关闭
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        ///dgvUser回车时相当于确定，Ctrl+C复制当前单元格内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUser_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData is compared exactly, so Ctrl+C with an extra modifier such as Shift is
                // not handled here.
                if (e.KeyData == (Keys.Control | Keys.C))
                {
                    // Uses the formatted cell value of the current column, and skips empty cells
                    // so the clipboard is not overwritten with nothing.
                    if (dgvUser.CurrentRow != null && !string.IsNullOrEmpty(string.Concat(dgvUser.CurrentRow.Cells[dgvUser.CurrentCell.ColumnIndex].EditedFormattedValue)))
                    {
                        Clipboard.SetText(string.Concat(dgvUser.CurrentRow.Cells[dgvUser.CurrentCell.ColumnIndex].EditedFormattedValue));
                    }
                }
                else if (e.KeyData == Keys.Enter)
                {
                    // Enter confirms the current row the same way as the OK button.
                    this.Commit();
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, this.Text, exception);
            }
        }

        /// <summary>
        /// dgvUser的鼠标双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUser_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Header cells report index -1, so double-clicking a row or column header does not
                // commit.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    this.Commit();
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodBase.GetCurrentMethod().Name, this.Text, exception);
            }
        }
        #endregion

        #region 检索

        /// <summary>
        /// 检索
        /// </summary>
        private void Search()
        {
            //dgvUser的数据源置空，为了避免再次使用时不显示第一行
            this.dgvUser.DataSource = null;

            // Filtering a copy and binding to ToTable leaves the caller's table and its default
            // view untouched between searches.
            DataTable dt = this.DataSource.Copy();
            dt.DefaultView.RowFilter = this.GetFilterExpression();
            this.dgvUser.DataSource = dt.DefaultView.ToTable();
            dgvUser.Focus();
            // With no matches the OK button is disabled and focus returns to the code box so the
            // user can refine the search.
            if (this.dgvUser.RowCount <= 0)
            {
                MessageBox.Show(ControlsTips.DK_SearchBox_NoResult, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtStaffCode.Focus();
                this.btnOK.Enabled = false;
            }
            else
            {
                this.btnOK.Enabled = true;
            }
        }

        /// <summary>
        /// 根据文本框中的值，生成过滤条件
        /// </summary>
        /// <returns></returns>
        private string GetFilterExpression()
        {
            StringBuilder filter = new StringBuilder();
            // The leading 1=1 lets every optional clause begin with AND. For example, with only
            // the code box holding "A1", the result is "(1=1 AND StaffCode LIKE '%x%' )", where x
            // is whatever Utility.SelectFilterLike returns for "A1".
            filter.Append("(1=1");
            if (!String.IsNullOrEmpty(_whereCondition))
            {
                // The caller's condition is inserted as raw filter text, so it must be valid
                // DataView RowFilter syntax and use the table's column names.
                filter.Append(" and " + _whereCondition);
            }
            if (!String.IsNullOrEmpty(this.txtStaffCode.Text))
            {
                // The emptiness check uses the untrimmed text, while the pattern uses the trimmed
                // value.
                filter.Append(String.Format(" AND StaffCode LIKE '%{0}%' ", Utility.SelectFilterLike(this.txtStaffCode.Text.Trim())));
            }
            if (!String.IsNullOrEmpty(this.txtStaffName.Text))
            {
                filter.Append(String.Format(" AND StaffName LIKE '%{0}%' ", Utility.SelectFilterLike(this.txtStaffName.Text.Trim())));
            }
            filter.Append(")");
            return filter.ToString();
        }
        #endregion

        #region Private函数
        /// <summary>
        /// Does nothing when the grid has no current cell, such as after an empty search.
        /// </summary>
        private void Commit()
        {
            if (this.dgvUser.CurrentCell != null)
            {
                // The row that goes with the current cell's row index.
                this.UserRow = this.dgvUser.GetDataRow(this.dgvUser.CurrentCell.RowIndex);
                // StaffID and StaffStatus are parsed without an emptiness check, so a missing or
                // non-numeric value throws, and the calling handler reports it.
                this._staffEntity.StaffID = int.Parse(this.UserRow["StaffID"].ToString().Trim());
                this._staffEntity.StaffCode = this.UserRow["StaffCode"].ToString().Trim();
                this._staffEntity.StaffName = this.UserRow["StaffName"].ToString().Trim();
                this._staffEntity.StaffStatus = int.Parse(this.UserRow["StaffStatus"].ToString().Trim());
                // A DBNull value yields an empty string here, so null Jobs, OrganizationID, Post
                // and ExProbationEndDate are skipped rather than parsed.
                if (!string.IsNullOrEmpty(this.UserRow["Jobs"].ToString()))
                {
                    this._staffEntity.Jobs = int.Parse(this.UserRow["Jobs"].ToString().Trim());
                }
                this._staffEntity.JobsName = this.UserRow["Jobsname"].ToString().Trim();
                if (!string.IsNullOrEmpty(this.UserRow["OrganizationID"].ToString()))
                {
                    this._staffEntity.OrganizationID = int.Parse(this.UserRow["OrganizationID"].ToString().Trim());
                }
                this._staffEntity.OrganizationName = this.UserRow["Organizationname"].ToString().Trim();
                if (!string.IsNullOrEmpty(this.UserRow["Post"].ToString()))
                {
                    this._staffEntity.Post = int.Parse(this.UserRow["Post"].ToString().Trim());
                }
                this._staffEntity.PostName = this.UserRow["Postname"].ToString().Trim();
                if (!string.IsNullOrEmpty(this.UserRow["ExProbationEndDate"].ToString()))
                {
                    this._staffEntity.ExProbationEndDate = DateTime.Parse(this.UserRow["ExProbationEndDate"].ToString().Trim());
                }
                // Convert.ToDateTime throws on DBNull, so OPTimeStamp must hold a value in every
                // selectable row.
                this._staffEntity.OPTimeStamp = Convert.ToDateTime(this.UserRow["OPTimeStamp"]);
                // Setting DialogResult before Close is what lets ShowDialog callers tell a pick
                // from a cancel.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        #endregion

        #region 清空

        /// <summary>
        /// Clears only the text boxes; the grid keeps its last results until the next search.
        /// </summary>
        private void btnClearCondition_Click(object sender, EventArgs e)
        {
            this.txtStaffCode.Clear();
            this.txtStaffName.Clear();
        }
        #endregion

        #region 画面布局

        /// <summary>
        /// Disposes the designer component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. btnClose is also the form's CancelButton, so
        /// Escape closes with DialogResult.Cancel, and the grid is read-only with single full-row
        /// selection.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(S_CMN_003));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.c_Label1 = new C_Label();
            this.txtStaffCode = new C_TextBox();
            this.c_Label2 = new C_Label();
            this.txtStaffName = new C_TextBox();
            this.btnSearch = new C_Button();
            this.dgvUser = new C_DataGridView();
            this.btnOK = new C_Button();
            this.btnClose = new C_Button();
            this.btnClearCondition = new C_Button();
            this.StaffID = new DataGridViewTextBoxColumn();
            this.StaffCode = new DataGridViewTextBoxColumn();
            this.StaffName = new DataGridViewTextBoxColumn();
            this.IDCardNo = new DataGridViewTextBoxColumn();
            this.Birthday = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgvUser)).BeginInit();
            this.SuspendLayout();
            // 
            // c_Label1
            // 
            this.c_Label1.AutoSize = true;
            this.c_Label1.BackColor = Color.Transparent;
            this.c_Label1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.c_Label1.ForeColor = SystemColors.ControlText;
            this.c_Label1.Location = new Point(12, 15);
            this.c_Label1.Name = "c_Label1";
            this.c_Label1.Size = new Size(53, 12);
            this.c_Label1.TabIndex = 0;
            this.c_Label1.Text = "员工编号";
            // 
            // txtStaffCode
            // 
            this.txtStaffCode.BackColor = SystemColors.Window;
            this.txtStaffCode.BackgroundColor = SystemColors.Window;
            this.txtStaffCode.CharacterCasing = CharacterCasing.Upper;
            this.txtStaffCode.ErrorMessage = "";
            this.txtStaffCode.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtStaffCode.ImeMode = ImeMode.Off;
            this.txtStaffCode.Location = new Point(71, 11);
            this.txtStaffCode.MaxLength = 20;
            this.txtStaffCode.Name = "txtStaffCode";
            this.txtStaffCode.Size = new Size(100, 21);
            this.txtStaffCode.TabIndex = 1;
            // 
            // c_Label2
            // 
            this.c_Label2.AutoSize = true;
            this.c_Label2.BackColor = Color.Transparent;
            this.c_Label2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.c_Label2.ForeColor = SystemColors.ControlText;
            this.c_Label2.Location = new Point(177, 15);
            this.c_Label2.Name = "c_Label2";
            this.c_Label2.Size = new Size(53, 12);
            this.c_Label2.TabIndex = 2;
            this.c_Label2.Text = "员工姓名";
            // 
            // txtStaffName
            // 
            this.txtStaffName.BackColor = SystemColors.Window;
            this.txtStaffName.BackgroundColor = SystemColors.Window;
            this.txtStaffName.ErrorMessage = "";
            this.txtStaffName.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtStaffName.Location = new Point(236, 11);
            this.txtStaffName.MaxLength = 20;
            this.txtStaffName.Name = "txtStaffName";
            this.txtStaffName.Size = new Size(100, 21);
            this.txtStaffName.TabIndex = 3;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = Color.Transparent;
            this.btnSearch.BackgroundImage = ((Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.ForeColor = Color.White;
            this.btnSearch.Location = new Point(361, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(85, 30);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // dgvUser
            // 
            this.dgvUser.AllowUserToAddRows = false;
            this.dgvUser.AllowUserToDeleteRows = false;
            this.dgvUser.AllowUserToModifyRows = true;
            this.dgvUser.AllowUserToOrderColumns = true;
            this.dgvUser.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.dgvUser.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUser.CellBackColorNochanged = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvUser.CellBackColorReadOnly = SystemColors.Control;
            this.dgvUser.CellHeight = 23;
            this.dgvUser.ChildNodeColumnName = null;
            this.dgvUser.ChildNodeColumnText = null;
            this.dgvUser.ColumnDeep = 1;
            this.dgvUser.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(58)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvUser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUser.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvUser.Columns.AddRange(new DataGridViewColumn[] {
            this.StaffID,
            this.StaffCode,
            this.StaffName,
            this.IDCardNo,
            this.Birthday});
            this.dgvUser.ColumnTreeView = null;
            this.dgvUser.ContextMenuVisible = C_DataGridView.ContextMenuVisibleFlags.None;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgvUser.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvUser.DynamicColumnName = "";
            this.dgvUser.EnableHeadersVisualStyles = false;
            this.dgvUser.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dgvUser.HorizontalMergeColumn = null;
            this.dgvUser.IsAutoCountSum = true;
            this.dgvUser.IsAutoResizeColumns = false;
            this.dgvUser.IsClickF12 = false;
            this.dgvUser.IsOpenMergeCellFlag = false;
            this.dgvUser.IsSubTotalFlag = false;
            this.dgvUser.IsTopDeep = false;
            this.dgvUser.Location = new Point(14, 40);
            this.dgvUser.Margin = new Padding(3, 2, 3, 2);
            this.dgvUser.MergeColumnNames = null;
            this.dgvUser.MergeDetailColumnNames = null;
            this.dgvUser.MergeDetailOnlyColumn = null;
            this.dgvUser.MergeOnlyColumn = null;
            this.dgvUser.MultiSelect = false;
            this.dgvUser.Name = "dgvUser";
            this.dgvUser.ReadOnly = true;
            this.dgvUser.RefreshAtHscroll = false;
            this.dgvUser.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
            this.dgvUser.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvUser.RowTemplate.Height = 21;
            this.dgvUser.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvUser.Size = new Size(523, 387);
            this.dgvUser.SortOrderColumnName = null;
            this.dgvUser.TabIndex = 6;
            this.dgvUser.Tag = true;
            this.dgvUser.TotalSumColumns = null;
            this.dgvUser.ViewRowFilter = "";
            this.dgvUser.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgvUser_CellMouseDoubleClick);
            this.dgvUser.KeyDown += new KeyEventHandler(this.dgvUser_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.BackgroundImage = ((Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.Font = new Font("宋体", 9F);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(359, 433);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 30);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImage = ((Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Font = new Font("宋体", 9F);
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(452, 433);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 30);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnClearCondition
            // 
            this.btnClearCondition.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnClearCondition.BackColor = Color.Transparent;
            this.btnClearCondition.BackgroundImage = ((Image)(resources.GetObject("btnClearCondition.BackgroundImage")));
            this.btnClearCondition.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnClearCondition.ForeColor = Color.White;
            this.btnClearCondition.Location = new Point(452, 6);
            this.btnClearCondition.Name = "btnClearCondition";
            this.btnClearCondition.Size = new Size(85, 30);
            this.btnClearCondition.TabIndex = 5;
            this.btnClearCondition.Text = "清空条件";
            this.btnClearCondition.UseVisualStyleBackColor = false;
            this.btnClearCondition.Click += new EventHandler(this.btnClearCondition_Click);
            // 
            // StaffID
            // 
            this.StaffID.DataPropertyName = "StaffID";
            this.StaffID.HeaderText = "StaffID";
            this.StaffID.Name = "StaffID";
            this.StaffID.ReadOnly = true;
            this.StaffID.Visible = false;
            // 
            // StaffCode
            // 
            this.StaffCode.DataPropertyName = "StaffCode";
            this.StaffCode.HeaderText = "员工编码";
            this.StaffCode.Name = "StaffCode";
            this.StaffCode.ReadOnly = true;
            // 
            // StaffName
            // 
            this.StaffName.DataPropertyName = "StaffName";
            this.StaffName.HeaderText = "员工姓名";
            this.StaffName.Name = "StaffName";
            this.StaffName.ReadOnly = true;
            // 
            // IDCardNo
            // 
            this.IDCardNo.DataPropertyName = "IDCardNo";
            this.IDCardNo.HeaderText = "身份证号码";
            this.IDCardNo.Name = "IDCardNo";
            this.IDCardNo.ReadOnly = true;
            // 
            // Birthday
            // 
            this.Birthday.DataPropertyName = "Birthday";
            this.Birthday.HeaderText = "生日";
            this.Birthday.Name = "Birthday";
            this.Birthday.ReadOnly = true;
            // 
            // S_CMN_003
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(549, 484);
            this.Controls.Add(this.btnClearCondition);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgvUser);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtStaffName);
            this.Controls.Add(this.c_Label2);
            this.Controls.Add(this.txtStaffCode);
            this.Controls.Add(this.c_Label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.IsSaveFormSize = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "S_CMN_003";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.StatusSizingGrip = false;
            this.Text = "选择员工";
            this.Load += new EventHandler(this.S_CMN_003_Load);
            this.Controls.SetChildIndex(this.c_Label1, 0);
            this.Controls.SetChildIndex(this.txtStaffCode, 0);
            this.Controls.SetChildIndex(this.c_Label2, 0);
            this.Controls.SetChildIndex(this.txtStaffName, 0);
            this.Controls.SetChildIndex(this.btnSearch, 0);
            this.Controls.SetChildIndex(this.dgvUser, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnClearCondition, 0);
            ((ISupportInitialize)(this.dgvUser)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
