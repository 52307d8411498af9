/*
 * A reusable picker lets a user choose one or several goods through a label, a read-only text box
 * and a search button. Pressing the button loads DataSource from the service on first use. It then
 * opens S_CMN_006 in single or multi mode. On OK it copies the chosen row's ID, code, name and
 * specification, or the comma-joined codes, names and IDs of all ticked rows, into the fields, and
 * shows the code(s) in the text box. Setting GoodsID instead looks the code and name up in
 * DataSource. Backspace or Delete wipes the whole selection, and every text change raises
 * GoodsValueChanged and then TextChanged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.WCF.DataModels;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchTextBox
{
    /// <summary>
    /// 产品查找控件。
    /// </summary>
    public class dkGoodsCodeSearchBox : UserControl
    {
        /// <summary>
        /// 产品选择页面实体对象。
        /// </summary>
        private S_CMN_006 _frmGoods = null;

        /// <summary>
        /// 产品ID。
        /// </summary>
        private int? _goodsID = null;

       /// <summary>
        /// 产品ID集。
        /// </summary>
        private string _goodsIDS;

        /// <summary>
        /// 产品代号。
        /// </summary>
        private string _goodsCode;

        /// <summary>
        /// 产品名称。
        /// </summary>
        private string _goodsName;

        /// <summary>
        /// 产品规格
        /// </summary>
        private string _goodsSpecification;

        /// <summary>
        /// 是否为必须输入项目。
        /// </summary>
        private bool _isMustInput = false;

        /// <summary>
        /// 是否可用。
        /// </summary>
        private bool _isEnabled = true;

        /// <summary>
        /// 控件的数据源。
        /// </summary>
        private DataTable _dataSource = null;

        //默认只显示有效数据
        private Boolean _IsOnlyShowValid = true;
        #region 输入属性。

        /// <summary>
        /// 设置控件是否只显示有效数据
        /// </summary>
        [Description("设置控件是否只显示有效数据。"), DefaultValue(true)]
        public Boolean IsOnlyShowValid
        {
            get { return _IsOnlyShowValid; }
            set { _IsOnlyShowValid = value; }
        }

        /// <summary>
        /// 获取或者设定控件是否是必须输入项目。
        /// </summary>
        [Description("获取或者设定控件是否是必须输入项目。"), DefaultValue("False")]
        public bool IsMustInput
        {
            get { return _isMustInput; }
            set
            {
                // Only the label colour reacts to this flag here: the fixed red-brown when
                // required, the system text colour otherwise.
                _isMustInput = value;
                if (_isMustInput)
                {
                    this.lblGoods.ForeColor = Color.FromArgb(155, 39, 39);
                }
                else 
                {
                    this.lblGoods.ForeColor = SystemColors.ControlText;
                }
            }
        }

        /// <summary>
        /// 获取或者设定Lable标签字符。
        /// </summary>
        [Description("获取或者设定Lable标签字符。"), DefaultValue("产品")]
        public String Title
        {
            get { return this.lblGoods.Text; }
            set
            {
                // The label is AutoSize, so new text can change its width; AdjustControl then
                // moves the text box to start just after it.
                this.lblGoods.Text = value;
                AdjustControl();
            }
        }
        /// <summary>
        /// 当TEXT被删除的时候是否进行删除自身操作(ID,CODE,NAME都删除)。
        /// </summary>
        [DefaultValue(false)]
        public bool IsDeleteSelf { get; set; }

        /// <summary>
        /// 获取或者设定控件的数据源。
        /// </summary>
        [Description("获取或者设定控件的数据源。")]
        public DataTable DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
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
                // The SizeChanged handler also calls AdjustControl, so layout follows size changes
                // made through the base property as well.
                base.Size = value;
                AdjustControl();
            }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的文本字符串。
        /// </summary>
        [Description("获取或者设定控件的文本框的文本字符串。")]
        public override string Text
        {
            get { return this.txtGoods.Text; }
            // Assigning here raises the text box's TextChanged and therefore GoodsValueChanged.
            set { this.txtGoods.Text = value; }
        }



        /// <summary>
        /// 获取或者设定控件的文本框的背景颜色。
        /// </summary>
        [Description("获取或者设定控件的文本框的背景颜色。")]
        public Color TxtGoodsBackColor
        {
            get
            {
                return txtGoods.BackColor;
            }
            set
            {
                txtGoods.BackColor = value;
            }
        }

        #endregion

        #region 输出属性。

        /// <summary>
        /// 获取或者设定控件的产品D。
        /// </summary>
        [Description("获取或者设定控件的产品D。")]
        public int? GoodsID
        {
            get { return this._goodsID; }
            set
            {
                this._goodsID = value;
                //显示产品编号
                if (_goodsID != null && _goodsID != 0 && DataSource != null)
                {
                    // Select runs on a copy, so the rows read belong to that copy and not to
                    // DataSource itself.
                    DataTable dt = DataSource.Copy();
                    // For ID 15 the filter is "GoodsID = 15", so the table needs a GoodsID column.
                    DataRow[] drows = dt.Select("GoodsID = " + _goodsID);
                    // Exactly one match is required; zero or duplicate matches leave the code,
                    // name and text unchanged. GoodsIDS and GoodsSpecification are not touched by
                    // this setter.
                    if (drows.Length == 1)
                    {
                        // The 'as string' cast gives null when the cell holds DBNull.
                        GoodsCode = drows[0]["GoodsCODE"] as string;
                        GoodsName = drows[0]["GoodsNAME"] as string;
                        this.Text = drows[0]["GoodsCODE"] as string;
                    }
                }
                // An ID of 0 skips both the lookup and this reset, so the previous code and name
                // stay.
                if (_goodsID == null) 
                {
                    this.Text = string.Empty;
                    this.GoodsCode = string.Empty;
                    this.GoodsName = string.Empty;
                }
            }
        }

        /// <summary>
        /// 获取或者设定控件的产品Codeid集。
        /// </summary>
        [Description("获取或者设定控件的产品Codeid集。")]
        public string GoodsIDS
        {
            get { return _goodsIDS; }
            // Filled only by the multi-select path, as IDs joined with commas.
            set { _goodsIDS = value; }
        }
        /// <summary>
        /// 获取或者设定控件的产品Code。
        /// </summary>
        [Description("获取或者设定控件的产品Code。")]
        public string GoodsCode
        {
            get { return this._goodsCode; }
            set
            {
                this._goodsCode = value;
            }
        }

        /// <summary>
        /// 获取或者设定控件的产品名称。
        /// </summary>
        [Description("获取或者设定控件的产品名称。")]
        public string GoodsName
        {
            get { return this._goodsName; }
            set
            {
                this._goodsName = value;
            }
        }
        /// <summary>
        /// 获取或者设定控件的产品规格。
        /// </summary>
        public string GoodsSpecification
        {
            get { return this._goodsSpecification; }
            set { this._goodsSpecification = value; }
        }
        #endregion

        #region 文本框设置方法。

        /// <summary>
        /// 获取或者设定控件是否可用。
        /// </summary>
        [Description("获取或者设定控件是否可用。"), DefaultValue((string)null)]
        public new bool Enabled
        {
            get { return _isEnabled; }
            set
            {
                // Only the text box and tab stop follow this flag; the button stays clickable, and
                // btnSearch_Click checks Enabled to ignore the click.
                _isEnabled = value;
                this.txtGoods.Enabled = _isEnabled;
                this.TabStop = _isEnabled;
            }
        }

        /// <summary>
        /// 获取或者设定控件是否只读。
        /// </summary>
        [Description("获取或者设定控件是否只读。"), DefaultValue((string)null)]
        public new bool ReadOnly 
        {
            // Write-only; the constructor sets it to true, so text normally arrives only through
            // the dialog or the properties.
            set { this.txtGoods.ReadOnly = value; }
        }
        public byte PurviewType { get; set; }

        /// <summary>
        /// 多选(关联产品选择产品时多选，其他地方都是单选
        /// </summary>
        [Description("多选。")]
        [DefaultValue(false)]
        public bool SelectMore { get; set; }
        #endregion

        /// <summary>
        /// 文本框变化事件
        /// </summary>
        public event TextBoxChangedHandle GoodsValueChanged;
        /// <summary>
        /// Handlers can read the current text through the sender's Text property.
        /// </summary>
        public class TextChangeEventArgs : EventArgs
        {
            public TextChangeEventArgs(string message)
            {
            }
        }
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);

        #region 解决 该按钮 被隐藏 仍占位置 的 问题

        /// <summary>
        /// 搜寻控件的尺寸发生了变化。
        /// </summary>
        /// <param name="sender">控件本身。</param>
        /// <param name="e">事件参数。</param>
        private void dkGoodsSearchBox_SizeChanged(object sender, EventArgs e)
        {
            AdjustControl();
        }

        /// <summary>
        /// 事件捕获时连接。
        /// </summary>
        [Description("控件光标点击按钮事件。")]
        public event EventHandler Click
        {
            add
            {
                // Outside handlers join the button's own Click list after btnSearch_Click, which
                // was added in InitializeComponent. They therefore run after the modal dialog has
                // closed and the fields are updated.
                this.btnSearch.Click += value;
            }
            remove
            {
                this.btnSearch.Click -= value;
            }
        }
        #endregion
    
        public dkGoodsCodeSearchBox()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the setter writes to txtGoods.
            this.ReadOnly = true;
        }

        /// <summary>
        /// “...”按钮被按下，弹出查询页面。
        /// </summary>
        /// <param name="sender">按钮本身。</param>
        /// <param name="e">事件参数。</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (!Enabled)
                return;

            // The table is fetched once and reused on later clicks. The query entity has CeaseFlag
            // and ValueFlag set to 1, and the first table of the result is kept.
            if (DataSource == null)
            {
                GoodsEntity entity = new GoodsEntity();
                entity.CeaseFlag = 1;
                entity.ValueFlag = 1;
                DataSource = (WCF.Proxys.SystemModuleProxy.Service.SerachGoods(entity)).Tables[0];
            }

            // Any dialog left from an earlier click is disposed first, so only one instance is
            // held at a time.
            if (_frmGoods != null)
            {
                _frmGoods.Dispose();
                _frmGoods = null;
            }
            // The dialog takes 1 for multi-select and 0 for single-select.
            if (SelectMore)
            {
                _frmGoods = new S_CMN_006(1);
            }
            else
            {
                _frmGoods = new S_CMN_006(0);
            }
            _frmGoods.DataSource = this.DataSource;
            DialogResult dr = _frmGoods.ShowDialog();

            if (dr.Equals(DialogResult.OK))
            {
                if (SelectMore)
                {
                    // These are emptied on OK even when the loop below adds nothing; _goodsID is
                    // left as it was in this mode.
                    _goodsCode = string.Empty;
                    _goodsName = string.Empty;
                    _goodsIDS = string.Empty;
                    if (_frmGoods.dataDT.Rows.Count > 0 || _frmGoods.DataRow != null)
                    {
                        for (int i = 0; i < _frmGoods.dataDT.Rows.Count; i++)
                        {
                            // A row counts as chosen when its "sel" column reads "1". For example,
                            // ticked rows A01/7 and B02/9 give codes "A01,B02" and IDs "7,9".
                            if (_frmGoods.dataDT.Rows[i]["sel"].ToString().Equals("1"))
                            {
                                // The ID string being empty marks the first chosen row, which
                                // starts each list without a leading comma.
                                if (string.IsNullOrEmpty(_goodsIDS))
                                {
                                    _goodsCode = _frmGoods.dataDT.Rows[i]["GoodsCODE"].ToString();
                                    _goodsName = _frmGoods.dataDT.Rows[i]["GoodsNAME"].ToString();
                                    _goodsIDS = _frmGoods.dataDT.Rows[i]["GoodsID"].ToString();
                                }
                                else
                                {
                                    _goodsCode = _goodsCode + "," + _frmGoods.dataDT.Rows[i]["GoodsCODE"].ToString();
                                    _goodsName = _goodsName + "," + _frmGoods.dataDT.Rows[i]["GoodsNAME"].ToString();
                                    _goodsIDS = _goodsIDS + "," + _frmGoods.dataDT.Rows[i]["GoodsID"].ToString();
                                }
                            }
                        }
                        // Skipped when the dialog returned no rows, so the old text can remain
                        // while the fields are empty.
                        this.Text = _goodsCode;
                    }
                }
                else
                {
                    if (_frmGoods.DataRow != null)
                    {
                        // The fields are written directly rather than through GoodsID, so no
                        // DataSource lookup runs. Convert.ToInt32 throws if the cell is DBNull.
                        this._goodsID = Convert.ToInt32(_frmGoods.DataRow["GoodsID"]);
                        this._goodsCode = _frmGoods.DataRow["GoodsCODE"].ToString();
                        this._goodsName = _frmGoods.DataRow["GoodsNAME"].ToString();
                        this._goodsSpecification = _frmGoods.DataRow["GoodsSpecification"].ToString();
                        // Text is set last, so TextChanged handlers already see the new ID, code
                        // and name.
                        this.Text = _frmGoods.DataRow["GoodsCODE"].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 文本框的键盘敲击事件。
        /// </summary>
        /// <param name="sender">文本框本身。</param>
        /// <param name="e">事件参数。</param>
        private void txtGoods_KeyDown(object sender, KeyEventArgs e)
        {
            // Either key clears the whole selection rather than one character; the box is
            // read-only, so this is the only way to empty it by keyboard.
            if ((e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete))
            {
                ClearControl();
            }
        }
        private void txtGoodsType_TextChanged(object sender, EventArgs e)
        {
            //控制控件该事件不能为空
            if (GoodsValueChanged != null)
            {
                // The check avoids invoking the event when no handler is attached.
                this.GoodsValueChanged(this, new TextChangeEventArgs(txtGoods.Text));
            }
            // Raises the control's own TextChanged after GoodsValueChanged, with the text box's
            // original arguments.
            this.OnTextChanged(e);
        }

        /// <summary>
        /// 调整控件的布局。
        /// </summary>
        protected void AdjustControl()
        {
            //解决隐藏问题
            int wbtn = this.btnSearch.Visible ? this.btnSearch.Width : 0;
            // Height snaps to the button height, which is 21 from the designer, whatever height
            // was requested.
            this.Height = this.btnSearch.Height;
            this.txtGoods.Location = new Point(this.lblGoods.Width + 6, (this.Height - this.txtGoods.Height) / 2);
            // With width 257 and a 53-pixel label, the text box starts at x 59 with width 257 - 21
            // - 65 = 171. The button then sits at x 236, leaving a 6-pixel gap.
            this.txtGoods.Size = new Size(this.Width - this.btnSearch.Width - (this.lblGoods.Width + 12), this.Height);

            this.btnSearch.Location = new Point(this.Width - this.btnSearch.Width, (this.Height - this.btnSearch.Height) / 2);
            this.lblGoods.Location = new Point(0, (this.Height - this.lblGoods.Height) / 2);
            this.lblGoods.Size = new Size(this.lblGoods.Width, this.lblGoods.Height);
        }
        /// <summary>
        /// 初始化控件。
        /// </summary>
        public void ClearControl()
        {
            // Clearing the text first raises GoodsValueChanged while _goodsID and the other fields
            // still hold the old selection. _goodsSpecification is not reset here.
            this.txtGoods.Text = "";
            _goodsID = null;
            this._goodsCode = string.Empty;
            this._goodsName = string.Empty;
            this._goodsIDS = string.Empty;
        }

        /// <summary>
        /// 逻辑过滤数据。
        /// </summary>
        /// <param name="dataSource">数据。</param>
        /// <returns>逻辑过滤后的数据。</returns>
        protected DataTable SetFilter(DataTable dataSource)
        {
            // Returns the table it was given, without filtering.
            return dataSource;
        }

        private System.Windows.Forms.Label lblGoods;
        private System.Windows.Forms.TextBox txtGoods;
        private System.Windows.Forms.Button btnSearch;

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, and only on explicit disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer setup. It creates the three child controls, makes the text box read-only and
        /// wires the TextChanged, KeyDown, Click and SizeChanged handlers that drive the logic
        /// above.
        /// </summary>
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
            this.btnSearch.Image = global::Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.searchButton;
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
    }
}
