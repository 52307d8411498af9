/*
 * A WinForms composite of a label, a read-only text box and a search button that lets the user
 * pick one or several defect types from an S_CMN_022 dialog. The first click builds the data
 * source from the service's defect-type table, keeps rows with valueflag=1 and adds a Sel column
 * for ticking. When the purview check is enabled and no purview string is set, the click stops
 * with a warning instead. On OK the chosen ID, or the comma-joined IDs and names, are stored in
 * private fields and shown in the text box. Setting DefectTypeID resolves the name from the cached
 * table, Backspace or Delete clears the selection, and text changes are passed on to
 * ProcedureValueChanged subscribers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Client.Controls.FormCommon;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchTextBox
{
    /// <summary>
    /// 缺陷类别选择框
    /// </summary>
    public class dkDefectTypeNameSearchBox : UserControl
    {
        /// <summary>  
        /// 机构搜索窗体。
        /// </summary>  
        FormCommon.S_CMN_022 _frmProcedure;
        /// <summary>
        /// ID of a single-select pick; null after clearing.
        /// </summary>
        private int? _defectTypeID;
        /// <summary>
        /// Comma-joined IDs from a multi-select pick.
        /// </summary>
        private string _defectTypeIDS;
        /// <summary>
        /// Name of the single pick, or comma-joined names from a multi-select pick.
        /// </summary>
        private string _defectTypeName;
        private bool _isMustInput;
        private bool _isEnabled = true;
        /// <summary>
        /// Purview string. When IsEnablePurview is on and this is null, a search click stops with a
        /// warning.
        /// </summary>
        private string _purview;
        /// <summary>
        /// Cached defect-type table, built on the first click and reused until it is replaced
        /// through DataSource.
        /// </summary>
        private DataTable _dataSource = null;

        private bool _IsOnlyShowValid = true;
        /// <summary>
        /// 是否删除自身
        /// </summary>
        [DefaultValue(false)]
        public bool IsDeleteSelf { get; set; }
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
                    this.lblProcedureName.ForeColor = Color.FromArgb(155, 39, 39);
                }
                else
                {
                    this.lblProcedureName.ForeColor = System.Drawing.SystemColors.ControlText;
                }
            }
        }

        /// <summary>  
        /// 获取或者设定Lable标签的内容。
        /// </summary> 
        [DefaultValue("产品类别"), Description("获取或者设定Lable标签字符。")]
        public string Title
        {
            get { return this.lblProcedureName.Text; }
            set
            {
                this.lblProcedureName.Text = value;
                // The label auto-sizes, so its width follows the text and the text box must be
                // laid out again.
                this.AdjustControl();
            }
        }

        /// <summary>  
        /// 获取或者设定控件的数据源。
        /// </summary>  
        [Description("获取或者设定控件的数据源。")]
        public DataTable DataSource
        {
            get { return this._dataSource; }
            set
            {
                // Stored as given. A table set here is shown without the valueflag filter or Sel
                // column that btnSearch_Click adds when it builds the table itself.
                this._dataSource = value;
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
                // Re-lay out the children; AdjustControl also forces the height to the button's
                // height.
                this.AdjustControl();
            }
        }

        /// <summary>  
        /// 获取或者设定控件的文本框的文本字符串。
        /// </summary>  
        [Description("获取或者设定控件的文本框的文本字符串。")]
        public override string Text
        {
            get { return this.txtProcedureName.Text; }
            set { this.txtProcedureName.Text = value; }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的背景颜色。
        /// </summary>
        [Description("获取或者设定控件的文本框的背景颜色。")]
        public Color TxtGoodsTypeBackColor
        {
            get { return this.txtProcedureName.BackColor; }
            set { this.txtProcedureName.BackColor = value; }
        }

        /// <summary>
        /// 获取或者设定控件的工序id集。
        /// </summary>
        [Description("获取或者设定控件的工序id集。")]
        public string DefectTypeIDS
        {
            get { return _defectTypeIDS; }
            set
            {
                // Only the string is stored; the displayed text and the single ID are not touched.
                _defectTypeIDS = value;
            }
        }

        /// <summary>
        /// 获取或者设定控件的工序Name。
        /// </summary>
        [Description("获取或者设定控件的工序Name。")]
        public string DefectTypeName
        {
            get { return _defectTypeName; }
            set
            {
                // Only the name is stored; the text box is not updated.
                _defectTypeName = value;
            }
        }

        /// <summary>
        /// 获取或者设定控件的工序ID。
        /// </summary>
        [Description("获取或者设定控件的工序ID。")]
        public int? DefectTypeID
        {
            get { return _defectTypeID; }
            set
            {
                // The ID is kept even when DataSource is null or no row matches; in that case the
                // text keeps its previous value.
                this._defectTypeID = value;
                if (_defectTypeID != null && _defectTypeID != 0 && DataSource != null)
                {
                    DataTable dt = DataSource.Copy();
                    // A value of 5 gives the filter "DefectTypeID = 5". Exactly one match updates
                    // the text and name, and 0 is never looked up.
                    DataRow[] rows = dt.Select("DefectTypeID = " + _defectTypeID);
                    if (rows.Length == 1)
                    {
                        Text = rows[0]["DefectTypeName"] as string;
                        DefectTypeName = rows[0]["DefectTypeName"] as string;
                    }
                }
                // Only null clears the text and name; 0 is stored but leaves both as they were.
                if (_defectTypeID == null)
                {
                    Text = string.Empty;
                    DefectTypeName = string.Empty;
                }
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
                // Only the text box is disabled. The button stays clickable, and btnSearch_Click
                // checks this flag.
                this._isEnabled = value;
                this.txtProcedureName.Enabled = this._isEnabled;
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
            set { this.txtProcedureName.ReadOnly = value; }
        }

        /// <summary>
        /// 判断是否有权限
        /// </summary>
        [DescriptionAttribute("判断是否有权限")]
        public string Purview
        {
            get { return _purview; }
            set { _purview = value; }
        }

        /// <summary>  
        /// 出现此搜索框且无权限时 提示 您未受某产品类别管理权限授权，请联络管理部门授权。
        /// </summary> 
        [DefaultValue(false)]
        [Description("查看权限属性")]
        public bool Ispurview { get; set; }

        public byte PurviewType { get; set; }

        /// <summary>  
        /// 多选。
        /// </summary>  
        [DefaultValue(false), Description("多选。")]
        public bool SelectMore { get; set; }

        /// <summary>
        /// 是否启用权限功能
        /// </summary>
        [DefaultValue(false), Description("是否启用权限功能")]
        public bool IsEnablePurview { get; set; }

        /// <summary>  
        /// 控件光标点击按钮事件。
        /// </summary>  
        [Description("控件光标点击按钮事件。")]
        public new event EventHandler Click
        {
            // Handlers attach to the search button, not the whole control. They run after
            // btnSearch_Click, which was subscribed first, so they run once the dialog has closed.
            add { this.btnSearch.Click += value; }
            remove { this.btnSearch.Click -= value; }
        }


        /// <summary>  
        /// 必须的构造函数。
        /// </summary>  
        public dkDefectTypeNameSearchBox()
        {
            this.InitializeComponent();
            // Start read-only so a value can only come from the dialog or from code.
            this.ReadOnly = true;
        }

        /// <summary>  
        /// 控件上的尺寸大小变化时产生的事件。
        /// </summary>  
        /// <param name="sender">触发者。</param>  
        /// <param name="e">事件参数。</param>  
        private void dkProcedureSearchBox_SizeChanged(object sender, EventArgs e)
        {
            // Lay out the children again whenever the size changes.
            this.AdjustControl();
        }

        /// <summary>  
        /// 用户删除文本内容时，用于清除数据。
        /// </summary> 
        private void txtProcedureName_KeyDown(object sender, KeyEventArgs e)
        {
            //判断当前是否'BACKSPACE' 键或'DELETE' 键。
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                this.ClearControl(); //清除备份所有的控件数据。
        }

        /// <summary>  
        /// 搜索按钮点击时产生的事件。
        /// </summary>  
        /// <param name="sender">触发者。</param>  
        /// <param name="e">事件参数。</param>  
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // This reads the hidden Enabled property, so a disabled control ignores clicks on its
            // active button.
            if (!this.Enabled)
                return;
            #region 绑定数据源
            if (DataSource == null)
            {
                SearchProductionLineEntity entity = new SearchProductionLineEntity();//查询权限
                // With the purview check on, a null _purview ends the click before any data loads.
                // Ispurview chooses warning W028, otherwise W027 is shown, with the current text
                // as caption.
                if (IsEnablePurview)
                {
                    if (_purview == null)
                    {
                        if (Ispurview)
                        {
                            MessageBox.Show(Messages.MSG_CMN_W028, this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning,
                     MessageBoxDefaultButton.Button1);
                            return;
                        }
                        MessageBox.Show(Messages.MSG_CMN_W027, this.Text,
                   MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1);
                        return;
                    }
                    entity.ProcuteLineIDS = _purview;
                }
                // Takes the first table of all defect types and keeps only rows whose valueflag is
                // 1.
                DataView dv = SystemModuleProxy.Service.GetAllDefectTypeInfo().Tables[0].DefaultView;
                dv.RowFilter = "valueflag=1";
                DataTable dt = dv.ToTable();
                // Adds a Sel column that defaults to 0 so the dialog can mark ticked rows; the
                // multi-select loop below reads it back as "1".
                DataColumn dc = new DataColumn();
                dc.DefaultValue = 0;
                dc.ColumnName = "Sel";
                dt.Columns.Add(dc);
                DataSource = dt;
            }
            #endregion
            #region 打开工序窗体
            // Each click builds a new dialog, and any previous one is disposed first.
            if (_frmProcedure != null)
            {
                _frmProcedure.Dispose();
                _frmProcedure = null;
            }

            // The dialog is built with 1 in multi-select mode and 0 otherwise.
            if (this.SelectMore)
            {
                _frmProcedure = new FormCommon.S_CMN_022(1);
            }
            else
            {
                _frmProcedure = new FormCommon.S_CMN_022(0);
            }
            _frmProcedure.DataSource = this.DataSource;
            DialogResult dr = _frmProcedure.ShowDialog();
            if (dr.Equals(DialogResult.OK))
            {
                if (this.SelectMore)
                {
                    // The result is rebuilt from scratch; multi-select leaves _defectTypeID
                    // unchanged.
                    _defectTypeName = string.Empty;
                    _defectTypeIDS = string.Empty;
                    // The loop runs only if the dialog has a current row or its table has rows,
                    // and collects every row whose Sel reads "1".
                    if (_frmProcedure.ProductionLineRow != null || _frmProcedure.dataDT.Rows.Count > 0)
                    {
                        for (int i = 0; i < _frmProcedure.dataDT.Rows.Count; i++)
                        {
                            if (_frmProcedure.dataDT.Rows[i]["Sel"].ToString().Equals("1"))
                            {
                                // The first ticked row starts both strings and later rows are
                                // appended with commas, so types A (4) and B (9) give the name
                                // "A,B" and the IDs "4,9".
                                if (string.IsNullOrEmpty(_defectTypeName))
                                {
                                    _defectTypeName = _frmProcedure.dataDT.Rows[i]["defectTypeName"].ToString();
                                    _defectTypeIDS = _frmProcedure.dataDT.Rows[i]["DefectTypeID"].ToString();
                                }
                                else
                                {
                                    _defectTypeName += "," + _frmProcedure.dataDT.Rows[i]["defectTypeName"].ToString();
                                    _defectTypeIDS += "," + _frmProcedure.dataDT.Rows[i]["DefectTypeID"].ToString();
                                }
                            }
                        }
                        Text = _defectTypeName;
                    }
                }
                else
                {
                    // Setting the fields directly, not through DefectTypeID, skips the table
                    // lookup; the text shows the picked name.
                    if (_frmProcedure.ProductionLineRow != null)
                    {
                        this._defectTypeID =
                            Convert.ToInt32(_frmProcedure.ProductionLineRow["DefectTypeID"]);
                        this._defectTypeName = _frmProcedure.ProductionLineRow["defectTypeName"].ToString();
                        Text = _frmProcedure.ProductionLineRow["defectTypeName"].ToString();
                    }
                }
            }
            #endregion
        }

        /// <summary>  
        /// 工序名称文本框变更时消息触发器。
        /// </summary>  
        /// <param name="sender">触发者。</param>  
        /// <param name="e">事件参数。</param>  
        private void txtProductionLineName_TextChanged(object sender, EventArgs e)
        {
            // Raised for every text change, including changes made by code through ClearControl,
            // DefectTypeID or a dialog pick.
            if (this.ProcedureValueChanged != null)
                this.ProcedureValueChanged(this, new TextChangeEventArgs(txtProcedureName.Text));
        }

        /// <summary>  
        /// 机构名称文本变更时触发-事件方法。
        /// </summary>  
        public event TextBoxChangedHandle ProcedureValueChanged;

        /// <summary>
        /// 调整机构控件的显示样式。
        /// </summary>
        protected void AdjustControl()
        {
            //取得搜索按钮的宽度。当它不可见时，它的宽度为零。
            int searchButtonWide = (this.btnSearch.Visible) ? this.btnSearch.Width : 0;

            //控件尺寸的调整
            this.Height = this.btnSearch.Height;

            //检索文本定位
            this.txtProcedureName.Location = new Point(this.lblProcedureName.Width + 6, (this.Height - this.txtProcedureName.Height) / 2); //括弧内的常数6，要与this.lblProcedureName.Location.X一致有关。
            // The box runs from the label's right edge plus 6 to 6 pixels before the button. For
            // example, width 240, button 21 and label 53 give 240 - 21 - 65 = 154.
            this.txtProcedureName.Size = new Size(this.Width - this.btnSearch.Width - (this.lblProcedureName.Width + 12), this.Height); //括弧内的常数12 => 6 * 2。

            //搜索按钮定位
            this.btnSearch.Location = new Point(this.Width - this.btnSearch.Width, (this.Height - this.btnSearch.Height) / 2);

            //机构名称定位显示
            this.lblProcedureName.Location = new Point(0, (this.Height - this.lblProcedureName.Height) / 2);
            this.lblProcedureName.Size = new Size(this.lblProcedureName.Width, this.lblProcedureName.Height);
        }

        /// <summary>
        /// 清除备份所有的控件数据。
        /// </summary>
        public void ClearControl()
        {
            // Called on Backspace or Delete. Clearing the text also raises ProcedureValueChanged,
            // and the cached DataSource is kept.
            this.txtProcedureName.Text = string.Empty;
            _defectTypeID = null;
            _defectTypeName = string.Empty;
            _defectTypeIDS = string.Empty;
        }

        #region 控件初始化函数

        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtProcedureName;
        private System.Windows.Forms.Label lblProcedureName;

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
            this.txtProcedureName = new System.Windows.Forms.TextBox();
            this.lblProcedureName = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtProcedureName
            // 
            this.txtProcedureName.Font = new System.Drawing.Font("宋体", 9F);
            this.txtProcedureName.Location = new System.Drawing.Point(60, 3);
            this.txtProcedureName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtProcedureName.Name = "txtProcedureName";
            this.txtProcedureName.ReadOnly = true;
            this.txtProcedureName.Size = new System.Drawing.Size(155, 21);
            this.txtProcedureName.TabIndex = 4;
            this.txtProcedureName.TextChanged += new System.EventHandler(this.txtProductionLineName_TextChanged);
            this.txtProcedureName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProcedureName_KeyDown);
            // 
            // lblProcedureName
            // 
            this.lblProcedureName.AutoSize = true;
            this.lblProcedureName.BackColor = System.Drawing.Color.Transparent;
            this.lblProcedureName.Location = new System.Drawing.Point(6, 7);
            this.lblProcedureName.Name = "lblProcedureName";
            this.lblProcedureName.Size = new System.Drawing.Size(53, 12);
            this.lblProcedureName.TabIndex = 3;
            this.lblProcedureName.Text = "缺陷类别";
            // 
            // btnSearch
            // 
            this.btnSearch.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.searchButton;
            this.btnSearch.Location = new System.Drawing.Point(214, 2);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(21, 21);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dkDefectTypeNameSearchBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtProcedureName);
            this.Controls.Add(this.lblProcedureName);
            this.Name = "dkDefectTypeNameSearchBox";
            this.Size = new System.Drawing.Size(240, 24);
            this.SizeChanged += new System.EventHandler(this.dkProcedureSearchBox_SizeChanged);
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
