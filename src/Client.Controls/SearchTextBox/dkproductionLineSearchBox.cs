/*
 * Bundles a read-only text box, a caption label and a search button into a production line picker.
 * On a button click it loads production lines from the system service, optionally restricted by
 * the Purview string, caches the table in DataSource and shows an S_CMN_015 dialog in single or
 * multi-select mode. The chosen rows fill the id, id list, code and name properties and the shown
 * text. Setting ProductionLineID instead looks the line up in the cached table. Text changes are
 * passed on to ProductionLineValueChanged, and the public Click event is routed to the button.
 */
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Client.Controls.FormCommon;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using System;
using System.Data;
using System.Windows.Forms;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchTextBox
{
    /// <summary>
    /// 生产线控件
    /// </summary>
    public partial class dkproductionLineSearchBox : UserControl
    {
        #region Filed 字段
        /// <summary>
        /// 生产线选择窗体
        /// </summary>
        S_CMN_015 _frmProductionLine;

        /// <summary>
        /// Backing value for the hiding Enabled property; btnSearch is never disabled through it,
        /// so the click handler tests this flag.
        /// </summary>
        bool _isEnabled = true;

        /// <summary>
        /// Filled by the first button click while null and reused afterwards; ProductionLineID
        /// lookups only work once it holds a table.
        /// </summary>
        DataTable _dataSource = null;

        /// <summary>
        /// 生产线id
        /// </summary>
        private int? _productionLineID;

        /// <summary>
        /// 生产线id集
        /// </summary>
        private string _productionLineIDS;

        /// <summary>
        /// 生产线编码
        /// </summary>
        private string _productionLineCode;

        /// <summary>
        /// 生产线名称
        /// </summary>
        private string _productionLineName;

        /// <summary>
        /// 默认只显示有效数据
        /// </summary>
        private bool _IsOnlyShowValid = true;

        /// <summary>
        /// 是否是必须输入项目
        /// </summary>
        private bool _isMustInput = false;

        /// <summary>
        /// 权限判断
        /// </summary>
        private string _purview;
        #endregion

        #region Constructors 构造函数
        /// <summary>
        /// 构造函数
        /// <para>使用本控件时，只追加控件，无需添加<see cref="TextBoxChangedHandle"/>方法</para>
        /// </summary>
        public dkproductionLineSearchBox()
        {
            // InitializeComponent creates txtProductionLineName, which the ReadOnly setter writes
            // to, so it must come first.
            InitializeComponent();
            this.ReadOnly = true;
        }
        #endregion

        #region Properties 属性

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
        /// 获取或者设定控件是否是必须输入项目
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件是否是必须输入项目。"),
        global::System.ComponentModel.DefaultValue("False")]
        public bool IsMustInput
        {
            set
            {
                _isMustInput = value;
                // Required fields get a dark red caption, RGB (155, 39, 39); setting false
                // restores the system text colour.
                if (_isMustInput)
                    this.lblProductionLineName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
                else
                    this.lblProductionLineName.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            get { return _isMustInput; }
        }

        /// <summary>
        /// 获取或者设定Lable标签字符
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定Lable标签字符。"),
        global::System.ComponentModel.DefaultValue("产品类别")]
        public string Title
        {
            get
            {
                return this.lblProductionLineName.Text;
            }
            set
            {
                // The label sizes itself to its text, so the text box is moved and resized after
                // the caption changes.
                this.lblProductionLineName.Text = value;
                //重新调整控件尺寸
                AdjustControl();
            }
        }

        /// <summary>
        /// 获取或者设定编辑数据
        /// </summary>
        [global::System.ComponentModel.DefaultValue(false)]
        public bool IsDeleteSelf { get; set; }
 

        /// <summary>
        /// 获取或者设定控件的数据源。
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件的数据源。")]
        public DataTable DataSource
        {
            get { return _dataSource; }
            set
            {
                // Stored without any filtering. A table supplied by the caller replaces the one
                // the click handler would load from the service.
                _dataSource = value;

            }
        }

        /// <summary>
        /// 获取或者设定控件的尺寸大小
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件的尺寸大小。")]
        new public System.Drawing.Size Size
        {
            get { return base.Size; }
            set
            {
                // Hides UserControl.Size. The SizeChanged handler also runs AdjustControl for
                // sizes set through the base type or by docking.
                base.Size = value;
                //重新调整控件尺寸
                AdjustControl();
            }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的文本字符串
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件的文本框的文本字符串。")]
        public override string Text
        {
            get { return this.txtProductionLineName.Text; }
            set
            {
                // Writing raises the text box's TextChanged and through it
                // ProductionLineValueChanged.
                this.txtProductionLineName.Text = value;
            }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的背景颜色
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件的文本框的背景颜色。")]
        public System.Drawing.Color TxtGoodsTypeBackColor
        {
            get { return this.txtProductionLineName.BackColor; }
            set
            {
                this.txtProductionLineName.BackColor = value;
            }
        }

        /// <summary>
        /// 获取或者设定控件的生产线ID。  
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件的生产线ID。")]
        public int? ProductionLineID
        {
            get { return _productionLineID; }
            set
            {
                this._productionLineID = value;
                //如果实体类的编号不为空则匹配搜索条件
                if (_productionLineID.HasValue && _productionLineID != 0 && DataSource != null)
                {
                    DataTable dt = DataSource.Copy();
                    // The query runs against a copy and is built as "ProductionLineID = 12" for id
                    // 12. Code, text and name are filled only when exactly one row matches, and
                    // here the text shows the code, whereas the dialog path shows the name.
                    DataRow[] dr = dt.Select("ProductionLineID = " + _productionLineID);
                    if (dr.Length == 1)
                    {
                        this.ProductionLineCode = dr[0]["ProductionLineCode"] as string;
                        this.Text = dr[0]["ProductionLineCode"] as string;
                        this.ProductionLineName = dr[0]["ProductionLineName"] as string;
                    }
                }

                // Assigning null clears the shown text, code and name; the id list keeps its
                // value.
                if (!_productionLineID.HasValue)
                {
                    this.Text = string.Empty;
                    this.ProductionLineCode = string.Empty;
                    this.ProductionLineName = string.Empty;
                }
            }
        }

        /// <summary>
        /// 获取或者设定控件的生产线id集。  
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件的生产线id集。")]
        public string ProductionLineIDS
        {
            get { return _productionLineIDS; }
            set
            {
                this._productionLineIDS = value;
            }
        }
        /// <summary>
        /// 获取或者设定控件的生产线Code。
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件的生产线Code。")]
        public string ProductionLineCode
        {
            get { return _productionLineCode; }
            set
            {
                this._productionLineCode = value;
            }
        }
        /// <summary>
        /// 获取或者设定控件的生产线名称
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件的生产线名称。")]
        public string ProductionLineName
        {
            get { return _productionLineName; }
            set
            {
                this._productionLineName = value;
            }
        }

        /// <summary>
        /// 获取或者设定控件是否可用
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件是否可用。"),
        global::System.ComponentModel.DefaultValue(null)]
        new public bool Enabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                // Only the text box is disabled and the control dropped from tab order.
                txtProductionLineName.Enabled = _isEnabled;
                this.TabStop = _isEnabled;
            }
        }

        /// <summary>
        /// 获取或者设定控件是否只读
        /// </summary>
        [global::System.ComponentModel.Description("获取或者设定控件是否只读。"),
        global::System.ComponentModel.DefaultValue(null)]
        public bool ReadOnly
        {
            // Write-only, so the text box's read-only state cannot be read back here.
            set { txtProductionLineName.ReadOnly = value; }
        }

        /// <summary>
        /// 判断是否有权限
        /// </summary>
        [global::System.ComponentModel.Description("判断是否有权限")]
        public string Purview
        {
            // Passed as ProcuteLineIDS to the service query when IsEnablePurview is set; while it
            // is null, the click stops with a warning instead.
            get { return _purview; }
            set { _purview = value; }
        }

        /// <summary>
        /// 查看权限属性
        /// </summary>
        [global::System.ComponentModel.Description("查看权限属性"),
        global::System.ComponentModel.DefaultValue(false)]
        public bool Ispurview { get; set; }

        /// <summary>
        /// 查询权限类别
        /// </summary>
        public byte PurviewType { get; set; }

        /// <summary>
        /// 多选
        /// </summary>
        [global::System.ComponentModel.Description("多选。"),
        global::System.ComponentModel.DefaultValue(false)]
        public bool SelectMore { get; set; }


        /// <summary>
        /// Turns on the permission branch of btnSearch_Click. With it set, the service query is
        /// restricted to Purview, and a null Purview stops the click before any dialog opens.
        /// </summary>
        [global::System.ComponentModel.Description("是否启用权限功能"),
        global::System.ComponentModel.DefaultValue(false)]
        public bool IsEnablePurview { get; set; }
        #endregion

        #region EventHandler 事件

        /// <summary>
        /// 控件光标点击按钮事件
        /// </summary>
        [global::System.ComponentModel.Description("控件光标点击按钮事件。")]
        public new event EventHandler Click
        {
            // Handlers are attached to the button, not to the user control. Because
            // InitializeComponent attaches btnSearch_Click first, the dialog has closed and the
            // selection has been stored before these handlers run.
            add { this.btnSearch.Click += value; }
            remove { this.btnSearch.Click -= value; }
        }
        #endregion


        #region Methed 方法

        /// <summary>
        /// 控件尺寸改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dkproductionLineSearchBox_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the layout in step with size changes that do not go through the hiding Size
            // property.
            AdjustControl();
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtProductionLineName_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Backspace and Delete clear the selection; other keys leave it alone, and the
            // read-only box takes no typed text.
            if (e.KeyCode == System.Windows.Forms.Keys.Back || e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                ClearControl();
            }
        }

        /// <summary>
        /// 点击查询按钮方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Needed because btnSearch itself stays enabled.
            if (!this.Enabled)
                return;

            if (this.DataSource == null)
            {
                // When permission filtering is off, the search entity goes to the service with no
                // id list set.
                SearchProductionLineEntity search = new SearchProductionLineEntity();
                //权限过滤
                if (this.IsEnablePurview)
                {
                    if (_purview == null)
                    {
                        // Ispurview only picks which warning appears, W026 or W027. Either way no
                        // table is loaded and no dialog opens, so DataSource stays null and the
                        // next click checks again.
                        if (this.Ispurview)
                        {
                            //表示针对于员工参与人
                            MessageBox.Show(Messages.MSG_CMN_W026, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        else
                        {
                            MessageBox.Show(Messages.MSG_CMN_W027, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                    }
                    // The permission string is passed through unchanged as the query's id filter.
                    search.ProcuteLineIDS = _purview;

                }
                // Only the first table of the returned dataset is kept.
                this.DataSource = WCF.Proxys.SystemModuleProxy.Service.GetProductionLine(search).Tables[0];
            }
            // The previous dialog is disposed so each click starts with a fresh dialog and at most
            // one instance is held.
            if (_frmProductionLine != null)
            {
                _frmProductionLine.Dispose();
                _frmProductionLine = null;
            }
            if (this.SelectMore)
            {
                // Mode 1 is passed for multi-select and 0 for single; results come from dataDT in
                // the first case and ProductionLineRow in the second.
                _frmProductionLine = new S_CMN_015(1);
            }
            else
            {
                _frmProductionLine = new S_CMN_015(0);
            }
            _frmProductionLine.DataSource = this.DataSource;
            DialogResult dr = _frmProductionLine.ShowDialog();
            if (dr.Equals(DialogResult.OK))
            {
                if (this.SelectMore)
                {
                    // The previous multi-selection is discarded, so the result replaces it rather
                    // than extending it; _productionLineID is not touched in this mode.
                    _productionLineCode = string.Empty;
                    _productionLineName = string.Empty;
                    _productionLineIDS = string.Empty;
                    if (_frmProductionLine.ProductionLineRow != null || _frmProductionLine.dataDT.Rows.Count > 0)
                    {

                        for (int i = 0; i < _frmProductionLine.dataDT.Rows.Count; i++)
                        {
                            // Rows marked "1" in the Sel column are the chosen ones.
                            if (_frmProductionLine.dataDT.Rows[i]["Sel"].ToString().Equals("1"))
                            {
                                // The first match starts the three lists without a separator, and
                                // later matches are appended after a comma. Example: marking (ID
                                // 1, code L1, name Line A) and (ID 4, code L4, name Line D) gives
                                // ProductionLineIDS "1,4", code "L1,L4" and shown text "Line
                                // A,Line D".
                                if (string.IsNullOrEmpty(_productionLineCode))
                                {
                                    _productionLineCode = _frmProductionLine.dataDT.Rows[i]["ProductionLineCode"].ToString();
                                    _productionLineName = _frmProductionLine.dataDT.Rows[i]["ProductionLineName"].ToString();
                                    _productionLineIDS = _frmProductionLine.dataDT.Rows[i]["ProductionLineID"].ToString();
                                }
                                else
                                {
                                    _productionLineCode = _productionLineCode + "," + _frmProductionLine.dataDT.Rows[i]["ProductionLineCode"].ToString();
                                    _productionLineName = _productionLineName + "," + _frmProductionLine.dataDT.Rows[i]["ProductionLineName"].ToString();
                                    _productionLineIDS = _productionLineIDS + "," + _frmProductionLine.dataDT.Rows[i]["ProductionLineID"].ToString();
                                }
                            }

                        }
                        // The text box shows the joined names, or becomes empty when no row was
                        // marked.
                        this.Text = _productionLineName;
                    }
                }
                else
                {
                    if (_frmProductionLine.ProductionLineRow != null)
                    {
                        // Single mode stores the id, code and name of the one chosen row and shows
                        // its name in the text box.
                        this._productionLineID = Convert.ToInt32(_frmProductionLine.ProductionLineRow["ProductionLineID"]);
                        this._productionLineCode = _frmProductionLine.ProductionLineRow["ProductionLineCode"].ToString(); ;
                        this._productionLineName = _frmProductionLine.ProductionLineRow["ProductionLineName"].ToString();
                        this.Text = _frmProductionLine.ProductionLineRow["ProductionLineName"].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 文本框内容变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtProductionLineName_TextChanged(object sender, EventArgs e)
        {
            // Raised only when a handler is attached, and it carries the current text box text.
            if (ProductionLineValueChanged != null)
            {
                //引发事件
                this.ProductionLineValueChanged(this, new TextChangeEventArgs(this.txtProductionLineName.Text));
            }
        }
        #endregion

        #region Templates 模板

        /// <summary>
        /// 只支持水平尺寸的改变，垂直方向上的尺寸不会被修改。
        /// </summary>
        protected void AdjustControl()
        {
            //第3步：获取控件中所有“按钮控件”的宽度，然后求和，得到该值为 BtnWidth 变量。
            int BtnWidth = btnSearch.Visible ? btnSearch.Width : 0;

            //第4步：根据层次上下文关系，将控件整体尺寸的高度设置为Button控件的高度值。
            this.Height = btnSearch.Height;

            //第5步：文本框在横坐标的开始位置，应该从 ItemLabel标签控件的宽度值开始，宽度之间可以留出6个单位的间隔宽度。
            this.txtProductionLineName.Location = new System.Drawing.Point(lblProductionLineName.Width + 6, (this.Height - this.txtProductionLineName.Height) / 2);

            //第6步：文本框的宽度应该由 整体控件的宽度 减以 整体控件宽度 减以 Label标签控件的宽度加以前后间隔宽度12 
            this.txtProductionLineName.Size = new System.Drawing.Size(this.Width - btnSearch.Width - (this.lblProductionLineName.Width + 12), this.Height);

            //第7步：Button按钮控件由于在右侧，所以横坐标的位置应该是在整个控件的 《 整体控件宽度 - Button控件的宽度值 》的位置
            this.btnSearch.Location = new System.Drawing.Point(this.Width - btnSearch.Width, (this.Height - this.btnSearch.Height) / 2);

            //第8步：ReturnValuePath标签属于最左侧的开始位置，但是为了居中控件，纵坐标的大小就等于整体控件高度 减以 Label标签控件的高度值 再除以 2
            this.lblProductionLineName.Location = new System.Drawing.Point(0, (this.Height - this.lblProductionLineName.Height) / 2);

            //第9步：重新修改ControlLabel控件宽度和高度值，以保证和整体控件适应。
            this.lblProductionLineName.Size = new System.Drawing.Size(lblProductionLineName.Width, lblProductionLineName.Height);
        }

        /// <summary>
        /// 清空控件
        /// </summary>
        public void ClearControl()
        {
            // Clearing the text raises ProductionLineValueChanged, and the id, name, code and id
            // list are reset. DataSource and Purview are kept, so the next click reuses the cached
            // table.
            this.txtProductionLineName.Text = string.Empty;
            this._productionLineID = null;
            this._productionLineName = string.Empty;
            this._productionLineCode = string.Empty;
            this._productionLineIDS = string.Empty;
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
        /// this.dkResourcesItem.ProductionLineValueChanged += new Controls.SearchTextBox.dkproductionLineSearchBox.TextBoxChangedHandle(TxtProductionLine_ValueChanged);
        ///
        /// //文本框输入字符变化
        /// void TxtProductionLine_ValueChanged(object sender, Controls.SearchTextBox.dkproductionLineSearchBox.TextChangeEventArgs e)
        /// {
        /// }
        ///</code>
        /// </example>
        public event TextBoxChangedHandle ProductionLineValueChanged;
        #endregion
    }
}
