/*
 * Wraps a read-only text box, a caption label and a search button into one picker for defect
 * positions. Clicking the button loads the position table from the system service once and caches
 * it in DataSource. It then opens an S_CMN_026 dialog in single or multi-select mode and copies
 * the chosen rows into the private code, name and id fields and into the shown text. Every text
 * change, whether it comes from the dialog, the Text property or ClearControl, is passed on to
 * UserValueChanged subscribers, and AdjustControl lays out label, text box and button whenever the
 * size or caption changes.
 */
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Client.Controls.FormCommon;
using System;
using System.Data;
using System.Windows.Forms;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchTextBox
{
    /// <summary>
    /// 缺陷位置控件
    /// </summary>
    public partial class dkSemiCheckDefectPositionSearchBox : UserControl
    {
        #region Filed 字段
        /// <summary>
        /// 岗位缺陷位置id集
        /// </summary>
        private string _defectPositionIDS;
        /// <summary>
        /// 岗位缺陷位置代码
        /// </summary>
        private string _defectPositionCode;
        /// <summary>
        /// 岗位缺陷位置名
        /// </summary>
        private string _defectPositionName;

        /// <summary>
        /// 岗位缺陷位置ID
        /// </summary>
        private int? _defectPositionID;

        /// <summary>
        /// 岗位缺陷扣罚
        /// </summary>
        S_CMN_026 _frmDefectFine;

        /// <summary>
        /// 岗位缺陷扣罚
        /// </summary>
        private int? _DefectFineID;

        /// <summary>
        /// 岗位缺陷扣罚code
        /// </summary>
        private string _DefectFineCodeCode;

        /// <summary>
        /// 是否是必须输入项目
        /// </summary>
        private bool _isMustInput = false;

        /// <summary>
        /// Backing value for the hiding Enabled property. The base Control.Enabled is left
        /// untouched, so the button keeps receiving clicks and btnSearch_Click has to check this
        /// flag itself.
        /// </summary>
        bool _isEnabled = true;

        /// <summary>
        /// Table handed to the dialog. It is filled on the first button click while still null and
        /// reused by later clicks until a caller assigns another one.
        /// </summary>
        DataTable _dataSource = null;

        /// <summary>
        /// 默认只显示有效数据
        /// </summary>
        private bool _IsOnlyShowValid = true;
        #endregion

        #region Constructors 构造函数
        /// <summary>
        /// 构造函数
        /// <para>使用本控件时，只追加控件，无需添加<see cref="TextBoxChangedHandle"/>方法</para>
        /// </summary>
        public dkSemiCheckDefectPositionSearchBox()
        {
            // InitializeComponent must run first because the ReadOnly setter writes to txtJobs,
            // which it creates. With the box read-only, its text can only come from the dialog or
            // from code.
            InitializeComponent();
            this.ReadOnly = true;
        }
        #endregion


        #region Properties 属性

        /// <summary>
        /// 多选
        /// </summary>
        [global::System.ComponentModel.Description("多选。"),
        global::System.ComponentModel.DefaultValue(false)]
        public bool SelectMore { get; set; }
        /// <summary>
        /// 获取或者设定控件只是显示有效数据
        /// </summary>
        [global::System.ComponentModel.Description("设置控件是否只显示有效数据。"),
         global::System.ComponentModel.DefaultValue(true)]
        public bool IsOnlyShowValid
        {
            set { _IsOnlyShowValid = value; }
            get { return _IsOnlyShowValid; }
        }

        /// <summary>
        /// 获取或者设定控件是否是必须输入项目.
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件是否是必须输入项目。"),
         global::System.ComponentModel.DefaultValue("False")]
        public bool IsMustInput
        {
            set
            {
                _isMustInput = value;
                // A required field is marked by painting the caption dark red, RGB (155, 39, 39);
                // setting false restores the system text colour.
                if (_isMustInput)
                    this.lblPost.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
                else
                    this.lblPost.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            get { return _isMustInput; }
        }

        /// <summary>
        /// 获取或者设定Lable标签字符。
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定Lable标签字符。"),
        global::System.ComponentModel.DefaultValue("位置名称")]
        public string Title
        {
            get
            {
                return this.lblPost.Text;
            }
            set
            {
                // lblPost is AutoSize, so a new caption changes its width and the text box has to
                // be moved and resized to match.
                this.lblPost.Text = value;
                //重新调整控件尺寸
                AdjustControl();
            }
        }

        /// <summary>
        /// 获取或者设定控件的数据源。
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件的数据源。")]
        public DataTable DataSource
        {
            get { return _dataSource; }
            set
            {
                // SetFilter hands back the table it is given, so the caller's reference is stored
                // as is.
                _dataSource = SetFilter(value);

            }
        }

        /// <summary>
        /// 获取或者设定控件的缺陷位置id集。  
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件的缺陷位置id集。")]
        public string DefectPositionIDS
        {
            get { return _defectPositionIDS; }
            set
            {
                this._defectPositionIDS = value;
            }
        }

        /// <summary>
        /// 获取或者设定控件的尺寸大小。
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件的尺寸大小。")]
        new public System.Drawing.Size Size
        {
            get { return base.Size; }
            set
            {
                // Hides UserControl.Size. A size set through a base-type reference skips this
                // setter, but the SizeChanged handler still calls AdjustControl.
                base.Size = value;
                //重新调整控件尺寸
                AdjustControl();
            }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的文本字符串。
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件的文本框的文本字符串。")]
        public override string Text
        {
            get { return this.txtJobs.Text; }
            set
            {
                // Writing here raises txtJobs.TextChanged and through it UserValueChanged.
                this.txtJobs.Text = value;
            }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的背景颜色
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件的文本框的背景颜色。")]
        public System.Drawing.Color TxtUserBackColor
        {
            get { return this.txtJobs.BackColor; }
            set
            {
                this.txtJobs.BackColor = value;
            }
        }

        /// <summary>
        /// 获取或者设定控件的缺陷扣罚Code
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件的缺陷扣罚Code。")]
        public string DefectFineCode
        {
            get { return _DefectFineCodeCode; }
            set
            {
                this._DefectFineCodeCode = value;
            }
        }

        /// <summary>
        /// 获取或者设定控件是否可用。
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件是否可用。"),
        global::System.ComponentModel.DefaultValue(null)]
        new public bool Enabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                // Only the text box is disabled and the control dropped from tab order; btnSearch
                // itself is not disabled.
                txtJobs.Enabled = _isEnabled;
                this.TabStop = _isEnabled;
            }
        }

        /// <summary>
        /// 获取或者设定控件是否只读。
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件是否只读。"),
        global::System.ComponentModel.DefaultValue(null)]
        public bool ReadOnly
        {
            // Setter only, so the current read-only state cannot be read back through this
            // property.
            set { txtJobs.ReadOnly = value; }
        }


        public byte PurviewType { get; set; }
        #endregion

        #region EventHandler 事件

        #endregion


        #region Methed 方法

        /// <summary>
        /// 控件尺寸改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dkJobsSearchBox_SizeChanged(object sender, EventArgs e)
        {
            AdjustControl();
        }

        /// <summary>
        /// 点击查询按钮方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // This check is needed because the Enabled property never disables the button itself.
            if (!this.Enabled)
                return;

            // The first click fetches all defect positions; the result is cached, so later clicks
            // skip the service call.
            if (this.DataSource == null)
            {
                //查找岗位缺陷位置
                this.DataSource = GetAllScdefectPosition();
            }
            // The previous dialog is disposed before a new one is built, so each click starts with
            // fresh selection state and at most one dialog instance is held.
            if (_frmDefectFine != null)
            {
                _frmDefectFine.Dispose();
                _frmDefectFine = null;
            }
            if (this.SelectMore)
            {
                // Mode 1 is passed when SelectMore is set and mode 0 otherwise; the result is read
                // from dataDT in the first case and from ProductionLineRow in the second.
                _frmDefectFine = new S_CMN_026(1);
            }
            else
            {
                _frmDefectFine = new S_CMN_026(0);
            }
            _frmDefectFine.DataSource = this.DataSource;
            DialogResult dr = _frmDefectFine.ShowDialog();
            if (dr.Equals(DialogResult.OK))
            {
                if (this.SelectMore)
                {
                    // Earlier selections are discarded before the marked rows are collected, so a
                    // multi-select result replaces the previous one rather than extending it.
                    _defectPositionCode = string.Empty;
                    _defectPositionName = string.Empty;
                    _defectPositionIDS = string.Empty;
                    if (_frmDefectFine.ProductionLineRow != null || _frmDefectFine.dataDT.Rows.Count > 0)
                    {

                        for (int i = 0; i < _frmDefectFine.dataDT.Rows.Count; i++)
                        {
                            // The dialog marks chosen rows with "1" in the Sel column that
                            // GetAllScdefectPosition adds to the table.
                            if (_frmDefectFine.dataDT.Rows[i]["Sel"].ToString().Equals("1"))
                            {
                                if (string.IsNullOrEmpty(_defectPositionCode))
                                {
                                    // The first match gets a leading comma, which the Trim after
                                    // the loop removes. Example: rows (ID 3, code A, name X) and
                                    // (ID 7, code B, name Y) both marked build ",A->X,B->Y" and
                                    // ids "3,7"; the shown text becomes "A->X,B->Y".
                                    _defectPositionCode = "," + _frmDefectFine.dataDT.Rows[i]["defectPositionCode"].ToString() + "->" + _frmDefectFine.dataDT.Rows[i]["defectPositionName"].ToString();
                                    _defectPositionIDS = _frmDefectFine.dataDT.Rows[i]["defectPositionID"].ToString();
                                }
                                else
                                {
                                    _defectPositionCode = _defectPositionCode + "," + _frmDefectFine.dataDT.Rows[i]["defectPositionCode"].ToString() + "->" + _frmDefectFine.dataDT.Rows[i]["defectPositionName"].ToString();
                                    _defectPositionIDS = _defectPositionIDS + "," + _frmDefectFine.dataDT.Rows[i]["defectPositionID"].ToString();
                                }
                            }

                        }
                        // Trim(',') strips the comma added before the first entry; when no row was
                        // marked, the text becomes empty.
                        this.Text = _defectPositionCode.Trim(',');
                    }
                }
                else
                {
                    if (_frmDefectFine.ProductionLineRow != null)
                    {
                        // In single mode _defectPositionCode keeps "code->name", while the text
                        // box and DefectFineCode hold only the code.
                        this._defectPositionID = Convert.ToInt32(_frmDefectFine.ProductionLineRow["defectPositionID"]);
                        this._defectPositionCode = _frmDefectFine.ProductionLineRow["defectPositionCode"].ToString() + "->" + _frmDefectFine.ProductionLineRow["defectPositionName"].ToString();
                        this._DefectFineCodeCode = _frmDefectFine.ProductionLineRow["defectPositionCode"].ToString();
                        this.Text = _frmDefectFine.ProductionLineRow["defectPositionCode"].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtJobs_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed in the text box empties it and clears the stored fine code and ids;
            // _defectPositionCode and _defectPositionName keep their values.
            this.txtJobs.Text = "";
            this._DefectFineID = null;
            this._DefectFineCodeCode = string.Empty;
            this._defectPositionID = null;
            this._defectPositionIDS = string.Empty;
        }
        /// <summary>
        /// 文本框内容变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtJobs_TextChanged(object sender, EventArgs e)
        {
            // The event is raised only when a handler is attached, and its args are built from the
            // current text box text.
            if (UserValueChanged != null)
            {
                //引发事件
                this.UserValueChanged(this, new TextChangeEventArgs(this.txtJobs.Text));
            }
        }

        #endregion

        #region Templates 模板

        /// <summary>
        /// 调整控件尺寸
        /// </summary>
        protected void AdjustControl()
        {
            //第3步：获取控件中所有“按钮控件”的宽度，然后求和，得到该值为 BtnWidth 变量。
            int BtnWidth = btnSearch.Visible ? btnSearch.Width : 0;

            //第4步：根据层次上下文关系，将控件整体尺寸的高度设置为Button控件的高度值。
            this.Height = btnSearch.Height;

            //第5步：文本框在横坐标的开始位置，应该从 ItemLabel标签控件的宽度值开始，宽度之间可以留出6个单位的间隔宽度。
            this.txtJobs.Location = new System.Drawing.Point(lblPost.Width + 6, (this.Height - this.txtJobs.Height) / 2);

            //第6步：文本框的宽度应该由 整体控件的宽度 减以 整体控件宽度 减以 Label标签控件的宽度加以前后间隔宽度12 
            this.txtJobs.Size = new System.Drawing.Size(this.Width - btnSearch.Width - (this.lblPost.Width + 12), this.Height);

            //第7步：Button按钮控件由于在右侧，所以横坐标的位置应该是在整个控件的 《 整体控件宽度 - Button控件的宽度值 》的位置
            this.btnSearch.Location = new System.Drawing.Point(this.Width - btnSearch.Width, (this.Height - this.btnSearch.Height) / 2);

            //第8步：ReturnValuePath标签属于最左侧的开始位置，但是为了居中控件，纵坐标的位置就等于整体控件高度 减以 Label标签控件的高度值 再除以 2
            this.lblPost.Location = new System.Drawing.Point(0, (this.Height - this.lblPost.Height) / 2);

            //第9步：重新修改ControlLabel控件宽度和高度值，以保证和整体控件适应。
            this.lblPost.Size = new System.Drawing.Size(lblPost.Width, lblPost.Height);
        }

        /// <summary>
        /// 处理数据源
        /// </summary>
        /// <param name="dataSource"></param>
        /// <returns></returns>
        protected DataTable SetFilter(DataTable dataSource)
        {
            // Passes the table through unchanged; the DataSource setter stores whatever this
            // returns.
            return dataSource;
        }
        /// <summary>
        /// 查找所有岗位缺陷位置
        /// </summary>
        /// <returns></returns>
        private DataTable GetAllScdefectPosition()
        {
            // A null dataset from the service gives an empty table rather than null, so DataSource
            // is never null after the first click.
            var ds = WCF.Proxys.SystemModuleProxy.Service.GetAllScdefectPosition();
            if (ds == null)
            {
                return new DataTable();
            }
            else
            {
                // A dataset without tables also yields an empty table; when there are tables, only
                // the first one is used.
                if (!ds.Tables.Count.Equals(0))
                {
                    //添加sel字段
                    if (!ds.Tables[0].Columns.Contains("Sel"))
                    {
                        // Sel is added so the multi-select dialog has a column to mark and the
                        // click handler can read the marks back.
                        ds.Tables[0].Columns.Add("Sel", typeof(int));
                    }
                    //过滤数据
                    DataView dataView = ds.Tables[0].DefaultView;
                    // Only rows whose ValueFlag is '1' are kept. ToTable copies them into a new
                    // table, so the filter does not travel with the returned data.
                    dataView.RowFilter = "ValueFlag='1'";
                    return dataView.ToTable();
                }
                return new DataTable();
            }
        }
        /// <summary>
        /// 清空控件
        /// </summary>
        public void ClearControl()
        {
            // Clearing the text raises UserValueChanged, and every selection field is reset as
            // well. DataSource is kept, so the next click reuses the cached table.
            this.txtJobs.Text = string.Empty;
            this._defectPositionID = null;
            this._defectPositionName = string.Empty;
            this._defectPositionCode = string.Empty;
            this._defectPositionIDS = string.Empty;
            this._DefectFineID = null;
            this._DefectFineCodeCode = string.Empty;
        }
        #endregion

        #region 自定义事件
        /// <summary>
        /// 文本框输入字符变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);

        /// <summary>
        /// 自定义事件
        /// </summary>
        public class TextChangeEventArgs : System.EventArgs
        {
            /// <summary>
            /// 默认构造
            /// </summary>
            /// <param name="message">控件的文本框Text值</param>
            public TextChangeEventArgs(String message)
            {

            }
        }

        /// <summary>
        /// 文本框输入字符变化
        /// </summary>
        /// <example>
        /// <code>
        /// this.dkMenu.UserValueChanged += new Controls.SearchTextBox.dkSemiCheckDefectPositionSearchBox.TextBoxChangedHandle(TxtUser_ValueChanged);
        ///
        /// //文本框输入字符变化
        /// void TxtUser_ValueChanged(object sender, Controls.SearchTextBox.dkSemiCheckDefectPositionSearchBox.TextChangeEventArgs e)
        /// {
        /// }
        ///</code>
        /// </example>
        public event TextBoxChangedHandle UserValueChanged;//使用自定义事件来改变控件

        #endregion
    }
}
