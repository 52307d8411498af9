namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    partial class S_CMN_009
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S_CMN_009));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblGroutingLineCode = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label();
            this.txtGroutingLineCode = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_TextBox();
            this.lblGroutingLineName = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label();
            this.txtGroutingLineName = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_TextBox();
            this.dgvGroutingLine = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_DataGridView();
            this.btnSearch = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Button();
            this.btnOK = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Button();
            this.btnClose = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Button();
            this.cbSelectAll = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_CheckBox();
            this.lblUserCode = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label();
            this.txtUserCode = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_TextBox();
            this.btnClearCondition = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Button();
            this.GroutingLineID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.GroutingLineCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroutingLineName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GMOULDSTATUSNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoGroutingRreason = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroutingLine)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGroutingLineCode
            // 
            this.lblGroutingLineCode.AutoSize = true;
            this.lblGroutingLineCode.BackColor = System.Drawing.Color.Transparent;
            this.lblGroutingLineCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGroutingLineCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblGroutingLineCode.Image = ((System.Drawing.Image)(resources.GetObject("lblGroutingLineCode.Image")));
            this.lblGroutingLineCode.Location = new System.Drawing.Point(13, 16);
            this.lblGroutingLineCode.Name = "lblGroutingLineCode";
            this.lblGroutingLineCode.Size = new System.Drawing.Size(65, 12);
            this.lblGroutingLineCode.TabIndex = 0;
            this.lblGroutingLineCode.Text = "成型线编码";
            // 
            // txtGroutingLineCode
            // 
            this.txtGroutingLineCode.BackColor = System.Drawing.SystemColors.Window;
            ((Brisalin.LANLEVO.PRD.Basics.BaseControls.DKTextBox)(this.txtGroutingLineCode)).BackgroundColor = System.Drawing.SystemColors.Window;
            this.txtGroutingLineCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ((Brisalin.LANLEVO.PRD.Basics.BaseControls.DKTextBoxBase)(this.txtGroutingLineCode)).ErrorMessage = "";
            this.txtGroutingLineCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtGroutingLineCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtGroutingLineCode.Location = new System.Drawing.Point(84, 12);
            this.txtGroutingLineCode.Name = "txtGroutingLineCode";
            this.txtGroutingLineCode.Size = new System.Drawing.Size(100, 21);
            this.txtGroutingLineCode.TabIndex = 1;
            // 
            // lblGroutingLineName
            // 
            this.lblGroutingLineName.AutoSize = true;
            this.lblGroutingLineName.BackColor = System.Drawing.Color.Transparent;
            this.lblGroutingLineName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGroutingLineName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblGroutingLineName.Image = ((System.Drawing.Image)(resources.GetObject("lblGroutingLineName.Image")));
            this.lblGroutingLineName.Location = new System.Drawing.Point(190, 16);
            this.lblGroutingLineName.Name = "lblGroutingLineName";
            this.lblGroutingLineName.Size = new System.Drawing.Size(65, 12);
            this.lblGroutingLineName.TabIndex = 2;
            this.lblGroutingLineName.Text = "成型线名称";
            // 
            // txtGroutingLineName
            // 
            this.txtGroutingLineName.BackColor = System.Drawing.SystemColors.Window;
            ((Brisalin.LANLEVO.PRD.Basics.BaseControls.DKTextBox)(this.txtGroutingLineName)).BackgroundColor = System.Drawing.SystemColors.Window;
            ((Brisalin.LANLEVO.PRD.Basics.BaseControls.DKTextBoxBase)(this.txtGroutingLineName)).ErrorMessage = "";
            this.txtGroutingLineName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtGroutingLineName.Location = new System.Drawing.Point(261, 12);
            this.txtGroutingLineName.Name = "txtGroutingLineName";
            this.txtGroutingLineName.Size = new System.Drawing.Size(100, 21);
            this.txtGroutingLineName.TabIndex = 3;
            // 
            // dgvGroutingLine
            // 
            this.dgvGroutingLine.AllowUserToAddRows = false;
            this.dgvGroutingLine.AllowUserToDeleteRows = false;
            this.dgvGroutingLine.AllowUserToModifyRows = true;
            this.dgvGroutingLine.AllowUserToOrderColumns = true;
            this.dgvGroutingLine.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.dgvGroutingLine.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGroutingLine.CellBackColorNochanged = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvGroutingLine.CellBackColorReadOnly = System.Drawing.SystemColors.Control;
            this.dgvGroutingLine.CellHeight = 23;
            this.dgvGroutingLine.ChildNodeColumnName = null;
            this.dgvGroutingLine.ChildNodeColumnText = null;
            this.dgvGroutingLine.ColumnDeep = 1;
            this.dgvGroutingLine.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(58)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGroutingLine.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvGroutingLine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvGroutingLine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GroutingLineID,
            this.sel,
            this.GroutingLineCode,
            this.GroutingLineName,
            this.userCode,
            this.GMOULDSTATUSNAME,
            this.NoGroutingRreason,
            this.CreateTime});
            this.dgvGroutingLine.ColumnTreeView = null;
            this.dgvGroutingLine.ContextMenuVisible = Brisalin.LANLEVO.PRD.Basics.BaseControls.C_DataGridView.ContextMenuVisibleFlags.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGroutingLine.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvGroutingLine.DynamicColumnName = "";
            this.dgvGroutingLine.EnableHeadersVisualStyles = false;
            this.dgvGroutingLine.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvGroutingLine.HorizontalMergeColumn = null;
            this.dgvGroutingLine.IsAutoCountSum = true;
            this.dgvGroutingLine.IsAutoResizeColumns = false;
            this.dgvGroutingLine.IsClickF12 = false;
            this.dgvGroutingLine.IsOpenMergeCellFlag = false;
            this.dgvGroutingLine.IsSubTotalFlag = false;
            this.dgvGroutingLine.IsTopDeep = false;
            this.dgvGroutingLine.Location = new System.Drawing.Point(14, 42);
            this.dgvGroutingLine.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvGroutingLine.MergeColumnNames = null;
            this.dgvGroutingLine.MergeDetailColumnNames = null;
            this.dgvGroutingLine.MergeDetailOnlyColumn = null;
            this.dgvGroutingLine.MergeOnlyColumn = null;
            this.dgvGroutingLine.MultiSelect = false;
            this.dgvGroutingLine.Name = "dgvGroutingLine";
            this.dgvGroutingLine.RefreshAtHscroll = false;
            this.dgvGroutingLine.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
            this.dgvGroutingLine.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvGroutingLine.RowTemplate.Height = 21;
            this.dgvGroutingLine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGroutingLine.Size = new System.Drawing.Size(718, 387);
            this.dgvGroutingLine.SortOrderColumnName = null;
            this.dgvGroutingLine.TabIndex = 8;
            this.dgvGroutingLine.Tag = true;
            this.dgvGroutingLine.TotalSumColumns = null;
            this.dgvGroutingLine.ViewRowFilter = "";
            this.dgvGroutingLine.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGroutingLine_CellDoubleClick);
            this.dgvGroutingLine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvOrganization_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.Font = new System.Drawing.Font("宋体", 9F);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(556, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(85, 30);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.Font = new System.Drawing.Font("宋体", 9F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(556, 434);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 30);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("宋体", 9F);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(647, 434);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 30);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cbSelectAll
            // 
            this.cbSelectAll.AutoSize = true;
            this.cbSelectAll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbSelectAll.Location = new System.Drawing.Point(15, 434);
            this.cbSelectAll.Name = "cbSelectAll";
            this.cbSelectAll.Size = new System.Drawing.Size(48, 16);
            this.cbSelectAll.TabIndex = 9;
            this.cbSelectAll.Text = "全选";
            this.cbSelectAll.UseVisualStyleBackColor = true;
            this.cbSelectAll.CheckedChanged += new System.EventHandler(this.cbSelectAll_CheckedChanged);
            // 
            // lblUserCode
            // 
            this.lblUserCode.AutoSize = true;
            this.lblUserCode.BackColor = System.Drawing.Color.Transparent;
            this.lblUserCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUserCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUserCode.Image = ((System.Drawing.Image)(resources.GetObject("lblUserCode.Image")));
            this.lblUserCode.Location = new System.Drawing.Point(367, 16);
            this.lblUserCode.Name = "lblUserCode";
            this.lblUserCode.Size = new System.Drawing.Size(53, 12);
            this.lblUserCode.TabIndex = 4;
            this.lblUserCode.Text = "成型工号";
            // 
            // txtUserCode
            // 
            this.txtUserCode.BackColor = System.Drawing.SystemColors.Window;
            ((Brisalin.LANLEVO.PRD.Basics.BaseControls.DKTextBox)(this.txtUserCode)).BackgroundColor = System.Drawing.SystemColors.Window;
            this.txtUserCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ((Brisalin.LANLEVO.PRD.Basics.BaseControls.DKTextBoxBase)(this.txtUserCode)).ErrorMessage = "";
            this.txtUserCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUserCode.Location = new System.Drawing.Point(426, 12);
            this.txtUserCode.Name = "txtUserCode";
            this.txtUserCode.Size = new System.Drawing.Size(100, 21);
            this.txtUserCode.TabIndex = 5;
            // 
            // btnClearCondition
            // 
            this.btnClearCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearCondition.BackColor = System.Drawing.Color.Transparent;
            this.btnClearCondition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearCondition.BackgroundImage")));
            this.btnClearCondition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClearCondition.ForeColor = System.Drawing.Color.White;
            this.btnClearCondition.Location = new System.Drawing.Point(647, 6);
            this.btnClearCondition.Name = "btnClearCondition";
            this.btnClearCondition.Size = new System.Drawing.Size(85, 30);
            this.btnClearCondition.TabIndex = 7;
            this.btnClearCondition.Text = "清空条件";
            this.btnClearCondition.UseVisualStyleBackColor = false;
            this.btnClearCondition.Click += new System.EventHandler(this.btnClearCondition_Click);
            // 
            // GroutingLineID
            // 
            this.GroutingLineID.DataPropertyName = "GroutingLineID";
            this.GroutingLineID.HeaderText = "GroutingLineID";
            this.GroutingLineID.Name = "GroutingLineID";
            this.GroutingLineID.ReadOnly = true;
            this.GroutingLineID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.GroutingLineID.Visible = false;
            // 
            // sel
            // 
            this.sel.DataPropertyName = "sel";
            this.sel.FalseValue = "0";
            this.sel.HeaderText = "选择";
            this.sel.IndeterminateValue = "0";
            this.sel.Name = "sel";
            this.sel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.sel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.sel.TrueValue = "1";
            this.sel.Visible = false;
            this.sel.Width = 50;
            // 
            // GroutingLineCode
            // 
            this.GroutingLineCode.DataPropertyName = "GroutingLineCode";
            this.GroutingLineCode.HeaderText = "成型线编码";
            this.GroutingLineCode.Name = "GroutingLineCode";
            this.GroutingLineCode.ReadOnly = true;
            this.GroutingLineCode.Width = 150;
            // 
            // GroutingLineName
            // 
            this.GroutingLineName.DataPropertyName = "GroutingLineName";
            this.GroutingLineName.HeaderText = "成型线名称";
            this.GroutingLineName.Name = "GroutingLineName";
            this.GroutingLineName.ReadOnly = true;
            this.GroutingLineName.Width = 150;
            // 
            // userCode
            // 
            this.userCode.DataPropertyName = "userCodeList";
            this.userCode.HeaderText = "成型工号";
            this.userCode.Name = "userCode";
            this.userCode.ReadOnly = true;
            this.userCode.Width = 150;
            // 
            // GMOULDSTATUSNAME
            // 
            this.GMOULDSTATUSNAME.DataPropertyName = "GMOULDSTATUSNAME";
            this.GMOULDSTATUSNAME.HeaderText = "成型线状态";
            this.GMOULDSTATUSNAME.Name = "GMOULDSTATUSNAME";
            this.GMOULDSTATUSNAME.ReadOnly = true;
            // 
            // NoGroutingRreason
            // 
            this.NoGroutingRreason.DataPropertyName = "NoGroutingRreason";
            this.NoGroutingRreason.HeaderText = "未注浆原因";
            this.NoGroutingRreason.Name = "NoGroutingRreason";
            this.NoGroutingRreason.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.NoGroutingRreason.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.NoGroutingRreason.Visible = false;
            // 
            // CreateTime
            // 
            this.CreateTime.DataPropertyName = "CreateTime";
            dataGridViewCellStyle5.Format = "yyyy-MM-dd HH:mm:ss";
            dataGridViewCellStyle5.NullValue = null;
            this.CreateTime.DefaultCellStyle = dataGridViewCellStyle5;
            this.CreateTime.HeaderText = "创建日期";
            this.CreateTime.Name = "CreateTime";
            this.CreateTime.ReadOnly = true;
            this.CreateTime.Width = 120;
            // 
            // S_CMN_009
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(744, 498);
            this.Controls.Add(this.btnClearCondition);
            this.Controls.Add(this.txtUserCode);
            this.Controls.Add(this.lblUserCode);
            this.Controls.Add(this.cbSelectAll);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dgvGroutingLine);
            this.Controls.Add(this.txtGroutingLineName);
            this.Controls.Add(this.lblGroutingLineName);
            this.Controls.Add(this.txtGroutingLineCode);
            this.Controls.Add(this.lblGroutingLineCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IsSaveFormSize = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "S_CMN_009";
            this.Load += new System.EventHandler(this.S_CMN_007_Load);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusSizingGrip = false;
            this.Text = "选择成型线";
            this.Controls.SetChildIndex(this.lblGroutingLineCode, 0);
            this.Controls.SetChildIndex(this.txtGroutingLineCode, 0);
            this.Controls.SetChildIndex(this.lblGroutingLineName, 0);
            this.Controls.SetChildIndex(this.txtGroutingLineName, 0);
            this.Controls.SetChildIndex(this.dgvGroutingLine, 0);
            this.Controls.SetChildIndex(this.btnSearch, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.cbSelectAll, 0);
            this.Controls.SetChildIndex(this.lblUserCode, 0);
            this.Controls.SetChildIndex(this.txtUserCode, 0);
            this.Controls.SetChildIndex(this.btnClearCondition, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroutingLine)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Basics.BaseControls.C_Label lblGroutingLineCode;
        private Basics.BaseControls.C_TextBox txtGroutingLineCode;
        private Basics.BaseControls.C_Label lblGroutingLineName;
        private Basics.BaseControls.C_TextBox txtGroutingLineName;
        private Basics.BaseControls.C_DataGridView dgvGroutingLine;
        private Basics.BaseControls.C_Button btnSearch;
        private Basics.BaseControls.C_Button btnOK;
        private Basics.BaseControls.C_Button btnClose;
        private Basics.BaseControls.C_CheckBox cbSelectAll;
        private Basics.BaseControls.C_Label lblUserCode;
        private Basics.BaseControls.C_TextBox txtUserCode;
        private Basics.BaseControls.C_Button btnClearCondition;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroutingLineID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn sel;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroutingLineCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroutingLineName;
        private System.Windows.Forms.DataGridViewTextBoxColumn userCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn GMOULDSTATUSNAME;
        private System.Windows.Forms.DataGridViewComboBoxColumn NoGroutingRreason;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreateTime;
    }
}
