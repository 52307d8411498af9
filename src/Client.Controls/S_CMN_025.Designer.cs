namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    partial class S_CMN_025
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S_CMN_025));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnOK = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Button();
            this.btnClose = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Button();
            this.btnSearch = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Button();
            this.dgvJobs = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_DataGridView();
            this.Sel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DefectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefectCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEFECTTYPENAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.REMARKS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDefectCode = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label();
            this.chkChooseAll = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_CheckBox();
            this.txtDefectCode = new System.Windows.Forms.TextBox();
            this.c_Label1 = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label();
            this.txtDefectName = new System.Windows.Forms.TextBox();
            this.cboDEFECTTYPENAME = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_ComboBox();
            this.c_Label2 = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label();
            this.c_Label3 = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label();
            this.txtREMARKS = new System.Windows.Forms.TextBox();
            this.btnClearCondition = new Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJobs)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.Font = new System.Drawing.Font("宋体", 9F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(387, 371);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 30);
            this.btnOK.TabIndex = 12;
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
            this.btnClose.Location = new System.Drawing.Point(478, 371);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 30);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.Font = new System.Drawing.Font("宋体", 9F);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(478, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(85, 30);
            this.btnSearch.TabIndex = 8;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgvJobs
            // 
            this.dgvJobs.AllowUserToAddRows = false;
            this.dgvJobs.AllowUserToDeleteRows = false;
            this.dgvJobs.AllowUserToModifyRows = true;
            this.dgvJobs.AllowUserToOrderColumns = true;
            this.dgvJobs.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.dgvJobs.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvJobs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvJobs.CellBackColorNochanged = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvJobs.CellBackColorReadOnly = System.Drawing.SystemColors.Control;
            this.dgvJobs.CellHeight = 23;
            this.dgvJobs.ChildNodeColumnName = null;
            this.dgvJobs.ChildNodeColumnText = null;
            this.dgvJobs.ColumnDeep = 1;
            this.dgvJobs.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(58)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvJobs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvJobs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvJobs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sel,
            this.DefectID,
            this.DefectCode,
            this.DefectName,
            this.DEFECTTYPENAME,
            this.REMARKS});
            this.dgvJobs.ColumnTreeView = null;
            this.dgvJobs.ContextMenuVisible = ((Brisalin.LANLEVO.PRD.Basics.BaseControls.C_DataGridView.ContextMenuVisibleFlags)(3));
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvJobs.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvJobs.DynamicColumnName = "";
            this.dgvJobs.EnableHeadersVisualStyles = false;
            this.dgvJobs.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvJobs.HorizontalMergeColumn = null;
            this.dgvJobs.IsAutoCountSum = true;
            this.dgvJobs.IsAutoResizeColumns = false;
            this.dgvJobs.IsClickF12 = false;
            this.dgvJobs.IsOpenMergeCellFlag = false;
            this.dgvJobs.IsSubTotalFlag = false;
            this.dgvJobs.IsTopDeep = false;
            this.dgvJobs.Location = new System.Drawing.Point(12, 75);
            this.dgvJobs.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvJobs.MergeColumnNames = null;
            this.dgvJobs.MergeDetailColumnNames = null;
            this.dgvJobs.MergeDetailOnlyColumn = null;
            this.dgvJobs.MergeOnlyColumn = null;
            this.dgvJobs.MultiSelect = false;
            this.dgvJobs.Name = "dgvJobs";
            this.dgvJobs.RefreshAtHscroll = false;
            this.dgvJobs.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
            this.dgvJobs.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvJobs.RowTemplate.Height = 21;
            this.dgvJobs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvJobs.Size = new System.Drawing.Size(551, 287);
            this.dgvJobs.SortOrderColumnName = null;
            this.dgvJobs.TabIndex = 10;
            this.dgvJobs.Tag = true;
            this.dgvJobs.TotalSumColumns = null;
            this.dgvJobs.ViewRowFilter = "";
            this.dgvJobs.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOrganization_CellMouseDoubleClick);
            this.dgvJobs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvOrganization_KeyDown);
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
            this.DefectCode.HeaderText = "缺陷编码";
            this.DefectCode.Name = "DefectCode";
            this.DefectCode.ReadOnly = true;
            // 
            // DefectName
            // 
            this.DefectName.DataPropertyName = "DefectName";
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
            this.REMARKS.FillWeight = 200F;
            this.REMARKS.HeaderText = "备注";
            this.REMARKS.Name = "REMARKS";
            this.REMARKS.ReadOnly = true;
            // 
            // lblDefectCode
            // 
            this.lblDefectCode.AutoSize = true;
            this.lblDefectCode.BackColor = System.Drawing.Color.Transparent;
            this.lblDefectCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDefectCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDefectCode.Location = new System.Drawing.Point(12, 18);
            this.lblDefectCode.Name = "lblDefectCode";
            this.lblDefectCode.Size = new System.Drawing.Size(53, 12);
            this.lblDefectCode.TabIndex = 0;
            this.lblDefectCode.Text = "缺陷编码";
            // 
            // chkChooseAll
            // 
            this.chkChooseAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkChooseAll.AutoSize = true;
            this.chkChooseAll.BackColor = System.Drawing.Color.Transparent;
            this.chkChooseAll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkChooseAll.Location = new System.Drawing.Point(12, 379);
            this.chkChooseAll.Name = "chkChooseAll";
            this.chkChooseAll.Size = new System.Drawing.Size(48, 16);
            this.chkChooseAll.TabIndex = 11;
            this.chkChooseAll.Text = "全选";
            this.chkChooseAll.UseVisualStyleBackColor = false;
            this.chkChooseAll.CheckedChanged += new System.EventHandler(this.chkChooseAll_CheckedChanged);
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
            this.txtDefectCode.Size = new System.Drawing.Size(146, 21);
            this.txtDefectCode.TabIndex = 1;
            // 
            // c_Label1
            // 
            this.c_Label1.AutoSize = true;
            this.c_Label1.BackColor = System.Drawing.Color.Transparent;
            this.c_Label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.c_Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.c_Label1.Location = new System.Drawing.Point(234, 18);
            this.c_Label1.Name = "c_Label1";
            this.c_Label1.Size = new System.Drawing.Size(53, 12);
            this.c_Label1.TabIndex = 2;
            this.c_Label1.Text = "缺陷名称";
            // 
            // txtDefectName
            // 
            this.txtDefectName.Font = new System.Drawing.Font("宋体", 9F);
            this.txtDefectName.Location = new System.Drawing.Point(293, 15);
            this.txtDefectName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtDefectName.MaxLength = 20;
            this.txtDefectName.Name = "txtDefectName";
            this.txtDefectName.Size = new System.Drawing.Size(154, 21);
            this.txtDefectName.TabIndex = 3;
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
            this.cboDEFECTTYPENAME.Size = new System.Drawing.Size(146, 20);
            this.cboDEFECTTYPENAME.TabIndex = 5;
            // 
            // c_Label2
            // 
            this.c_Label2.AutoSize = true;
            this.c_Label2.BackColor = System.Drawing.Color.Transparent;
            this.c_Label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.c_Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.c_Label2.Image = ((System.Drawing.Image)(resources.GetObject("c_Label2.Image")));
            this.c_Label2.Location = new System.Drawing.Point(12, 43);
            this.c_Label2.Name = "c_Label2";
            this.c_Label2.Size = new System.Drawing.Size(53, 12);
            this.c_Label2.TabIndex = 4;
            this.c_Label2.Text = "缺陷类别";
            // 
            // c_Label3
            // 
            this.c_Label3.AutoSize = true;
            this.c_Label3.BackColor = System.Drawing.Color.Transparent;
            this.c_Label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.c_Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.c_Label3.Image = ((System.Drawing.Image)(resources.GetObject("c_Label3.Image")));
            this.c_Label3.Location = new System.Drawing.Point(258, 43);
            this.c_Label3.Name = "c_Label3";
            this.c_Label3.Size = new System.Drawing.Size(29, 12);
            this.c_Label3.TabIndex = 6;
            this.c_Label3.Text = "备注";
            // 
            // txtREMARKS
            // 
            this.txtREMARKS.Font = new System.Drawing.Font("宋体", 9F);
            this.txtREMARKS.Location = new System.Drawing.Point(293, 40);
            this.txtREMARKS.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtREMARKS.MaxLength = 20;
            this.txtREMARKS.Name = "txtREMARKS";
            this.txtREMARKS.Size = new System.Drawing.Size(154, 21);
            this.txtREMARKS.TabIndex = 7;
            // 
            // btnClearCondition
            // 
            this.btnClearCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearCondition.BackColor = System.Drawing.Color.Transparent;
            this.btnClearCondition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearCondition.BackgroundImage")));
            this.btnClearCondition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClearCondition.ForeColor = System.Drawing.Color.White;
            this.btnClearCondition.Location = new System.Drawing.Point(478, 40);
            this.btnClearCondition.Name = "btnClearCondition";
            this.btnClearCondition.Size = new System.Drawing.Size(85, 30);
            this.btnClearCondition.TabIndex = 9;
            this.btnClearCondition.Text = "清空条件";
            this.btnClearCondition.UseVisualStyleBackColor = false;
            this.btnClearCondition.Click += new System.EventHandler(this.btnClearCondition_Click);
            // 
            // S_CMN_025
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ClientSize = new System.Drawing.Size(575, 426);
            this.Controls.Add(this.btnClearCondition);
            this.Controls.Add(this.cboDEFECTTYPENAME);
            this.Controls.Add(this.c_Label2);
            this.Controls.Add(this.c_Label3);
            this.Controls.Add(this.txtREMARKS);
            this.Controls.Add(this.txtDefectName);
            this.Controls.Add(this.chkChooseAll);
            this.Controls.Add(this.c_Label1);
            this.Controls.Add(this.lblDefectCode);
            this.Controls.Add(this.dgvJobs);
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
            this.Name = "S_CMN_025";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusSizingGrip = false;
            this.Text = "选择缺陷";
            this.Load += new System.EventHandler(this.S_CMN_024_Load);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.txtDefectCode, 0);
            this.Controls.SetChildIndex(this.btnSearch, 0);
            this.Controls.SetChildIndex(this.dgvJobs, 0);
            this.Controls.SetChildIndex(this.lblDefectCode, 0);
            this.Controls.SetChildIndex(this.c_Label1, 0);
            this.Controls.SetChildIndex(this.chkChooseAll, 0);
            this.Controls.SetChildIndex(this.txtDefectName, 0);
            this.Controls.SetChildIndex(this.txtREMARKS, 0);
            this.Controls.SetChildIndex(this.c_Label3, 0);
            this.Controls.SetChildIndex(this.c_Label2, 0);
            this.Controls.SetChildIndex(this.cboDEFECTTYPENAME, 0);
            this.Controls.SetChildIndex(this.btnClearCondition, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvJobs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Button btnOK;
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Button btnClose;
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Button btnSearch;
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_DataGridView dgvJobs;
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label lblDefectCode;
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_CheckBox chkChooseAll;
        private System.Windows.Forms.TextBox txtDefectCode;
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label c_Label1;
        private System.Windows.Forms.TextBox txtDefectName;
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_ComboBox cboDEFECTTYPENAME;
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label c_Label2;
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Label c_Label3;
        private System.Windows.Forms.TextBox txtREMARKS;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Sel;
        private System.Windows.Forms.DataGridViewTextBoxColumn DefectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DefectCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn DefectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEFECTTYPENAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn REMARKS;
        private Brisalin.LANLEVO.PRD.Basics.BaseControls.C_Button btnClearCondition;
    }
}
