/*
 * A WinForms composite of a label, a read-only text box and a search button that lets the user
 * pick one or several defects from an S_CMN_025 dialog. The first click loads the defect table
 * from the service. Each click hands that table to a new dialog, and on OK the chosen defect's ID
 * and code go into private fields and the text box. Setting DefectFineID resolves the ID against
 * the same cached table, so DataSource, the ID fields and the displayed text stay consistent. A
 * key press in the text box or ClearControl wipes the selection, and text changes are passed on to
 * any UserValueChanged subscribers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Brisalin.LANLEVO.PRD.Client.Controls.FormCommon;
using Brisalin.LANLEVO.PRD.WCF.DataModels;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchTextBox
{
    /// <summary>
    /// 缺陷选择框
    /// </summary>
    public class dkDefectSearchBox : UserControl
    {
        /// <summary>
        /// Comma-joined IDs of the defects ticked in multi-select mode, read back through
        /// DefectIDS.
        /// </summary>
        private string _procedureIDS;
        /// <summary>
        /// Built as a "code-&gt;name" string: one entry for a single pick, or a comma-joined list
        /// in multi-select mode.
        /// </summary>
        private string _procedureCode;
        private string _procedureName;
        /// <summary>
        /// ID from the last single-select pick; it is also copied into _DefectFineID.
        /// </summary>
        private int? _procedureID;
        /// <summary>  
        /// 缺陷扣罚窗体  
        /// </summary>
        S_CMN_025 _frmDefectFine;
        /// <summary>
        /// Selected defect ID behind DefectFineID; null when nothing is selected.
        /// </summary>
        private int? _DefectFineID;
        /// <summary>
        /// Code of the selected defect; after a single pick the text box shows this same code.
        /// </summary>
        private string _DefectFineCodeCode;
        private bool _isMustInput;
        private bool _isEnabled = true;
        /// <summary>
        /// Cached defect table, loaded from the service on first need and reused by later dialogs
        /// and ID lookups.
        /// </summary>
        private DataTable _dataSource = null;
        private bool _IsOnlyShowValid = true;
        /// <summary>
        /// 多选。
        /// </summary>
        [DefaultValue(false), Description("多选。")]
        public bool SelectMore { get; set; }

        /// <summary>  
        /// 设置控件是否只显示有效数据。
        /// </summary>  
        [Description("设置控件是否只显示有效数据。"), DefaultValue(true)]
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
                // A required field is marked by drawing the label in dark red; clearing the flag
                // restores the system text color.
                if (_isMustInput)
                {
                    lblPost.ForeColor = Color.FromArgb(155, 39, 39);
                }
                else
                {
                    lblPost.ForeColor = SystemColors.ControlText;
                }
            }
        }
        /// <summary>  
        /// 获取或者设定Lable标签的内容。
        /// </summary>  
        [DefaultValue("工种名称"), Description("获取或者设定Lable标签字符。")]
        public string Title
        {
            get { return lblPost.Text; }
            set
            {
                lblPost.Text = value;
                // The label auto-sizes, so its width follows the new text and the text box must be
                // laid out again.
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
                // SetFilter returns its argument, so the table is stored as given.
                DataTable dt = SetFilter(value);
                _dataSource = dt;
            }
        }



        /// <summary>  
        /// 获取或者设定控件的工序id集。
        /// </summary>  
        [Description("获取或者设定控件的工序id集。")]
        public string DefectIDS
        {
            // Holds the comma-joined IDs from a multi-select pick, for example "3,7" for two
            // ticked rows; it is emptied by ClearControl or any key press.
            get { return _procedureIDS; }
            set
            {
                _procedureIDS = value;
            }
        }

        /// <summary>  
        /// 获取或者设定控件的尺寸大小。
        /// </summary>  
        [Description("获取或者设定控件的尺寸大小。")]
        public new Size Size
        {
            get { return base.Size; }
            set
            {
                base.Size = value;
                // Re-lay out the children; AdjustControl also forces the height back to the
                // button's height.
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
            set { this.txtJobs.Text = value; }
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
        /// 获取或者设定控件的缺陷扣罚ID。
        /// </summary>
        [Description("获取或者设定控件的缺陷扣罚ID。")]
        [DefaultValue(null)]
        public int? DefectFineID
        {
            get
            {
                return _DefectFineID;
            }
            set
            {
                // The previous selection is cleared first, so an ID that is null, 0 or not found
                // leaves the control empty instead of showing old data.
                _DefectFineID = null;
                _DefectFineCodeCode = string.Empty;
                Text = string.Empty;
                if (value != null)
                {
                    if (DataSource == null)
                    {
                        // Load the table lazily so an ID can be resolved even before the dialog
                        // has ever been opened.
                        DataSource = GetDefectFineInfo();
                    }

                    if (value != null && value != 0 && DataSource != null)
                    {
                        DataTable dt = DataSource.Copy();
                        // The filter is built from the number, so a value of 12 gives "DefectID =
                        // 12". Only a single matching row is accepted; no match or a duplicate
                        // match leaves the selection empty.
                        DataRow[] rows = dt.Select("DefectID = " + value);
                        if (rows.Length == 1)
                        {
                            _DefectFineID = value;
                            _DefectFineCodeCode = rows[0]["DefectCode"] as string;
                            Text = (rows[0]["DefectCode"] as string);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取或者设定控件的缺陷扣罚Code。
        /// </summary>
        [Description("获取或者设定控件的缺陷扣罚Code。")]
        public string DefectFineCode
        {
            get { return _DefectFineCodeCode; }
            set
            {
                // Only the stored code changes; the ID and the displayed text stay as they are.
                _DefectFineCodeCode = value;
            }
        }


        /// <summary>  
        /// 获取或者设定控件是否可用。
        /// </summary>  
        [DefaultValue(null), Description("获取或者设定控件是否可用。")]
        public new bool Enabled
        {
            get { return this._isEnabled; }
            set
            {
                // Only the text box is disabled. The search button stays clickable, and
                // btnSearch_Click checks this flag instead.
                this._isEnabled = value;
                this.txtJobs.Enabled = this._isEnabled;
                // Takes the control out of the tab order while it is disabled.
                this.TabStop = this._isEnabled;
            }
        }

        /// <summary>  
        /// 获取或者设定控件是否只读。
        /// </summary>  
        [DefaultValue(null), Description("获取或者设定控件是否只读。")]
        public bool ReadOnly
        {
            set { this.txtJobs.ReadOnly = value; }
        }

        /// <summary>
        /// 权限类型。
        /// </summary>
        public byte PurviewType { get; set; }

        /// <summary>  
        /// 用户名文本变更时触发-事件方法。
        /// </summary>  
        public event TextBoxChangedHandle UserValueChanged;

        /// <summary>    
        /// 必须的构造函数。
        /// </summary>  
        public dkDefectSearchBox()
        {
            InitializeComponent();
            // Start read-only so that a value can only come from the dialog or from code.
            this.ReadOnly = true;
        }

        /// <summary>  
        /// 控件上的尺寸大小变化时产生的事件。
        /// </summary>  
        /// <param name="sender">触发者。</param>  
        /// <param name="e">事件参数。</param>  
        private void dkJobsSearchBox_SizeChanged(object sender, EventArgs e)
        {
            this.AdjustControl();
        }

        /// <summary>  
        /// 搜索按钮点击时产生的事件。
        /// </summary>  
        /// <param name="sender">触发者。</param>  
        /// <param name="e">事件参数。</param>  
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // This reads the hidden Enabled property above, so a disabled control ignores clicks
            // on its still-active button.
            if (!this.Enabled)
                return;
            #region 绑定数据源
            if (DataSource == null)
            {
                // Fetched once; later clicks reuse the cached table until DataSource is set to
                // null or replaced.
                DataSource = GetDefectFineInfo();
            }
            #endregion

            // Each click builds a new dialog, and any previous one is disposed first so only one
            // instance is held.
            if (_frmDefectFine != null)
            {
                _frmDefectFine.Dispose();
                _frmDefectFine = null;
            }
            #region 打开工序窗体
            // The dialog is built with 1 in multi-select mode and 0 otherwise.
            if (this.SelectMore)
            {
                _frmDefectFine = new S_CMN_025(1);
            }
            else
            {
                _frmDefectFine = new S_CMN_025(0);
            }
            _frmDefectFine.DataSource = this.DataSource;
            if (_frmDefectFine.ShowDialog().Equals(DialogResult.OK))
            {
                if (this.SelectMore)
                {
                    // The result is rebuilt from scratch so earlier picks never carry over.
                    // Multi-select results live only in DefectIDS and the text; DefectFineID and
                    // DefectFineCode are left unchanged.
                    _procedureCode = string.Empty;
                    _procedureName = string.Empty;
                    _procedureIDS = string.Empty;
                    // The loop runs only if the dialog has a current row or its table has rows. It
                    // collects every dataDT row whose Sel column reads "1".
                    if (_frmDefectFine.ProductionLineRow != null || _frmDefectFine.dataDT.Rows.Count > 0)
                    {
                        for (int i = 0; i < _frmDefectFine.dataDT.Rows.Count; i++)
                        {
                            if (_frmDefectFine.dataDT.Rows[i]["Sel"].ToString().Equals("1"))
                            {
                                // The first ticked row starts both strings and later rows are
                                // appended with commas. Because the code list starts with a comma,
                                // it is trimmed below: rows A/Alpha (1) and B/Beta (2) give the
                                // text "A->Alpha,B->Beta" and the IDs "1,2".
                                if (string.IsNullOrEmpty(_procedureCode))
                                {
                                    _procedureCode = "," + _frmDefectFine.dataDT.Rows[i]["DefectCode"].ToString() + "->" + _frmDefectFine.dataDT.Rows[i]["DefectName"].ToString();
                                    _procedureIDS = _frmDefectFine.dataDT.Rows[i]["DefectID"].ToString();
                                }
                                else
                                {
                                    _procedureCode += "," + _frmDefectFine.dataDT.Rows[i]["DefectCode"].ToString() + "->" + _frmDefectFine.dataDT.Rows[i]["DefectName"].ToString();
                                    _procedureIDS += "," + _frmDefectFine.dataDT.Rows[i]["DefectID"].ToString();
                                }
                            }
                        }
                        Text = _procedureCode.Trim(',');
                    }
                }
                else
                {
                    // In single-select mode the dialog's current row supplies the ID and code. The
                    // text box shows only the code, not the "code->name" form kept in
                    // _procedureCode.
                    if (_frmDefectFine.ProductionLineRow != null)
                    {
                        _procedureID = Convert.ToInt32(_frmDefectFine.ProductionLineRow["DefectID"]);
                        _procedureCode = _frmDefectFine.ProductionLineRow["DefectCode"].ToString() + "->" + _frmDefectFine.ProductionLineRow["DefectName"].ToString();
                        _DefectFineID = _procedureID;
                        _DefectFineCodeCode = _frmDefectFine.ProductionLineRow["DefectCode"].ToString();
                        Text = _frmDefectFine.ProductionLineRow["DefectCode"].ToString();
                    }
                }
            }
            #endregion
        }

        private void txtJobs_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key, not only Delete or Backspace, clears the text along with the selected IDs
            // and code.
            txtJobs.Text = "";
            _procedureIDS = string.Empty;
            _DefectFineID = null;
            _DefectFineCodeCode = string.Empty;
        }

        /// <summary>
        /// 用户名文本框变更时消息触发器。
        /// </summary>
        /// <param name="sender">触发者。</param>
        /// <param name="e">事件参数。</param>
        private void txtJobs_TextChanged(object sender, EventArgs e)
        {
            // Raised for every text change, including changes made by code through DefectFineID,
            // ClearControl or a dialog pick.
            if (this.UserValueChanged != null)
                this.UserValueChanged(this, new TextChangeEventArgs(txtJobs.Text));
        }

        /// <summary>
        /// 调整工种控件的显示样式。
        /// </summary>
        protected void AdjustControl()
        {
            //取得搜索按钮的宽度。当它不可见时，它的宽度为零。
            int searchButtonWide = (this.btnSearch.Visible) ? this.btnSearch.Width : 0;

            //控件尺寸的调整
            this.Height = this.btnSearch.Height;

            //检索文本定位
            this.txtJobs.Location = new Point(this.lblPost.Width + 6, (this.Height - this.txtJobs.Height) / 2); //括弧内的常数6，要与this.lblPost.Location.X一致有关。
            // The box runs from the label's right edge plus 6 to 6 pixels before the button. For
            // example, width 247, button 21 and label 53 give 247 - 21 - 65 = 161.
            this.txtJobs.Size = new Size(this.Width - this.btnSearch.Width - (this.lblPost.Width + 12), this.Height); //括弧内的常数12 => 6 * 2。

            //搜索按钮定位
            this.btnSearch.Location = new Point(this.Width - this.btnSearch.Width, (this.Height - this.btnSearch.Height) / 2);

            //工种名称定位显示
            this.lblPost.Location = new Point(0, (this.Height - this.lblPost.Height) / 2);
            this.lblPost.Size = new Size(this.lblPost.Width, this.lblPost.Height);
        }

        /// <summary>  
        /// 设置数据过滤器。
        /// </summary>  
        /// <param name="dataSource">数据源。</param>  
        /// <returns>过滤器。</returns>  
        protected DataTable SetFilter(DataTable dataSource)
        {
            return dataSource;
        }

        private DataTable GetDefectFineInfo()
        {
            // Asks the service for defect data with argument 1 and uses the first table. A null
            // result or a set with no tables yields an empty DataTable instead.
            DataSet info = SystemModuleProxy.Service.GetDefectData(1);
            if (info == null)
                return new DataTable();
            if (info.Tables.Count <= 0) return new DataTable();
            return info.Tables[0];
        }

        /// <summary>
        /// 清除备份所有的控件数据。
        /// </summary>
        public void ClearControl()
        {
            // Resets the text and every stored selection field but keeps the cached DataSource, so
            // the next click shows no new service data.
            this.txtJobs.Text = string.Empty;
            _procedureID = null;
            _procedureName = string.Empty;
            _procedureCode = string.Empty;
            _procedureIDS = string.Empty;
            _DefectFineID = null;
            _DefectFineCodeCode = string.Empty;
        }

        #region 控件初始化函数

        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtJobs;
        private System.Windows.Forms.Label lblPost;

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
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
            this.txtJobs.TextChanged += new EventHandler(this.txtJobs_TextChanged);
            this.txtJobs.KeyDown += new KeyEventHandler(this.txtJobs_KeyDown);
            // 
            // lblPost
            // 
            this.lblPost.AutoSize = true;
            this.lblPost.BackColor = System.Drawing.Color.Transparent;
            this.lblPost.Location = new System.Drawing.Point(4, 8);
            this.lblPost.Name = "lblPost";
            this.lblPost.Size = new System.Drawing.Size(53, 12);
            this.lblPost.TabIndex = 8;
            this.lblPost.Text = "缺陷编码";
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
            // dkDefectSearchBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtJobs);
            this.Controls.Add(this.lblPost);
            this.Name = "dkDefectSearchBox";
            this.Size = new System.Drawing.Size(247, 31);
            this.SizeChanged += new System.EventHandler(this.dkJobsSearchBox_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 用户名更改时你需要的的事件参数。
        /// </summary>
        public class TextChangeEventArgs : EventArgs
        {
            /// <summary>
            /// 构造函数。
            /// </summary>
            /// <param name="message">文本框中的文本内容</param>
            public TextChangeEventArgs(string message)
            {
            }
        }

        /// <summary>
        /// 检索用户文本框中的文本变更时使用的事件处理器。
        /// </summary>
        /// <param name="sender">触发者。</param>
        /// <param name="e">事件参数。</param>
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);
    } //class
} //namespace
