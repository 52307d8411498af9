namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchTextBox
{
    partial class dkSemiCheckDefectPositionSearchBox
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.txtJobs = new System.Windows.Forms.TextBox();
            this.lblPost = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtJobs
            // 
            this.txtJobs.Font = new System.Drawing.Font("宋体", 9F);
            this.txtJobs.Location = new System.Drawing.Point(60, 5);
            this.txtJobs.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtJobs.Name = "txtJobs";
            this.txtJobs.ReadOnly = true;
            this.txtJobs.Size = new System.Drawing.Size(155, 21);
            this.txtJobs.TabIndex = 9;
            this.txtJobs.TextChanged += new System.EventHandler(this.txtJobs_TextChanged);
            this.txtJobs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtJobs_KeyDown);
            // 
            // lblPost
            // 
            this.lblPost.AutoSize = true;
            this.lblPost.BackColor = System.Drawing.Color.Transparent;
            this.lblPost.Location = new System.Drawing.Point(4, 8);
            this.lblPost.Name = "lblPost";
            this.lblPost.Size = new System.Drawing.Size(53, 12);
            this.lblPost.TabIndex = 8;
            this.lblPost.Text = "缺陷位置";
            // 
            // btnSearch
            // 
            this.btnSearch.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.searchButton;
            this.btnSearch.Location = new System.Drawing.Point(221, 4);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(21, 21);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dkSemiCheckDefectPositionSearchBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtJobs);
            this.Controls.Add(this.lblPost);
            this.Name = "dkSemiCheckDefectPositionSearchBox";
            this.Size = new System.Drawing.Size(247, 31);
            this.SizeChanged += new System.EventHandler(this.dkJobsSearchBox_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtJobs;
        private System.Windows.Forms.Label lblPost;
    }
}
