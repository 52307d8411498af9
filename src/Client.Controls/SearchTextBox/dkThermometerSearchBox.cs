/*
 * A lookup field made of a label, a read-only text box and a search button. The button opens the
 * S_CMN_019 selection dialog over a thermometer table and writes the chosen row back into the
 * control. On the first search the table is fetched from the system service for the logged-in user
 * and cached in DataSource, and later searches reuse it. Picked values are kept in private fields
 * exposed as ThermometerID, ThermometerCode, ManagerName and ThermometerIDS, while the text box
 * shows the code. Backspace or Delete clears every field, each text change is forwarded as
 * ThermometerValueChanged, and AdjustControl lays the parts out again whenever the size or title
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Client.Controls.FormCommon;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Brisalin.LANLEVO.PRD.Client.DataModels;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchTextBox
{
    /// <summary>
    /// 描述：温湿计搜索框。
    /// </summary>
    public partial class dkThermometerSearchBox : UserControl
    {
        #region 声明事件
        /// <summary>
        /// Signature of ThermometerValueChanged. TextChangeEventArgs does not keep the message it
        /// is built with, so handlers get nothing from e and must read the text through the
        /// sender's Text property.
        /// </summary>
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);
        /// <summary>
        /// 事件注册
        /// </summary>
        public event TextBoxChangedHandle ThermometerValueChanged;

        /// <summary>
        /// 控件光标点击按钮事件。
        /// </summary>
        [Description("控件光标点击按钮事件。")]
        public new event EventHandler Click
        {
            // Subscribers are attached directly to the search button. They therefore run on every
            // button click alongside btnSearch_Click, and they still run when Enabled is false,
            // because only btnSearch_Click checks that flag.
            add { this.btnSearch.Click += value; }
            remove { this.btnSearch.Click -= value; }
        }

        /// <summary>
        /// 提示框孙氏类。
        /// </summary>
        public class TextChangeEventArgs : EventArgs
        {
            /// <summary>
            /// 显示输出框。
            /// </summary>
            /// <param name="message">需要显示的字符。</param>
            public TextChangeEventArgs(string message)
            {
            }
        }
        #endregion

        #region 声明变量
        /// <summary>
        /// 温湿计搜索查询窗体
        /// </summary>
        private FormCommon.S_CMN_019 _frmThermometer = null;
        /// <summary>
        /// 控件当前温湿计ID
        /// </summary>
        private int? _thermometerID = null;

        /// <summary>
        /// Comma-joined IDs from a multi-select pick. A single-select pick and the ThermometerID
        /// setter leave this field unchanged, and ClearControl empties it.
        /// </summary>
        private string _thermometerIDS = null;
        private string _thermometerCode = null;
        private string _managerName = null;
       
        /// <summary>
        /// 设置控件是否是必须项目。
        /// </summary>
        private bool _isMustInput = false;
        /// <summary>
        /// 控件是否可用。
        /// </summary>
        private bool _isEnabled = true;
        /// <summary>
        /// 控件数据源。
        /// </summary>
        private DataTable _dataSource = null;

        /// <summary>
        /// 设置控件是否只显示有效数据。
        /// </summary>
        private bool _IsOnlyShowValid = true;

        /// <summary>
        /// Apart from the OPTimeStamp setter, only a single-select pick writes this field, taking
        /// it from the row's OPTimeStamp column.
        /// </summary>
        private DateTime _opTimeStamp;
        private string _purview;
        public List<ThermometerEntity> _tList = new List<ThermometerEntity>();

        #endregion

        #region 属性
        /// <summary>
        /// 设置控件是否只显示有效数据。
        /// </summary>
        [Description("设置控件是否只显示有效数据。")]
        [DefaultValue(true)]
        public bool IsOnlyShowValid
        {
            get
            {
                return _IsOnlyShowValid;
            }
            set
            {
                _IsOnlyShowValid = value;
            }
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

                // A required field is marked only by a dark red label colour; this class never
                // checks that a value was actually chosen.
                if (_isMustInput == true)
                {
                    this.lblThermometerCode.ForeColor = Color.FromArgb(155, 39, 39);
                }
                else
                {
                    this.lblThermometerCode.ForeColor = SystemColors.ControlText;
                }
            }
        }

        /// <summary>
        /// 获取或者设定Lable标签字符。
        /// </summary>
        [Description("获取或者设定Lable标签字符。")]
        public string Title
        {
            set
            {
                this.lblThermometerCode.Text = value;
                // The label is AutoSize, so new text changes its width. The text box must then
                // move and shrink so that its right edge stays clear of the button.
                AdjustControl();
            }
            get { return this.lblThermometerCode.Text; }
        }

        /// <summary>
        /// 获取或者设定是否可以手工删除（用返格键删除）已选择的记录。
        /// </summary>
        [DefaultValue(false)]
        public bool IsDeleteSelf { get; set; }

        /// <summary>
        /// 获取或者设定控件的数据源。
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
                // Setting a table here makes btnSearch_Click skip the service fetch, and the table
                // is handed to the dialog as it is. Setting null makes the next search fetch
                // again.
                _dataSource = value;
            }
        }

        /// <summary>
        /// 获取或者设定控件的尺寸大小。
        /// </summary>
        [Description("获取或者设定控件的尺寸大小。")]
        public new Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                // Setting base.Size raises SizeChanged only when the size actually differs. This
                // explicit call also covers an unchanged size, where no event fires.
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
            set
            {
                // Writes straight to the text box, which raises ThermometerValueChanged. The ID,
                // code and manager fields are not touched.
                this.txtThermometerCode.Text = value;

            }
            get
            {
                return this.txtThermometerCode.Text;
            }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的背景颜色。
        /// </summary>
        [Description("获取或者设定控件的文本框的背景颜色。")]
        public Color TxtMouldTypeBackColor
        {
            set
            {
                this.txtThermometerCode.BackColor = value;
            }
            get
            {
                return this.txtThermometerCode.BackColor;
            }
        }
      
        /// <summary>
        /// 获取或者设定控件的温湿计ID。
        /// </summary>
        [Description("获取或者设定控件的温湿计ID。")]
        public int? ThermometerID
        {
            set
            {
                this._thermometerID = value;
                // The lookup runs only for a non-null, non-zero ID with a loaded DataSource; a
                // value of 0 or a missing table just stores the ID. For example, 12 builds the
                // filter "ThermometerID = 12". Exactly one match copies its code and manager name
                // and shows the code, while zero or several matches change nothing else.
                if (this._thermometerID != null && this._thermometerID != 0 && this.DataSource != null)
                {
                    DataTable dataTable = this.DataSource.Copy();
                    DataRow[] filterRows = dataTable.Select("ThermometerID = " + _thermometerID);
                    if (filterRows.Length == 1)
                    {
                        // The as-cast yields null when the cell is DBNull or not a string, so
                        // these fields can end up null rather than empty.
                        this.ThermometerCode = filterRows[0]["ThermometerCode"] as string;
                        this.ManagerName = filterRows[0]["ManagerName"] as string;
                        this.Text = filterRows[0]["ThermometerCode"] as string;
                    }
                }
                // Text is cleared before the code and name. A ThermometerValueChanged handler
                // therefore sees the ID already null but the old code and manager name still set.
                if (this._thermometerID == null)
                {
                    this.Text = string.Empty;
                    this.ThermometerCode = string.Empty;
                    this.ManagerName = string.Empty;
                }
            }
            get
            {
                return this._thermometerID;
            }
        }

        /// <summary>
        /// 获取或者设定控件的温湿计id集。
        /// </summary>
        [Description("获取或者设定控件的温湿计id集。")]
        public string ThermometerIDS
        {
            set { this._thermometerIDS = value; }
            get { return this._thermometerIDS; }
        }

        /// <summary>
        /// 获取或者设定控件的温湿计Code。
        /// </summary>
        [Description("获取或者设定控件的温湿计Code。")]
        public string ThermometerCode
        {
            set { this._thermometerCode = value;}
            get { return this._thermometerCode; }
        }

        /// <summary>
        /// 获取或者设定控件的管理者名称。
        /// </summary>
        [Description("获取或者设定控件的管理者名称。")]
        public string ManagerName
        {
            set { this._managerName = value; 
            }
            get { return this._managerName; }
        }

        /// <summary>
        /// 获取或者设定控件是否可用。
        /// </summary>
        [DefaultValue(null), Description("获取或者设定控件是否可用。")]
        public Boolean Enabled
        {
            set
            {
                this._isEnabled = value;
                this.txtThermometerCode.Enabled = this._isEnabled;
                // Hides Control.Enabled, so only the text box and the tab stop change. The search
                // button stays clickable, and btnSearch_Click returns early instead.
                this.TabStop = this._isEnabled;
            }
            get
            {
                return this._isEnabled;
            }
        }

        /// <summary>
        /// 获取或者设定控件是否只读。
        /// </summary>
        [DefaultValue(null), Description("获取或者设定控件是否只读。")]
        public Boolean ReadOnly
        {
            set
            {
                this.txtThermometerCode.ReadOnly = value;
            }

        }

        public string Purview
        {
            get { return _purview; }
            set { _purview = value; }
        }
        public DateTime OPTimeStamp
        {
            get { return _opTimeStamp; }
            set { _opTimeStamp = value; }
        }
        /// <summary>
        /// 多选
        /// </summary>
        [DefaultValue(false), Description("多选。")]
        public bool SelectMore { get; set; }

        /// <summary>
        /// 查看权限属性
        /// </summary>
        [DefaultValue(false), Description("查看权限属性")]
        public bool Ispurview
        {
            get;
            set;
        }

        /// <summary>
        /// 是否启用权限功能
        /// </summary>
        [DefaultValue(false), Description("是否启用权限功能")]
        public bool IsEnablePurview
        {
            get;
            set;
        }
        #endregion

        #region 构造函数
        public dkThermometerSearchBox()
        {
            InitializeComponent();
            // Forces the text box read-only after InitializeComponent, so typing cannot set a
            // value. Backspace and Delete still reach the KeyDown handler and clear the selection.
            this.ReadOnly = true;
        }
        #endregion

        #region 事件
        /// <summary>
        /// 控件尺寸发生变化后所要执行的事件。
        /// </summary>
        /// <param name="sender">函数发送者。</param>
        /// <param name="e">事件参数。</param>
        private void dkThermometerSearchBox_SizeChanged(object sender, EventArgs e)
        {
            AdjustControl();
        }
        /// <summary>
        /// “查看”按钮单击事件。
        /// </summary>
        /// <param name="sender">事件触发者。</param>
        /// <param name="e">相关基本事件的参数。</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Checks this class's Enabled flag, not Control.Enabled.
            if (!Enabled)
            {
                return;
            }
            
            // Lazy load: the first search fetches thermometers with SelectUserId set to the
            // logged-in user's ID, takes Tables[0] and caches it. New data appears only after
            // DataSource is reset to null or DataSourseBind is called.
            if (DataSource == null)
            {
                ThermometerEntity DataModel = new ThermometerEntity();
                DataModel.SelectUserId =LogInUserInfo.CurrentUser.CurrentUserEntity.UserID;
                DataSource = SystemModuleProxy.Service.GetThermometer(DataModel).Tables[0];
            }
            // The previous dialog is kept after it closes so that its selection can be read. It is
            // disposed only here, at the start of the next search.
            if (_frmThermometer != null)
            {
                _frmThermometer.Dispose();
                _frmThermometer = null;
            }
            if (SelectMore)
            {
                // Built with 1 when SelectMore is on, and its result is then read from dataDT
                // instead of DataRow.
                _frmThermometer = new FormCommon.S_CMN_019(1);
            }
            else
            {
                _frmThermometer = new FormCommon.S_CMN_019();
            }

            _frmThermometer.DataSource = this.DataSource;
            
            DialogResult dr = _frmThermometer.ShowDialog();
            // Any dialog result other than OK leaves every field and the text as they were.
            if (dr.Equals(DialogResult.OK))
            {
                if (SelectMore)
                {
                    // The fields are reset before the scan. If dataDT has rows but none is ticked,
                    // the text box becomes empty. _thermometerID is never changed by a
                    // multi-select pick.
                    _thermometerCode = string.Empty;
                    _managerName = string.Empty;
                    _thermometerIDS = string.Empty;
                    if (_frmThermometer.dataDT.Rows.Count > 0 || _frmThermometer.DataRow != null)
                    {
                        for (int i = 0; i < _frmThermometer.dataDT.Rows.Count; i++)
                        {
                            // Only rows whose sel cell reads "1" count. For example, ticked rows
                            // with codes T01 and T02 and IDs 5 and 8 give the code "T01,T02" and
                            // the IDs "5,8", and the text box shows "T01,T02".
                            if (_frmThermometer.dataDT.Rows[i]["sel"].ToString().Equals("1"))
                            {
                                // The first ticked row starts each string without a leading comma.
                                // If that row's code is empty, the next ticked row also starts
                                // fresh and overwrites all three strings.
                                if (string.IsNullOrEmpty(_thermometerCode))
                                {
                                    _thermometerCode = _frmThermometer.dataDT.Rows[i]["ThermometerCode"].ToString();
                                    _managerName = _frmThermometer.dataDT.Rows[i]["ManagerName"].ToString();
                                    _thermometerIDS = _frmThermometer.dataDT.Rows[i]["ThermometerID"].ToString();
                                }
                                else
                                {
                                    _thermometerCode = _thermometerCode + "," + _frmThermometer.dataDT.Rows[i]["ThermometerCode"].ToString();
                                    _managerName = _managerName + "," + _frmThermometer.dataDT.Rows[i]["ManagerName"].ToString();
                                    _thermometerIDS = _thermometerIDS + "," + _frmThermometer.dataDT.Rows[i]["ThermometerID"].ToString();
                                }
                            }
                        }
                        txtThermometerCode.Text = _thermometerCode;
                    }
                }
                else
                {
                    // The fields are filled before the text, so a ThermometerValueChanged handler
                    // already sees the new ID, code, manager and timestamp. Convert throws if the
                    // ID or OPTimeStamp cell is DBNull.
                    if (_frmThermometer.DataRow != null)
                    {
                        _thermometerID = Convert.ToInt32(_frmThermometer.DataRow["ThermometerID"]);
                        _thermometerCode = _frmThermometer.DataRow["ThermometerCode"].ToString();
                        _managerName = _frmThermometer.DataRow["ManagerName"].ToString();
                        _opTimeStamp = Convert.ToDateTime(_frmThermometer.DataRow["OPTimeStamp"]);
                        txtThermometerCode.Text = _frmThermometer.DataRow["ThermometerCode"].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// txtThermometerCode控件KEY事件。
        /// </summary>
        /// <param name="sender">事件触发者。</param>
        /// <param name="e">相关基本事件的参数。</param>
        private void txtThermometerCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Either key wipes the whole selection, not single characters.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                this.ClearControl();
            }
        }

        /// <summary>
        /// 文本框数值发生更改后执行的事件。
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="e">相关基本事件的参数。</param>
        private void txtThermometerCode_TextChanged(object sender, EventArgs e)
        {
            // Fires on every text change, including the clear from ClearControl and writes made
            // through Text or ThermometerID.
            if (this.ThermometerValueChanged != null)
            {
                ThermometerValueChanged(this, new TextChangeEventArgs(this.txtThermometerCode.Text));
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 重新调整控件的布局。 
        /// </summary>        
        protected void AdjustControl()
        {
            // The control's height is pinned to the button's. Changing the height raises
            // SizeChanged, which re-enters this method once; the second pass finds the height
            // already equal and stops.
            this.Height = this.btnSearch.Height;

            // With the designer sizes (control 265 wide, label 65, button 21), the text box starts
            // at x 71 and is 265 - 21 - 77 = 167 wide, ending at 238. The button sits at x 244,
            // which leaves a 6-pixel gap on each side of the text box.
            this.txtThermometerCode.Location = new Point(lblThermometerCode.Width + 6, (Height - this.txtThermometerCode.Height) / 2);

            //txtThermometerCode大小
            this.txtThermometerCode.Size = new Size(this.Width - (this.btnSearch.Width) - (lblThermometerCode.Width + 12), (this.Height));
            this.btnSearch.Location = new Point(this.Width - this.btnSearch.Width, (this.Height - this.btnSearch.Height) / 2);
            this.lblThermometerCode.Location = new Point(0, (Height - this.lblThermometerCode.Height) / 2);
            this.lblThermometerCode.Size = new Size(this.lblThermometerCode.Width, this.lblThermometerCode.Height);
        }

        /// <summary>
        /// 清空控件的所有数据。
        /// </summary>
        public void ClearControl()
        {
            // The text is cleared first, so ThermometerValueChanged handlers run while the old ID,
            // IDs, code and manager name are still set.
            this.txtThermometerCode.Text = "";
            this._thermometerID = null;
            this._thermometerIDS = string.Empty;
            this._thermometerCode = string.Empty;
            this._managerName = string.Empty;
        }
        /// <summary>
        /// 设置datatable的筛选条件
        /// </summary>
        /// <param name="dataSource">数据集</param>
        /// <returns></returns>
        protected DataTable SetFilter(DataTable dataSource)
        {
            // Returns its argument unchanged and is not called from btnSearch_Click.
            return dataSource;
        }

        /// <summary>
        /// 数据源加载
        /// </summary>
        public void DataSourseBind()
        {
            // Performs the same fetch as the lazy load in btnSearch_Click, but unconditionally, so
            // it replaces any cached or caller-set table.
            ThermometerEntity DataModel = new ThermometerEntity();
            DataModel.SelectUserId =LogInUserInfo.CurrentUser.CurrentUserEntity.UserID;
            DataSource = SystemModuleProxy.Service.GetThermometer(DataModel).Tables[0];
        }
        #endregion
    }

}
