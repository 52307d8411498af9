/*
 * Packs a caption label, a read-only text box and a search button into one control for choosing
 * logo records. Clicking the button opens the S_CMN_028 dialog in single- or multi-select mode. If
 * no DataSource was given, it first loads every logo row through SystemModuleProxy. The chosen
 * IDs, codes and names are copied into private fields, and the names are shown in the text box.
 * Setting LogoID instead looks the row up in DataSource. Text box edits are re-raised as the
 * control's TextChanged and as ProcedureValueChanged, Backspace or Delete clears the selection,
 * and AdjustControl re-lays the children after size or title changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using System.Drawing;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchTextBox
{
    /// <summary>
    /// 1.Size尺寸变化时，统一调整内部控件的位置。
    /// 2.内部自动计算控件的高度，调整到字体高度。
    /// 3.新增IsMustInput属性，当属性为真时显示红色，当属性为假时显示为系统默认颜色。
    /// </summary>
    public partial class dkLogoSearchBox : UserControl
    {
        /// <summary>
        /// The text box is marked read-only again here, so a value gets in only through the dialog,
        /// LogoID or the Text property.
        /// </summary>
        public dkLogoSearchBox()
        {
            InitializeComponent();
            ReadOnly = true;

        }


        [Description("设置控件是否只显示有效数据。"), DefaultValue(true)]
        public bool IsOnlyShowValid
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
            // True paints the caption dark red (155, 39, 39); false restores the system text
            // color. Only the label changes, and the text box keeps its colors.
            set
            {
                _isMustInput = value;
                if (_isMustInput)
                {
                    lblLogoName.ForeColor = Color.FromArgb(155, 39, 39);
                }
                else
                {
                    lblLogoName.ForeColor = SystemColors.ControlText;
                }
            }
        }

        /// <summary>
        /// 获取或者设定Lable标签字符。
        /// </summary>
        [Description("获取或者设定Lable标签字符。"), DefaultValue("产品类别")]
        public string Title
        {
            get { return lblLogoName.Text; }
            // The label is AutoSize, so new text changes its width; AdjustControl has to run
            // afterwards to move and resize the text box beside it.
            set
            {
                lblLogoName.Text = value;
                AdjustControl();
            }
        }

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
            // base.Size raises SizeChanged, which already runs AdjustControl when the size really
            // changes; the explicit call also covers an unchanged size.
            set
            {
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
            get { return txtLogoName.Text; }
            set { txtLogoName.Text = value; }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的背景颜色。
        /// </summary>
        [Description("获取或者设定控件的文本框的背景颜色。")]
        public Color TxtGoodsTypeBackColor
        {
            get { return txtLogoName.BackColor; }
            set { txtLogoName.BackColor = value; }
        }

        /// <summary>
        /// 获取或者设定控件的图标id集。
        /// </summary>
        [Description("获取或者设定控件的图标id集。")]
        public string LogoIDS
        {
            get { return _logoIDS; }
            set { _logoIDS = value; }
        }

        /// <summary>
        /// 获取或者设定控件的图标Code。
        /// </summary>
        [Description("获取或者设定控件的图标Code。")]
        public string LogoCode
        {
            get { return _logoCode; }
            set { _logoCode = value; }
        }

        /// <summary>
        /// 获取或者设定控件的图标Name。
        /// </summary>
        [Description("获取或者设定控件的图标Name。")]
        public string LogoName
        {
            get { return _logoName; }
            set { _logoName = value; }
        }

        /// <summary>
        /// 获取或者设定控件的图标ID。
        /// </summary>
        [Description("获取或者设定控件的图标ID。")]
        public Int32? LogoID
        {
            get { return _logoID; }
            // A lookup happens only for a non-null, non-zero ID while DataSource is loaded. For
            // example, LogoID = 5 filters with "logoID = 5". When exactly one row matches, its
            // LogoCode goes into LogoCode and the text box, and its LogoName into LogoName. Zero,
            // no match or several matches leave code, name and text as they were; only null clears
            // them.
            set
            {
                _logoID = value;
                if (_logoID.HasValue && _logoID != 0 && DataSource != null)
                {
                    DataTable dt = DataSource.Copy();
                    System.Data.DataRow[] ret = dt.Select("logoID = " + _logoID);
                    if (ret.Length == 1)
                    {
                        LogoCode = ret[0]["LogoCode"] as string;
                        Text = ret[0]["LogoCode"] as string;
                        LogoName = ret[0]["LogoName"] as string;
                    }
                }
                if (!_logoID.HasValue)
                {
                    Text = string.Empty;
                    LogoCode = string.Empty;
                    LogoName = string.Empty;
                }
            }
        }
        /// <summary>
        /// 获取或者设定控件是否可用。
        /// </summary>

        [Description("获取或者设定控件是否可用。"), DefaultValue(null)]
        public bool Enabled
        {
            get { return _isEnabled; }
            // Only the inner text box and the tab stop follow this flag; the button stays
            // clickable, which is why btnSearch_Click checks Enabled and returns early when it is
            // false.
            set
            {
                _isEnabled = value;
                txtLogoName.Enabled = _isEnabled;
                TabStop = _isEnabled;
            }
        }

        /// <summary>
        /// 获取或者设定控件是否只读。
        /// </summary>
        [Description("获取或者设定控件是否只读。"), DefaultValue(null)]
        public bool ReadOnly
        {
            // Write-only and passed straight to the text box; Backspace and Delete still reach
            // txtProcedureName_KeyDown while it is read-only.
            set { txtLogoName.ReadOnly = value; }
        }

        /// <summary>
        /// 判断是否有权限
        /// </summary>
        [Description("判断是否有权限")]
        public string Purview
        {
            get
            {
                return _purview;
            }
            set
            {
                _purview = value;
            }
        }
        /// <summary>
        /// 查看权限属性 默认false 查看权限按钮事件属性
        /// </summary>
        [Description("查看权限属性"), DefaultValue(false)]
        public bool Ispurview { get; set; }

        public byte PurviewType { get; set; }

        /// <summary>
        /// 能否多选工序的属性。
        /// </summary>
        [Description("多选。"), DefaultValue(false)]
        public bool SelectMore { get; set; }

        /// <summary>
        /// 是否启用权限功能。
        /// </summary>
        [Description("是否启用权限功能"), DefaultValue(false)]
        public bool IsEnablePurview { get; set; }

        /// <summary>
        /// 获取或者设定控件的工序类别。
        /// </summary>
        [Description("获取或者设定控件的工序类别。")]
        public string ModelType
        {
            get { return _modelType; }
            set { _modelType = value; }
        }

        /// <summary>
        /// Keeps the last picker dialog so its result can be read after ShowDialog returns and so
        /// it can be disposed before the next one opens.
        /// </summary>
        private FormCommon.S_CMN_028 _frmProcedure;
        private string _modelType;
        private int? _logoID;
        private string _purview;
        private string _logoCode;
        private string _logoName;
        /// <summary>
        /// Comma-separated logoID values from the last multi-select, such as "3,7".
        /// </summary>
        private string _logoIDS;
        /// <summary>
        /// 控件光标点击按钮事件。
        /// </summary>
        [Description("控件光标点击按钮事件。")]
        public new event EventHandler Click
        {
            // Handlers attach to the inner button, so they fire on button clicks; btnSearch_Click
            // was attached first in InitializeComponent and runs before them.
            add { btnSearch.Click += value; }
            remove { btnSearch.Click -= value; }
        }

        private void dkProcedureSearchBox_SizeChanged(object sender, EventArgs e)
        {
            AdjustControl();
        }

        /// <summary>
        /// With the text box read-only, these keys are how a selection is removed; either one wipes
        /// the text and every stored ID, code and name.
        /// </summary>
        private void txtProcedureName_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Back) || (e.KeyCode == Keys.Delete))
            {
                ClearControl();
            }
        }

        /// <summary>
        /// 搜索按钮事件。
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (!Enabled)
            {
                return;
            }
            DialogResult ret;
            if (DataSource == null)
            {
                // Loaded on the first click and then reused until DataSource is replaced or set
                // back to null.
                DataSource = SystemModuleProxy.Service.GetAllLogoInfo().Tables[0];
            }
            if (_frmProcedure != null)
            {
                // A fresh dialog is built on each click, so the previous one is disposed first.
                _frmProcedure.Dispose();
                _frmProcedure = null;
            }
            if (SelectMore)
            {
                // The constructor argument selects the mode: 1 for multi-select, 0 for single
                // select.
                _frmProcedure = new Client.Controls.FormCommon.S_CMN_028(1);
            }
            else { _frmProcedure = new Client.Controls.FormCommon.S_CMN_028(0); }
            _frmProcedure.DataSource = DataSource;
            ret = _frmProcedure.ShowDialog();
            // Any result other than OK leaves the text and stored values unchanged.
            if (ret.Equals(DialogResult.OK))
            {
                if (SelectMore)
                {
                    //产线信息窗体点击确定按钮并且选中产线后返回数据
                    _logoCode = string.Empty;
                    _logoName = string.Empty;
                    _logoIDS = string.Empty;
                    // Rows whose Sel column is "1" are joined in table order. The first sets the
                    // fields and each later one appends after a comma, so rows with logoID 3 and 7
                    // give "3,7", and the names appear joined the same way in the text box. If the
                    // condition fails, the fields stay empty but the text box keeps its old text.
                    if (_frmProcedure.ProductionLineRow != null || _frmProcedure.dataDT.Rows.Count > 0)
                    {
                        for (int i = 0; i < _frmProcedure.dataDT.Rows.Count; i++)
                        {
                            if (_frmProcedure.dataDT.Rows[i]["Sel"].ToString().Equals("1"))
                            {
                                if (string.IsNullOrEmpty(_logoCode))
                                {
                                    _logoCode = _frmProcedure.dataDT.Rows[i]["logoCode"].ToString();
                                    _logoName = _frmProcedure.dataDT.Rows[i]["logoName"].ToString();
                                    _logoIDS = _frmProcedure.dataDT.Rows[i]["logoID"].ToString();
                                }
                                else
                                {
                                    _logoCode = _logoCode + "," + _frmProcedure.dataDT.Rows[i]["logoCode"].ToString();
                                    _logoName = _logoName + "," + _frmProcedure.dataDT.Rows[i]["logoName"].ToString();
                                    _logoIDS = _logoIDS + "," + _frmProcedure.dataDT.Rows[i]["logoID"].ToString();
                                }
                            }
                        }
                        Text = _logoName;
                    }


                }
                else
                {
                    //产线信息窗体点击确定按钮并且选中产线后返回数据
                    if (_frmProcedure.ProductionLineRow != null)
                    {
                        // Writes the backing fields directly, bypassing the LogoID setter and its
                        // DataSource lookup; the text box shows the name here.
                        _logoID = Convert.ToInt32(_frmProcedure.ProductionLineRow["logoID"]);
                        _logoCode = _frmProcedure.ProductionLineRow["logoCode"].ToString();
                        _logoName = _frmProcedure.ProductionLineRow["logoName"].ToString();
                        Text = _frmProcedure.ProductionLineRow["logoName"].ToString();
                    }
                }
            }
        }

        private void txtProductionLineName_TextChanged(object sender, EventArgs e)
        {
            if (ProcedureValueChanged != null)
            {
                if (ProcedureValueChanged != null)
                {
                    ProcedureValueChanged(this, new TextChangeEventArgs(txtLogoName.Text));
                }
            }
        }

        /// <summary>
        /// Emptying the text box raises its TextChanged when text was present, so both change
        /// events report the clear.
        /// </summary>
        public void ClearControl()
        {
            txtLogoName.Text = string.Empty;
            _logoID = null;
            LogoName = string.Empty;
            LogoCode = string.Empty;
            _logoIDS = string.Empty;
        }

        /// <summary>
        /// Re-raises text box edits as the UserControl's own TextChanged, since the overridden Text
        /// lives in the text box.
        /// </summary>
        private void txtProcedureName_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
        }

        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);

        public class TextChangeEventArgs : EventArgs
        {
            public TextChangeEventArgs(string message)
            {
            }
        }



        /// <summary>
        /// 当前的工序选择器控件的值发生变化的时候触发。
        /// </summary>
        public event TextBoxChangedHandle ProcedureValueChanged;

        /// <summary>
        /// Height is forced to the button's height (21 in the designer); changing it re-enters this
        /// method once through SizeChanged, and that pass finds the height already equal. With
        /// Width 240, a 53-pixel label and a 21-pixel button, the text box starts at x 59 with
        /// width 240 - 21 - 65 = 154, the button sits at x 219 and the label at x 0. Each child is
        /// centered vertically by (Height - its height) / 2.
        /// </summary>
        protected void AdjustControl()
        {
            int btnSearchWidth = btnSearch.Visible ? btnSearch.Width : 0;
            Height = btnSearch.Height;
            txtLogoName.Location = new Point(lblLogoName.Width + 6, (Height - txtLogoName.Height) / 2);
            txtLogoName.Size = new Size(Width - btnSearch.Width - (lblLogoName.Width + 12), Height);

            btnSearch.Location = new Point(Width - btnSearch.Width, (Height - btnSearch.Height) / 2);
            lblLogoName.Location = new Point(0, (Height - lblLogoName.Height) / 2);
            lblLogoName.Size = new Size(lblLogoName.Width, lblLogoName.Height);
        }

        private bool _isEnabled = true;
        private DataTable _dataSource = null;
        private bool _isMustInput;
        private bool _IsOnlyShowValid = true;
    }
}
