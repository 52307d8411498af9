/*
 * A search box made of a label, a read-only text box and a button lets the user pick one user or
 * several from a dialog. Clicking the button loads the user table on first use (from the service,
 * then narrowed by the current login's department rights), caches it in DataSource and shows it in
 * an S_CMN_007 dialog. After OK, the chosen code, name and ID (or comma-joined lists when
 * SelectMore is set) go into private fields and the text box. Those same fields are also filled by
 * the UserID setter and emptied by ClearControl, which Backspace or Delete triggers. Every text
 * box change raises UserValueChanged.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Client.Controls.FormCommon;
using Brisalin.LANLEVO.PRD.Client.DataModels;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls.SearchTextBox
{
    /// <summary>
    /// 描述：用户搜索框。
    /// </summary>
    public partial class dkUserInfoSearchBox : UserControl
    {
        #region 声明事件
        /// <summary>
        /// Signature of UserValueChanged, which is raised from the text box's TextChanged handler
        /// each time txtUser.Text changes, including changes made in code.
        /// </summary>
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);
        /// <summary>
        /// 事件注册
        /// </summary>
        public event TextBoxChangedHandle UserValueChanged;

        /// <summary>
        /// 控件光标点击按钮事件。
        /// </summary>
        [Description("控件光标点击按钮事件。")]
        public new event EventHandler Click
        {
            // Subscribers to this control's Click are attached to the search button, so they run
            // when the button is pressed and not when the control's surface is clicked.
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
        /// 用户搜索查询窗体
        /// </summary>
        private S_CMN_007 _frmUsers = null;
        /// <summary>
        /// Selection state. Single-select sets _userID. Multi-select leaves _userID alone and fills
        /// _userIDS, _userCode and _userName with comma-joined lists in the same row order.
        /// </summary>
        private int? _userID = null;
        private string _userIDS = null;
        private string _userCode = null;
        private string _userName = null;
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
        /// 岗位选择标志
        /// </summary>
        private bool _isWorker = false;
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

                // A required field is marked by drawing the label in dark red (155, 39, 39);
                // otherwise the label uses the system text color.
                if (_isMustInput == true)
                {
                    this.lblUser.ForeColor = Color.FromArgb(155, 39, 39);
                }
                else
                {
                    this.lblUser.ForeColor = SystemColors.ControlText;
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
                this.lblUser.Text = value;
                // AdjustControl places the text box from lblUser.Width, so a new caption must be
                // followed by a relayout.
                AdjustControl();
            }
            get { return this.lblUser.Text; }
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
                // When the button finds this null, it loads the table from the service and stores
                // it here, so later clicks reuse it. A table assigned from outside skips
                // SetFilter, because that filtering runs only on the service-loaded path.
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
                base.Size = value;
                // This hides Control.Size, so it relayouts only when called through a reference of
                // this type; the SizeChanged handler covers other resizes.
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
                this.txtUser.Text = value;

            }
            get
            {
                return this.txtUser.Text;
            }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的背景颜色。
        /// </summary>
        [Description("获取或者设定控件的文本框的背景颜色。")]
        public Color TxtUserBackColor
        {
            set
            {
                this.txtUser.BackColor = value;
            }
            get
            {
                return this.txtUser.BackColor;
            }
        }

        /// <summary>
        /// 获取或者设定控件的产品类别D。
        /// </summary>
        [Description("获取或者设定控件的产品类别D。")]
        public int? UserID
        {
            set
            {
                this._userID = value;
                // A value that is non-null and non-zero, with a DataSource present, is looked up
                // by filter text, e.g. UserID = 5 gives "UserID = 5". Only a single matching row
                // fills the code, name and text. Zero, no match, or several matches store the ID
                // but leave the displayed text as it was.
                if (this._userID != null && this._userID != 0 && this.DataSource != null)
                {
                    DataTable dataTable = this.DataSource.Copy();
                    DataRow[] filterRows = dataTable.Select("UserID = " + _userID);
                    if (filterRows.Length == 1)
                    {
                        // Setting UserCode also writes Text, so the Text assignment two lines
                        // below writes the same value again.
                        this.UserCode = filterRows[0]["UserCode"] as string;
                        this.UserName = filterRows[0]["UserName"] as string;
                        this.Text = filterRows[0]["UserCode"] as string;
                    }
                }
                // Null clears the text, code and name but not _userIDS; ClearControl clears all
                // four.
                if (this._userID == null)
                {
                    this.Text = string.Empty;
                    this.UserCode = string.Empty;
                    this.UserName = string.Empty;
                }
            }
            get
            {
                return this._userID;
            }
        }

        /// <summary>
        /// 获取或者设定控件的用户Code。
        /// </summary> 
        [Description("获取或者设定控件的用户Code。")]
        public string UserCode
        {
            // Writing the code also fills the text box, which raises UserValueChanged.
            set { this._userCode = value; this.Text = this._userCode; }
            get { return this._userCode; }
        }

        /// <summary>
        /// 获取或者设定控件的用户id集。
        /// </summary>
        [Description("获取或者设定控件的用户id集。")]
        public string UserIDS
        {
            set { this._userIDS = value; }
            get { return this._userIDS; }
        }

        /// <summary>
        /// 获取或者设定控件的用户名称。
        /// </summary>
        [Description("获取或者设定控件的用户名称。")]
        public string UserName
        {
            set { this._userName = value; }
            get { return this._userName; }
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
                // Only the text box and the tab stop are switched off; the button stays clickable,
                // so btnSearch_Click checks this flag itself.
                this.txtUser.Enabled = this._isEnabled;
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
                // Write-only; the constructor sets it to true, so the text box changes only
                // through the dialog or through code.
                this.txtUser.ReadOnly = value;
            }

        }

        /// <summary>
        /// 权限类型
        /// </summary>
        public byte PurviewType { get; set; }
        /// <summary>
        /// 岗位选择标志
        /// </summary>
        [Description("获取或者设定控件的用户名称。")]
        public bool IsWorker
        {
            get { return _isWorker; }
            set { _isWorker = value; }
        }
        /// <summary>
        /// 用户操作权限
        /// </summary>
        [DefaultValue(false), Description("用户操作权限。")]
        public bool PurviewOperateFlag { get; set; }

        /// <summary>
        /// 用户查看权限
        /// </summary>
        [DefaultValue(false), Description("用户查看权限。")]
        public bool PurviewViewFlag { get; set; }

        /// <summary>
        /// 多选
        /// </summary>
        [DefaultValue(false), Description("多选。")]
        public bool SelectMore { get; set; }
        #endregion

        #region 构造函数
        public dkUserInfoSearchBox()
        {
            InitializeComponent();
            this.ReadOnly = true;
        }
        #endregion

        #region 事件
        /// <summary>
        /// 控件KEY事件。
        /// </summary>
        /// <param name="sender">事件触发者。</param>
        /// <param name="e">相关基本事件的参数。</param>
        private void dkUserInfoSearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace or Delete on the control clears the whole selection rather than editing
            // characters.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                this.ClearControl();
            }
        }
        /// <summary>
        /// 控件尺寸发生变化后所要执行的事件。
        /// </summary>
        /// <param name="sender">函数发送者。</param>
        /// <param name="e">事件参数。</param>
        private void dkGGoodsSearchBox_SizeChanged(object sender, EventArgs e)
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
            // Needed because the Enabled property does not disable btnSearch.
            if (!Enabled)
            {
                return;
            }
            if (DataSource == null)
            {
                SUserEntity DataModel = new SUserEntity();
                // The worker flag is passed to the service query as 1 or 0.
                if (_isWorker)
                {
                    DataModel.IsWorker = 1;
                }
                else
                {
                    DataModel.IsWorker = 0;
                }
                // The first table of the returned DataSet is cached and then narrowed by
                // department rights, so filtering happens only on this first load.
                DataSource = SystemModuleProxy.Service.SearchUserData(DataModel).Tables[0];
                DataSource = SetFilter(DataSource);  //部门权限过滤
            }
            // Each click disposes the previous dialog and builds a new one, so a dialog never
            // carries state from an earlier search.
            if (_frmUsers != null)
            {
                _frmUsers.Dispose();
                _frmUsers = null;
            }

            if (SelectMore)
            {
                // The constructor argument 1 opens the dialog in multi-select mode; the
                // parameterless constructor is used for single selection.
                _frmUsers = new S_CMN_007(1);
            }
            else
            {
                _frmUsers = new S_CMN_007();
            }



            _frmUsers.DataSource = DataSource;

            // The dialog is modal. Only OK changes the selection; any other result keeps the
            // earlier values.
            DialogResult dr = _frmUsers.ShowDialog();
            if (dr.Equals(DialogResult.OK))
            {
                if (SelectMore)
                {
                    // Multi-select rebuilds the lists from empty on each OK and does not touch
                    // _userID.
                    _userCode = string.Empty;
                    _userName = string.Empty;
                    _userIDS = string.Empty;
                    // Rows whose "sel" column reads "1" are appended in table order. For example,
                    // rows with codes A01 and B02 and IDs 3 and 7 give _userCode "A01,B02" and
                    // _userIDS "3,7".
                    if (_frmUsers.dataDT.Rows.Count > 0 || _frmUsers.DataRow != null)
                    {
                        for (int i = 0; i < _frmUsers.dataDT.Rows.Count; i++)
                        {
                            if (_frmUsers.dataDT.Rows[i]["sel"].ToString().Equals("1"))
                            {
                                if (string.IsNullOrEmpty(_userCode))
                                {
                                    _userCode = _frmUsers.dataDT.Rows[i]["USERCODE"].ToString();
                                    _userName = _frmUsers.dataDT.Rows[i]["USERNAME"].ToString();
                                    _userIDS = _frmUsers.dataDT.Rows[i]["USERID"].ToString();
                                }
                                else
                                {
                                    _userCode = _userCode + "," + _frmUsers.dataDT.Rows[i]["USERCODE"].ToString();
                                    _userName = _userName + "," + _frmUsers.dataDT.Rows[i]["USERNAME"].ToString();
                                    _userIDS = _userIDS + "," + _frmUsers.dataDT.Rows[i]["USERID"].ToString();
                                }
                            }
                        }
                        // In multi-select the text box shows the joined names, while single-select
                        // shows the code.
                        txtUser.Text = _userName;
                    }

                }
                else
                {
                    if (_frmUsers.DataRow != null)
                    {
                        // The fields are written directly, so the UserID setter's lookup does not
                        // run. _userIDS keeps whatever it held before.
                        _userID = Convert.ToInt32(_frmUsers.DataRow["USERID"]);
                        _userCode = _frmUsers.DataRow["USERCODE"].ToString();
                        _userName = _frmUsers.DataRow["USERNAME"].ToString();
                        txtUser.Text = _frmUsers.DataRow["USERCODE"].ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 文本框数值发生更改后执行的事件。
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="e">相关基本事件的参数。</param>
        private void txtGoodsType_TextChanged(object sender, EventArgs e)
        {
            // The event is raised only when it has subscribers.
            if (this.UserValueChanged != null)
            {
                UserValueChanged(this, new TextChangeEventArgs(this.txtUser.Text));
            }
        }

        /// <summary>
        /// txtUser控件KEY事件。
        /// </summary>
        /// <param name="sender">事件触发者。</param>
        /// <param name="e">相关基本事件的参数。</param>
        private void txtUser_KeyDown(object sender, KeyEventArgs e)
        {
            // The text box is read-only by default, so Backspace and Delete work here as a clear
            // action, the same as on the outer control.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                this.ClearControl();
            }
        }

        #endregion

        #region 私有方法
        /// <summary>
        /// 重新调整控件的布局。 
        /// </summary>        
        protected void AdjustControl()
        {
            // Layout: the height is fixed to the button's height and the label sits at x = 0. The
            // text box starts 6 px after the label, and the button is flush right. For example, a
            // width of 300, button width 24 and label width 60 put the text box at x = 66 with
            // width 300 − 24 − 72 = 204, ending at 270, a 6 px gap before the button at 276.
            this.Height = this.btnSearch.Height;

            this.txtUser.Location = new Point(lblUser.Width + 6, (Height - this.txtUser.Height) / 2);

            //txtUser大小
            this.txtUser.Size = new Size(this.Width - (this.btnSearch.Width) - (lblUser.Width + 12), (this.Height));
            this.btnSearch.Location = new Point(this.Width - this.btnSearch.Width, (this.Height - this.btnSearch.Height) / 2);
            this.lblUser.Location = new Point(0, (Height - this.lblUser.Height) / 2);
            this.lblUser.Size = new Size(this.lblUser.Width, this.lblUser.Height);
        }

        /// <summary>
        /// 清空控件的所有数据。
        /// </summary>
        public void ClearControl()
        {
            // Emptying the text raises TextChanged, so subscribers are notified of the clear
            // before the fields below are reset.
            this.txtUser.Text = string.Empty;
            this._userID = null;
            this._userName = string.Empty;
            this._userCode = string.Empty;
            this._userIDS = string.Empty;

        }
        /// <summary>
        /// 设置datatable的筛选条件
        /// </summary>
        /// <param name="dataSource">数据集</param>
        /// <returns></returns>
        protected DataTable SetFilter(DataTable dataSource)
        {
            //操作权限查询
            if (dataSource != null)
            {
                // Operate rights: the IN list starts with "0" so it is never empty. The PurviewID
                // of each rights row whose type matches Department is appended, e.g. IDs 12 and 15
                // give "OrganizationID IN (0,12,15)". If the login has no rights table, no filter
                // is applied.
                if (PurviewOperateFlag)
                {
                    string productType = "0";
                    if (LogInUserInfo.CurrentUser.CurrentUserEntity.UserRangeRightData != null)
                    {
                        foreach (DataRow dw in LogInUserInfo.CurrentUser.CurrentUserEntity.UserRangeRightData.Rows)
                        {
                            if (int.Parse(dw["PurviewType"].ToString()) == Brisalin.LANLEVO.PRD.Basics.BaseResources.Constant.PurviewType.Department.GetHashCode())
                            {
                                productType = productType + "," + dw["PurviewID"].ToString();
                            }
                        }
                        dataSource.DefaultView.RowFilter = "OrganizationID IN (" + productType + ")";
                        // ToTable copies only the rows that pass the view filter into a new table,
                        // which replaces the input for the next step.
                        dataSource = dataSource.DefaultView.ToTable();
                    }
                }
            }

            //查看权限查询
            if (dataSource != null)
            {
                // View rights are applied to the table the operate step produced, so with both
                // flags set a user must pass both department lists.
                if (PurviewViewFlag)
                {
                    string productType = "0";
                    if (LogInUserInfo.CurrentUser.CurrentUserEntity.UserRangeRightData != null)
                    {
                        foreach (DataRow dw in LogInUserInfo.CurrentUser.CurrentUserEntity.UserRangeRightData.Rows)
                        {
                            if (int.Parse(dw["PurviewType"].ToString()) == Brisalin.LANLEVO.PRD.Basics.BaseResources.Constant.PurviewType.QueryDepartment.GetHashCode())
                            {
                                productType = productType + "," + dw["PurviewID"].ToString();
                            }
                        }
                        dataSource.DefaultView.RowFilter = "OrganizationID IN (" + productType + ")";
                        dataSource = dataSource.DefaultView.ToTable();
                    }
                }
            }
            // A null input is returned unchanged, as is any table whose flags are both off.
            return dataSource;
        }
        #endregion 



    }
}
