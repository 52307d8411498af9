/*
 * A modal lookup dialog that lets the user pick production lines from a DataTable the caller
 * assigns to DataSource before showing it. Search copies that table, filters the copy with the
 * code and name text boxes, and binds the result to the grid. The constructor flag picks the mode.
 * In multi-select mode the check box column and the select-all box are shown, and OK returns the
 * whole bound table through dataDT. In single-select mode OK, a double-click or Enter returns the
 * current row through ProductionLineRow.
 */
namespace Brisalin.LANLEVO.PRD.Client.Controls.FormCommon
{
    using Brisalin.LANLEVO.PRD.Basics.BaseControls;
    using Brisalin.LANLEVO.PRD.Basics.BaseResources;
    using Brisalin.LANLEVO.PRD.Basics.Library;
    using Brisalin.LANLEVO.PRD.Client.CommonModule;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;

    public class S_CMN_015 : FormBase
    {
        private System.Data.DataTable _dataDT;
        private DataTable _dataSource;
        private IContainer components = null;
        private C_Button btnClearCondition;
        private C_Button btnClose;
        private C_Button btnOK;
        private C_Button btnSearch;
        private C_CheckBox chkChooseAll;
        private DataGridViewTextBoxColumn ProductionLineID;
        private DataGridViewTextBoxColumn ProductionLineCode;
        private DataGridViewTextBoxColumn ProductionLineName;
        private DataRow _productionLineRow;
        private C_DataGridView dgvProductionLine;
        private C_Label lblProductionLineName;
        private C_Label lblProductionLineCode;
        private DataGridViewCheckBoxColumn Sel;
        private TextBox txtProductionLineName;
        private TextBox txtProductionLineCode;

        /// <summary>
        /// Only flag 1 gives multi-select; any other value gives single-select. Sel.Visible then
        /// serves as the mode switch that Commit and the double-click handler read.
        /// </summary>
        public S_CMN_015(int flag)
        {
            this.InitializeComponent();
            if (flag == 1)
            {
                this.Sel.Visible = true;
                this.chkChooseAll.Visible = true;
            }
            else
            {
                this.Sel.Visible = false;
                this.chkChooseAll.Visible = false;
            }
            // These resource captions replace the literal texts set in InitializeComponent, so
            // they must come after it.
            this.btnSearch.Text = Basics.BaseResources.ButtonText.BTN_SEARCH;
            this.btnOK.Text = Basics.BaseResources.ButtonText.BTN_OK;
            this.btnClose.Text = Basics.BaseResources.ButtonText.BTN_CANCEL;
            this.btnClearCondition.Text = Basics.BaseResources.ButtonText.BTN_CLEARCONDITION;
        }

        /// <summary>
        /// Only the filter boxes are emptied; the grid keeps its rows until the next search.
        /// </summary>
        private void btnClearCondition_Click(object sender, EventArgs e)
        {
            this.txtProductionLineCode.Clear();
            this.txtProductionLineName.Clear();
        }

