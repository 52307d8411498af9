using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Client.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;

namespace Brisalin.LANLEVO.PRD.Client.Controls
{ 
    /// <summary>
    /// 组织机构查询控件
    /// </summary>
    public class dkOrganizationSearchBox : System.Windows.Forms.UserControl
    {
        private S_CMN_001 _frmOrganization;
        private System.Windows.Forms.Label lblOrganization;
        private TextBox txtOrganization;
        private System.Windows.Forms.Button btnSearch;

        private int? _organizationID;                       //组织结构ID
        private string _organizationIDS;                    //组织结构ID集
        private string _organizationCode;                   //组织结构编码
        private string _organizationName;                   //组织结构名称
        private bool _isOnlyDisplayEnd;                     //是否只显示末端
        private bool _isMustInput;                          //是否必须输入
        private string _currentuserorganizationCode;              //用户当前权限的组织机构编码
        private bool _isEnabled = true;                     //是否可用

        /// <summary>
        /// 构造方法
        /// </summary>
        public dkOrganizationSearchBox()
        {
            InitializeComponent();
            IsOnlyDisplayEnd = false;
            this.ReadOnly = true; //设置为只读

        }
        #region 成员变量
        private bool _IsOnlyShowValid = true;

        /// <summary>
        /// 获取或者设定控件是否只显示有效数据。
        /// </summary>
        [Description("设置控件是否只显示有效数据。"), DefaultValue(true)]
        public bool IsOnlyShowValid
        {
            get { return _IsOnlyShowValid; }
            set { _IsOnlyShowValid = value; }

        }
        /// <summary>
        /// 获取或者设定控件是否是必须输入项目。
        /// </summary>
        [Description("获取或者设定控件是否是必须输入项目。")
        , DefaultValue("False")]
        public bool IsMustInput
        {
            get { return _isMustInput; }
            set
            {
                _isMustInput = value;
                if (_isMustInput)
                {
                    lblOrganization.ForeColor = Color.FromArgb(155, 39, 39);
                }
                else
                {
                    lblOrganization.ForeColor = SystemColors.ControlText;
                }
            }
        }

        /// <summary>
        /// 获取或者设定Lable标签字符。
        /// </summary>
        [Description("获取或者设定Lable标签字符。"),DefaultValue("组织机构")]
        public string Title
        {
            get{return this.lblOrganization.Text;}
            set
            {
                this.lblOrganization.Text = value;
                AdjustControl();
            }
        }
        
        /// <summary>
        /// 获取和设置是否只显示末端组织机构
        /// </summary>
        [Description("获取和设置是否只显示末端组织机构。"), DefaultValue(false)]
        public bool IsOnlyDisplayEnd
        {
            get { return _isOnlyDisplayEnd; }
            set { _isOnlyDisplayEnd = value; }
        }
        /// <summary>
        /// true时选择不能选自身的子项
        /// </summary>
        [DefaultValue(false)]
        public bool IsDeleteSelf { get; set; }
        private DataTable _dataSource = null;                      //数据源

