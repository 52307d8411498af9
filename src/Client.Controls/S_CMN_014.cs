/*
 * Lets the user pick one or more defects from a filtered list. On load it fills the defect-type
 * combo with a blank first entry, copies SetDefectCode into the code box, and searches at once if
 * that text is not empty. Search fetches the defect rows once, keeps only those with valueflag 1
 * in _dataSource, and binds a filtered copy built from the four condition controls to the grid.
 * Commit keeps the rows whose Sel equals 1, stores them in SelTable and closes with OK. The OK
 * button, the Enter key and a double-click on a data cell all lead to Commit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using Brisalin.LANLEVO.PRD.Basics.BaseControls;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Client.CommonModule;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    /// <summary>
    /// 选择缺陷
    /// CQ18 格仓同线变更，新增缺陷类别筛选项、查询结果列增加缺陷类别、备注
    /// </summary>
    public class S_CMN_014 : FormBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public S_CMN_014()
        {
            // InitializeComponent assigns the designer captions, so the ButtonText resource
            // strings must be set after it or they would be overwritten.
            this.InitializeComponent();
            this.btnSearch.Text = ButtonText.BTN_SEARCH;
            this.btnOK.Text = ButtonText.BTN_OK;
            this.btnClose.Text = ButtonText.BTN_CANCEL;
            this.btnClearCondition.Text = ButtonText.BTN_CLEARCONDITION;
        }

        /// <summary>
        /// Cache of valid defect rows. While it is null, Search calls the service; once it is set,
        /// every later search reuses it. A value assigned through DataSource before loading
        /// therefore skips the service call.
        /// </summary>
        private DataTable _dataSource;
        /// <summary>
        /// 获取或者设定画面的数据源。
        /// </summary>
        [Description("获取或者设定画面的数据源。")]
        public System.Data.DataTable DataSource
        {
            get { return this._dataSource; }
            set { this._dataSource = value; }
        }

        /// <summary>
        /// Set only by Commit, to the checked rows; it keeps its old value when the form is
        /// cancelled.
        /// </summary>
        public System.Data.DataTable SelTable { get; set; }
        /// <summary>
        /// Initial defect-code condition; a non-empty value makes the load handler search
        /// automatically.
        /// </summary>
        public string SetDefectCode { get; set; }

        /// <summary>
        /// 加载画面事件
        /// </summary>
        private void S_CMN_003_Load(object sender, EventArgs e)
        {
            try
            {
                System.Data.DataSet ds = SystemModuleProxy.Service.GetAllDefectTypeInfo();

                System.Data.DataView dv = ds.Tables[0].DefaultView;
                dv.RowFilter = "valueflag=1";
                System.Data.DataTable defectTypeDt = dv.ToTable();
                // The empty row at index 0 gives the combo a blank choice whose Text is empty,
                // which GetFilterExpression treats as no type filter.
                System.Data.DataRow dr = defectTypeDt.NewRow();
                defectTypeDt.Rows.InsertAt(dr, 0);
                cboDEFECTTYPENAME.ValueMember = "DefectTypeID";
                cboDEFECTTYPENAME.DisplayMember = "DefectTypeName";
                cboDEFECTTYPENAME.DataSource = defectTypeDt;

                // Only the designer columns appear, each bound through its DataPropertyName, so
                // extra columns in the data stay hidden.
                dgvDefect.AutoGenerateColumns = false;


                this.txtDefectCode.Text = SetDefectCode;
                if (!string.IsNullOrEmpty(this.txtDefectCode.Text))
                {
                    // This runs after the combo is bound, so the filter reads the blank type entry
                    // and matches on the code alone.
                    Search();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodInfo.GetCurrentMethod().Name, this.Text, ex);;
            }

        }

        /// <summary>
        /// 查询按钮点击事件
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodInfo.GetCurrentMethod().Name, this.Text, ex);;
            }
        }

        private void dgvOrganization_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+C copies the current cell's displayed text; an empty cell leaves the
                // clipboard as it was.
                if (e.KeyData == (Keys.C | Keys.Control))
                {
                    if (this.dgvDefect.CurrentRow != null &&
                        !string.IsNullOrEmpty(
                            this.dgvDefect.CurrentRow.Cells[this.dgvDefect.CurrentCell.ColumnIndex].EditedFormattedValue + "")
                        )
                    {
                        Clipboard.SetText(
                            this.dgvDefect.CurrentRow.Cells[
                                this.dgvDefect.CurrentCell.ColumnIndex].EditedFormattedValue + "");
                    }
                }
                else if (e.KeyData == Keys.Return)
                {
                    Commit();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodInfo.GetCurrentMethod().Name, this.Text, ex);;
            }
        }

        /// <summary>
        /// 确定按钮单击事件处理方法
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Commit();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodInfo.GetCurrentMethod().Name, this.Text, ex);;
            }
        }

        /// <summary>
        /// 取消按钮单击事件处理方法
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 缺陷DataGridView的双击
        /// </summary>
        private void dgvOrganization_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // RowIndex -1 is the column header and ColumnIndex -1 is the row header, so only
                // double-clicks on data cells commit.
                if (-1 < e.RowIndex && -1 < e.ColumnIndex)
                {
                    Commit();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodInfo.GetCurrentMethod().Name, this.Text, ex);;
            }
        }

        /// <summary>
        /// 全选CheckBox的CheckedChanged事件处理
        /// </summary>
        private void chkChooseAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.dgvDefect.Rows.Count; i++)
                {
                    // Writes the checkbox state into every row's Sel cell; Commit later reads
                    // these values from the bound table.
                    this.dgvDefect.Rows[i].Cells["Sel"].Value = this.chkChooseAll.Checked;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodInfo.GetCurrentMethod().Name, this.Text, ex);;
            }
        }

        #region 私有方法

        /// <summary>
        /// 执行查询
        /// </summary>
        private void Search()
        {
            // Unbinding first means a search that finds no data leaves the grid empty, which
            // triggers the warning below.
            this.dgvDefect.DataSource = null;

            if (this._dataSource == null)
            {
                DataSet ds = (DataSet)this.DoAsync(new BaseAsyncMethod(() =>
                {
                    return SystemModuleProxy.Service.GetDefectData(0x01);
                }));
                //过滤掉无效的结果集

                if(ds  != null)
                {
                    // With no table or no rows, _dataSource stays null, so the next Search calls
                    // the service again.
                    if (ds.Tables.Count > 0 &&
                    ds.Tables[0].Rows.Count > 0)
                    {
                        // ToTable yields a new table holding only rows with valueflag 1, so later
                        // filters start from valid rows only.
                        ds.Tables[0].DefaultView.RowFilter = "valueflag =1";
                        this._dataSource = ds.Tables[0].DefaultView.ToTable();
                    }
                }
            }

            if (this._dataSource != null)
            {
                // The cached view's filter is replaced on each search, and ToTable hands the grid
                // a fresh copy. Checkbox states from an earlier search are therefore dropped, and
                // grid edits never reach the cache.
                this._dataSource.DefaultView.RowFilter = GetFilterExpression();
                this.dgvDefect.DataSource = this._dataSource.DefaultView.ToTable();
                this.dgvDefect.Focus();

            }

            // An empty result shows a warning, returns focus to the code box and disables OK until
            // a later search finds rows.
            if (this.dgvDefect.RowCount <= 0)
            {
                //没有可用数据，显示警告信息
                MessageBox.Show(ControlsTips.DK_SearchBox_NoResult , this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtDefectCode.Focus();
                this.btnOK.Enabled = false;
            }
            else
            {
                this.btnOK.Enabled = true;
            }
        }

        /// <summary>
        /// 选择并关闭画面
        /// </summary>
        private void Commit()
        {
            try
            {
                // This is the table Search bound, or null if nothing has been searched yet.
                DataTable dt = (DataTable)this.dgvDefect.DataSource;

                //验证选择结果集
                if (dt == null || dt.Rows.Count == 0)
                {
                    //没有选择数据，显示警告信息
                    MessageBox.Show(string.Format(Messages.MSG_CMN_W007, "没有选择数据"), this.Text, MessageBoxButtons.OK,MessageBoxIcon.Warning);
                }
                else
                {
                    //获取选择的记录
                    dt.AcceptChanges();
                    // AcceptChanges commits any pending edits first. Filtering a copy leaves the
                    // rows shown in the grid unchanged if the user stays on the form.
                    dt = dt.Copy();

                    //筛选选中的记录
                    string filter = "Sel = 1";
                    // Matches the designer's TrueValue of "1" on the Sel column, so only checked
                    // rows pass.
                    dt.DefaultView.RowFilter = filter;
                    dt = dt.DefaultView.ToTable();
                     
                    //有选中的记录
                    if (dt.Rows.Count > 0)
                    {
                        this.SelTable = dt;
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show(string.Format(Messages.MSG_CMN_W007, "没有选择数据"), this.Text, MessageBoxButtons.OK,MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception goes back to the calling event handler, which reports it through
                // ExceptionManager.
                throw ex;
            }
        }

        /// <summary>
        /// 筛选条件表达式
        /// </summary>
        /// <returns></returns>
        private string GetFilterExpression()
        {
            StringBuilder filter = new StringBuilder();

            // Starting with "(1=1" lets each condition be appended as " AND ..." without checking
            // whether it is the first. For example, a code condition plus type 3 gives "(1=1 AND
            // DefectCode LIKE '%x%' AND DEFECTTYPEID = 3)", where x is SelectFilterLike's output
            // for the trimmed text.
            filter.Append("(1=1");
            //缺陷编码
            if (!string.IsNullOrEmpty(this.txtDefectCode.Text))
            {
                // txtDefectCode converts input to upper case, so the LIKE pattern is upper case.
                filter.Append(string.Format(" AND DefectCode LIKE '%{0}%'",
                                            Brisalin.LANLEVO.PRD.Basics.Library.Utility.SelectFilterLike(
                                                this.txtDefectCode.Text.Trim())));
            }

            //缺陷名称
            if (!string.IsNullOrEmpty(this.txtDefectName.Text))
            {
                filter.Append(string.Format(" AND DefectName LIKE '%{0}%'",
                                            Brisalin.LANLEVO.PRD.Basics.Library.Utility.SelectFilterLike(
                                                this.txtDefectName.Text.Trim())));
            }
            //缺陷类别
            if (!string.IsNullOrEmpty(this.cboDEFECTTYPENAME.Text))
            {
                // SelectedValue is inserted without quotes. An empty combo Text, from the blank
                // row or SelectedIndex -1, adds no type condition.
                filter.Append(string.Format(" AND DEFECTTYPEID = {0}", this.cboDEFECTTYPENAME.SelectedValue));
            }

            //备注
            if (!string.IsNullOrWhiteSpace(this.txtREMARKS.Text))
            {
                // Unlike the other text boxes, whitespace-only remarks add no condition because
                // the check uses IsNullOrWhiteSpace.
                filter.Append(string.Format(" AND REMARKS LIKE '%{0}%'", Brisalin.LANLEVO.PRD.Basics.Library.Utility.SelectFilterLike(this.txtREMARKS.Text.Trim())));
            }
            filter.Append(")");
            return filter.ToString();
        }

        #endregion

        /// <summary>
        /// Only resets the conditions; the grid keeps its rows until the next search. SelectedIndex
        /// -1 leaves the combo Text empty, so no type filter is applied.
        /// </summary>
        private void btnClearCondition_Click(object sender, EventArgs e)
        {
            this.txtDefectCode.Clear();
            this.txtDefectName.Clear();
            this.txtREMARKS.Clear();
            this.cboDEFECTTYPENAME.SelectedIndex = -1;
        }

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        private C_Button btnOK;
        private C_Button btnClose;
        private System.Windows.Forms.TextBox txtDefectName;
        private C_Button btnSearch;
        private System.Windows.Forms.TextBox txtDefectCode;
        private C_DataGridView dgvDefect;
        private C_Label lblDefectCode;
        private C_Label lblOrganizationName;
        private C_CheckBox chkChooseAll;
        private C_ComboBox cboDEFECTTYPENAME;
        private C_Label c_Label1;
        private System.Windows.Forms.TextBox txtREMARKS;
        private C_Label c_Label2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Sel;
        private System.Windows.Forms.DataGridViewTextBoxColumn DefectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DefectCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn DefectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEFECTTYPENAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn REMARKS;
        private C_Button btnClearCondition;

        /// <summary>
        /// 清理所有正在使用的资源。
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
        /// The Sel column's TrueValue "1" and FalseValue "0" are the values that Commit's "Sel = 1"
        /// filter compares against. The Load event is wired here to S_CMN_003_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S_CMN_014));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnOK = new C_Button();
            this.btnClose = new C_Button();
            this.txtDefectName = new System.Windows.Forms.TextBox();
            this.btnSearch = new C_Button();
            this.txtDefectCode = new System.Windows.Forms.TextBox();
            this.dgvDefect = new C_DataGridView();
            this.Sel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DefectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefectCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEFECTTYPENAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.REMARKS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDefectCode = new C_Label();
            this.lblOrganizationName = new C_Label();
            this.chkChooseAll = new C_CheckBox();
            this.cboDEFECTTYPENAME = new C_ComboBox();
            this.c_Label1 = new C_Label();
            this.txtREMARKS = new System.Windows.Forms.TextBox();
            this.c_Label2 = new C_Label();
            this.btnClearCondition = new C_Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDefect)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.Font = new System.Drawing.Font("宋体", 9F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(440, 389);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 30);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.Font = new System.Drawing.Font("宋体", 9F);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(531, 389);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 30);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtDefectName
            // 
            this.txtDefectName.Font = new System.Drawing.Font("宋体", 9F);
            this.txtDefectName.Location = new System.Drawing.Point(258, 14);
            this.txtDefectName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtDefectName.MaxLength = 20;
            this.txtDefectName.Name = "txtDefectName";
            this.txtDefectName.Size = new System.Drawing.Size(120, 21);
            this.txtDefectName.TabIndex = 3;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.Font = new System.Drawing.Font("宋体", 9F);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(440, 31);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(85, 30);
            this.btnSearch.TabIndex = 8;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtDefectCode
            // 
            this.txtDefectCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDefectCode.Font = new System.Drawing.Font("宋体", 9F);
            this.txtDefectCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtDefectCode.Location = new System.Drawing.Point(71, 14);
            this.txtDefectCode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtDefectCode.MaxLength = 21;
            this.txtDefectCode.Name = "txtDefectCode";
            this.txtDefectCode.Size = new System.Drawing.Size(120, 21);
            this.txtDefectCode.TabIndex = 1;
            // 
            // dgvDefect
            // 
            this.dgvDefect.AllowUserToAddRows = false;
            this.dgvDefect.AllowUserToDeleteRows = false;
            this.dgvDefect.AllowUserToModifyRows = true;
            this.dgvDefect.AllowUserToOrderColumns = true;
            this.dgvDefect.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.dgvDefect.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDefect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDefect.CellBackColorNochanged = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvDefect.CellBackColorReadOnly = System.Drawing.SystemColors.Control;
            this.dgvDefect.CellHeight = 23;
            this.dgvDefect.ChildNodeColumnName = null;
            this.dgvDefect.ChildNodeColumnText = null;
            this.dgvDefect.ColumnDeep = 1;
            this.dgvDefect.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(58)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDefect.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDefect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDefect.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sel,
            this.DefectID,
            this.DefectCode,
            this.DefectName,
            this.DEFECTTYPENAME,
            this.REMARKS});
            this.dgvDefect.ColumnTreeView = null;
            this.dgvDefect.ContextMenuVisible = C_DataGridView.ContextMenuVisibleFlags.All;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDefect.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDefect.DynamicColumnName = "";
            this.dgvDefect.EnableHeadersVisualStyles = false;
            this.dgvDefect.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvDefect.HorizontalMergeColumn = null;
            this.dgvDefect.IsAutoCountSum = true;
            this.dgvDefect.IsAutoResizeColumns = false;
            this.dgvDefect.IsClickF12 = false;
            this.dgvDefect.IsOpenMergeCellFlag = false;
            this.dgvDefect.IsSubTotalFlag = false;
            this.dgvDefect.IsTopDeep = false;
            this.dgvDefect.Location = new System.Drawing.Point(12, 66);
            this.dgvDefect.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvDefect.MergeColumnNames = null;
            this.dgvDefect.MergeDetailColumnNames = null;
            this.dgvDefect.MergeDetailOnlyColumn = null;
            this.dgvDefect.MergeOnlyColumn = null;
            this.dgvDefect.MultiSelect = false;
            this.dgvDefect.Name = "dgvDefect";
            this.dgvDefect.RefreshAtHscroll = false;
            this.dgvDefect.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
            this.dgvDefect.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDefect.RowTemplate.Height = 21;
            this.dgvDefect.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDefect.Size = new System.Drawing.Size(604, 319);
            this.dgvDefect.SortOrderColumnName = null;
            this.dgvDefect.TabIndex = 10;
            this.dgvDefect.Tag = true;
            this.dgvDefect.TotalSumColumns = null;
            this.dgvDefect.ViewRowFilter = "";
            this.dgvDefect.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOrganization_CellMouseDoubleClick);
            this.dgvDefect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvOrganization_KeyDown);
            // 
            // Sel
            // 
            this.Sel.DataPropertyName = "Sel";
            this.Sel.FalseValue = "0";
            this.Sel.FillWeight = 50F;
            this.Sel.HeaderText = "选择";
            this.Sel.IndeterminateValue = "0";
            this.Sel.Name = "Sel";
            this.Sel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Sel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Sel.TrueValue = "1";
            this.Sel.Width = 50;
            // 
            // DefectID
            // 
            this.DefectID.DataPropertyName = "DefectID";
            this.DefectID.HeaderText = "DefectID";
            this.DefectID.Name = "DefectID";
            this.DefectID.ReadOnly = true;
            this.DefectID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DefectID.Visible = false;
            // 
            // DefectCode
            // 
            this.DefectCode.DataPropertyName = "DefectCode";
            this.DefectCode.FillWeight = 200F;
            this.DefectCode.HeaderText = "缺陷编码";
            this.DefectCode.Name = "DefectCode";
            this.DefectCode.ReadOnly = true;
            // 
            // DefectName
            // 
            this.DefectName.DataPropertyName = "DefectName";
            this.DefectName.FillWeight = 200F;
            this.DefectName.HeaderText = "缺陷名称";
            this.DefectName.Name = "DefectName";
            this.DefectName.ReadOnly = true;
            // 
            // DEFECTTYPENAME
            // 
            this.DEFECTTYPENAME.DataPropertyName = "DEFECTTYPENAME";
            this.DEFECTTYPENAME.HeaderText = "缺陷类别";
            this.DEFECTTYPENAME.Name = "DEFECTTYPENAME";
            this.DEFECTTYPENAME.ReadOnly = true;
            // 
            // REMARKS
            // 
            this.REMARKS.DataPropertyName = "REMARKS";
            this.REMARKS.FillWeight = 300F;
            this.REMARKS.HeaderText = "备注";
            this.REMARKS.Name = "REMARKS";
            this.REMARKS.ReadOnly = true;
            this.REMARKS.Width = 200;
            // 
            // lblDefectCode
            // 
            this.lblDefectCode.AutoSize = true;
            this.lblDefectCode.BackColor = System.Drawing.Color.Transparent;
            this.lblDefectCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDefectCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDefectCode.Image = ((System.Drawing.Image)(resources.GetObject("lblDefectCode.Image")));
            this.lblDefectCode.Location = new System.Drawing.Point(12, 18);
            this.lblDefectCode.Name = "lblDefectCode";
            this.lblDefectCode.Size = new System.Drawing.Size(53, 12);
            this.lblDefectCode.TabIndex = 0;
            this.lblDefectCode.Text = "缺陷编码";
            // 
            // lblOrganizationName
            // 
            this.lblOrganizationName.AutoSize = true;
            this.lblOrganizationName.BackColor = System.Drawing.Color.Transparent;
            this.lblOrganizationName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOrganizationName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOrganizationName.Image = ((System.Drawing.Image)(resources.GetObject("lblOrganizationName.Image")));
            this.lblOrganizationName.Location = new System.Drawing.Point(199, 18);
            this.lblOrganizationName.Name = "lblOrganizationName";
            this.lblOrganizationName.Size = new System.Drawing.Size(53, 12);
            this.lblOrganizationName.TabIndex = 2;
            this.lblOrganizationName.Text = "缺陷名称";
            // 
            // chkChooseAll
            // 
            this.chkChooseAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkChooseAll.AutoSize = true;
            this.chkChooseAll.BackColor = System.Drawing.Color.Transparent;
            this.chkChooseAll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkChooseAll.Location = new System.Drawing.Point(12, 397);
            this.chkChooseAll.Name = "chkChooseAll";
            this.chkChooseAll.Size = new System.Drawing.Size(48, 16);
            this.chkChooseAll.TabIndex = 12;
            this.chkChooseAll.Text = "全选";
            this.chkChooseAll.UseVisualStyleBackColor = false;
            this.chkChooseAll.CheckedChanged += new System.EventHandler(this.chkChooseAll_CheckedChanged);
            // 
            // cboDEFECTTYPENAME
            // 
            this.cboDEFECTTYPENAME.BackColor = System.Drawing.SystemColors.Window;
            this.cboDEFECTTYPENAME.BackgroundColor = System.Drawing.SystemColors.Window;
            this.cboDEFECTTYPENAME.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDEFECTTYPENAME.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboDEFECTTYPENAME.FormattingEnabled = true;
            this.cboDEFECTTYPENAME.Location = new System.Drawing.Point(71, 40);
            this.cboDEFECTTYPENAME.Name = "cboDEFECTTYPENAME";
            this.cboDEFECTTYPENAME.Size = new System.Drawing.Size(120, 20);
            this.cboDEFECTTYPENAME.TabIndex = 5;
            // 
            // c_Label1
            // 
            this.c_Label1.AutoSize = true;
            this.c_Label1.BackColor = System.Drawing.Color.Transparent;
            this.c_Label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.c_Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.c_Label1.Image = ((System.Drawing.Image)(resources.GetObject("c_Label1.Image")));
            this.c_Label1.Location = new System.Drawing.Point(12, 43);
            this.c_Label1.Name = "c_Label1";
            this.c_Label1.Size = new System.Drawing.Size(53, 12);
            this.c_Label1.TabIndex = 4;
            this.c_Label1.Text = "缺陷类别";
            // 
            // txtREMARKS
            // 
            this.txtREMARKS.Font = new System.Drawing.Font("宋体", 9F);
            this.txtREMARKS.Location = new System.Drawing.Point(258, 40);
            this.txtREMARKS.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtREMARKS.MaxLength = 20;
            this.txtREMARKS.Name = "txtREMARKS";
            this.txtREMARKS.Size = new System.Drawing.Size(120, 21);
            this.txtREMARKS.TabIndex = 7;
            // 
            // c_Label2
            // 
            this.c_Label2.AutoSize = true;
            this.c_Label2.BackColor = System.Drawing.Color.Transparent;
            this.c_Label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.c_Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.c_Label2.Image = ((System.Drawing.Image)(resources.GetObject("c_Label2.Image")));
            this.c_Label2.Location = new System.Drawing.Point(223, 43);
            this.c_Label2.Name = "c_Label2";
            this.c_Label2.Size = new System.Drawing.Size(29, 12);
            this.c_Label2.TabIndex = 6;
            this.c_Label2.Text = "备注";
            // 
            // btnClearCondition
            // 
            this.btnClearCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearCondition.BackColor = System.Drawing.Color.Transparent;
            this.btnClearCondition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearCondition.BackgroundImage")));
            this.btnClearCondition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClearCondition.ForeColor = System.Drawing.Color.White;
            this.btnClearCondition.Location = new System.Drawing.Point(531, 31);
            this.btnClearCondition.Name = "btnClearCondition";
            this.btnClearCondition.Size = new System.Drawing.Size(85, 30);
            this.btnClearCondition.TabIndex = 9;
            this.btnClearCondition.Text = "清空条件";
            this.btnClearCondition.UseVisualStyleBackColor = false;
            this.btnClearCondition.Click += new System.EventHandler(this.btnClearCondition_Click);
            // 
            // S_CMN_014
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(628, 444);
            this.Controls.Add(this.btnClearCondition);
            this.Controls.Add(this.cboDEFECTTYPENAME);
            this.Controls.Add(this.chkChooseAll);
            this.Controls.Add(this.c_Label1);
            this.Controls.Add(this.c_Label2);
            this.Controls.Add(this.lblOrganizationName);
            this.Controls.Add(this.txtREMARKS);
            this.Controls.Add(this.lblDefectCode);
            this.Controls.Add(this.txtDefectName);
            this.Controls.Add(this.dgvDefect);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtDefectCode);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsSaveFormSize = false;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "S_CMN_014";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusSizingGrip = false;
            this.Text = "选择缺陷";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.S_CMN_003_Load);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.txtDefectCode, 0);
            this.Controls.SetChildIndex(this.btnSearch, 0);
            this.Controls.SetChildIndex(this.dgvDefect, 0);
            this.Controls.SetChildIndex(this.txtDefectName, 0);
            this.Controls.SetChildIndex(this.lblDefectCode, 0);
            this.Controls.SetChildIndex(this.txtREMARKS, 0);
            this.Controls.SetChildIndex(this.lblOrganizationName, 0);
            this.Controls.SetChildIndex(this.c_Label2, 0);
            this.Controls.SetChildIndex(this.c_Label1, 0);
            this.Controls.SetChildIndex(this.chkChooseAll, 0);
            this.Controls.SetChildIndex(this.cboDEFECTTYPENAME, 0);
            this.Controls.SetChildIndex(this.btnClearCondition, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDefect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

}
