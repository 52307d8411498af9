/*
 * Lets a user pick one or several products through a modal S_CMN_006 form, and keeps the chosen
 * ID, code, name and specification. On the first click of the search button, if no table was
 * supplied, it queries products through the service proxy with CeaseFlag and ValueFlag set to 1
 * and caches the first result table. Each click then opens a fresh form on that table. On OK it
 * copies either the picked row or every row flagged "sel" = "1" into the fields and shows the name
 * in the read-only box; each text change raises GoodsValueChanged and the control's own
 * TextChanged. Backspace or Delete clears the selection, and AdjustControl re-lays out the parts
 * when size or title changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchTextBox
{
    /// <summary>
    /// 产品查询框控件。
    /// </summary>
    public partial class dkGoodsSearchBox : UserControl
    {
        /// <summary>
        /// Holds only the last form opened; the next click disposes it before creating another.
        /// </summary>
        private S_CMN_006 _frmGoods = null;
        /// <summary>
        /// Single-select ID, where null means none. A multi-select pick fills _goodsIDS and leaves
        /// this unchanged.
        /// </summary>
        private int? _goodsID;
        private string _goodsIDS = null;
        private string _goodsCode = null;
        private string _goodsName = null;
        /// <summary>
        /// Filled only by a single-select pick; neither the GoodsID setter nor ClearControl changes
        /// it.
        /// </summary>
        private string _goodsSpecification = null;
        private bool _isEnabled = true;
        /// <summary>
        /// Product table given to the form. It is fetched from the service on the first click if
        /// null and reused on later clicks.
        /// </summary>
        private DataTable _dataSource = null;
        bool _IsOnlyShowValid = true;   //是否过滤掉被禁用数据
        private bool _isMustInput;

        /// <summary>
        /// 初始化dkGoodsSearchBox实例。
        /// </summary>
        public dkGoodsSearchBox()
        {
            InitializeComponent();

            // Text then changes only through the dialog, the properties or ClearControl, never by
            // typing.
            this.ReadOnly = true;
        }

        /// <summary>
        /// 设置控件是否只显示有效数据。
        /// </summary>
        [DefaultValue(true), Description("设置控件是否只显示有效数据。")]
        public bool IsOnlyShowValid
        {
            set { _IsOnlyShowValid = value; }
            get { return _IsOnlyShowValid; }
        }

        /// <summary>
        /// 获取或者设定控件是否是必须输入项目。
        /// </summary>
        /// <remarks>false默认，非必须输入；true时，显示为红色。</remarks>
        [DefaultValue("False"), Description("获取或者设定控件是否是必须输入项目。")]
        public bool IsMustInput
        {
            get { return _isMustInput; }
            set
            {
                _isMustInput = value;
                // A required field gets a dark red label, RGB 155,39,39; otherwise the label uses
                // the system text colour.
                if (_isMustInput)
                {
                    lblGoods.ForeColor = Color.FromArgb(155, 39, 39);
                }
                else
                {
                    lblGoods.ForeColor = SystemColors.ControlText;
                }
            }
        }


        /// <summary>
        /// 获取或者设定Lable标签字符。
        /// </summary>
        [DefaultValue("产品"), Description("获取或者设定Lable标签字符。")]
        public string Title
        {
            get { return this.lblGoods.Text; }
            set
            {
                this.lblGoods.Text = value;
                // The auto-sized label's width follows its text, and the box's position and width
                // depend on that width.
                AdjustControl();
            }
        }

        /// <summary>
        /// 是否清除自己
        /// </summary>
        [DefaultValue(false)]
        public bool IsDeleteSelf { get; set; }

        /// <summary>
        /// 获取或者设定控件的数据源。
        /// </summary>
        [Description("获取或者设定控件的数据源。")]
        public DataTable DataSource
        {
            get { return this._dataSource; }
            set { this._dataSource = value; }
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
                // Setting through this type re-lays out immediately; other size changes reach
                // AdjustControl through the SizeChanged handler.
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
            // Each write fires GoodsValueChanged and the control's TextChanged through
            // txtGoodsType_TextChanged.
            set { this.txtGoods.Text = value; }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的背景颜色。
        /// </summary>
        [Description("获取或者设定控件的文本框的背景颜色。")]
        public Color TxtGoodsBackColor
        {
            set { this.txtGoods.BackColor = value; }
            get { return this.txtGoods.BackColor; }
        }

        /// <summary>
        /// 获取或者设定控件的产品D。
        /// </summary>
        [Description("获取或者设定控件的产品D。")]
        public int? GoodsID
        {
            get { return _goodsID; }
            set
            {
                // An ID of 0, or any ID while DataSource is null, is stored without changing code,
                // name or text.
                _goodsID = value;

                // 根据ID获取该项目的code、名称
                if (this._goodsID != null && this._goodsID != 0 && DataSource != null)
                {
                    DataTable dt = DataSource.Copy();
                    // For example, ID 12 filters on "GoodsID = 12" over a copy of the table. Only
                    // a single match updates code, name and text, and GoodsSpecification is not
                    // looked up here.
                    DataRow[] drs = dt.Select("GoodsID = " + this._goodsID);
                    if (drs.Length == 1)
                    {
                        this.GoodsCode = drs[0]["GoodsCODE"] as string;
                        this.GoodsName = drs[0]["GoodsNAME"] as string;
                        this.Text = drs[0]["GoodsNAME"] as string;
                    }
                }

                // Null clears text, code and name, but leaves GoodsIDS and GoodsSpecification as
                // they were.
                if (_goodsID == null)
                {
                    this.Text = string.Empty;
                    this.GoodsCode = string.Empty;
                    this.GoodsName = string.Empty;
                }
            }
        }

        /// <summary>
        /// 获取或者设定控件的产品id集。
        /// </summary>
        [Description("获取或者设定控件的产品Codeid集。")]
        public string GoodsIDS
        {
            get { return _goodsIDS; }
            set { _goodsIDS = value; }
        }


        /// <summary>
        /// 获取或者设定控件的产品Code。
        /// </summary>
        [Description("获取或者设定控件的产品Code。")]
        public string GoodsCode
        {
            get { return _goodsCode; }
            set
            {
                _goodsCode = value;
            }
        }
        /// <summary>
        /// 获取或者设定控件的产品名称。
        /// </summary>
        [Description("获取或者设定控件的产品名称。")]
        public string GoodsName
        {
            get { return _goodsName; }
            set
            {
                _goodsName = value;
            }
        }

        public string GoodsSpecification
        {
            get { return _goodsSpecification; }
            set
            {
                _goodsSpecification = value;
            }
        }


        /// <summary>
        /// 获取或者设定控件是否可用。
        /// </summary>
        [DefaultValue(null), Description("获取或者设定控件是否可用。")]
        public bool Enabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;

                // Only the text box is disabled; the button stays clickable, and btnSearch_Click
                // checks this flag instead.
                txtGoods.Enabled = _isEnabled;
                this.TabStop = _isEnabled;

            }
        }

        /// <summary>
        /// 获取或者设定控件是否只读。
        /// </summary>
        [DefaultValue(null), Description("获取或者设定控件是否只读。")]
        public bool ReadOnly
        {
            set
            {
                txtGoods.ReadOnly = value;
            }
        }

        public byte PurviewType { get; set; }

        /// <summary>
        /// 多选
        /// </summary>
        [DefaultValue(false)]
        [Description("多选。")]
        public bool SelectMore { get; set; }

        /// <summary>
        /// 产品选择框被修改事件。
        /// </summary>
        public event TextBoxChangedHandle GoodsValueChanged;

        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);

        /// <summary>
        /// 控件光标点击按钮事件。
        /// </summary>
        [Description("控件光标点击按钮事件。")]
        public new event EventHandler Click
        {
            // Handlers go straight onto the button, so they run in the same click as
            // btnSearch_Click, after it for any handler added after construction.
            add { this.btnSearch.Click += value; }
            remove { this.btnSearch.Click -= value; }
        }

        private void dkGoodsSearchBox_SizeChanged(object sender, EventArgs e)
        {
            AdjustControl();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // 检查控件是否可用，若不可用则直接返回。
            if (Enabled == false)
                return;
            if (DataSource == null)
            {
                // With no table supplied, products are searched with both flags set to 1, and the
                // first result table is kept for later clicks.
                Brisalin.LANLEVO.PRD.WCF.DataModels.GoodsEntity ge = new GoodsEntity();
                ge.CeaseFlag = 1;
                ge.ValueFlag = 1;
                this.DataSource = SystemModuleProxy.Service.SerachGoods(ge).Tables[0];
            }
            // Disposes the form from the previous click before creating a new one.
            if (_frmGoods != null)
            {
                _frmGoods.Dispose();
                _frmGoods = null;
            }
            // SelectMore decides whether 1 or 0 is passed to the form, and whether results are
            // then read from dataDT or from DataRow.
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
            // Any result other than OK leaves the current selection untouched.
            if (dr.Equals(DialogResult.OK))
            {
                if (SelectMore)
                {
                    // The previous multi-select values are reset, so only this dialog's picks
                    // remain.
                    this._goodsCode = string.Empty;
                    this._goodsName = string.Empty;
                    this._goodsIDS = string.Empty;

                    // If dataDT is empty but DataRow is set, nothing is appended and the text
                    // becomes empty.
                    if (_frmGoods.dataDT.Rows.Count > 0 || _frmGoods.DataRow != null)
                    {
                        for (int i = 0; i < _frmGoods.dataDT.Rows.Count; i++)
                        {
                            if (_frmGoods.dataDT.Rows[i]["sel"].ToString().Equals("1"))
                            {
                                // The first value is recognised by _goodsIDS being empty. For
                                // example, selected rows with IDs 4 and 9 give "4,9", and codes
                                // and names are joined in the same order.
                                if (string.IsNullOrEmpty(this._goodsIDS))
                                {
                                    this._goodsCode = _frmGoods.dataDT.Rows[i]["GoodsCODE"].ToString();
                                    this._goodsName = _frmGoods.dataDT.Rows[i]["GoodsNAME"].ToString();
                                    this._goodsIDS = _frmGoods.dataDT.Rows[i]["GoodsID"].ToString();
                                }
                                else
                                {
                                    this._goodsCode = this._goodsCode + "," + _frmGoods.dataDT.Rows[i]["GoodsCODE"].ToString();
                                    this._goodsName = this._goodsName + "," + _frmGoods.dataDT.Rows[i]["GoodsNAME"].ToString();
                                    this._goodsIDS = this._goodsIDS + "," + _frmGoods.dataDT.Rows[i]["GoodsID"].ToString();
                                }
                            }
                        }
                        // A single Text write, so GoodsValueChanged fires once for the whole
                        // selection.
                        this.Text = this._goodsName;
                    }
                }
                else
                {
                    if (_frmGoods.DataRow != null)
                    {
                        // Fields are set directly rather than through GoodsID, so no DataSource
                        // lookup runs. Convert.ToInt32 throws if GoodsID is not numeric.
                        this._goodsID = Convert.ToInt32(_frmGoods.DataRow["GoodsID"]);
                        this._goodsCode = _frmGoods.DataRow["GoodsCODE"].ToString();
                        this._goodsName = _frmGoods.DataRow["GoodsNAME"].ToString();
                        this._goodsSpecification = _frmGoods.DataRow["GoodsSpecification"].ToString();
                        // Text is written last, so change handlers see the ID, code, name and
                        // specification already updated.
                        this.Text = _frmGoods.DataRow["GoodsNAME"].ToString();
                    }
                }
            }
        }

        private void txtGoods_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace or Delete clears the whole selection, since the read-only box cannot be
            // edited character by character.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                ClearControl();
            }
        }

        private void txtGoodsType_TextChanged(object sender, EventArgs e)
        {
            if (GoodsValueChanged != null)
            {
                // Raised on every text change, including those from ClearControl and the GoodsID
                // setter.
                GoodsValueChanged(this, new TextChangeEventArgs(this.txtGoods.Text));
            }

            // Also raises this control's own TextChanged, so handlers on the inherited event see
            // changes to the inner box too.
            base.OnTextChanged(e);
        }


        protected void AdjustControl()
        {
            // Height is forced to the button's. For example, with a 21-pixel button, width 257,
            // label width 53 and a 21-high box, the box goes to (59, 0) and is 257 - 21 - 65 = 171
            // wide, and the button goes to (236, 0).
            this.Height = btnSearch.Height;
            txtGoods.Location = new Point(lblGoods.Width + 6, (this.Height - txtGoods.Height) / 2);
            txtGoods.Size = new Size(this.Width - btnSearch.Width - (lblGoods.Width + 12), this.Height);
            btnSearch.Location = new Point(this.Width - btnSearch.Width, (this.Height - btnSearch.Height) / 2);
            lblGoods.Location = new Point(0, (this.Height - lblGoods.Height) / 2);
            lblGoods.Size = new Size(lblGoods.Width, lblGoods.Height);
        }

        /// <summary>
        /// 清空控件的设置，使其保持初始状态。
        /// </summary>
        public void ClearControl()
        {
            // Clearing the text raises GoodsValueChanged and TextChanged; _goodsSpecification is
            // not reset.
            this.txtGoods.Text = "";
            this._goodsID = null;
            this._goodsCode = string.Empty;
            this._goodsName = string.Empty;
            this._goodsIDS = string.Empty;
        }

        ///<summary>
        /// 根据过滤器条件过滤数据
        ///</summary>
        ///<param name="dataSource">DataTable.</param>
        ///<returns>DataTable.</returns>
        protected DataTable SetFilter(DataTable dataSource)
        {
            // Passes the table through unchanged.
            return dataSource;
        }

        public class TextChangeEventArgs : EventArgs
        {
            public TextChangeEventArgs(string message)
            {
            }
        }

    }
}