        /// <summary>
        /// btnClose is also the form's CancelButton, so Escape reaches the same result.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Commit();
            }
            catch (Exception exception)
            {
                ExceptionManager.HandleEventException(base.ToString(), MethodBase.GetCurrentMethod().Name, base.Text, exception);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                this.Search();
            }
            catch (Exception exception)
            {
                ExceptionManager.HandleEventException(base.ToString(), MethodBase.GetCurrentMethod().Name, base.Text, exception);
            }
        }

        /// <summary>
        /// This runs on every change, so unchecking the box clears Sel on every row as well as
        /// checking it sets them.
        /// </summary>
        private void chkChooseAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < this.dgvProductionLine.Rows.Count; i++)
            {
                this.dgvProductionLine.Rows[i].Cells["Sel"].Value = this.chkChooseAll.Checked;
            }
        }

        /// <summary>
        /// The form closes even when no cell is current; DialogResult is then not OK, so the caller
        /// sees a cancel. In multi-select mode the whole bound table is returned, including rows
        /// left unchecked, so the choice lives in each row's Sel value.
        /// </summary>
        private void Commit()
        {
            if (this.Sel.Visible)
            {
                if (this.dgvProductionLine.CurrentCell != null)
                {
                    // The cast holds because Search always binds a DataTable produced by ToTable.
                    // Before any search the grid has no current cell, so this branch is skipped.
                    this.dataDT = (DataTable)this.dgvProductionLine.DataSource;
                    base.DialogResult = DialogResult.OK;
                }
            }
            else if (this.dgvProductionLine.CurrentCell != null)
            {
                this.ProductionLineRow = this.dgvProductionLine.GetDataRow(this.dgvProductionLine.CurrentCell.RowIndex);
                base.DialogResult = DialogResult.OK;
            }
            base.Close();
        }


        public System.Data.DataTable dataDT
        {
            get
            {
                return this._dataDT;
            }
            set
            {
                this._dataDT = value;
            }
        }

        [Description("获取或者设定画面的数据源。")]
        public DataTable DataSource
        {
            get
            {
                return this._dataSource;
            }
            set
            {
                this._dataSource = value;
            }
        }

        public DataRow ProductionLineRow
        {
            get
            {
                return this._productionLineRow;
            }
            set
            {
                this._productionLineRow = value;
            }
        }


        /// <summary>
        /// Header cells report index -1 and are ignored. In multi-select mode a double-click does
        /// not commit, so clicking check boxes cannot close the dialog by accident.
        /// </summary>
        private void dgvProductionLine_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if ((-1 < e.RowIndex) && (-1 < e.ColumnIndex))
                {
                    if (!this.Sel.Visible)
                    {
                        this.Commit();
                    }
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.HandleEventException(base.ToString(), MethodBase.GetCurrentMethod().Name, base.Text, exception);
            }
        }

        private void dgvProductionLine_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+C copies the current cell's shown text. The empty check matters because
                // Clipboard.SetText throws on an empty string. Enter commits in both modes.
                if (e.KeyData == (Keys.Control | Keys.C))
                {
                    if ((this.dgvProductionLine.CurrentRow != null) && !string.IsNullOrEmpty(string.Concat(this.dgvProductionLine.CurrentRow.Cells[this.dgvProductionLine.CurrentCell.ColumnIndex].EditedFormattedValue)))
                    {
                        Clipboard.SetText(string.Concat(this.dgvProductionLine.CurrentRow.Cells[this.dgvProductionLine.CurrentCell.ColumnIndex].EditedFormattedValue));
                    }
                }
                else if (e.KeyData == Keys.Return)
                {
                    this.Commit();
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.HandleEventException(base.ToString(), MethodBase.GetCurrentMethod().Name, base.Text, exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a DataView RowFilter; for example, code "A1" with an empty name gives "(1=1 AND
        /// ProductionLineCode LIKE '%A1%')". The "1=1" lets each condition start with AND.
        /// Emptiness is tested before trimming, so whitespace-only input adds LIKE '%%'.
        /// </summary>
        private string GetFilterExpression()
        {
            StringBuilder expression = new StringBuilder();
            expression.Append("(1=1");
            if (!string.IsNullOrEmpty(this.txtProductionLineCode.Text))
            {
                expression.Append(string.Format(" AND ProductionLineCode LIKE '%{0}%'", Utility.SelectFilterLike(this.txtProductionLineCode.Text.Trim())));
            }
            if (!string.IsNullOrEmpty(this.txtProductionLineName.Text))
            {
                expression.Append(string.Format(" AND ProductionLineName LIKE '%{0}%'", Utility.SelectFilterLike(this.txtProductionLineName.Text.Trim())));
            }
            expression.Append(")");
            return expression.ToString();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(S_CMN_015));
            this.lblProductionLineName = new C_Label();
            this.lblProductionLineCode = new C_Label();
            this.txtProductionLineName = new TextBox();
            this.dgvProductionLine = new C_DataGridView();
            this.btnSearch = new C_Button();
            this.txtProductionLineCode = new TextBox();
            this.btnClose = new C_Button();
            this.btnOK = new C_Button();
            this.chkChooseAll = new C_CheckBox();
            this.btnClearCondition = new C_Button();
            this.ProductionLineID = new DataGridViewTextBoxColumn();
            this.Sel = new DataGridViewCheckBoxColumn();
            this.ProductionLineCode = new DataGridViewTextBoxColumn();
            this.ProductionLineName = new DataGridViewTextBoxColumn();
            ((ISupportInitialize) this.dgvProductionLine).BeginInit();
            base.SuspendLayout();
            this.lblProductionLineName.AutoSize = true;
            this.lblProductionLineName.BackColor = Color.Transparent;
            this.lblProductionLineName.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblProductionLineName.ForeColor = SystemColors.ControlText;
            this.lblProductionLineName.Location = new Point(0xd3, 0x10);
            this.lblProductionLineName.Name = "lblProductionLineName";
            this.lblProductionLineName.Size = new Size(0x41, 12);
            this.lblProductionLineName.TabIndex = 2;
            this.lblProductionLineName.Text = "生产线名称";
            this.lblProductionLineCode.AutoSize = true;
            this.lblProductionLineCode.BackColor = Color.Transparent;
            this.lblProductionLineCode.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblProductionLineCode.ForeColor = SystemColors.ControlText;
            this.lblProductionLineCode.Location = new Point(0x0C, 0x10);
            this.lblProductionLineCode.Name = "lblProductionLineCode";
            this.lblProductionLineCode.Size = new Size(0x41, 12);
            this.lblProductionLineCode.TabIndex = 0;
            this.lblProductionLineCode.Text = "生产线编码";
            this.txtProductionLineName.Font = new Font("宋体", 9f);
            this.txtProductionLineName.Location = new Point(0x11a, 0x0b);
            this.txtProductionLineName.Margin = new Padding(3, 2, 3, 2);
            this.txtProductionLineName.MaxLength = 20;
            this.txtProductionLineName.Name = "txtProductionLineName";
            this.txtProductionLineName.Size = new Size(0x7a, 0x15);
            this.txtProductionLineName.TabIndex = 3;
            this.dgvProductionLine.AllowUserToAddRows = false;
            this.dgvProductionLine.AllowUserToDeleteRows = false;
            this.dgvProductionLine.AllowUserToModifyRows = true;
            this.dgvProductionLine.AllowUserToOrderColumns = true;
            this.dgvProductionLine.AllowUserToResizeRows = false;
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.BackColor = Color.FromArgb(0xeb, 0xeb, 0xeb);
            this.dgvProductionLine.AlternatingRowsDefaultCellStyle = style;
            this.dgvProductionLine.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvProductionLine.CellBackColorNochanged = Color.FromArgb(0xff, 0xff, 0xff);
            this.dgvProductionLine.CellBackColorReadOnly = SystemColors.Control;
            this.dgvProductionLine.CellHeight = 0x17;
            this.dgvProductionLine.ChildNodeColumnName = null;
            this.dgvProductionLine.ChildNodeColumnText = null;
            this.dgvProductionLine.ColumnDeep = 1;
            this.dgvProductionLine.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = Color.FromArgb(0x30, 0x3a, 70);
            style2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style2.ForeColor = Color.White;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.dgvProductionLine.ColumnHeadersDefaultCellStyle = style2;
            this.dgvProductionLine.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProductionLine.Columns.AddRange(new DataGridViewColumn[] { this.ProductionLineID, this.Sel, this.ProductionLineCode, this.ProductionLineName });
            this.dgvProductionLine.ColumnTreeView = null;
            this.dgvProductionLine.ContextMenuVisible = C_DataGridView.ContextMenuVisibleFlags.None;
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = SystemColors.Window;
            style3.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style3.ForeColor = SystemColors.ControlText;
            style3.SelectionBackColor = SystemColors.Highlight;
            style3.SelectionForeColor = SystemColors.HighlightText;
            style3.WrapMode = DataGridViewTriState.False;
            this.dgvProductionLine.DefaultCellStyle = style3;
            this.dgvProductionLine.DynamicColumnName = "";
            this.dgvProductionLine.EnableHeadersVisualStyles = false;
            this.dgvProductionLine.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.dgvProductionLine.HorizontalMergeColumn = null;
            this.dgvProductionLine.IsAutoCountSum = true;
            this.dgvProductionLine.IsAutoResizeColumns = false;
            this.dgvProductionLine.IsClickF12 = false;
            this.dgvProductionLine.IsOpenMergeCellFlag = false;
            this.dgvProductionLine.IsSubTotalFlag = false;
            this.dgvProductionLine.IsTopDeep = false;
            this.dgvProductionLine.Location = new Point(14, 0x2a);
            this.dgvProductionLine.Margin = new Padding(3, 2, 3, 2);
            this.dgvProductionLine.MergeColumnNames = null;
            this.dgvProductionLine.MergeDetailColumnNames = null;
            this.dgvProductionLine.MergeDetailOnlyColumn = null;
            this.dgvProductionLine.MergeOnlyColumn = null;
            this.dgvProductionLine.MultiSelect = false;
            this.dgvProductionLine.Name = "dgvProductionLine";
            this.dgvProductionLine.RefreshAtHscroll = false;
            this.dgvProductionLine.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            style4.SelectionBackColor = Color.FromArgb(0x9f, 0x27, 0x27);
            this.dgvProductionLine.RowsDefaultCellStyle = style4;
            this.dgvProductionLine.RowTemplate.Height = 0x15;
            this.dgvProductionLine.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductionLine.Size = new Size(0x257, 0x156);
            this.dgvProductionLine.SortOrderColumnName = null;
            this.dgvProductionLine.TabIndex = 6;
            this.dgvProductionLine.Tag = true;
            this.dgvProductionLine.TotalSumColumns = null;
            this.dgvProductionLine.ViewRowFilter = "";
            this.dgvProductionLine.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgvProductionLine_CellMouseDoubleClick);
            this.dgvProductionLine.KeyDown += new KeyEventHandler(this.dgvProductionLine_KeyDown);
            this.btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSearch.BackColor = Color.Transparent;
            this.btnSearch.BackgroundImage = (Image)manager.GetObject("btnSearch.BackgroundImage");
            this.btnSearch.Font = new Font("宋体", 9f);
            this.btnSearch.ForeColor = Color.White;
            this.btnSearch.Location = new Point(0x1b5, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(0x55, 30);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.txtProductionLineCode.CharacterCasing = CharacterCasing.Upper;
            this.txtProductionLineCode.Font = new Font("宋体", 9f);
            this.txtProductionLineCode.ImeMode = ImeMode.Off;
            this.txtProductionLineCode.Location = new Point(0x53, 0x0b);
            this.txtProductionLineCode.Margin = new Padding(3, 2, 3, 2);
            this.txtProductionLineCode.MaxLength = 0x15;
            this.txtProductionLineCode.Name = "txtProductionLineCode";
            this.txtProductionLineCode.Size = new Size(0x7a, 0x15);
            this.txtProductionLineCode.TabIndex = 1;
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImage = (Image)manager.GetObject("btnClose.BackgroundImage");
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Font = new Font("宋体", 9f);
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(528, 0x185);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x55, 30);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.BackgroundImage = (Image)manager.GetObject("btnOK.BackgroundImage");
            this.btnOK.Font = new Font("宋体", 9f);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(0x1b5, 0x185);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x55, 30);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.chkChooseAll.AutoSize = true;
            this.chkChooseAll.BackColor = Color.Transparent;
            this.chkChooseAll.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.chkChooseAll.Location = new Point(0x18, 0x185);
            this.chkChooseAll.Name = "chkChooseAll";
            this.chkChooseAll.Size = new Size(0x30, 0x10);
            this.chkChooseAll.TabIndex = 7;
            this.chkChooseAll.Text = "全选";
            this.chkChooseAll.UseVisualStyleBackColor = false;
            this.chkChooseAll.CheckedChanged += new EventHandler(this.chkChooseAll_CheckedChanged);
            this.btnClearCondition.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClearCondition.BackColor = Color.Transparent;
            this.btnClearCondition.BackgroundImage = (Image)manager.GetObject("btnClearCondition.BackgroundImage");
            this.btnClearCondition.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnClearCondition.ForeColor = Color.White;
            this.btnClearCondition.Location = new Point(528, 7);
            this.btnClearCondition.Name = "btnClearCondition";
            this.btnClearCondition.Size = new Size(0x55, 30);
            this.btnClearCondition.TabIndex = 5;
            this.btnClearCondition.Text = "清空条件";
            this.btnClearCondition.UseVisualStyleBackColor = false;
            this.btnClearCondition.Click += new EventHandler(this.btnClearCondition_Click);
            this.ProductionLineID.DataPropertyName = "ProductionLineID";
            this.ProductionLineID.HeaderText = "ProductionLineID";
            this.ProductionLineID.Name = "ProductionLineID";
            this.ProductionLineID.ReadOnly = true;
            this.ProductionLineID.Visible = false;
            this.Sel.DataPropertyName = "Sel";
            this.Sel.FalseValue = "0";
            this.Sel.HeaderText = "选择";
            this.Sel.IndeterminateValue = "0";
            this.Sel.Name = "Sel";
            this.Sel.Resizable = DataGridViewTriState.True;
            this.Sel.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Sel.TrueValue = "1";
            this.Sel.Visible = false;
            this.ProductionLineCode.DataPropertyName = "ProductionLineCode";
            this.ProductionLineCode.HeaderText = "生产线编码";
            this.ProductionLineCode.Name = "ProductionLineCode";
            this.ProductionLineCode.ReadOnly = true;
            this.ProductionLineCode.Width = 120;
            this.ProductionLineName.DataPropertyName = "ProductionLineName";
            this.ProductionLineName.HeaderText = "生产线名称";
            this.ProductionLineName.Name = "ProductionLineName";
            this.ProductionLineName.ReadOnly = true;
            this.ProductionLineName.Width = 120;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnClose;
            base.ClientSize = new Size(0x271, 0x1bc);
            base.Controls.Add(this.btnClearCondition);
            base.Controls.Add(this.chkChooseAll);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.lblProductionLineName);
            base.Controls.Add(this.lblProductionLineCode);
            base.Controls.Add(this.txtProductionLineName);
            base.Controls.Add(this.dgvProductionLine);
            base.Controls.Add(this.btnSearch);
            base.Controls.Add(this.txtProductionLineCode);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.IsSaveFormSize = false;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "S_CMN_015";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.StatusSizingGrip = false;
            this.Text = "生产线控件";
            base.Load += new EventHandler(this.S_CMN_015_Load);
            base.Controls.SetChildIndex(this.txtProductionLineCode, 0);
            base.Controls.SetChildIndex(this.btnSearch, 0);
            base.Controls.SetChildIndex(this.dgvProductionLine, 0);
            base.Controls.SetChildIndex(this.txtProductionLineName, 0);
            base.Controls.SetChildIndex(this.lblProductionLineCode, 0);
            base.Controls.SetChildIndex(this.lblProductionLineName, 0);
            base.Controls.SetChildIndex(this.btnClose, 0);
            base.Controls.SetChildIndex(this.btnOK, 0);
            base.Controls.SetChildIndex(this.chkChooseAll, 0);
            base.Controls.SetChildIndex(this.btnClearCondition, 0);
            ((ISupportInitialize) this.dgvProductionLine).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// With AutoGenerateColumns off, only the four designer columns appear, whatever columns
        /// the bound table has. A search runs at load only if the name box already holds text;
        /// otherwise the grid starts empty.
        /// </summary>
        private void S_CMN_015_Load(object sender, EventArgs e)
        {
            try
            {
                this.dgvProductionLine.AutoGenerateColumns = false;
                if (!string.IsNullOrEmpty(this.txtProductionLineName.Text))
                {
                    this.Search();
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.HandleEventException(base.ToString(), MethodBase.GetCurrentMethod().Name, base.Text, exception);
            }
        }


        /// <summary>
        /// DataSource must be set before this runs; if it is null, Copy throws and the calling
        /// handler reports the error.
        /// </summary>
        private void Search()
        {
            this.dgvProductionLine.DataSource = null;

            // Filtering a copy leaves the caller's table and its DefaultView untouched, and
            // ToTable yields a separate table, so Sel edits in the grid never reach DataSource.
            DataTable table = this.DataSource.Copy();

            table.DefaultView.RowFilter = this.GetFilterExpression();
            this.dgvProductionLine.DataSource = table.DefaultView.ToTable();

            this.dgvProductionLine.Focus();
            if (this.dgvProductionLine.RowCount <= 0)
            {
                MessageBox.Show(ControlsTips.DK_SearchBox_NoResult, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtProductionLineName.Focus();
                // With no rows, OK is disabled so an empty result cannot be committed; a later
                // search with hits enables it again.
                this.btnOK.Enabled = false;
            }
            else
            {
                this.btnOK.Enabled = true;
            }
        }

    }
}
