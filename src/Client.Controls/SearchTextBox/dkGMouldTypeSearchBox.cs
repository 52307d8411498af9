/*
 * Lets a user pick one or several mould-type records through a modal S_CMN_005 form, and keeps the
 * chosen ID, code and name. On the first click of the search button, if no table was supplied, the
 * control loads one through the service proxy. Each click then opens a fresh form on that table.
 * On OK it copies either the picked row or every row whose "sel" column reads "1" into the fields,
 * and writes the name into the read-only box; each change to that text raises
 * MouldTypeValueChanged. Backspace or Delete empties the whole selection, and AdjustControl
 * re-lays out the label, box and button whenever size or title changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchTextBox
{
    public partial class dkGMouldTypeSearchBox : UserControl
    {
        /// <summary>
        /// Only the most recently opened selection form is kept; btnSearch_Click disposes it before
        /// creating the next one.
        /// </summary>
        private S_CMN_005 _frmMouldType = null;
        /// <summary>
        /// Single-select result, where null means nothing chosen. A multi-select pick leaves it as
        /// it was and fills _mouldTypeIDS instead.
        /// </summary>
        private int? _mouldTypeID;
        /// <summary>
        /// Comma-joined IDs from a multi-select pick, in the row order of the form's table, for
        /// example "3,7".
        /// </summary>
        private string _mouldTypeIDS = null;
        private string _mouldTypeCode = null;
        private string _mouldTypeName = null;
        /// <summary>
        /// Filled from the CanManyTimes column of the row picked in single-select mode;
        /// ClearControl does not reset it.
        /// </summary>
        private int _isCanManyTimes;
        /// <summary>
        /// Backs the hiding Enabled property; btnSearch_Click returns at once while this is false.
        /// </summary>
        private bool _isEnabled = true;
        /// <summary>
        /// Lookup table handed to the form. It is loaded from the service on the first click while
        /// still null and reused afterwards, so assigning null forces a reload on the next click.
        /// </summary>
        private DataTable _dataSource = null;
        bool _IsOnlyShowValid = true;   //是否过滤掉被禁用数据

        private bool _isMustInput;

        public dkGMouldTypeSearchBox()
        {
            InitializeComponent();

            // Keeps the box read-only, so its text changes only through the dialog, the properties
            // or ClearControl, never by typing.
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
                // A required field is marked by a dark red label, RGB 155,39,39; false restores
                // the system text colour.
                if (_isMustInput)
                {
                    lblGMouldType.ForeColor = Color.FromArgb(155, 39, 39);
                }
                else
                {
                    lblGMouldType.ForeColor = SystemColors.ControlText;
                }
            }
        }

        /// <summary>
        /// 获取或者设定Lable标签字符。
        /// </summary>
        [Description("获取或者设定Lable标签字符。")]
        public string Title
        {
            get { return this.lblGMouldType.Text; }
            set
            {
                this.lblGMouldType.Text = value;
                // The label auto-sizes, so a new title changes its width, and the text box and
                // button have to be moved and resized to match.
                AdjustControl();
            }
        }

        /// <summary>
        /// 获取/ 设置是否只显示多次注浆类别
        /// </summary>
        [DefaultValue(true)]
        [Description("获取和设置是否只显示多次注浆类别。")]
        public int IsCanManyTimes
        {
            set { this._isCanManyTimes = value; }
            get { return this._isCanManyTimes; }
        }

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
                // Hiding the base Size re-lays out at once when set through this type; size
                // changes made any other way reach AdjustControl through the SizeChanged handler.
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
            get { return this.txtGMouldType.Text; }
            // Writing here raises txtGMouldType.TextChanged and so MouldTypeValueChanged.
            set { this.txtGMouldType.Text = value; }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的背景颜色。
        /// </summary>
        [Description("获取或者设定控件的文本框的背景颜色。")]
        public Color TxtMouldTypeBackColor
        {
            set { this.txtGMouldType.BackColor = value; }
            get { return this.txtGMouldType.BackColor; }
        }

        /// <summary>
        /// 获取或者设定控件的类别ID。
        /// </summary>
        [Description("获取或者设定控件的类别ID。")]
        public int? MouldTypeID
        {
            get { return _mouldTypeID; }
            set
            {
                // An ID of 0, or any ID while DataSource is null, is stored without touching code,
                // name or text.
                _mouldTypeID = value;

                // 根据ID获取该项目的code、名称
                if (this._mouldTypeID != null && this._mouldTypeID != 0 && DataSource != null)
                {
                    // The lookup runs Select on a copy of the table, for example ID 5 gives the
                    // filter "GMouldTypeID = 5". Code, name and text change only when exactly one
                    // row matches, so no match or duplicate matches leave the previous values.
                    DataTable dt = DataSource.Copy();
                    DataRow[] drs = dt.Select("GMouldTypeID = " + this._mouldTypeID);
                    if (drs.Length == 1)
                    {
                        this.MouldTypeCode = drs[0]["GMouldTypeCode"] as string;
                        this.MouldTypeName = drs[0]["GMouldTypeName"] as string;
                        this.Text = drs[0]["GMouldTypeName"] as string;
                    }
                }

                // Null clears text, code and name, and clearing the text also raises
                // MouldTypeValueChanged.
                if (_mouldTypeID == null)
                {
                    this.Text = string.Empty;
                    this.MouldTypeCode = string.Empty;
                    this.MouldTypeName = string.Empty;
                }
            }
        }

        /// <summary>
        /// 获取或者设定控件的类别id集。
        /// </summary>
        [Description("获取或者设定控件的类别Code。")]
        public string MouldTypeIDS
        {
            get { return _mouldTypeIDS; }
            set { _mouldTypeIDS = value; }
        }

        /// <summary>
        /// 获取或者设定控件的类别Code。
        /// </summary>
        [Description("获取或者设定控件的类别id集。")]
        public string MouldTypeCode
        {
            get { return _mouldTypeCode; }
            set
            {
                _mouldTypeCode = value;
            }
        }

        /// <summary>
        /// 获取或者设定控件的类别名称。
        /// </summary>
        [Description("获取或者设定控件的类别名称。")]
        public string MouldTypeName
        {
            get { return _mouldTypeName; }
            set
            {
                _mouldTypeName = value;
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

                // Only the text box is disabled; the search button stays clickable, and
                // btnSearch_Click checks this flag instead.
                txtGMouldType.Enabled = _isEnabled;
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
                txtGMouldType.ReadOnly = value;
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
        /// 成型线类型选择框被修改事件。
        /// </summary>
        public event TextBoxChangedHandle MouldTypeValueChanged;

        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);

        /// <summary>
        /// 控件光标点击按钮事件。
        /// </summary>
        [Description("控件光标点击按钮事件。")]
        public new event EventHandler Click
        {
            // Subscriptions are attached straight to the button, so callers' handlers run in the
            // same click as btnSearch_Click, after it for any handler added after construction.
            add { this.btnSearch.Click += value; }
            remove { this.btnSearch.Click -= value; }
        }

        private void dkGMouldTypeSearchBox_SizeChanged(object sender, EventArgs e)
        {
            AdjustControl();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // 检查控件是否可用，若不可用则直接返回。
            if (Enabled == false)
                return;
            // The service's first table is fetched only while no table is held; later clicks reuse
            // it.
            if (DataSource == null)
            {
                this.DataSource = SystemModuleProxy.Service.GetGMouldType().Tables[0];
            }
            // Disposes the form left from the previous click, so only one is held at a time.
            if (_frmMouldType != null)
            {
                _frmMouldType.Dispose();
                _frmMouldType = null;
            }
            // SelectMore picks the constructor that takes 1 or the parameterless one, and later
            // decides whether results are read from dataDT or from MouldTypeRow.
            if (SelectMore)
            {
                _frmMouldType = new S_CMN_005(1);
            }
            else
            {
                _frmMouldType = new S_CMN_005();
            }
            _frmMouldType.DataSource = this.DataSource;
            // Blocks until the form closes; any result other than OK leaves the current selection
            // untouched.
            DialogResult dr = _frmMouldType.ShowDialog();
            if (dr.Equals(DialogResult.OK))
            {
                if (SelectMore)
                {
                    // The previous multi-select values are reset first, so the result reflects
                    // only this dialog.
                    this._mouldTypeCode = string.Empty;
                    this._mouldTypeName = string.Empty;
                    this._mouldTypeIDS = string.Empty;

                    // If dataDT is empty but MouldTypeRow is set, the loop runs zero times and the
                    // text becomes empty.
                    if (_frmMouldType.dataDT.Rows.Count > 0 || _frmMouldType.MouldTypeRow != null)
                    {
                        for (int i = 0; i < _frmMouldType.dataDT.Rows.Count; i++)
                        {
                            // Rows whose sel column reads "1" are appended with commas. For
                            // example, with rows A, B and C and only A and C selected, the code
                            // becomes "A,C", and names and IDs are joined in the same order.
                            if (_frmMouldType.dataDT.Rows[i]["sel"].ToString().Equals("1"))
                            {
                                if (string.IsNullOrEmpty(this._mouldTypeCode))
                                {
                                    this._mouldTypeCode = _frmMouldType.dataDT.Rows[i]["GMOULDTYPECODE"].ToString();
                                    this._mouldTypeName = _frmMouldType.dataDT.Rows[i]["GMOULDTYPENAME"].ToString();
                                    this._mouldTypeIDS = _frmMouldType.dataDT.Rows[i]["GMOULDTYPEID"].ToString();
                                }
                                else
                                {
                                    this._mouldTypeCode = this._mouldTypeCode + "," + _frmMouldType.dataDT.Rows[i]["GMOULDTYPECODE"].ToString();
                                    this._mouldTypeName = this._mouldTypeName + "," + _frmMouldType.dataDT.Rows[i]["GMOULDTYPENAME"].ToString();
                                    this._mouldTypeIDS = this._mouldTypeIDS + "," + _frmMouldType.dataDT.Rows[i]["GMOULDTYPEID"].ToString();
                                }
                            }
                        }
                        // A single Text write, so MouldTypeValueChanged fires once for the whole
                        // selection.
                        this.Text = this._mouldTypeName;
                    }
                }
                else
                {
                    if (_frmMouldType.MouldTypeRow != null)
                    {
                        // Fields are set directly rather than through MouldTypeID, so no
                        // DataSource lookup runs. Convert.ToInt32 throws if the ID or CanManyTimes
                        // value is not numeric.
                        this._mouldTypeID = Convert.ToInt32(_frmMouldType.MouldTypeRow["GMOULDTYPEID"]);
                        this._mouldTypeCode = _frmMouldType.MouldTypeRow["GMOULDTYPECODE"].ToString();
                        this._mouldTypeName = _frmMouldType.MouldTypeRow["GMOULDTYPENAME"].ToString();
                        this._isCanManyTimes = Convert.ToInt32(_frmMouldType.MouldTypeRow["CanManyTimes"].ToString());
                        // Text is written last, so MouldTypeValueChanged handlers already see the
                        // new ID, code and name.
                        this.Text = _frmMouldType.MouldTypeRow["GMOULDTYPENAME"].ToString();
                    }
                }
            }
        }

        private void txtGMouldType_KeyDown(object sender, KeyEventArgs e)
        {
            // Either key wipes the whole selection rather than one character, because the box is
            // read-only.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                ClearControl();
            }
        }

        private void txtGMouldType_TextChanged(object sender, EventArgs e)
        {
            if (MouldTypeValueChanged != null)
            {
                // Raised on every text change, including those made by ClearControl and by the
                // MouldTypeID setter.
                MouldTypeValueChanged(this, new TextChangeEventArgs(this.txtGMouldType.Text));
            }
        }

        protected void AdjustControl()
        {
            // Height is forced to the button's. For example, with a 21-pixel button, width 268,
            // label width 65 and a 21-high text box, the box goes to (71, 0) and is 268 - 21 - 77
            // = 170 wide, and the button goes to (247, 0).
            this.Height = btnSearch.Height;
            txtGMouldType.Location = new Point(lblGMouldType.Width + 6, (this.Height - txtGMouldType.Height) / 2);
            txtGMouldType.Size = new Size(this.Width - btnSearch.Width - (lblGMouldType.Width + 12), this.Height);
            btnSearch.Location = new Point(this.Width - btnSearch.Width, (this.Height - btnSearch.Height) / 2);
            lblGMouldType.Location = new Point(0, (this.Height - lblGMouldType.Height) / 2);
            lblGMouldType.Size = new Size(lblGMouldType.Width, lblGMouldType.Height);
        }

        /// <summary>
        /// 清空控件的设置，使其保持初始状态。
        /// </summary>
        public void ClearControl()
        {
            // Clearing the text raises MouldTypeValueChanged; _isCanManyTimes is left as it was.
            this.txtGMouldType.Text = "";
            this._mouldTypeID = null;
            this._mouldTypeCode = string.Empty;
            this._mouldTypeName = string.Empty;
            this._mouldTypeIDS = string.Empty;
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
