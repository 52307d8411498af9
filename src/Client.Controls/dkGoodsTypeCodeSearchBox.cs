/*
 * A product-category picker made of a label, a read-only text box and a browse button. Clicking
 * the button fetches the category table from the service if none was supplied, filtered by the
 * valid-only and end-only flags. It then opens S_CMN_002 in single- or multi-select mode and
 * copies the chosen row or rows into the ID, code and name fields and the displayed text. Setting
 * GoodsTypeID instead looks the row up in DataSource. Backspace or Delete clears the whole
 * selection, and AdjustControl re-lays the children whenever the size or title changes.
 */
namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using Brisalin.LANLEVO.PRD.WCF.Proxys;

    /// <summary>
    /// 产品类别控件
    /// <para>可选择类型：单类别、多类别</para>
    /// <para>是否只显示末端类型</para>
    /// <para>是否只显示有效产品类别</para>
    /// </summary>
    public class dkGoodsTypeCodeSearchBox : UserControl
    {
        /// <summary>
        /// 选择产品类别窗体
        /// </summary>
        private S_CMN_002 _frmGoodsType;
        /// <summary>
        /// 产品类别标签
        /// </summary>
        private Label lblGoodsTypeName;
        /// <summary>
        /// 产品类别名称
        /// </summary>
        private TextBox txtGoodsTypeName;
        /// <summary>
        /// 浏览按钮
        /// </summary>
        private Button btnSearch;
        /// <summary>
        /// 产品类别Id
        /// </summary>
        private int? _goodsTypeID;
        /// <summary>
        /// 产品类别CodeId集
        /// </summary>
        private string _goodsTypeIDS;
        /// <summary>
        /// 产品类别Code
        /// </summary>
        private string _goodsTypeCode;
        /// <summary>
        /// 产品类别名称
        /// </summary>
        private string _goodsTypeName;
        /// <summary>
        /// 是否只显示末端产品类别
        /// </summary>
        private bool _isOnlyDisplayEnd;
        /// <summary>
        /// 是否是必须输入项目
        /// </summary>
        private bool _isMustInput;
        /// <summary>
        /// 是否可用
        /// </summary>
        private bool _isEnabled = true;
        /// <summary>
        /// 数据源
        /// </summary>
        private DataTable _dataSource = null;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// Defaults to true and is read only when btnSearch_Click fetches the table, sent as 1 or
        /// 0; after DataSource is filled, changing it has no effect.
        /// </summary>
        private bool _IsOnlyShowValid = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public dkGoodsTypeCodeSearchBox()
        {
            // The text box is made read-only, so its text comes only from the picker or the
            // GoodsTypeID setter; key presses still reach txtGoodsType_KeyDown so Backspace and
            // Delete can clear it.
            InitializeComponent();
            IsOnlyDisplayEnd = false;
            ReadOnly = true;
        }
        #region 控件属性

        /// <summary>
        /// 获取或者设定控件是否是必须输入项目。
        /// </summary>
        [Description("获取或者设定控件是否是必须输入项目。"), DefaultValue("False")]
        public bool IsMustInput
        {
            get { return _isMustInput; }
            set
            {
                // Only the label colour changes; nothing here checks that a value was chosen.
                _isMustInput = value;
                //Label标签
                if (_isMustInput)
                {
                    // The same dark red that the designer gives must-input labels in F_MST_013006.
                    this.lblGoodsTypeName.ForeColor = Color.FromArgb(155, 39, 39);
                }
                else
                {
                    this.lblGoodsTypeName.ForeColor = SystemColors.ControlText;
                }

            }
        }

        /// <summary>
        ///获取或者设定Lable标签字符。
        /// </summary>
        [Description("获取或者设定Lable标签字符。"), DefaultValue("产品类别")]
        public string Title
        {
            get { return lblGoodsTypeName.Text; }
            set
            {
                lblGoodsTypeName.Text = value;
                // The label auto-sizes, so new text can change its width; AdjustControl then
                // shifts and narrows the text box to match.
                this.AdjustControl();
            }
        }
        /// <summary>
        /// 获取和设置是否只显示末端产品类别。
        /// </summary>
        [Description("获取和设置是否只显示末端产品类别。"), DefaultValue(false)]
        public bool IsOnlyDisplayEnd
        {
            get
            {
                return _isOnlyDisplayEnd;
            }
            set
            {
                _isOnlyDisplayEnd = value;
            }
        }
        /// <summary>
        /// 获取或者设定控件的数据源。
        /// 小心使用：自行读取的数据需要在使用的时候显示检索是否需要显示。
        /// </summary>
        [Description("获取或者设定控件的数据源。")]
        public DataTable DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                // A table assigned here is passed to the picker as it is. The valid-only and
                // end-only flags only affect the service fetch, which happens while this is null.
                // GoodsTypeID lookups also read this table.
                _dataSource = value;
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
                // Because this hides the base Size, the reflow here only runs through this type;
                // the SizeChanged handler covers other resizes.
                base.Size = value;
                this.AdjustControl();
            }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的文本字符串。
        /// </summary>
        [Description("获取或者设定控件的文本框的文本字符串。")]
        public override string Text
        {
            get { return this.txtGoodsTypeName.Text; }
            // Writing here raises the inner box's TextChanged, which in turn fires
            // GoodsTypeValueChanged.
            set { this.txtGoodsTypeName.Text = value; }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的背景颜色。 
        /// </summary>
        [Description("获取或者设定控件的文本框的背景颜色。")]
        public Color TxtGoodsTypeBackColor
        {
            get { return this.txtGoodsTypeName.BackColor; }
            set { this.txtGoodsTypeName.BackColor = value; }
        }
        /// <summary>
        /// 获取或者设定控件的产品类别D。
        /// </summary>
        [Description("获取或者设定控件的产品类别D。")]
        public int? GoodsTypeID
        {
            get
            {
                return _goodsTypeID;
            }
            set
            {
                // The ID is stored first, then resolved. Example: setting 5 runs
                // Select("GoodsTypeID = 5") on a copy of DataSource; exactly one match fills the
                // text, code and name; zero or several matches leave them unchanged. A value of 0,
                // or no DataSource, stores only the ID.
                _goodsTypeID = value;
                if (_goodsTypeID != null && _goodsTypeID != 0 && this.DataSource != null)
                {
                    DataTable dataTable = DataSource.Copy();
                    DataRow[] drGoodsType = dataTable.Select("GoodsTypeID = " + _goodsTypeID);
                    if (drGoodsType.Length == 1)
                    {
                        this.Text = drGoodsType[0]["GoodsTypeName"] as string;
                        this.GoodsTypeCode = drGoodsType[0]["GoodsTypeCode"] as string;
                        this.GoodsTypeName = drGoodsType[0]["GoodsTypeName"] as string;
                    }
                }
                // Null clears the text, code and name, but leaves GoodsTypeIDS as it was.
                if (_goodsTypeID == null)
                {
                    this.Text = string.Empty;
                    this.GoodsTypeCode = string.Empty;
                    this.GoodsTypeName = string.Empty;
                }
            }
        }

        /// <summary>
        /// 获取或者设定控件的产品类别CodeId集。
        /// </summary>
        [Description("获取或者设定控件的产品类别CodeId集。")]
        public string GoodsTypeIDS
        {
            get
            {
                return _goodsTypeIDS;
            }
            set
            {
                _goodsTypeIDS = value;
            }
        }
        /// <summary>
        /// 获取或者设定控件的产品类别Code。
        /// </summary>
        [Description("获取或者设定控件的产品类别Code。")]
        public string GoodsTypeCode
        {
            get
            {
                return _goodsTypeCode;
            }
            set
            {
                _goodsTypeCode = value;
            }
        }
        /// <summary>
        /// 获取或者设定控件的产品类别名称。
        /// </summary>
        [Description("获取或者设定控件的产品类别名称。")]
        public string GoodsTypeName
        {
            get
            {
                return _goodsTypeName;
            }
            set
            {
                _goodsTypeName = value;
            }
        }

        /// <summary>
        /// 获取或者设定控件是否可用。
        /// </summary>
        [Description("获取或者设定控件是否可用。")]
        [DefaultValue(null)]
        public new bool Enabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;
                // Only the text box is disabled; the button stays clickable, which is why
                // btnSearch_Click checks Enabled itself.
                this.txtGoodsTypeName.Enabled = _isEnabled;
                this.TabStop = _isEnabled;
            }
        }

        /// <summary>
        /// 获取或者设定控件是否只读。
        /// </summary>
        [Description("获取或者设定控件是否只读。")]
        [DefaultValue(null)]
        public bool ReadOnly
        {
            // Write-only: it sets the inner text box's flag and cannot be read back.
            set { this.txtGoodsTypeName.ReadOnly = value; }
        }

        public Byte PurviewType { get; set; }

        /// <summary>
        /// 多选
        /// </summary>
        [Description("多选。")]
        [DefaultValue(false)]
        public bool SelectMore { get; set; }

        /// <summary>
        /// 控件是否自己添加删除按钮
        /// </summary>
        [DefaultValue(false)]
        public bool IsDeleteSelf { get; set; }

        #endregion

        #region 控件事件

        /// <summary>
        /// 控件光标点击按钮事件。
        /// </summary>
        [Description("控件光标点击按钮事件。")]
        public new event EventHandler Click
        {
            // Subscribers are attached to the button's Click after btnSearch_Click, which
            // InitializeComponent wired first. They therefore run after the modal picker has
            // closed and the selection fields are updated.
            add { this.btnSearch.Click += value; }
            remove { this.btnSearch.Click -= value; }
        }
        /// <summary>
        /// TextBox文本框的文本改变事件
        /// </summary>
        public class TextChangeEventArgs : EventArgs
        {
            /// <summary>
            /// The message argument is not stored; handlers must read the text from the control.
            /// </summary>
            public TextChangeEventArgs(string message) { }
        }
        /// <summary>
        /// TextBox文本框的文本改变事件的委托
        /// </summary>
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);
        /// <summary>
        /// TextBox文本框的文本改变事件的实例
        /// </summary>
        public event TextBoxChangedHandle GoodsTypeValueChanged;

        #endregion

        /// <summary>
        /// 控件改变尺寸事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dkGoodsTypeSearchBox_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the children laid out for resizes that bypass the Size property.
            AdjustControl();
        }

        /// <summary>
        /// 单击浏览按钮，弹出产品类别检索窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // This check is needed because Enabled only disables the text box, not this button.
            if (!Enabled)
                return;
            if (DataSource == null)
            {
                // The table is fetched once and cached in DataSource; later flag changes do not
                // refetch it until DataSource is set back to null.
                DataSource = SystemModuleProxy.Service.GetGoodsType(_IsOnlyShowValid ? 1 : 0, _isOnlyDisplayEnd ? 1 : 0);
            }

            // The previous dialog is disposed so each browse gets a fresh instance with the
            // current mode and text.
            if (_frmGoodsType != null)
            {
                _frmGoodsType.Dispose();
                _frmGoodsType = null;
            }

            //多选
            if (SelectMore)
            {
                // Multi-select mode is built with the argument 1, while single-select mode
                // receives the current displayed text.
                _frmGoodsType = new S_CMN_002(1);
            }
            else
            {
                _frmGoodsType = new S_CMN_002(this.txtGoodsTypeName.Text);
            }
            _frmGoodsType.DataSource = DataSource;
            //设置窗口初始值
            if (_frmGoodsType.ShowDialog().Equals(DialogResult.OK))
            {
                //多选
                if (SelectMore)
                {
                    // The previous selection is emptied before rebuilding. The first row checked
                    // starts each list, and later ones are appended with commas. Example: checked
                    // rows with IDs 3 and 7 give GoodsTypeIDS "3,7", and the codes and names are
                    // joined the same way.
                    _goodsTypeCode = string.Empty;
                    _goodsTypeName = string.Empty;
                    _goodsTypeIDS = string.Empty;
                    // When dataDT has no rows and GoodsTypeRow is null, the fields stay cleared
                    // but the displayed text is left unchanged.
                    if (_frmGoodsType.GoodsTypeRow != null || _frmGoodsType.dataDT.Rows.Count > 0)
                    {
                        for (int index = 0; index < _frmGoodsType.dataDT.Rows.Count; index++)
                        {
                            // Only rows whose Sel value renders as "1" count as chosen.
                            if (_frmGoodsType.dataDT.Rows[index]["Sel"].ToString().Equals("1"))
                            {
                                if (string.IsNullOrEmpty(_goodsTypeCode))
                                {
                                    _goodsTypeCode = _frmGoodsType.dataDT.Rows[index]["GoodsTypeCode"].ToString();
                                    _goodsTypeName = _frmGoodsType.dataDT.Rows[index]["GoodsTypeName"].ToString();
                                    _goodsTypeIDS = _frmGoodsType.dataDT.Rows[index]["GoodsTypeID"].ToString();
                                }
                                else
                                {
                                    _goodsTypeCode = _goodsTypeCode + "," + _frmGoodsType.dataDT.Rows[index]["GoodsTypeCode"].ToString();
                                    _goodsTypeName = _goodsTypeName + "," + _frmGoodsType.dataDT.Rows[index]["GoodsTypeName"].ToString();
                                    _goodsTypeIDS = _goodsTypeIDS + "," + _frmGoodsType.dataDT.Rows[index]["GoodsTypeID"].ToString();
                                }
                            }
                        }
                        // Multi-select does not touch _goodsTypeID; callers read GoodsTypeIDS
                        // instead.
                        this.Text = _goodsTypeName;
                    }
                }
                //单选
                else
                {
                    // A cancelled dialog, or one with no row, leaves the earlier single selection
                    // in place.
                    if (_frmGoodsType.GoodsTypeRow != null)
                    {
                        // The fields are set directly, so the GoodsTypeID setter's DataSource
                        // lookup does not run here.
                        _goodsTypeID = Convert.ToInt32(_frmGoodsType.GoodsTypeRow["GoodsTypeID"]);
                        _goodsTypeCode = _frmGoodsType.GoodsTypeRow["GoodsTypeCode"].ToString();
                        _goodsTypeName = _frmGoodsType.GoodsTypeRow["GoodsTypeName"].ToString();
                        // The text is set last, so GoodsTypeValueChanged handlers already see the
                        // new ID, code and name.
                        this.Text = _frmGoodsType.GoodsTypeRow["GoodsTypeName"].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 删除和退格键清空相关信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtGoodsType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                // Either key wipes the whole selection, not one character.
                ClearControl();
            }
        }
        /// <summary>
        /// TextBox文本框的文本发生改变时发生。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtGoodsType_TextChanged(object sender, EventArgs e)
        {
            // The inner change is re-raised as this control's own TextChanged first, then as
            // GoodsTypeValueChanged.
            this.OnTextChanged(e);
            if (GoodsTypeValueChanged != null)
                GoodsTypeValueChanged(this, new TextChangeEventArgs(this.txtGoodsTypeName.Text));
        }

        #region 组件布局设计
        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGoodsTypeName = new System.Windows.Forms.Label();
            this.txtGoodsTypeName = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblGoodsTypeName
            // 
            this.lblGoodsTypeName.AutoSize = true;
            this.lblGoodsTypeName.BackColor = System.Drawing.Color.Transparent;
            this.lblGoodsTypeName.Location = new System.Drawing.Point(3, 4);
            this.lblGoodsTypeName.Name = "lblGoodsTypeName";
            this.lblGoodsTypeName.Size = new System.Drawing.Size(53, 12);
            this.lblGoodsTypeName.TabIndex = 0;
            this.lblGoodsTypeName.Text = "产品类别";
            // 
            // txtGoodsTypeName
            // 
            this.txtGoodsTypeName.Font = new System.Drawing.Font("宋体", 9F);
            this.txtGoodsTypeName.Location = new System.Drawing.Point(62, 0);
            this.txtGoodsTypeName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtGoodsTypeName.Name = "txtGoodsTypeName";
            this.txtGoodsTypeName.ReadOnly = true;
            this.txtGoodsTypeName.Size = new System.Drawing.Size(155, 21);
            this.txtGoodsTypeName.TabIndex = 1;
            this.txtGoodsTypeName.TextChanged += new System.EventHandler(this.txtGoodsType_TextChanged);
            this.txtGoodsTypeName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGoodsType_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.searchButton;
            this.btnSearch.Location = new System.Drawing.Point(223, 0);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(21, 21);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dkGoodsTypeSearchBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtGoodsTypeName);
            this.Controls.Add(this.lblGoodsTypeName);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "dkGoodsTypeSearchBox";
            this.Size = new System.Drawing.Size(244, 22);
            this.SizeChanged += new System.EventHandler(this.dkGoodsTypeSearchBox_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region 控件内部调整

        /// <summary>
        /// 调整控件的组件布局
        /// </summary>
        protected void AdjustControl()
        {
            // The height snaps to the button's 21 pixels. Example: at width 244 with a 53-pixel
            // label, the text box goes at x 59 with width 244 − 21 − 65 = 158, and the button at x
            // 223.
            this.Height = this.btnSearch.Height;
            txtGoodsTypeName.Location = new Point(lblGoodsTypeName.Width + 6,
                (this.Height - txtGoodsTypeName.Height) / 2);

            txtGoodsTypeName.Size = new Size((this.Width - btnSearch.Width - (lblGoodsTypeName.Width + 12)), this.Height);
            btnSearch.Location = new Point(this.Width - btnSearch.Width, (this.Height - btnSearch.Height) / 2);

            lblGoodsTypeName.Location = new Point(0, (this.Height - lblGoodsTypeName.Height) / 2);
            lblGoodsTypeName.Size = new Size(lblGoodsTypeName.Width, lblGoodsTypeName.Height);
        }




        /// <summary>
        /// 清除控件选择的信息
        /// </summary>
        public void ClearControl()
        {
            // Clearing non-empty text fires the change events before the fields below are reset,
            // so those handlers still see the old ID and code.
            this.txtGoodsTypeName.Text = "";
            _goodsTypeID = null;
            _goodsTypeCode = string.Empty;
            _goodsTypeName = string.Empty;
            _goodsTypeIDS = string.Empty;
        }

        #endregion

        #region 数据过滤
        /// <summary>
        /// 设置产品类型检索过滤条件
        /// </summary>
        /// <param name="dataSource">数据存储主表</param>
        /// <returns>设置检索过滤条件的数据存储主表</returns>
        protected DataTable SetFilter(DataTable dataSource)
        {
            // Returns the given table unchanged; no filter is applied here.
            return dataSource;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
