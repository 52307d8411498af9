/*
 * A composite control of a label, a read-only text box and a search button that lets the user pick
 * one 工种 row and keeps its JobsID, JobsCode and JobsName. The job table is fetched lazily by
 * GetJobsInfo the first time JobsID is set or the button is clicked, then cached in DataSource.
 * The button opens a modal S_CMN_008, seeded with the current text, over that table; on OK the
 * chosen row fills the three fields and the box shows the name. A key press in the box clears
 * everything, and each text change raises UserValueChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Brisalin.LANLEVO.PRD.Client.Controls.FormCommon;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Brisalin.LANLEVO.PRD.Client.Controls.Properties;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchTextBox
{
    /// <summary>
    /// 工种选择输入框控件。
    /// </summary>
    public partial class dkJobsSearchBox :  UserControl
    {
        #region 变量定义

        /// <summary>
        /// Only one picker is kept: each click disposes the previous form before building a new
        /// one.
        /// </summary>
        private Brisalin.LANLEVO.PRD.Client.Controls.FormCommon.S_CMN_008 _frmJobs;

        /// <summary>
        /// Null until JobsID finds exactly one matching row or the picker returns OK; KeyDown sets
        /// it back to null.
        /// </summary>
        private int? _jobsID;

        /// <summary>
        /// 岗位编码
        /// </summary>
        private string _jobsCode;

        /// <summary>
        /// 岗位名称
        /// </summary>
        private string _jobsName;

        /// <summary>
        /// Backing flag for the hiding Enabled property; the UserControl itself stays enabled while
        /// the text box and TabStop follow this value, and btnSearch_Click checks it.
        /// </summary>
        private bool _isEnabled = true;

        private bool _isMustInput = false;

        /// <summary>
        /// Cached job table; once non-null it is reused by both the JobsID setter and the picker
        /// without refetching.
        /// </summary>
        private DataTable _dataSource = null;

        /// <summary>
        /// 定义 事件类
        /// </summary>
        public class TextChangeEventArgs : EventArgs
        {
            public TextChangeEventArgs(string message)
            {
            }
        }

        /// <summary>
        /// 定义 事件委托
        /// </summary>
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);

        /// <summary>
        /// 定义 事件
        /// </summary>
        public event TextBoxChangedHandle UserValueChanged;

        #endregion

        #region 属性操作

        private bool _IsOnlyShowValid = true;
        /// <summary>
        /// 设置控件是否只显示有效数据。
        /// </summary>
        [Description("设置控件是否只显示有效数据。")]
        [DefaultValue(true)]
        public bool IsOnlyShowValid
        {
            get { return _IsOnlyShowValid; }
            set { _IsOnlyShowValid = value; }
        }

        /// <summary>
        /// 获取或者设定控件是否是必须输入项目。
        /// </summary>
        [DefaultValue("False"), Description("获取或者设定控件是否是必须输入项目。")]
        public bool IsMustInput
        {
            get { return _isMustInput; }
            set
            {
                _isMustInput = value;
                if (_isMustInput)
                {
                    // Required fields show the label in dark red (155, 39, 39); otherwise the
                    // system text color is restored.
                    this.lblPost.ForeColor = System.Drawing.Color.FromArgb(155, 39, 39);
                }
                else
                {
                    this.lblPost.ForeColor = System.Drawing.SystemColors.ControlText;
                }
            }
        }

        /// <summary>
        /// 获取或者设定Lable标签字符。
        /// </summary>
        [DefaultValue("工种名称"), Description("获取或者设定Lable标签字符。")]
        public string Title
        {
            get { return this.lblPost.Text; }
            set {
                lblPost.Text = value;
                // The AutoSize label changes width with its text, so layout must be recomputed to
                // keep the text box after it.
                AdjustControl();
            }
        }

        /// <summary>
        /// 获取或者设定控件的数据源。
        /// </summary>
        [Description("获取或者设定控件的数据源。")]
        public DataTable DataSource
        {
            get { return _dataSource; }
            set
            {
                // SetFilter hands its argument back unchanged, so the given table, null included,
                // is stored directly.
                DataTable tempDataSource = SetFilter(value);
                _dataSource = tempDataSource;
            }
        }

        /// <summary>
        /// 获取或者设定控件的尺寸大小。
        /// </summary>
        [Description("获取或者设定控件的尺寸大小。")]
        public new System.Drawing.Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                base.Size = value;
                // AdjustControl snaps Height to the button height, so Size(300, 40) ends as 300 x
                // 21 with the designer's 21-pixel button.
                AdjustControl();
            }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的文本字符串。
        /// </summary>
        [Description("获取或者设定控件的文本框的文本字符串。")]
        public override string Text
        {
            get { return this.txtJobs.Text; }
            set { 
                // Raises TextChanged and so UserValueChanged, but leaves the stored ID, code and
                // name alone.
                this.txtJobs.Text = value; 
            }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的背景颜色。
        /// </summary>
        [Description("获取或者设定控件的文本框的背景颜色。")]
        public Color TxtUserBackColor
        {
            get { return this.txtJobs.BackColor; }
            set { this.txtJobs.BackColor = value; }
        }

        /// <summary>
        /// 获取或者设定控件的职务ID。
        /// </summary>
        [Description("获取或者设定控件的职务ID。"), DefaultValue(null)]
        public int? JobsID
        {
            get { return _jobsID; }
            set
            {
                // All fields are reset first, so an unknown ID, 0, or an ID with several rows
                // leaves the control empty rather than showing the old job.
                _jobsID = null;
                _jobsCode = string.Empty;
                _jobsName = string.Empty;

                // Subscribers get an empty-text event here, then a second one if a match fills the
                // name.
                this.Text = string.Empty;
                if (value != null)
                {
                    if (this.DataSource == null)
                    {
                        // An empty fetch result is still cached, so later lookups simply find no
                        // row.
                        this.DataSource = GetJobsInfo();
                    }
                    if (value != null && value != 0 && this.DataSource != null)
                    {
                        DataTable dt = this.DataSource.Copy();
                        // The filter expression is concatenated, e.g. value 7 gives "JobsID = 7",
                        // which needs a JobsID column in the table.
                        DataRow[] drs = dt.Select("JobsID = " + value);
                        if (drs.Length == 1)
                        {
                            _jobsID = (int?)value;
                            _jobsCode = drs[0]["JobsCode"] as string;
                            // The as-casts give null when a cell is DBNull or not a string.
                            _jobsName = drs[0]["JobsName"] as string;

                            this.Text = drs[0]["JobsName"] as string;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取或者设定控件的职务Code。
        /// </summary>
        [Description("获取或者设定控件的职务Code。")]
        public string JobsCode
        {
            get { return _jobsCode; }
            set { _jobsCode = value; }
        }

        /// <summary>
        /// 获取或者设定控件的工种名称。
        /// </summary>
        [Description("获取或者设定控件的工种名称。")]
        public string JobsName
        {
            get { return _jobsName; }
            // Changes only the field; neither the text box nor JobsID is updated.
            set { _jobsName = value; }
        }

        /// <summary>
        /// 获取或者设定控件是否可用。
        /// </summary>
        [DefaultValue(null), Description("获取或者设定控件是否可用。")]
        public new bool Enabled
        {
            get { return _isEnabled; }
            set
            {
               _isEnabled = value;
               this.txtJobs.Enabled = _isEnabled;
               this.TabStop = _isEnabled;
               
            }
        }

        /// <summary>
        /// 获取或者设定控件是否只读。
        /// </summary>
        [DefaultValue(null), Description("获取或者设定控件是否只读。")]
        public new bool ReadOnly 
        {
            set
            {
                // Write-only; set true in the constructor so the box cannot be typed into and
                // changes come only through the picker, JobsID or Text.
                this.txtJobs.ReadOnly = value;
            }
        }

        #endregion

        private byte purviewType;

        /// <summary>
        /// 配置权限类别
        /// </summary>
        public byte PurviewType
        {
            get { return purviewType; }
            set { purviewType = value; }
        }

        #region 生成方法

        public dkJobsSearchBox()
        {
            InitializeComponent();
            this.ReadOnly = true;
        }

        /// <summary>
        /// 控件大小改变事件
        /// </summary>
        /// <param name="sender">obj 对象调用者</param>
        /// <param name="e">事件参数。</param>
        private void dkJobsSearchBox_SizeChanged(object sender, EventArgs e)
        {
            AdjustControl();
        }

        /// <summary>
        /// 查询按钮点击事件
        /// </summary>
        /// <param name="sender">obj 对象调用者</param>
        /// <param name="e">事件参数。</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (!this.Enabled)
            {
                return;
            }

            if (this.DataSource == null)
            {
                // Same lazy load as the JobsID setter; the picker then receives the cached table
                // itself.
                this.DataSource = GetJobsInfo();
            }

            if (_frmJobs != null)
            {
                _frmJobs.Dispose();
                _frmJobs = null;
            }
            // The picker is seeded with the box's current text, which is the selected job name or
            // empty.
            _frmJobs = new Brisalin.LANLEVO.PRD.Client.Controls.FormCommon.S_CMN_008(txtJobs.Text);
            _frmJobs.DataSource = this.DataSource;
 
            // 判断弹出窗口是否选择了数据，如果选择了则把数据设置到本控件。
            if (_frmJobs.ShowDialog().Equals(System.Windows.Forms.DialogResult.OK))
            {
                if (_frmJobs.JobsRow != null)
                {
                    // The row returned by the picker is used directly, without the single-match
                    // check the JobsID setter applies.
                    this._jobsID = Convert.ToInt32(_frmJobs.JobsRow["JobsID"]);
                    this._jobsCode = _frmJobs.JobsRow["JobsCode"].ToString();
                    this._jobsName = _frmJobs.JobsRow["JobsName"].ToString();

                    this.Text = _frmJobs.JobsRow["JobsName"].ToString();
                }
            }
        }

        /// <summary>
        /// 文本框按键事件
        /// </summary>
        /// <param name="sender">obj 对象调用者</param>
        /// <param name="e">按键事件参数。</param>
        private void txtJobs_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key reaching the read-only box wipes the text, ID, code and name, so a key press
            // works as a clear.
            this.txtJobs.Text = "";
            _jobsID = null;
            _jobsCode = string.Empty;
            _jobsName = string.Empty;
        }
        /// <summary>
        /// 设置控件的具体显示属性。
        /// </summary>
        /// <param name="dataSource">显示的数据源。</param>
        /// <returns>返回过滤后的数据源。</returns>
        protected DataTable SetFilter(DataTable dataSource)
        {
            return dataSource;
        }

        /// <summary>
        /// 调整控件的显示尺寸大小。
        /// </summary>
        protected void AdjustControl()
        {
            int bth = this.btnSearch.Visible ? this.btnSearch.Width : 0;
            this.Height = this.btnSearch.Height;
            // With label width 53 the box sits at x = 59 and is centered vertically at y = (21 -
            // 21) / 2 = 0.
            this.txtJobs.Location = new System.Drawing.Point(lblPost.Width + 6, (this.Height - this.txtJobs.Height) / 2);
            // Width = 247 - 21 - (53 + 12) = 161, ending at x = 220 and leaving a 6-pixel gap
            // before the button at x = 226.
            this.txtJobs.Size = new System.Drawing.Size(this.Width - this.btnSearch.Width - (lblPost.Width + 12), this.Height);
            this.btnSearch.Location = new System.Drawing.Point((this.Width - this.btnSearch.Width), (this.Height - this.btnSearch.Height) / 2);
            this.lblPost.Location = new System.Drawing.Point(0, (this.Height - this.lblPost.Height) / 2);
            this.lblPost.Size = new System.Drawing.Size(this.lblPost.Width, lblPost.Height);
        }

        /// <summary>
        /// 获取工种基础信息
        /// </summary>
        /// <returns></returns>
        private DataTable GetJobsInfo()
        {
            // A null result set or one with no tables yields an empty DataTable, so callers never
            // receive null; only the first table is used.
            DataSet ds = SystemModuleProxy.Service.GetJobsData(0);
            if (ds == null)
            {
                return new DataTable();
            }

            if (!(ds.Tables.Count > 0))
            {
                return new DataTable();
            }

            return ds.Tables[0];
        }

        /// <summary>
        /// 资源清除
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的方法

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
            this.lblPost.Text = "工种名称";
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
            // dkJobsSearchBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtJobs);
            this.Controls.Add(this.lblPost);
            this.Name = "dkJobsSearchBox";
            this.Size = new System.Drawing.Size(247, 31);
            this.SizeChanged += new System.EventHandler(this.dkJobsSearchBox_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 资源清除
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtJobs;
        private System.Windows.Forms.Label lblPost;

        /// <summary>
        /// Fires on every text change, including the clears made by the JobsID setter and KeyDown.
        /// </summary>
        private void txtJobs_TextChanged(object sender, EventArgs e)
        {
            if (UserValueChanged != null)
            {
                this.UserValueChanged(this, new TextChangeEventArgs(this.txtJobs.Text));
            }
        }
        #endregion
    }
}
