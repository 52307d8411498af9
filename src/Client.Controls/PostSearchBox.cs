/*
 * A WinForms composite control that pairs a caption label, a text box and a search button so the
 * user can pick one post record, and it keeps that pick as an ID, a code and a name. The post
 * table is fetched from CommonModuleProxy the first time a search or a PostID assignment needs it,
 * then cached in DataSource. Clicking the button opens an S_CMN_004 dialog over that table and
 * copies the returned row into the fields, while assigning PostID looks the row up locally
 * instead. Backspace or Delete clears the selection, and each text change is forwarded through
 * UserValueChanged.
 */
namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    using Brisalin.LANLEVO.PRD.WCF.Proxys;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class dkPostSearchBox : UserControl
    {
        /// <summary>
        /// Holds the dialog from the latest search so it can be disposed before the next one is
        /// created; it is null until the first click.
        /// </summary>
        private S_CMN_004 _frmPost;
        /// <summary>
        /// Backs the Enabled property declared below, which hides Control.Enabled; it starts true
        /// and is checked in btnSearch_Click because the Enabled setter never disables the button
        /// itself.
        /// </summary>
        private bool _isEnabled = true;
        private bool _isMustInput;
        /// <summary>
        /// _postID, _postCode and _postName are filled together by a dialog pick or a PostID
        /// assignment and cleared together by Backspace/Delete or PostID; the PostCode and PostName
        /// setters change only their own field.
        /// </summary>
        private int? _postID;
        private string _postCode;
        private string _postName;
        /// <summary>
        /// A null cache means not loaded yet, while an empty table means loaded with no rows, so an
        /// empty service result is not fetched again.
        /// </summary>
        private DataTable _dataSource = null;
        private bool _IsOnlyShowValid = true;
        private Button btnSearch;
        private IContainer components = null;
        private Label lblPost;
        private TextBox txtPost;
 

        /// <summary>
        /// Raised from the text box's TextChanged, so it also fires for changes made in code
        /// through Text, PostID or the key handler, not only for dialog picks.
        /// </summary>
        public event TextBoxChangedHandle UserValueChanged;
 

        public dkPostSearchBox()
        {
            this.InitializeComponent();
            // The text box is read-only from the start, so the shown text changes only through the
            // dialog, PostID, Text or the Backspace/Delete handler.
            this.ReadOnly = true;
        }

        /// <summary>
        /// Reapplies the layout whenever the control is resized by any means, including anchoring
        /// or docking, not only through this class's Size setter.
        /// </summary>
        private void dkPostSearchBox_SizeChanged(object sender, EventArgs e)
        {
            this.AdjustControl();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // This reads this control's own Enabled flag, not the base one, because setting
            // Enabled to false disables only the text box and leaves the button clickable.
            if (this.Enabled)
            {
                // Loads the post table on the first click only; later clicks reuse the cache, even
                // when it is an empty table.
                if (this.DataSource == null)
                {
                    this.DataSource = this.GetPostInfo();
                }
                // Disposes the previous dialog before replacing it, so at most one dialog instance
                // is held at a time.
                if (this._frmPost != null)
                {
                    this._frmPost.Dispose();
                    this._frmPost = null;
                }
                // The current text goes to the dialog's constructor and the cached table becomes
                // its data; the selection changes only when the dialog closes with OK and yields a
                // row, so Cancel leaves ID, code and name untouched.
                this._frmPost = new S_CMN_004(this.txtPost.Text);
                this._frmPost.DataSource = this.DataSource;
                if (this._frmPost.ShowDialog().Equals(DialogResult.OK))
                {
                    if (this._frmPost.PostRow != null)
                    {
                        // Convert.ToInt32 accepts any numeric column type for PostID, unlike the
                        // PostID setter, which stores the assigned value as given.
                        this._postID = new int?(Convert.ToInt32(this._frmPost.PostRow["PostID"]));
                        this._postCode = this._frmPost.PostRow["PostCode"].ToString();
                        this._postName = this._frmPost.PostRow["PostName"].ToString();
                        // Text is set last, so UserValueChanged handlers already see the new ID,
                        // code and name.
                        this.Text = this._frmPost.PostRow["PostName"].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// With the box read-only, Backspace and Delete act as a full clear. The text is emptied
        /// first, so UserValueChanged handlers run while ID, code and name still hold the old
        /// selection. The key is not marked handled, and code and name become string.Empty rather
        /// than null.
        /// </summary>
        private void txtUser_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Back) || (e.KeyCode == Keys.Delete))
            {
                this.txtPost.Text = "";
                this._postID = null;
                this._postCode = string.Empty;
                this._postName = string.Empty;
            }
        }

        private void txtUser_TextChanged(object sender, EventArgs e)
        {
            if (this.UserValueChanged != null)
            {
                this.UserValueChanged(this, new TextChangeEventArgs(this.txtPost.Text));
            }
        }

        /// <summary>
        /// Lays the children out in one row as tall as the button: label at the left, text box 6 px
        /// after it, button flush right. With the default 247-wide control, a 21x21 button and a
        /// 53-wide label, height becomes 21, the text box starts at x=59 with width 247-21-65=161,
        /// the button sits at x=226, and the label is centred at y=(21-12)/2=4.
        /// </summary>
        protected void AdjustControl()
        {
            int width = this.btnSearch.Visible ? this.btnSearch.Width : 0;
            // Forcing Height here means any height given through Size is replaced by the button's
            // height.
            base.Height = this.btnSearch.Height;
            this.txtPost.Location = new Point(this.lblPost.Width + 6, (base.Height - this.txtPost.Height) / 2);
            this.txtPost.Size = new Size(base.Width - this.btnSearch.Width - (this.lblPost.Width + 12), base.Height);
            this.btnSearch.Location = new Point(base.Width - this.btnSearch.Width, (base.Height - this.btnSearch.Height) / 2);
            this.lblPost.Location = new Point(0, (base.Height - this.lblPost.Height) / 2);
            this.lblPost.Size = new Size(this.lblPost.Width, this.lblPost.Height);
        }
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
        /// Called by the DataSource setter on every assignment; it returns the table it receives,
        /// so DataSource holds exactly what was assigned.
        /// </summary>
        protected DataTable SetFilter(DataTable dataSource)
        {
            return dataSource;
        }

        /// <summary>
        /// Returns the first table of the GetMSTPostInfo DataSet, or a new empty table when the
        /// DataSet is null or has no tables, so a completed call always yields a non-null table.
        /// </summary>
        private DataTable GetPostInfo()
        {
            DataSet set = CommonModuleProxy.Service.GetMSTPostInfo();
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
                    // A required field is shown only by a fixed RGB caption colour; the control
                    // itself does not check for an empty value.
                    this.lblPost.ForeColor = Color.FromArgb(0x9b, 0x27, 0x27);
                }
                else
                {
                    this.lblPost.ForeColor = SystemColors.ControlText;
                }
            }
        }

        /// <summary>
        /// The label auto-sizes, so the layout is recomputed after each caption change to shift the
        /// text box to the label's new width.
        /// </summary>
        [Description("获取或者设定Lable标签字符。"), DefaultValue("职务名称")]
        public string Title
        {
            get
            {
                return this.lblPost.Text;
            }
            set
            {
                this.lblPost.Text = value;
                this.AdjustControl();
            }
        }
        /// <summary>
        /// Assigning replaces the table used by later searches and PostID lookups; assigning null
        /// makes the next search or PostID value fetch from the service again.
        /// </summary>
        [Description("获取或者设定控件的数据源。")]
        public DataTable DataSource
        {
            get
            {
                return this._dataSource;
            }
            set
            {
                DataTable source = this.SetFilter(value);
                this._dataSource = source;
            }
        }
         

        /// <summary>
        /// Hides Control.Size; assigning through it reapplies the layout at once, and AdjustControl
        /// then resets the height to the button's height.
        /// </summary>
        [Description("获取或者设定控件的尺寸大小。")]
        public Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                base.Size = value;
                this.AdjustControl();
            }
        }

        /// <summary>
        /// Reads and writes only the inner text box; the ID, code and name fields are not changed
        /// by it.
        /// </summary>
        [Description("获取或者设定控件的文本框的文本字符串。")]
        public override string Text
        {
            get
            {
                return this.txtPost.Text;
            }
            set
            {
                this.txtPost.Text = value;
            }
        }

        [Description("获取或者设定控件的文本框的背景颜色。")]
        public Color TxtUserBackColor
        {
            get
            {
                return this.txtPost.BackColor;
            }
            set
            {
                this.txtPost.BackColor = value;
            }
        }

        /// <summary>
        /// Assigning resets the whole selection and text, then resolves the value: null or 0 leaves
        /// it cleared; otherwise the table is loaded if needed and filtered with "PostID = value"
        /// on a copy, and only exactly one match fills ID, code, name and text. For example, 7
        /// matching one row shows that row's PostName, while 7 matching no rows or two rows leaves
        /// everything empty.
        /// </summary>
        [DefaultValue(null), Description("获取或者设定控件的职务ID。")]
        public int? PostID
        {
            get
            {
                return this._postID;
            }
            set
            {
                this._postID = null;
                this._postCode = string.Empty;
                this._postName = string.Empty;
                // Clearing Text here raises UserValueChanged, and a successful lookup raises it a
                // second time with the found name.
                this.Text = string.Empty;
                if (value.HasValue)
                {
                    if (this.DataSource == null)
                    {
                        this.DataSource = this.GetPostInfo();
                    }
                    if ((value != 0) && (this.DataSource != null))
                    {
                        DataTable table = this.DataSource.Copy();
                        DataRow[] rowArray = table.Select("PostID = " + value.ToString());
                        if (rowArray.Length == 1)
                        {
                            this._postID = value;
                            // "as string" yields null for a DBNull value or a non-string column,
                            // whereas the dialog path uses ToString.
                            this._postCode = rowArray[0]["PostCode"] as string;
                            this._postName = rowArray[0]["PostName"] as string;
                            this.Text = rowArray[0]["PostName"] as string;
                        }
                    }
                }
            }
        }

        [Description("获取或者设定控件的职务Code。")]
        public string PostCode
        {
            get
            {
                return this._postCode;
            }
            set
            {
                this._postCode = value;
            }
        }

        [Description("获取或者设定控件的职务名称。")]
        public string PostName
        {
            get
            {
                return this._postName;
            }
            set
            {
                this._postName = value;
            }
        }

        /// <summary>
        /// Hides Control.Enabled: it disables only the text box and removes the control from the
        /// tab order, and btnSearch_Click ignores clicks while it is false.
        /// </summary>
        [Description("获取或者设定控件是否可用。"), DefaultValue(null)]
        public bool Enabled
        {
            get
            {
                return this._isEnabled;
            }
            set
            {
                this._isEnabled = value;
                this.txtPost.Enabled = this._isEnabled;
                base.TabStop = this._isEnabled;
            }
        }

        /// <summary>
        /// Write-only pass-through to the text box's ReadOnly; the constructor sets it to true.
        /// </summary>
        [Description("获取或者设定控件是否只读。"), DefaultValue(null)]
        public bool ReadOnly
        {
            set
            {
                this.txtPost.ReadOnly = value;
            }
        }

        public byte PurviewType { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three children at fixed design positions. The closing Size assignment goes
        /// through this class's Size setter, so AdjustControl runs once the children have been
        /// added. The SizeChanged handler is attached after that assignment.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPost = new TextBox();
            this.lblPost = new Label();
            this.btnSearch = new Button();
            base.SuspendLayout();
            this.txtPost.Font = new Font("宋体", 9f);
            this.txtPost.Location = new Point(60, 5);
            this.txtPost.Margin = new Padding(3, 2, 3, 2);
            this.txtPost.Name = "txtPost";
            this.txtPost.ReadOnly = true;
            this.txtPost.Size = new Size(155, 21);
            this.txtPost.TabIndex = 6;
            this.txtPost.TextChanged += new EventHandler(this.txtUser_TextChanged);
            this.txtPost.KeyDown += new KeyEventHandler(this.txtUser_KeyDown);
            this.lblPost.AutoSize = true;
            this.lblPost.BackColor = Color.Transparent;
            this.lblPost.Location = new Point(4, 8);
            this.lblPost.Name = "lblPost";
            this.lblPost.Size = new Size(53, 12);
            this.lblPost.TabIndex = 5;
            this.lblPost.Text = "职务名称";
            this.btnSearch.Image = Brisalin.LANLEVO.PRD.Client.Controls.Properties.Resources.searchButton;
            this.btnSearch.Location = new Point(221, 4);
            this.btnSearch.Margin = new Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(21, 21);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.btnSearch);
            base.Controls.Add(this.txtPost);
            base.Controls.Add(this.lblPost);
            base.Name = "dkPostSearchBox";
            this.Size = new Size(247, 31);
            base.SizeChanged += new EventHandler(this.dkPostSearchBox_SizeChanged);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);
        /// <summary>
        /// The event arguments expose no members, so a handler that needs the text reads it from
        /// the sender's Text.
        /// </summary>
        public class TextChangeEventArgs : EventArgs
        {
            public TextChangeEventArgs(string message)
            {
            }
        }
    }
}
