/*
 * A WinForms composite control that lets the user pick one staff member and keeps that pick as an
 * ID, code, name, source DataRow and DKStaffEntity. The staff table is loaded on demand through
 * HRModuleProxy.SearchHrStaff with ValueFlag set, then cached in DataSource. The search button
 * opens an S_CMN_003 dialog with the current text and WhereCondition and copies the dialog's
 * StaffEntity back, while assigning UserID resolves the row locally from the cached table.
 * Backspace or Delete resets all five pieces of selection state, and each text change is forwarded
 * through UserValueChanged.
 */
namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    using Brisalin.LANLEVO.PRD.Client.DataModels;
    using Brisalin.LANLEVO.PRD.WCF.DataModels.HRModule;
    using Brisalin.LANLEVO.PRD.WCF.Proxys;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class dkStaffSearchBox : UserControl
    {
        /// <summary>
        /// Keeps the latest dialog only so it can be disposed before the next search creates a new
        /// one.
        /// </summary>
        private S_CMN_003 _frmUser;
        private bool _isEnabled = true;
        private bool _isMustInput;
        /// <summary>
        /// _userID, _userCode, _userName, _userRow and _staffEntity form one selection and are
        /// reset together by the key handler and the UserID setter.
        /// </summary>
        private int? _userID;
        private string _userCode;
        private string _userName;
        private DataTable _dataSource = null;
        private bool _IsOnlyShowValid = true;

        /// <summary>
        /// Default filter string handed to the S_CMN_003 constructor on each search; the UserID
        /// lookup filters on StaffID alone and does not use it.
        /// </summary>
        private string _whereCondition = "StaffStatus = 2 And ValueFlag = 1";
        /// <summary>
        /// 员工实体
        /// </summary>
        private DKStaffEntity _staffEntity = new DKStaffEntity();
        /// <summary>
        /// 用户数据
        /// </summary>
        private DataRow _userRow;

        private Button btnSearch;
        private IContainer components = null;
        private Label lblUser;
        private TextBox txtUser;
 

        /// <summary>
        /// Fires on every text box change, including programmatic ones from Text, UserID and the
        /// key handler.
        /// </summary>
        public event TextBoxChangedHandle UserValueChanged;
 

        public dkStaffSearchBox()
        {
            this.InitializeComponent();
            // Starts read-only, so the text changes only through the dialog, UserID, Text or the
            // Backspace/Delete handler.
            this.ReadOnly = true;
        }

        private void dkUserSearchBox_SizeChanged(object sender, EventArgs e)
        {
            this.AdjustControl();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Checks this control's own Enabled flag, because its setter leaves the button
            // enabled.
            if (this.Enabled)
            {
                // The staff table is fetched on the first click only, and an empty result is
                // cached like any other.
                if (this.DataSource == null)
                {
                    this.DataSource = this.GetUserInfo();
                }
                // Disposes the previous dialog before replacing it, so at most one dialog instance
                // is held at a time.
                if (this._frmUser != null)
                {
                    this._frmUser.Dispose();
                    this._frmUser = null;
                }
                // WhereCondition is read at the moment of the click, so changing it affects only
                // later searches.
                this._frmUser = new S_CMN_003(this.txtUser.Text,WhereCondition);
                this._frmUser.DataSource = this.DataSource;
                if (this._frmUser.ShowDialog().Equals(DialogResult.OK))
                {
                    if (this._frmUser.UserRow != null)
                    {
                        // Only the row comes from UserRow; ID, code and name are read from the
                        // dialog's StaffEntity instead.
                        this._userRow = this._frmUser.UserRow;
                        this._staffEntity = this._frmUser.StaffEntity;
                        this._userID = new int?(this._frmUser.StaffEntity.StaffID);
                        this._userCode = this._frmUser.StaffEntity.StaffCode;
                        this._userName = this._frmUser.StaffEntity.StaffName;
                        // Text is set after every field, so UserValueChanged handlers see the
                        // complete new selection.
                        this.Text = this._frmUser.StaffEntity.StaffName;
                    }
                }
            }
        }

        /// <summary>
        /// The text is cleared first, so UserValueChanged handlers run while ID, code, name, row
        /// and entity still hold the old pick; the row then becomes null and the entity a fresh
        /// empty one.
        /// </summary>
        private void txtUser_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Back) || (e.KeyCode == Keys.Delete))
            {
                this.txtUser.Text = "";
                this._userID = null;
                this._userCode = string.Empty;
                this._userName = string.Empty;
                this._userRow = null;
                this._staffEntity = new DKStaffEntity();
            }
        }

        private void txtUser_TextChanged(object sender, EventArgs e)
        {
            if (this.UserValueChanged != null)
            {
                this.UserValueChanged(this, new TextChangeEventArgs(this.txtUser.Text));
            }
        }

        /// <summary>
        /// The text box fills the space between label and button: width = control width - button
        /// width - (label width + 12). With a 300-wide control, a 21-wide button and a 53-wide
        /// label, that is 300-21-65=214 starting at x=59, with the button at x=279 and the height
        /// fixed at 21.
        /// </summary>
        protected void AdjustControl()
        {
            int width = this.btnSearch.Visible ? this.btnSearch.Width : 0;
            base.Height = this.btnSearch.Height;
            this.txtUser.Location = new Point(this.lblUser.Width + 6, (base.Height - this.txtUser.Height) / 2);
            this.txtUser.Size = new Size(base.Width - this.btnSearch.Width - (this.lblUser.Width + 12), base.Height);
            this.btnSearch.Location = new Point(base.Width - this.btnSearch.Width, (base.Height - this.btnSearch.Height) / 2);
            this.lblUser.Location = new Point(0, (base.Height - this.lblUser.Height) / 2);
            this.lblUser.Size = new Size(this.lblUser.Width, this.lblUser.Height);
        }
        /// <summary>
        /// 设置控件是否只显示有效数据。
        /// </summary>
        [Description("设置控件是否只显示有效数据。"), DefaultValue(true)]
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
        /// The DataSource setter passes every assigned table through here, and it comes back as
        /// given.
        /// </summary>
        protected DataTable SetFilter(DataTable dataSource)
        {
            return dataSource;
        }

        /// <summary>
        /// Queries with a SearchStaffEntity whose only field set here is ValueFlag = true, then
        /// returns the first table, or a new empty table when the DataSet is null or has no tables.
        /// </summary>
        private DataTable GetUserInfo()
        {
            SearchStaffEntity staffEntity = new SearchStaffEntity();
            staffEntity.ValueFlag = true;
            DataSet set = HRModuleProxy.Service.SearchHrStaff(staffEntity);
            if (set == null)
            {
                return new DataTable();
            }
            else if (set.Tables.Count <= 0)
            {
                return new DataTable();
            }
            else
            {
                return set.Tables[0];
            }
        }

        [DefaultValue("False"), Description("获取或者设定控件是否是必须输入项目。")]
        public bool IsMustInput
        {
            get
            {
                return this._isMustInput;
            }
            set
            {
                this._isMustInput = value;
                if (this._isMustInput)
                {
                    // Marks a required field only through a fixed RGB caption colour; the control
                    // performs no emptiness check of its own.
                    this.lblUser.ForeColor = Color.FromArgb(0x9b, 0x27, 0x27);
                }
                else
                {
                    this.lblUser.ForeColor = SystemColors.ControlText;
                }
            }
        }

        [Description("获取或者设定Lable标签字符。"), DefaultValue("员工姓名")]
        public string Title
        {
            get
            {
                return this.lblUser.Text;
            }
            set
            {
                // The label auto-sizes, so the text box is repositioned after every caption
                // change.
                this.lblUser.Text = value;
                this.AdjustControl();
            }
        }
        [Description("获取或者设定控件的数据源。")]
        public DataTable DataSource
        {
            get
            {
                return this._dataSource;
            }
            // Assigning replaces the cache used by searches and UserID lookups; null forces a
            // fresh service fetch at the next search or UserID value.
            set
            {
                DataTable source = this.SetFilter(value);
                this._dataSource = source;
            }
        }
        /// <summary>
        /// 获取或者设定控件StaffEntity。
        /// </summary>
        [Description("获取或者设定控件StaffEntity。")]
        public DKStaffEntity StaffEntity
        {
            get
            {
                return this._staffEntity;
            }
            // Assigning replaces only the entity; ID, code, name, row and text keep their values.
            set
            {
                _staffEntity = value;
            }
        }

        [Description("获取或者设定控件的尺寸大小。")]
        public Size Size
        {
            get
            {
                return base.Size;
            }
            // Hides Control.Size; after the base size is applied, AdjustControl overrides the
            // height with the button's height.
            set
            {
                base.Size = value;
                this.AdjustControl();
            }
        }

        [Description("获取或者设定控件的文本框的文本字符串。")]
        public override string Text
        {
            get
            {
                return this.txtUser.Text;
            }
            // Writes only the visible text; the selection fields are untouched, but
            // UserValueChanged still fires.
            set
            {
                this.txtUser.Text = value;
            }
        }

        [Description("获取或者设定控件的文本框的背景颜色。")]
        public Color TxtUserBackColor
        {
            get
            {
                return this.txtUser.BackColor;
            }
            set
            {
                this.txtUser.BackColor = value;
            }
        }

        [DefaultValue(null), Description("获取或者设定控件的用户ID。")]
        public int? UserID
        {
            get
            {
                return this._userID;
            }
            // The setter clears all selection state and the text, then resolves the value. Null or
            // 0 leaves everything cleared; otherwise the table is loaded if needed and filtered
            // with "StaffID = value". Only a single match fills the fields, so for 12 with one
            // matching row the name is shown, and with no rows or duplicate rows the control stays
            // empty.
            set
            {
                this._userID = null;
                this._userCode = string.Empty;
                this._userName = string.Empty;
                this.Text = string.Empty;
                this._userRow = null;
                this._staffEntity = new DKStaffEntity();
                if (value.HasValue)
                {
                    if (this.DataSource == null)
                    {
                        this.DataSource = this.GetUserInfo();
                    }
                    if ((value != 0) && (this.DataSource != null))
                    {
                        // Select runs on a copy, so the stored _userRow belongs to that copy and
                        // is independent of later changes to DataSource.
                        DataTable table = this.DataSource.Copy();
                        DataRow[] rowArray = table.Select("StaffID = " + value.ToString());
                        if (rowArray.Length == 1)
                        {
                            this._userID = value;
                            this._userCode = rowArray[0]["StaffCode"] as string;
                            this._userName = rowArray[0]["StaffName"] as string;
                            this.Text = rowArray[0]["StaffName"] as string;
                            this._userRow = rowArray[0];
                            // The rebuilt entity carries only StaffID, StaffCode and StaffName;
                            // any other DKStaffEntity members keep their default values, unlike an
                            // entity taken from the dialog.
                            this._staffEntity = new DKStaffEntity { StaffID = value.Value, StaffCode = this._userCode, StaffName = this._userName };
                        }
                    }
                }
            }
        }

        [Description("获取或者设定控件的用户Code。")]
        public string UserCode
        {
            get
            {
                return this._userCode;
            }
            // The UserCode and UserName setters change only their own field, leaving ID, text, row
            // and entity as they are.
            set
            {
                this._userCode = value;
            }
        }

        [Description("获取或者设定控件的用户名称。")]
        public string UserName
        {
            get
            {
                return this._userName;
            }
            set
            {
                this._userName = value;
            }
        }
        /// <summary>
        /// 获取或者设定控件的用户信息。
        /// </summary>
        [Description("获取或者设定控件的用户信息。")]
        public DataRow UserRow
        {
            get
            {
                return this._userRow;
            }
            // Replaces only the stored row; the ID, code, name and entity are not derived from it.
            set
            {
                this._userRow = value;
            }
        }
        [DefaultValue(null), Description("获取或者设定控件是否可用。")]
        public bool Enabled
        {
            get
            {
                return this._isEnabled;
            }
            // Hides Control.Enabled: it disables the text box and tab stop only, and
            // btnSearch_Click ignores clicks while it is false.
            set
            {
                this._isEnabled = value;
                this.txtUser.Enabled = this._isEnabled;
                base.TabStop = this._isEnabled;
            }
        }

        [DefaultValue(null), Description("获取或者设定控件是否只读。")]
        public bool ReadOnly
        {
            // Write-only pass-through to the text box; the constructor sets it to true.
            set
            {
                this.txtUser.ReadOnly = value;
            }
        }

        public byte PurviewType { get; set; }

        /// <summary>
        /// 获取或者设定控件的查询条件。
        /// </summary>
        [Description("获取或者设定控件的查询条件。")]
        public string WhereCondition
        {                                                         
            get { return _whereCondition; }
            set { _whereCondition = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the children at fixed design positions. The final Size assignment uses this
        /// class's Size setter, so AdjustControl runs after the children are added, and the
        /// SizeChanged handler is attached afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSearch = new Button();
            this.txtUser = new TextBox();
            this.lblUser = new Label();
            base.SuspendLayout();
            this.btnSearch.Image = Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.searchButton;
            this.btnSearch.Location = new Point(221, 5);
            this.btnSearch.Margin = new Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(21, 21);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.txtUser.Font = new Font("宋体", 9f);
            this.txtUser.Location = new Point(60, 6);
            this.txtUser.Margin = new Padding(3, 2, 3, 2);
            this.txtUser.Name = "txtUser";
            this.txtUser.ReadOnly = true;
            this.txtUser.Size = new Size(155, 21);
            this.txtUser.TabIndex = 6;
            this.txtUser.TextChanged += new EventHandler(this.txtUser_TextChanged);
            this.txtUser.KeyDown += new KeyEventHandler(this.txtUser_KeyDown);
            this.lblUser.AutoSize = true;
            this.lblUser.BackColor = Color.Transparent;
            this.lblUser.Location = new Point(4, 9);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new Size(53, 12);
            this.lblUser.TabIndex = 5;
            this.lblUser.Text = "员工姓名";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.btnSearch);
            base.Controls.Add(this.txtUser);
            base.Controls.Add(this.lblUser);
            base.Name = "dkStaffSearchBox";
            this.Size = new Size(247, 31);
            base.SizeChanged += new EventHandler(this.dkUserSearchBox_SizeChanged);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);
        /// <summary>
        /// These arguments expose no members; handlers read the current text from the sender.
        /// </summary>
        public class TextChangeEventArgs : EventArgs
        {
            public TextChangeEventArgs(string message)
            {
            }
        }
    }
}