        /// <summary>
        /// 获取或者设定控件的数据源。
        /// </summary>
        [Description("获取或者设定控件的数据源。")]
        public DataTable DataSource
        {
            get { return _dataSource; }
            set 
            {
                DataTable dt = SetFilter(value);
                _dataSource = dt;                
                if (_dataSource != null && _dataSource.Rows.Count > 0)
                {
                    string strfilter = string.Empty;
                    if (IsOnlyDisplayEnd)//需要对组织机构数据进行过滤，过滤掉有下级的组织机构
                    {
                        for (int i = _dataSource.Rows.Count - 1; i >= 0; i--)
                        {
                            strfilter = @"LEN(OrganizationCode) > 3 AND OrganizationCode LIKE '" + _dataSource.Rows[i]["OrganizationCode"] + @"%'";
                            _dataSource.DefaultView.RowFilter = strfilter;
                            DataTable dtchild = _dataSource.DefaultView.ToTable();
                            if (dtchild.Rows.Count > 1)
                            {
                                _dataSource.Rows.RemoveAt(i);
                            }
                        }
                    }
                    if (IsAccountOrganization)//核算部门只显示第二层的组织机构
                    {
                        strfilter = @"LEN(OrganizationCode) = 6";
                        _dataSource.DefaultView.RowFilter = strfilter;
                        _dataSource = _dataSource.DefaultView.ToTable();
                    }
                }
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
            get { return txtOrganization.Text; }
            set { txtOrganization.Text = value; }
        }
        /// <summary>
        /// 获取或者设定控件的文本框的背景颜色。
        /// </summary>
        [Description("获取或者设定控件的文本框的背景颜色。")]
        public System.Drawing.Color TxtOrganizationBackColor
        {
            get { return txtOrganization.BackColor; }
            set { txtOrganization.BackColor = value; }
        }

        #region 属性
        /// <summary>
        /// 获取或者设定控件的组织机构ID。
        /// </summary>
        [Description("获取或者设定控件的组织机构ID。"), DefaultValue((string)null)]
        public int? OrganizationID
        {
            get{return _organizationID;}
            set
            {
                _organizationID = null;
                _organizationCode = string.Empty;
                _organizationName = string.Empty;
                Text = string.Empty;
                if (value != null)
                {
                    if (DataSource == null)
                    {
                            DataSource = SystemModuleProxy.Service.GetOrganizationData((int)Constant.PageInfo.GridDataAll,_IsOnlyShowValid ? (int)Constant.COMBO_DATA_TYPE.VALID_DATA : (int)Constant.COMBO_DATA_TYPE.ALL_DATA);
                        SetFilter(DataSource);
                    }
                    if (value != null && value != 0 && DataSource != null)
                    {
                        DataTable dt = DataSource.Copy();
                        DataRow[] dr = dt.Select("OrganizationID = " + value);
                        if (dr.Length == 1)
                        {
                            _organizationID = value;
                            _organizationCode = dr[0]["OrganizationCode"] as string;
                            _organizationName = dr[0]["OrganizationName"] as string;
                            Text = dr[0]["OrganizationName"] as string;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 获取或者设定控件的组织机构id集。
        /// </summary>
        [Description("获取或者设定控件的组织机构id集。")]
        public string OrganizationIDS
        {
            get { return _organizationIDS; }
            set { _organizationIDS = value; }
        }
        
        /// <summary>
        /// 获取或者设定控件的组织机构Code。
        /// </summary>
        [Description("获取或者设定控件的组织机构Code。")]
        public string OrganizationCode
        {
            get { return _organizationCode; }
            set { _organizationCode = value; }
        }

        /// <summary>
        /// 获取或者设定控件的当前用户组织机构Code。
        /// </summary>
        [Description("获取或者设定控件的当前用户组织机构Code。")]
        public string CurrentUserOrganizationCode
        {
            get { return _currentuserorganizationCode; }
            set { _currentuserorganizationCode = value; }
        }


        /// <summary>
        /// 获取或者设定控件的组织机构名称。
        /// </summary>
        [Description("获取或者设定控件的组织机构名称。")]
        public string OrganizationName
        {
            get { return _organizationName; }
            set { _organizationName = value; }
        }
        /// <summary>
        /// 获取或者设定控件是否可用。
        /// </summary>
        [Description("获取或者设定控件是否可用。"), DefaultValue((string)null)]
        public new bool Enabled
        {
            get { return _isEnabled;}
            set 
            {
                _isEnabled = value;
                txtOrganization.Enabled = _isEnabled;
                this.TabStop = _isEnabled;
            }
        }
        /// <summary>
        /// 获取或者设定控件是否只读。
        /// </summary>
        [Description("获取或者设定控件是否只读。"), DefaultValue((string)null)]
        public bool ReadOnly
        {
            set { txtOrganization.ReadOnly = value; }
        }
        /// <summary>
        /// 权限类型
        /// </summary>
        public byte PurviewType { get; set; }
        /// <summary>
        /// 控件是否是核算部门
        /// </summary>
        [Description("控件是否是核算部门。"), DefaultValue(false)]
        public bool IsAccountOrganization { get; set; }
        /// <summary>
        /// 控件部门操作权限
        /// </summary>
        [Description("控件部门操作权限。"), DefaultValue(false)]
        public bool PurviewOperateFlag { get; set; }
        /// <summary>
        /// 控件部门查看权限
        /// </summary>
        [Description("控件部门查看权限。"), DefaultValue(false)]
        public bool PurviewViewFlag { get; set; }
        /// <summary>
        /// 多选
        /// </summary>
        [Description("多选。"), DefaultValue(false)]
        public bool SelectMore
        {
            get;
            set;
        }
        #endregion

        #endregion
        /// <summary>
        /// 文本框值改变事件
        /// </summary>
        public event TextBoxChangedHandle OrganizationValueChanged;

        /// <summary>
        /// 改变事件委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);
        public class TextChangeEventArgs : EventArgs
        {
            public TextChangeEventArgs(string message)
            {
            }
        }

        /// <summary>
        /// 控件光标点击按钮事件。
        /// </summary>
        [Description("控件光标点击按钮事件。")]
        public new event EventHandler Click
        {
            add { this.btnSearch.Click += value;}
            remove { this.btnSearch.Click -= value;}
        }

        #region 事件

        /// <summary>
        /// 组织机构控件尺寸改变触发事件。
        /// </summary>
        /// <param name="sender">触发事件发送者。</param>
        /// <param name="e">触发事件函数参数。</param>
        private void dkOrganizationSearchBox_SizeChanged(object sender, EventArgs e)
        {
            AdjustControl();
        }
        /// <summary>
        /// 组织机构搜索按钮点击触发事件。
        /// </summary>
        /// <param name="sender">触发事件发送者。</param>
        /// <param name="e">触发事件函数参数。</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (!Enabled)return;
            if (DataSource == null)
            {
                DataSource = SystemModuleProxy.Service.GetOrganizationData((int)Constant.PageInfo.GridDataAll, _IsOnlyShowValid ? (int)Constant.COMBO_DATA_TYPE.VALID_DATA : (int)Constant.COMBO_DATA_TYPE.ALL_DATA);
            }
            if (_frmOrganization != null)
            {
                _frmOrganization.Dispose();
                _frmOrganization = null;
            }
            if (SelectMore)
            {
                _frmOrganization = new S_CMN_001(1);
            }
            else
            {
                _frmOrganization = new S_CMN_001(txtOrganization.Text);
            }
            DataTable dt = DataSource.Copy();
            if (CurrentUserOrganizationCode == string.Empty) _frmOrganization.DataSource = DataSource;
            else
            {
                dt.DefaultView.RowFilter = string.Format(" OrganizationCode LIKE '{0}%'", CurrentUserOrganizationCode);
                _frmOrganization.DataSource = dt.DefaultView.ToTable();
            }
            if (_frmOrganization.ShowDialog().Equals(DialogResult.OK))
            {
                if (SelectMore)
                {
                    _organizationCode = string.Empty;
                    _organizationName = string.Empty;
                    _organizationIDS = string.Empty;
                    if (_frmOrganization.OrganizationRow != null || _frmOrganization.dataDT.Rows.Count > 0)
                    {
                        for (int i = 0; i < _frmOrganization.dataDT.Rows.Count; i++)
                        {
                            if (_frmOrganization.dataDT.Rows[i]["sel"].ToString().Equals("1"))
                            {
                                if (string.IsNullOrEmpty(_organizationCode))
                                {
                                    _organizationCode = _frmOrganization.dataDT.Rows[i]["OrganizationCode"].ToString();
                                    _organizationName = _frmOrganization.dataDT.Rows[i]["OrganizationName"].ToString();
                                    _organizationIDS = _frmOrganization.dataDT.Rows[i]["OrganizationID"].ToString();
                                }
                                else
                                {
                                    _organizationCode = _organizationCode + "," + _frmOrganization.dataDT.Rows[i]["OrganizationCode"].ToString();
                                    _organizationName = _organizationName + "," + _frmOrganization.dataDT.Rows[i]["OrganizationName"].ToString();
                                    _organizationIDS = _organizationIDS + "," + _frmOrganization.dataDT.Rows[i]["OrganizationID"].ToString();
                                }
                            }
                        }
                        Text = _organizationName;
                    }
                }
                else
                {
                    if (_frmOrganization.OrganizationRow != null)
                    {
                        _organizationID = Convert.ToInt32(_frmOrganization.OrganizationRow[@"OrganizationID"]);
                        _organizationCode = _frmOrganization.OrganizationRow[@"OrganizationCode"].ToString();
                        _organizationName = _frmOrganization.OrganizationRow[@"OrganizationName"].ToString();
                        Text = _frmOrganization.OrganizationRow[@"OrganizationCode"].ToString() + @"→" + _frmOrganization.OrganizationRow[@"OrganizationFullName"].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 组织机构文本框按键触发事件。
        /// </summary>
        /// <param name="sender">触发事件发送者。</param>
        /// <param name="e">触发事件参数。</param>
        private void txtOrganization_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                ClearControl();
            }
        }

        private void txtOrganization_TextChanged(object sender, EventArgs e)
        {
            if (OrganizationValueChanged != null)
            {
                OrganizationValueChanged(this, new TextChangeEventArgs(txtOrganization.Text));
            }
        }

        #endregion

        #region 方法
        #region INIT
        /// <summary>
        /// 初始化控件。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblOrganization = new System.Windows.Forms.Label();
            this.txtOrganization = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOrganization
            // 
            this.lblOrganization.AutoSize = true;
            this.lblOrganization.BackColor = System.Drawing.Color.Transparent;
            this.lblOrganization.Location = new System.Drawing.Point(3, 4);
            this.lblOrganization.Name = "lblOrganization";
            this.lblOrganization.Size = new System.Drawing.Size(53, 12);
            this.lblOrganization.TabIndex = 0;
            this.lblOrganization.Text = "组织机构";
            // 
            // txtOrganization
            // 
            this.txtOrganization.Font = new System.Drawing.Font("宋体", 9F);
            this.txtOrganization.Location = new System.Drawing.Point(62, 0);
            this.txtOrganization.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtOrganization.Name = "txtOrganization";
            this.txtOrganization.ReadOnly = true;
            this.txtOrganization.Size = new System.Drawing.Size(155, 21);
            this.txtOrganization.TabIndex = 1;
            this.txtOrganization.TextChanged +=new EventHandler(txtOrganization_TextChanged);
            this.txtOrganization.KeyDown += new KeyEventHandler(txtOrganization_KeyDown);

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
            // dkOrganizationSearchBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtOrganization);
            this.Controls.Add(this.lblOrganization);
            this.Font = new System.Drawing.Font("宋体", (float)(9F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "dkOrganizationSearchBox";
            this.Size = new System.Drawing.Size(245, 21);
            this.SizeChanged += new System.EventHandler(this.dkOrganizationSearchBox_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
        /// <summary>
        /// 调整控件显示位置。
        /// </summary>
        protected void AdjustControl()
        {
            int searchBtnWidth = btnSearch.Visible ? btnSearch.Width : 0;
            this.Height = btnSearch.Height;
            this.txtOrganization.Location = new System.Drawing.Point((System.Int32)(lblOrganization.Width + 6), (System.Int32)((this.Height - txtOrganization.Height) / 2));
            this.txtOrganization.Size = new System.Drawing.Size(this.Width - btnSearch.Width - (lblOrganization.Width + 12), this.Height);
            this.btnSearch.Location = new System.Drawing.Point((this.Width - btnSearch.Width), (System.Int32)((this.Height - btnSearch.Height) / 2));
            this.lblOrganization.Location = new System.Drawing.Point(0, (System.Int32)((this.Height - lblOrganization.Height) / 2));
            this.lblOrganization.Size = new System.Drawing.Size(lblOrganization.Width, lblOrganization.Height);
        }

        /// <summary>
        /// 清空控件上的数据。
        /// </summary>
        public void ClearControl()
        {
            this.txtOrganization.Text = @"";
            _organizationID = null;
            _organizationCode = string.Empty;
            _organizationName = string.Empty;
            _organizationIDS = string.Empty;
        }

        /// <summary>
        /// 添加数据权限过滤
        /// </summary>
        /// <param name="dataSource"></param>
        /// <returns></returns>
        protected DataTable SetFilter(DataTable dataSource)
        {
            if (dataSource != null)
            {
                if (PurviewOperateFlag)//操作权限
                {
                    if (LogInUserInfo.CurrentUser.CurrentUserEntity.UserRangeRightData != null)
                    {
                        string filter = "0";
                        foreach (System.Data.DataRow row in LogInUserInfo.CurrentUser.CurrentUserEntity.UserRangeRightData.Rows)
                        {
                            if (int.Parse(row["PurviewType"].ToString()) == (int)Constant.PurviewType.Organization)
                            {
                                if ("-1" == row["PurviewID"].ToString())
                                {
                                    filter = "";
                                    break;
                                }
                                else
                                    filter += "," + row["PurviewID"].ToString();
                            }
                        }
                        if (filter != "")
                        {
                            dataSource.DefaultView.RowFilter = "OrganizationID IN (" + filter + ")";
                            dataSource = dataSource.DefaultView.ToTable();
                        }
                    }
                }
                if (PurviewViewFlag)//查看权限
                {
                    if (LogInUserInfo.CurrentUser.CurrentUserEntity.UserRangeRightData != null)
                    {
                        string filter = "0";
                        foreach (System.Data.DataRow row in LogInUserInfo.CurrentUser.CurrentUserEntity.UserRangeRightData.Rows)
                        {
                            if (int.Parse(row["PurviewType"].ToString()) == (int)Constant.PurviewType.OrganizationView)
                            {
                                if ("-1" == row["PurviewID"].ToString())
                                {
                                    filter = "";
                                    break;
                                }
                                else
                                    filter += "," + row["PurviewID"].ToString();
                            }
                        }
                        if (filter != "")
                        {
                            dataSource.DefaultView.RowFilter = "OrganizationID IN (" + filter + ")";
                            dataSource = dataSource.DefaultView.ToTable();
                        }
                    }
                }
            }
            return dataSource;
        }

        #endregion

    }
}
