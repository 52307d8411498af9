/*
 * A search-and-pick control for grouting lines: a caption label, a read-only text box and a search
 * button whose click opens an S_CMN_009 dialog filled from DataSource. When DataSource is null,
 * the click first loads it through PCModuleProxy.Service.GetGroutingLine, shaped by the purview,
 * grouting-date and bar-code settings. Single-select copies one row's ID, code, name, mould and
 * user values into the private fields. Multi-select (SelectMore) builds comma-joined codes, names,
 * IDs and no-grouting lists. The text box shows the result and raises MouldTypeValueChanged.
 * Resizing and Title changes run AdjustControl to lay out the three parts.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Basics.Library;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using System.Data;
using System.Collections.Generic;
namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchTextBox
{
    /// <summary>
    /// 类名:dkGroutingLineSearchBox
    /// 创建时间:2011-11-4
    /// 内容摘要:成型线查询选择控件。
    /// </summary>
    public partial class dkGroutingLineSearchBox : UserControl
    {
        #region 变量定义

        /// <summary>
        /// Each search click disposes this dialog and creates a new one, so its dataDT and DataRow
        /// stay readable after it closes, until the next click.
        /// </summary>
        S_CMN_009 _frmGroutingLine = null;
        /// <summary>
        /// Backs the Enabled property, which hides the base one. btnSearch_Click checks this flag,
        /// so clicks do nothing while it is false, although only the text box is greyed out.
        /// </summary>
        private bool _isEnabled = true;//isEnabled
        /// <summary>
        /// Cache of grouting-line rows. Once it is non-null, btnSearch_Click skips the service
        /// call, so later changes to Purview, GroutingDate or BindBarCode take effect only after
        /// this is set back to null.
        /// </summary>
        private DataTable _dataSource = null; // 下拉框的数据源
        /// <summary>
        /// Null means nothing is selected; only single-select and the GroutingLineID setter write
        /// it.
        /// </summary>
        private int? _groutingLineID;//成型线ID
        /// <summary>
        /// Filled only by multi-select, as IDs joined by commas, e.g. "3,7".
        /// </summary>
        private string _groutingLineIDS;   //成型线id集
        private string _groutingLineCode; //成型线编号
        private string _groutingLineName; //成型线名称
        private int? _userId;//四班工号ID
        private string _userCode;//工号
        private string _userName;   //姓名
        private int _mouldQuantity;
        private int _mouldTypeID;
        private int _mouldStatus;
        private int _isCanmanytimes;
        private DateTime? _groutingDate;
        private bool _isMustInput;
        /// <summary>
        /// This field and the next one are filled only by multi-select: comma-joined IDs and
        /// reasons for picked rows whose NoGroutingRreason is not "-1", with no trailing comma.
        /// </summary>
        private string _NoGroutLineId;
        private string _NoGroutingRreasons;
        private DateTime _opTimeStamp;

        /// <summary>
        /// When IsEnablePurview is true, this is sent as GROUTINGLINEIDS in the query; if it is
        /// null, the search shows a warning and stops without loading.
        /// </summary>
        private string _purview;//权限控制，只有该权限内的成型线能被选择

      #endregion
        private bool _IsOnlyShowValid = true;
        /// <summary>
        /// 无浆化成型线。
        /// </summary>
        private bool _noGroutingFlag = false;

        #region  公开方法

        public List<GroutingLineEntity> _plList = new List<GroutingLineEntity>();
        /// <summary>		
        /// 构造函数
        /// </summary>
        public dkGroutingLineSearchBox()
        {
            InitializeComponent();            
            // Keeps the user from typing, so values come only from the dialog or from code, and
            // Backspace or Delete clear the whole selection instead of editing it.
            this.ReadOnly = true;
        }

        /// <summary>
        /// 获取或者设定控件是否只显示有效数据。
        /// </summary>
        [Description("设置控件是否只显示有效数据。")]
        [DefaultValue(true)]
        public bool IsOnlyShowValid
        {
            get { return _IsOnlyShowValid; }
            set { _IsOnlyShowValid = value; }
        }

    /// <summary>
    /// 是否必须输入 ,true 必须输入。
    /// </summary>
    [DefaultValue("False")]
    [Description("获取或者设定控件是否是必须输入项目。")]
    public bool IsMustInput
    {
        get
        {
            return _isMustInput;
        }
        set
        {
            _isMustInput = value;
            // A required field is shown by a dark red caption; otherwise the caption uses the
            // system text colour.
            if (_isMustInput)
            {
              lblGroutingLine.ForeColor = Color.FromArgb(155, 39, 39);
            }
            else
            {
                lblGroutingLine.ForeColor = SystemColors.ControlText;
            }
        }
    }
    /// <summary>
        /// Lable标签字符
        /// </summary>
        [Description("获取或者设定Lable标签字符。")]
        public string Title
        {
            get
            {
                return lblGroutingLine.Text;
            }
            set
            {
                lblGroutingLine.Text = value;
                // The label is AutoSize, so new text can change its width; AdjustControl then
                // moves and resizes the text box to fit.
                AdjustControl();
        }
        }

        /// <summary>
        /// 是否允许删除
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
        new public Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                base.Size = value;
                // The SizeChanged handler also calls AdjustControl, so sizes set through the base
                // property are laid out too.
                AdjustControl();
            }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的文本字符串。
        /// </summary>
        [Description("获取或者设定控件的文本框的文本字符串。")]
        public override string Text
        {
            get
            {
                return txtGroutingLine.Text;
        }
            set
            {
                // Writing the text box raises its TextChanged event, and through that
                // MouldTypeValueChanged.
                txtGroutingLine.Text = value;
        }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的背景颜色。
        /// </summary>
        [Description("获取或者设定控件的文本框的背景颜色。")]
        public Color TxtMouldTypeBackColor
        {
            get
            {
                return this.txtGroutingLine .BackColor;
            }
            set
            {
                this.txtGroutingLine .BackColor = value;
            }
        }

        /// <summary>
        /// 获取或者设定控件的成型线ID。
        /// </summary>
        [Description("获取或者设定控件的成型线ID。")]
        public int? GroutingLineID
        {
            get
            {
                return _groutingLineID;
            }
            set
            {
                // A non-null, non-zero ID is looked up in DataSource. Only when exactly one row
                // matches are the code, name and text filled, with Text showing the name. If no
                // row or several rows match, the earlier code, name and text stay as they were.
                _groutingLineID = value;
                if (_groutingLineID != null && _groutingLineID!=0 && DataSource != null)
                {
                    DataTable dt = DataSource.Copy();
                    DataRow[] row = dt.Select(string.Concat("GroutingLineID = ", _groutingLineID));

                    if (row.Length == 1)
                    {
                         GroutingLineCode = row[0]["GroutingLineCode"] as string;
                         GroutingLineName = row[0]["GroutingLineName"] as string;
                         Text = row[0]["GroutingLineName"] as string;
                    }
                }

                // Only null clears the display; zero is stored but leaves the earlier text, code
                // and name in place.
                if (_groutingLineID == null)
                {
                    Text = string.Empty;
                    GroutingLineCode = string.Empty;                    
                    GroutingLineName = string.Empty;
                }
            }
        }

        /// <summary>
        /// 获取或者设定控件的成型线id集。
        /// </summary>
        [Description("获取或者设定控件的成型线id集。")]
        public string GroutingLineIDS
        {
            get { return _groutingLineIDS; }
            set
            {
                _groutingLineIDS = value;
        }
        }
        /// <summary>
        /// 获取或者设定控件的成型线Code。
        /// </summary>
        [Description("获取或者设定控件的成型线Code。")]
        public string GroutingLineCode
        {
            get { return _groutingLineCode; }
            set { _groutingLineCode = value; }
        }

        /// <summary>
        /// 获取或者设定控件的成型线名称。
        /// </summary>
        [Description("获取或者设定控件的成型线名称。")]
        public string GroutingLineName
        {
            get
            {
                return _groutingLineName;
            }
            set
            {
                _groutingLineName = value;
        }
        }

        /// <summary>
        /// 获取或者设定控件的是否可多次注浆。
        /// </summary>
        [Description("获取或者设定控件的是否可多次注浆。")]
        public int IsCanmanytimes
        {
            get { return _isCanmanytimes; }
            set { _isCanmanytimes = value; }
        }

        /// <summary>
        /// 获取或者设定该成型线的工号ID。
        /// </summary>
        [Description("获取或者设定该成型线的工号ID。")]
        public int? UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// 获取或者设定该成型线的工号编码。
        /// </summary>
        [Description("获取或者设定该成型线的工号编码。")]
        public string UserCode
        {
            get { return _userCode; }
            set { _userCode = value; }
    }
        /// <summary>
        /// 获取或者设定该成型线的工号名称。
        /// </summary>
        [Description("获取或者设定该成型线的工号名称。")]
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// 获取或者设定控件是否可用。
        /// </summary>
        [DefaultValue((string)null)]
        [Description("获取或者设定控件是否可用。")]
        new public bool Enabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;
                this.txtGroutingLine.Enabled = _isEnabled;
                // Turning TabStop off with Enabled keeps a disabled control out of the Tab order.
                this.TabStop = _isEnabled; //避免窗体上下左右对Tab焦点的转移
            }
        }

        /// <summary>
        /// 获取或者设定控件是否只读。
        /// </summary>
        [DefaultValue((string)null)]
        [Description("获取或者设定控件是否只读。")]
        new public bool ReadOnly
        {
            set
            {
                // Only a setter exists; it passes the value straight to the inner text box.
                this.txtGroutingLine.ReadOnly = value;
            }
        }
        /// <summary>
        /// 获取或者设定成型线模具个数。
        /// </summary>
        [Description("获取或者设定成型线模具个数。")]
        public int MouldQuantity
        {
            get
            {
                return _mouldQuantity;
            }
            set
            {
                _mouldQuantity = value;
            }
        }

        /// <summary>
        /// 获取或者设定成型线类别。
        /// </summary>
        [Description("获取或者设定成型线类别。")]
        public int GMouldTypeID
        {
            get
            {
                return _mouldTypeID;
            }
            set
            {
                _mouldTypeID = value;
            }
        }
        //返回的无浆化id及原因
        public string NoGroutingId
        {
            get
            {
                // Set only by multi-select, after a dialog closes with OK.
                return _NoGroutLineId;
            }
        }
        public string NoGroutingRreasons
        {
            get
            {
                return _NoGroutingRreasons;
            }
        }
        /// <summary>
        /// 查看权限属性
        /// </summary>
        public string Purview
        {
            get { return _purview; }
            set { _purview = value; }
        }
        /// <summary>
        /// 无浆化成型线。
        /// </summary>
        public bool NoGroutingFlag
        {
            get
            {
                return _noGroutingFlag;
            }
            set
            {
                _noGroutingFlag = value;
            }
        }
        /// <summary>
        /// 注浆日期。
        /// </summary>
        public DateTime? GroutingDate
        {
            get
            {
                return _groutingDate;
            }
            set
            {
                _groutingDate = value;
            }
        }
   
        /// <summary>
        /// 成型线模具状态。
        /// </summary>
        public int GMouldStatus
        {
            get
            {
                return _mouldStatus;
            }
            set
            {
                _mouldStatus = value;
            }
        }

        /// <summary>
        /// 获取或者设定城型线修改时间。
        /// </summary>
        public DateTime OPTimeStamp
        {
            get
            {
                return _opTimeStamp;
            }
            set
            {
                _opTimeStamp = value;
            }
        }
        /// <summary>
        /// 获取或者设定是否多选。
        /// </summary>
        [DefaultValue(false)]
        [Description("多选。")]
        public bool SelectMore { get; set; }
        //是否有查询权限
        [DefaultValue(false)]
        [Description("查看权限属性")]
        public bool Ispurview { get; set; }
        /// <summary>
        /// 绑定条码
        /// </summary>
        public int? BindBarCode { get; set; }

        [DefaultValue(false)]
        [Description("是否启用权限功能")]
        public bool IsEnablePurview { get; set; }

        /// <summary>
        /// 绑定条码开始时间
        /// </summary>
        public DateTime? BindBarCodeTime { get; set; }
        /// <summary>
        /// 绑定条码结束时间
        /// </summary>
        public DateTime? BindBarCodeTimeEnd { get; set; }

        #endregion

        #region 自定义事件
        /// <summary>
        /// 控件光标点击按钮事件。
        /// </summary>
        [Description("控件光标点击按钮事件。")]
        public event EventHandler Click
        {
            add
            {
                // Handlers added here join btnSearch_Click on the button. That handler was
                // attached first in InitializeComponent, so outside handlers run after the dialog
                // has closed and the fields are updated.
                this.btnSearch.Click += value;
            }
            remove
            {
                this.btnSearch.Click -= value;
            }
        }

        /// <summary>
        /// 控件光标选择文本框文本改变事件。
        /// </summary>
        public event TextBoxChangedHandle MouldTypeValueChanged;       
        #endregion 

        #region 私有方法

        /// <summary>
        /// 当控件的大小发生变化时，调整控件上的组件的位置和长度。
        /// </summary>
        private void dkGroutingLineSearchBox_SizeChanged(object sender, EventArgs e)
        {
            AdjustControl();
        }

        /// <summary>
        /// 显示查询条件窗口。
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // This reads the hiding Enabled property, i.e. _isEnabled, not the base control state.
            if (Enabled)
            {
                // The service is queried only when there is no cached table.
                if (DataSource == null)
                {
                    Brisalin.LANLEVO.PRD.WCF.DataModels.GroutingLineEntity gle = new GroutingLineEntity();
                    // With the purview feature on, a null purview blocks the search. Ispurview
                    // only chooses which of the two warnings is shown.
                    if (IsEnablePurview == true)
                    {
                        if (_purview == null)
                        {
                            if (Ispurview)
                            {
                                MessageBox.Show(Messages.MSG_CMN_W025, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            }
                            else
                            {
                                MessageBox.Show(Messages.MSG_PM_W009, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            }
                            return;
                        }
                        else
                            gle.GROUTINGLINEIDS = _purview;
                    }
                 
                    // The grouting date goes into BEGINUSEDDATEEND and, when it is set, also into
                    // DailyTime as a plain DateTime.
                    gle.BEGINUSEDDATEEND = _groutingDate;
                    if (_groutingDate != null)
                        gle.DailyTime = Convert.ToDateTime(_groutingDate);
                    // Any non-null BindBarCode value sets isYZJ to 1 and passes the bind time
                    // range; the BindBarCode value itself is not sent.
                    if (BindBarCode != null)
                    {
                        gle.isYZJ  = 1;
                        gle.BindBarCodeTime = BindBarCodeTime;
                       gle.BindBarCodeTimeEnd = BindBarCodeTimeEnd;
                    }
                    
                    // Only the first table of the returned DataSet is kept, and it becomes the
                    // cache for later clicks.
                    DataSource = PCModuleProxy.Service.GetGroutingLine(gle).Tables[0];
                }

                // The previous dialog is disposed first, so each search starts from a new dialog.
                if (_frmGroutingLine != null)
                {
                    _frmGroutingLine.Dispose();
                    _frmGroutingLine = null;
                }
                
                    // SelectMore without NoGroutingFlag uses S_CMN_009(1), SelectMore with it uses
                    // S_CMN_009(1, 1), and single-select uses the parameterless constructor.
                    if (SelectMore)
                    {
                        if (!NoGroutingFlag)
                        {
                            _frmGroutingLine = new S_CMN_009(1);//不显示没线选择框
                        }
                        else
                        {
                            _frmGroutingLine = new S_CMN_009(1, 1);

                        }
                    }
                    else
                    {
                        _frmGroutingLine = new S_CMN_009();
                    }
                // The dialog gets the same DataTable instance the control caches.
                _frmGroutingLine.DataSource = DataSource;
                
                DialogResult dlgResult = _frmGroutingLine.ShowDialog();
                // Any result other than OK leaves every field and the text as they were.
                if (dlgResult.Equals(DialogResult.OK))
                {
                    if (SelectMore)
                    {
                        // The multi-select fields are reset so an earlier selection is not
                        // appended to. If the dialog returns no rows and no DataRow, they stay
                        // empty while Text keeps its old value.
                        _groutingLineCode = string.Empty;
                        _groutingLineName = string.Empty; _groutingLineIDS = string.Empty;
                        _NoGroutLineId = string.Empty;
                        _NoGroutingRreasons = string.Empty;
                        if ((_frmGroutingLine.dataDT.Rows.Count > 0) || _frmGroutingLine.DataRow != null)
                        {                            

                            for (int i = 0; i < _frmGroutingLine.dataDT.Rows.Count; i++)
                            {
                                // A row counts as picked when its "sel" column reads "1". Example:
                                // A (reason -1) and B (reason 2) picked gives code "A,B", IDs
                                // "idA,idB", NoGroutingId "idB" and reasons "2".
                                if (_frmGroutingLine.dataDT.Rows[i]["sel"].ToString().Equals("1"))
                                {
                                    if (string.IsNullOrEmpty(_groutingLineCode))
                                    {
                                        _groutingLineCode = _frmGroutingLine.dataDT.Rows[i]["GroutingLineCode"].ToString();
                                        _groutingLineName = _frmGroutingLine.dataDT.Rows[i]["GroutingLineName"].ToString();
                                        _groutingLineIDS = _frmGroutingLine.dataDT.Rows[i]["GroutingLineID"].ToString();
                                    }
                                    else
                                    {
                                        _groutingLineCode = _groutingLineCode + "," + _frmGroutingLine.dataDT.Rows[i]["GroutingLineCode"].ToString();
                                        _groutingLineName = _groutingLineName + "," + _frmGroutingLine.dataDT.Rows[i]["GroutingLineName"].ToString();
                                        _groutingLineIDS = _groutingLineIDS + "," + _frmGroutingLine.dataDT.Rows[i]["GroutingLineID"].ToString();
                                    }
                                    // "-1" marks a row without a no-grouting reason. Other rows
                                    // append their ID and reason with a trailing comma, which is
                                    // trimmed after the loop.
                                    if(_frmGroutingLine.dataDT.Rows[i]["NoGroutingRreason"].ToString()!="-1")
                                    {

                                        _NoGroutLineId = _NoGroutLineId  + _frmGroutingLine.dataDT.Rows[i]["GroutingLineID"].ToString() + ",";
                                        _NoGroutingRreasons = _NoGroutingRreasons + _frmGroutingLine.dataDT.Rows[i]["NoGroutingRreason"].ToString() + "," ;
                                    }
                                }


                            }
                            // Multi-select shows the joined codes and leaves _groutingLineID
                            // untouched.
                            Text = _groutingLineCode;
                            if (_NoGroutLineId.Length > 0)
                            {
                                // Removes the final comma from both lists, which always have the
                                // same number of entries.
                                _NoGroutLineId = _NoGroutLineId.Substring(0, _NoGroutLineId.Length - 1);
                                _NoGroutingRreasons = _NoGroutingRreasons.Substring(0, _NoGroutingRreasons.Length - 1);
                            }
                        }
                    }

                    else
                    {
                        // A DBNull in any of the numeric or date columns below makes Convert
                        // throw, which leaves some fields updated and others not.
                        if (_frmGroutingLine.DataRow != null)
                        {
                            // The backing fields are written directly, so the GroutingLineID
                            // setter's DataSource lookup is not run.
                            _groutingLineID = Convert.ToInt32(_frmGroutingLine.DataRow["GroutingLineID"]);
                            _groutingLineCode = _frmGroutingLine.DataRow["GroutingLineCode"].ToString();
                            _groutingLineName = _frmGroutingLine.DataRow["GroutingLineName"].ToString();
                            _isCanmanytimes = Convert.ToInt32(_frmGroutingLine.DataRow["CANMANYTIMES"]);
                            _mouldQuantity = Convert.ToInt32(_frmGroutingLine.DataRow["MouldQuantity"]);
                            _mouldTypeID = Convert.ToInt32(_frmGroutingLine.DataRow["GMouldTypeID"]);
                            _userId = Convert.ToInt32(_frmGroutingLine.DataRow["UserId"]);
                            _userName = _frmGroutingLine.DataRow["UserName"].ToString();
                            _userCode = _frmGroutingLine.DataRow["UserCode"].ToString();
                            _mouldStatus = Convert.ToInt32(_frmGroutingLine.DataRow["GMouldStatus"]);
                            _opTimeStamp = Convert.ToDateTime(_frmGroutingLine.DataRow["OPTimeStamp"]);

                            // Single-select shows the code, while the GroutingLineID setter shows
                            // the name.
                            Text = _frmGroutingLine.DataRow["GroutingLineCode"].ToString();
                        }
                    }
                }
            }
        }

        private void txtGroutingLine_KeyDown(object sender, KeyEventArgs e)
        {
            // Because the box is read-only, these keys do not edit the text; they drop the whole
            // selection.
            if ((e.KeyCode == Keys.Back) || (e.KeyCode == Keys.Delete))
            {
                // ClearControl resets only the text, ID, ID list, code and name. User, mould and
                // no-grouting values stay as they were.
                ClearControl();
            }
        }
        /// <summary>
        /// 文本框值改变。
        /// </summary>
        private void txtGroutingLine_TextChanged(object sender, EventArgs e)
        {
            // The event is raised for every text change, including those from ClearControl, the
            // GroutingLineID setter and the dialog.
            if (this.MouldTypeValueChanged != null)
            {
                MouldTypeValueChanged(this, new TextChangeEventArgs(txtGroutingLine.Text));
            }
        }


        #endregion

        #region 保护方法

        /// <summary>
        /// 当控件的尺寸发生变化时，调整控件的组件的尺寸。
        /// </summary>
        protected void AdjustControl()
        {
            int searchButtonWidth = this.btnSearch.Visible ? btnSearch.Width : 0;

            // The control height is forced to the button height, 21 in the designer, so a design
            // size of 237x25 becomes 237x21. The SizeChanged that this raises calls AdjustControl
            // again, which changes nothing the second time.
            Height = btnSearch.Height;
            // The text box starts 6 px past the label's width and is centred vertically.
            txtGroutingLine.Location = new Point(lblGroutingLine.Width + 6, (Height - txtGroutingLine.Height) / 2);
            // With Width 237, button 21 and label 41, the width is 237-21-53 = 163. The box runs
            // from x=47 to 210, leaving a 6 px gap before the button at x=216.
            txtGroutingLine.Size = new Size(Width -btnSearch.Width  - (lblGroutingLine.Width + 12), Height);          
            btnSearch.Location = new Point((Width - btnSearch.Width), (Height - btnSearch.Height) / 2);            
              // The label sits at the left edge, centred vertically. Its size is written back
              // unchanged.
              lblGroutingLine.Location = new Point(0, (Height - lblGroutingLine.Height) / 2);
              lblGroutingLine.Size = new Size(lblGroutingLine.Width, lblGroutingLine.Height);
         }
        #endregion  保护方法

        #region ClearControl

        /// <summary>
        /// 清除组件中的信息。
        /// </summary>
        public void ClearControl()
        {
              // Clearing the text raises MouldTypeValueChanged with empty text.
              txtGroutingLine.Text = "";
            _groutingLineID = null;
            _groutingLineIDS = string.Empty;
            _groutingLineCode = string.Empty;

            _groutingLineName = string.Empty;
        }
         #endregion ClearControl
         #region 设置顾虑条件
        /// <summary>
        /// Returns the given table as it is, so no rows are filtered out.
        /// </summary>
        protected DataTable SetFilter(DataTable dataSource)
        {
            return dataSource;
        }

        /// <summary>
        /// 设置权限ID进入下拉选单
        /// </summary>
        public void DataSourseBind()
       {
           // Loads with only the purview IDs set: no date, no bar-code range and no null-purview
           // check. The result replaces the cache, which later search clicks then reuse.
           GroutingLineEntity gle = new GroutingLineEntity();
        gle.GROUTINGLINEIDS=_purview;
        this.DataSource = PCModuleProxy.Service.GetGroutingLine(gle).Tables[0];        
       }
        #endregion 设置顾虑条件

        public class TextChangeEventArgs : EventArgs
        {
            public TextChangeEventArgs(string message)
            { }
        }

        /// <summary>
        /// The signature used by MouldTypeValueChanged; the sender is this control.
        /// </summary>
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);
    }
}
