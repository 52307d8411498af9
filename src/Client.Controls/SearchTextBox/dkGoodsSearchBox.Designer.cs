namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchTextBox
{
    partial class dkGoodsSearchBox
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblGoods;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtGoods;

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

        private void InitializeComponent()
        {
            this.lblGoods = new System.Windows.Forms.Label();
            this.txtGoods = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblGoods
            // 
            this.lblGoods.AutoSize = true;
            this.lblGoods.BackColor = System.Drawing.Color.Transparent;
            this.lblGoods.Location = new System.Drawing.Point(3, 9);
            this.lblGoods.Name = "lblGoods";
            this.lblGoods.Size = new System.Drawing.Size(53, 12);
            this.lblGoods.TabIndex = 1;
            this.lblGoods.Text = "产品名称";
            // 
            // txtGoods
            // 
            this.txtGoods.Font = new System.Drawing.Font("宋体", 9F);
            this.txtGoods.Location = new System.Drawing.Point(62, 6);
            this.txtGoods.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtGoods.Name = "txtGoods";
            this.txtGoods.ReadOnly = true;
            this.txtGoods.Size = new System.Drawing.Size(155, 21);
            this.txtGoods.TabIndex = 2;
            this.txtGoods.TextChanged += new System.EventHandler(this.txtGoodsType_TextChanged);
            this.txtGoods.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGoods_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.Image = Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.searchButton;
            this.btnSearch.Location = new System.Drawing.Point(223, 5);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(21, 21);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dkGoodsSearchBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtGoods);
            this.Controls.Add(this.lblGoods);
            this.Name = "dkGoodsSearchBox";
            this.Size = new System.Drawing.Size(257, 31);
            this.SizeChanged += new System.EventHandler(this.dkGoodsSearchBox_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
