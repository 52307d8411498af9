namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchBox
{
    partial class SearchBoxForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvSelected = new Basics.BaseControls.C_DataGridView();
            this.colSel = new Basics.BaseControls.C_DGV_Column_CheckBox();
            this.btnOK = new WinForm.Controls.BtnButton();
            this.btnCancel = new WinForm.Controls.BtnButton();
            this.grpQueryConditions = new WinForm.Controls.GrpCollapsible();
            this.dgvChecked = new Basics.BaseControls.C_DataGridView();
            this.colChk = new Basics.BaseControls.C_DGV_Column_CheckBox();
            this.splSplitContainer = new WinForm.Controls.SplSplitContainer();
            this.tsrPlan = new WinForm.Controls.TsrToolStrip();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbtnClearCondition = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnAdaptive = new System.Windows.Forms.ToolStripButton();
            this.pnlBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChecked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splSplitContainer)).BeginInit();
            this.splSplitContainer.Panel1.SuspendLayout();
            this.splSplitContainer.Panel2.SuspendLayout();
            this.splSplitContainer.SuspendLayout();
            this.tsrPlan.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBack
            // 
            this.pnlBack.Controls.Add(this.btnCancel);
            this.pnlBack.Controls.Add(this.btnOK);
            this.pnlBack.Controls.Add(this.splSplitContainer);
            this.pnlBack.Controls.Add(this.grpQueryConditions);
            this.pnlBack.Size = new System.Drawing.Size(484, 440);
            // 
            // dgvSelected
            // 
            this.dgvSelected.AllowUserToAddRows = false;
            this.dgvSelected.AllowUserToDeleteRows = false;
            this.dgvSelected.AllowUserToModifyRows = true;
            this.dgvSelected.AllowUserToOrderColumns = true;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.dgvSelected.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSelected.CellBackColorNochanged = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvSelected.CellBackColorReadOnly = System.Drawing.SystemColors.Control;
            this.dgvSelected.CellHeight = 25;
            this.dgvSelected.ChildNodeColumnName = null;
            this.dgvSelected.ChildNodeColumnText = null;
            this.dgvSelected.ColumnDeep = 1;
            this.dgvSelected.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(58)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSelected.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvSelected.ColumnHeadersHeight = 25;
            this.dgvSelected.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSelected.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSel});
            this.dgvSelected.ColumnTreeView = null;
            this.dgvSelected.ContextMenuVisible = Brisalin.LANLEVO.PRD.Basics.BaseControls.C_DataGridView.ContextMenuVisibleFlags.ColumnShow;
            this.dgvSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSelected.DynamicColumnName = "";
            this.dgvSelected.EnableHeadersVisualStyles = false;
            this.dgvSelected.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvSelected.FormatQuantityColumns = null;
            this.dgvSelected.IsAutoCountSum = true;
            this.dgvSelected.IsAutoResizeColumns = false;
            this.dgvSelected.IsClickF12 = false;
            this.dgvSelected.IsOpenMergeCellFlag = false;
            this.dgvSelected.IsSubTotalFlag = false;
            this.dgvSelected.Location = new System.Drawing.Point(0, 0);
            this.dgvSelected.MergeColumnNames = null;
            this.dgvSelected.MergeDetailColumnNames = null;
            this.dgvSelected.MergeDetailOnlyColumn = null;
            this.dgvSelected.MergeOnlyColumn = null;
            this.dgvSelected.MultiSelect = false;
            this.dgvSelected.Name = "dgvSelected";
            this.dgvSelected.RefreshAtHscroll = false;
            this.dgvSelected.RowHeadersWidth = 50;
            this.dgvSelected.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
            this.dgvSelected.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvSelected.RowTemplate.Height = 23;
            this.dgvSelected.Size = new System.Drawing.Size(460, 151);
            this.dgvSelected.SortOrderColumnName = null;
            this.dgvSelected.TabIndex = 0;
            this.dgvSelected.Tag = true;
            this.dgvSelected.TotalSumColumns = null;
            this.dgvSelected.ViewRowFilter = "";
            this.dgvSelected.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSelected_CellDoubleClick);
            this.dgvSelected.Sorted += new System.EventHandler(this.dgvSelected_Sorted);
            // 
            // colSel
            // 
            this.colSel.DataPropertyName = "SEL";
            this.colSel.FalseValue = "0";
            this.colSel.HeaderText = "选择";
            this.colSel.Name = "colSel";
            this.colSel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colSel.TrueValue = "1";
            this.colSel.Width = 55;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(296, 407);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定(&S)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(387, 407);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消(&X)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpQueryConditions
            // 
            this.grpQueryConditions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpQueryConditions.Location = new System.Drawing.Point(12, 40);
            this.grpQueryConditions.Name = "grpQueryConditions";
            this.grpQueryConditions.Size = new System.Drawing.Size(460, 50);
            this.grpQueryConditions.TabIndex = 0;
            this.grpQueryConditions.TabStop = false;
            this.grpQueryConditions.Text = "查询条件";
            // 
            // dgvChecked
            // 
            this.dgvChecked.AllowUserToAddRows = false;
            this.dgvChecked.AllowUserToDeleteRows = false;
            this.dgvChecked.AllowUserToModifyRows = true;
            this.dgvChecked.AllowUserToOrderColumns = true;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.dgvChecked.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvChecked.CellBackColorNochanged = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvChecked.CellBackColorReadOnly = System.Drawing.SystemColors.Control;
            this.dgvChecked.CellHeight = 25;
            this.dgvChecked.ChildNodeColumnName = null;
            this.dgvChecked.ChildNodeColumnText = null;
            this.dgvChecked.ColumnDeep = 1;
            this.dgvChecked.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(58)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChecked.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvChecked.ColumnHeadersHeight = 25;
            this.dgvChecked.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvChecked.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChk});
            this.dgvChecked.ColumnTreeView = null;
            this.dgvChecked.ContextMenuVisible = Brisalin.LANLEVO.PRD.Basics.BaseControls.C_DataGridView.ContextMenuVisibleFlags.ColumnShow;
            this.dgvChecked.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChecked.DynamicColumnName = "";
            this.dgvChecked.EnableHeadersVisualStyles = false;
            this.dgvChecked.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvChecked.FormatQuantityColumns = null;
            this.dgvChecked.IsAutoCountSum = true;
            this.dgvChecked.IsAutoResizeColumns = false;
            this.dgvChecked.IsClickF12 = false;
            this.dgvChecked.IsOpenMergeCellFlag = false;
            this.dgvChecked.IsSubTotalFlag = false;
            this.dgvChecked.Location = new System.Drawing.Point(0, 0);
            this.dgvChecked.MergeColumnNames = null;
            this.dgvChecked.MergeDetailColumnNames = null;
            this.dgvChecked.MergeDetailOnlyColumn = null;
            this.dgvChecked.MergeOnlyColumn = null;
            this.dgvChecked.MultiSelect = false;
            this.dgvChecked.Name = "dgvChecked";
            this.dgvChecked.RefreshAtHscroll = false;
            this.dgvChecked.RowHeadersWidth = 50;
            this.dgvChecked.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
            this.dgvChecked.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvChecked.RowTemplate.Height = 23;
            this.dgvChecked.Size = new System.Drawing.Size(460, 150);
            this.dgvChecked.SortOrderColumnName = null;
            this.dgvChecked.TabIndex = 0;
            this.dgvChecked.Tag = true;
            this.dgvChecked.TotalSumColumns = null;
            this.dgvChecked.ViewRowFilter = "";
            this.dgvChecked.Sorted += new System.EventHandler(this.dgvChecked_Sorted);
            // 
            // colChk
            // 
            this.colChk.DataPropertyName = "SEL";
            this.colChk.FalseValue = "0";
            this.colChk.HeaderText = "选择";
            this.colChk.Name = "colChk";
            this.colChk.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colChk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colChk.TrueValue = "1";
            this.colChk.Width = 55;
            // 
            // splSplitContainer
            // 
            this.splSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splSplitContainer.Location = new System.Drawing.Point(12, 96);
            this.splSplitContainer.Name = "splSplitContainer";
            this.splSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splSplitContainer.Panel1
            // 
            this.splSplitContainer.Panel1.Controls.Add(this.dgvSelected);
            // 
            // splSplitContainer.Panel2
            // 
            this.splSplitContainer.Panel2.Controls.Add(this.dgvChecked);
            this.splSplitContainer.Size = new System.Drawing.Size(460, 305);
            this.splSplitContainer.SplitterDistance = 151;
            this.splSplitContainer.TabIndex = 1;
            // 
            // tsrPlan
            // 
            this.tsrPlan.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsrPlan.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSearch,
            this.tsbtnClearCondition,
            this.toolStripSeparator4,
            this.tsbtnAdaptive});
            this.tsrPlan.Location = new System.Drawing.Point(0, 0);
            this.tsrPlan.Name = "tsrPlan";
            this.tsrPlan.Size = new System.Drawing.Size(484, 35);
            this.tsrPlan.TabIndex = 1000;
            this.tsrPlan.Text = "tsrToolStrip1";
            // 
            // tsbtnSearch
            // 
            this.tsbtnSearch.AutoSize = false;
            this.tsbtnSearch.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsbtnSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSearch.Size = new System.Drawing.Size(60, 25);
            this.tsbtnSearch.Text = "查询(&Q)";
            this.tsbtnSearch.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // tsbtnClearCondition
            // 
            this.tsbtnClearCondition.AutoSize = false;
            this.tsbtnClearCondition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsbtnClearCondition.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnClearCondition.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnClearCondition.Name = "tsbtnClearCondition";
            this.tsbtnClearCondition.Size = new System.Drawing.Size(80, 25);
            this.tsbtnClearCondition.Text = "清空条件(&C)";
            this.tsbtnClearCondition.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.AutoSize = false;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnAdaptive
            // 
            this.tsbtnAdaptive.AutoSize = false;
            this.tsbtnAdaptive.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsbtnAdaptive.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnAdaptive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAdaptive.Name = "tsbtnAdaptive";
            this.tsbtnAdaptive.Size = new System.Drawing.Size(90, 25);
            this.tsbtnAdaptive.Text = "自适应列宽(&A)";
            this.tsbtnAdaptive.Click += new System.EventHandler(this.tsbtnAdaptive_Click);
            // 
            // SearchBoxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 462);
            this.Controls.Add(this.tsrPlan);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "SearchBoxForm";
            this.Text = "SearchBoxForm";
            this.Controls.SetChildIndex(this.pnlBack, 0);
            this.Controls.SetChildIndex(this.tsrPlan, 0);
            this.pnlBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChecked)).EndInit();
            this.splSplitContainer.Panel1.ResumeLayout(false);
            this.splSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splSplitContainer)).EndInit();
            this.splSplitContainer.ResumeLayout(false);
            this.tsrPlan.ResumeLayout(false);
            this.tsrPlan.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region 控件成员
        /// <summary>
        /// 检索结果列表
        /// </summary>
        protected Basics.BaseControls.C_DataGridView dgvSelected;
        /// <summary>
        /// 已选择列表
        /// </summary>
        protected Basics.BaseControls.C_DataGridView dgvChecked;

        /// <summary>
        /// 查询条件
        /// </summary>
        protected Brisalin.WinForm.Controls.GrpCollapsible grpQueryConditions;

        /// <summary>
        /// 列表分割容器
        /// </summary>
        protected Brisalin.WinForm.Controls.SplSplitContainer splSplitContainer;

        /// <summary>
        /// 取消按钮
        /// </summary>
        protected Brisalin.WinForm.Controls.BtnButton btnCancel;
        /// <summary>
        /// 确定按钮
        /// </summary>
        protected Brisalin.WinForm.Controls.BtnButton btnOK;

        /// <summary>
        /// 复选框列
        /// </summary>
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_DGV_Column_CheckBox colChk;
        /// <summary>
        /// 复选框列
        /// </summary>
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_DGV_Column_CheckBox colSel;
        /// <summary>
        /// 查询按钮
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbtnSearch;
        /// <summary>
        /// 清除条件按钮
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbtnClearCondition;
        /// <summary>
        /// 分隔符
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// 自适应列宽按钮
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbtnAdaptive;

        /// <summary>
        /// 工具条
        /// </summary>
        protected Brisalin.WinForm.Controls.TsrToolStrip tsrPlan;
        #endregion
    }
}
