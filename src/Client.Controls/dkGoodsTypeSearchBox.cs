/*
 * A WinForms user control that shows a caption label, a read-only text box and a search button for
 * choosing one goods type or several. The search button lazily loads the goods-type table from
 * SystemModuleProxy.Service into DataSource. It then opens an S_CMN_002 dialog over that table and
 * copies the chosen row or rows into the ID, code, name and text fields. Setting GoodsTypeID
 * instead looks the row up in DataSource. Backspace or Delete clears the whole selection. Every
 * text-box change raises both TextChanged and GoodsTypeValueChanged, and AdjustControl re-lays out
 * the children whenever the size or caption changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Brisalin.LANLEVO.PRD.WCF.DataModels;


namespace Brisalin.LANLEVO.PRD.Client.Controls
{
    public class dkGoodsTypeSearchBox : System.Windows.Forms.UserControl
    {
        #region 事件定义
        /// <summary>
        /// The constructor receives the new text box text but stores none of it, so handlers must
        /// read Text or the GoodsType properties from the sender.
        /// </summary>
        public class TextChangeEventArgs : EventArgs
        {
            public TextChangeEventArgs(string message)
            {

            }
        }
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);
        /// <summary>
        /// Raised from txtGoodsType_TextChanged on every change of the text box, whether from the
        /// dialog, from ClearControl or from code assigning Text.
        /// </summary>
        public event TextBoxChangedHandle GoodsTypeValueChanged;
        #endregion

        #region 字段定义
        private bool m_IsOnlyShowValid = true;
        /// <summary>
        /// Kept between clicks only so it can be disposed; each click of the search button builds a
        /// fresh dialog.
        /// </summary>
        private S_CMN_002 m_frmGoodsType = null;
        private System.Windows.Forms.Label lblGoodsTypeName;
        private System.Windows.Forms.TextBox txtGoodsTypeName;
        private System.Windows.Forms.Button btnSearch;
        /// <summary>
        /// Single-select picks fill this ID; multi-select picks leave it alone and fill
        /// _goodsTypeIDS instead.
        /// </summary>
        private int? _goodsTypeID = null;
        /// <summary>
        /// In multi-select mode this field, _goodsTypeCode and _goodsTypeName hold comma-joined
        /// lists in the same row order.
        /// </summary>
        private string _goodsTypeIDS = null;
        private string _goodsTypeCode = null;
        private string _goodsTypeName = null;
        private bool _isOnlyDisplayEnd = false;
        private bool _isMustInput = false;
        private bool _isEnabled = true;
        /// <summary>
        /// Acts as a cache: it stays null until the first button click fetches it or a caller
        /// assigns it, and it is reused afterwards.
        /// </summary>
        private DataTable _dataSource = null;
        #endregion

        #region 构造函数
        public dkGoodsTypeSearchBox()
        {
            InitializeComponent();
            IsOnlyDisplayEnd = false;
            // Keeps users from typing, so the text only comes from the dialog, from GoodsTypeID or
            // from code.
            ReadOnly = true;
        }
        #endregion

        #region 属性定义
        /// <summary>
        /// 获取或设置控件是否只显示有效数据（1:只显示有效数据，0：显示所有状态，默认为1）
        /// </summary>
        [Description("设置控件是否只显示有效数据。")]
        [DefaultValue(true)]
        public bool IsOnlyShowValid
        {
            set
            {
                m_IsOnlyShowValid = value;
            }
            get
            {
                return m_IsOnlyShowValid;
            }
        }

        /// <summary>
        /// 获取或者设定控件是否是必须输入项目。
        /// </summary>
        [DefaultValue("False")]
        [Description("获取或者设定控件是否是必须输入项目。")]
        public bool IsMustInput
        {
            get { return _isMustInput; }
            set
            {
                _isMustInput = value;
                if (_isMustInput)
                {
                    // Required fields are marked by drawing the caption in a dark red.
                    lblGoodsTypeName.ForeColor = Color.FromArgb(155, 39, 39);
                }
                else
                {
                    lblGoodsTypeName.ForeColor = SystemColors.ControlText;
                }
            }
        }

        /// <summary>
        /// 获取或者设定Lable标签字符。
        /// </summary>
        [DefaultValue("产品类别")]
        [Description("获取或者设定Lable标签字符。")]
        public string Title
        {
            get { return lblGoodsTypeName.Text; }
            set
            {
                lblGoodsTypeName.Text = value;
                // The label is AutoSize, so new caption text changes its width, and the text box
                // and button must be repositioned.
                AdjustControl();
            }
        }

        /// <summary>
        /// 获取和设置是否只显示末端产品类别
        /// </summary>
        [DefaultValue(false)]
        [Description("获取和设置是否只显示末端产品类别。")]
        public bool IsOnlyDisplayEnd
        {
            get { return _isOnlyDisplayEnd; }
            set { _isOnlyDisplayEnd = value; }
        }

        /// <summary>
        /// 初始化控件的数据源是是否把本级产品类别剔除
        /// </summary>
        [DefaultValue(false)]
        public bool IsDeleteSelf
        { get; set; }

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
            get
            {
                return base.Size;
            }
            set
            {
                // Setting base.Size also raises SizeChanged, so AdjustControl can run twice here;
                // assigning Size through a Control reference skips this setter but still reaches
                // AdjustControl through the event.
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
            get
            {
                return txtGoodsTypeName.Text;
            }
            set
            {
                txtGoodsTypeName.Text = value;
            }
        }

        /// <summary>
        /// 获取或者设定控件的文本框的背景颜色。
        /// </summary>
        [Description("获取或者设定控件的文本框的背景颜色。")]
        public Color TxtGoodsTypeBackColor
        {
            get { return txtGoodsTypeName.BackColor; }
            set { txtGoodsTypeName.BackColor = value; }
        }

        /// <summary>
        /// 获取或者设定控件的产品类别ID。
        /// </summary>
        [Description("获取或者设定控件的产品类别D。")]
        public int? GoodsTypeID
        {
            set
            {
                _goodsTypeID = value;

                // The lookup runs only for a non-zero ID with a loaded DataSource. For example, 5
                // builds the filter "GoodsTypeID = 5". Text, code and name are updated only when
                // exactly one row matches; otherwise they keep their old values.
                if (_goodsTypeID != null && _goodsTypeID != 0 && DataSource != null)
                {
                    DataTable tbl = DataSource.Copy();
                    DataRow[] dataSourceRows = tbl.Select("GoodsTypeID = " + _goodsTypeID);

                    if (dataSourceRows.Length == 1)
                    {
                        Text = dataSourceRows[0]["GoodsTypeName"] as string;
                        GoodsTypeCode = dataSourceRows[0]["GoodsTypeCode"] as string;
                        GoodsTypeName = dataSourceRows[0]["GoodsTypeName"] as string;
                    }
                }

                // Only null clears the display; an ID of 0 keeps whatever text, code and name were
                // shown before.
                if (_goodsTypeID == null)
                {
                    Text = string.Empty;
                    GoodsTypeCode = string.Empty;
                    GoodsTypeName = string.Empty;
                }
            }
            get
            {
                return _goodsTypeID;
            }
        }

        /// <summary>
        /// 获取或者设定控件的产品类别CodeId集。
        /// </summary>
        [Description("获取或者设定控件的产品类别CodeId集。")]
        public string GoodsTypeIDS
        {
            set { _goodsTypeIDS = value; }
            get{ return _goodsTypeIDS; }
        }

        /// <summary>
        /// 获取或者设定控件的产品类别Code。
        /// </summary>
        [Description("获取或者设定控件的产品类别Code。")]
        public string GoodsTypeCode
        {
            set { _goodsTypeCode = value; }
            get{ return _goodsTypeCode; }
        }

        /// <summary>
        /// 获取或者设定控件的产品类别名称。
        /// </summary>
        [Description("获取或者设定控件的产品类别名称。")]
        public string GoodsTypeName
        {
            set { _goodsTypeName = value; }
            get { return _goodsTypeName; }
        }

        /// <summary>
        /// 获取或者设定控件是否可用。
        /// </summary>
        [DefaultValue(null)]
        [Description("获取或者设定控件是否可用。")]
        public bool Enabled
        {
            get { return _isEnabled; }
            // Only the text box and tab stop follow this flag, and the button stays clickable,
            // which is why btnSearch_Click checks Enabled itself.
            set
            {
                _isEnabled = value;
                this.txtGoodsTypeName.Enabled = _isEnabled;
                this.TabStop = _isEnabled;
            }
        }

        /// <summary>
        /// 获取或者设定控件是否只读。
        /// </summary>
        [DefaultValue(null)]
        [Description("获取或者设定控件是否只读。")]
        public bool ReadOnly
        {
            // Write-only and passed straight through to the text box.
            set
            {
                this.txtGoodsTypeName.ReadOnly = value;
            }
        }
        /// <summary>
        /// 获取或设置活动体类别（查询，录入等）
        /// </summary>
        public byte PurviewType
        {
            set;
            get;
        }

        #endregion

        #region 事件定义
        [DefaultValue(false)]
        [Description("多选。")]
        public bool SelectMore
        {
            get;
            set;
        }

        /// <summary>
        /// 控件光标点击按钮事件。
        /// </summary>
        [Description("控件光标点击按钮事件。")]
        public event EventHandler Click
        {
            // Forwards subscriptions to the search button. btnSearch_Click was attached first in
            // InitializeComponent, so outside handlers run after the modal dialog has closed and
            // the fields are updated.
            add { this.btnSearch.Click += value; }
            remove { this.btnSearch.Click -= value; }
        }
        #endregion
        #region 控件事件
        /// <summary>
        /// 当客户区大小变化时，同步page按钮的大小，位置进行调整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dkGoodsTypeSearchBox_SizeChanged(object sender, EventArgs e)
        {
            AdjustControl();
        }

        /// <summary>
        /// 按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (!Enabled)
            {
                return;
            }

            // 获取数据
            if (DataSource == null)
            {
                // The flags go to the service as 1/0; for example, IsOnlyShowValid true and
                // IsOnlyDisplayEnd false give GetGoodsType(1, 0). Changing either flag later has
                // no effect until DataSource is set back to null.
                DataSource = SystemModuleProxy.Service.GetGoodsType((m_IsOnlyShowValid ? 1 : 0), (_isOnlyDisplayEnd ? 1 : 0));
            }

            #region

            // Disposes the dialog from the previous click before another one is created.
            if (m_frmGoodsType != null)
            {
                m_frmGoodsType.Dispose();
                m_frmGoodsType = null;
            }
            if (this.SelectMore)
            {
                //多选，一次性初始化所有选择的值
                m_frmGoodsType = new S_CMN_002(1);
            }
            else
            {
                // Single-select mode passes the current text so the dialog can start from the
                // shown value.
                m_frmGoodsType = new S_CMN_002(this.Text);
            }

            // The dialog receives the same cached table instance.
            m_frmGoodsType.DataSource = DataSource;

            if (m_frmGoodsType.ShowDialog().Equals(DialogResult.OK))
            {
                if (this.SelectMore)
                {
                    // Multi-select rebuilds all three lists from scratch and leaves _goodsTypeID
                    // untouched.
                    _goodsTypeCode = string.Empty;
                    _goodsTypeName = string.Empty;
                    _goodsTypeIDS = string.Empty;
                    // When this check fails, the lists stay empty but the text box keeps its old
                    // text.
                    if (m_frmGoodsType.GoodsTypeRow != null || m_frmGoodsType.dataDT.Rows.Count > 0)
                    {
                        for (int i = 0; i < m_frmGoodsType.dataDT.Rows.Count; i++)
                        {
                            // Only rows whose Sel column reads "1" are collected. For example,
                            // selected rows with IDs 1 and 3, codes "01" and "02" and names X and
                            // Y give IDS "1,3", code "01,02" and name "X,Y".
                            if (m_frmGoodsType.dataDT.Rows[i]["Sel"].ToString().Equals("1"))
                            {
                                if (string.IsNullOrEmpty(_goodsTypeCode))
                                {
                                    _goodsTypeCode = m_frmGoodsType.dataDT.Rows[i]["GoodsTypeCode"].ToString();
                                    _goodsTypeName = m_frmGoodsType.dataDT.Rows[i]["GoodsTypeName"].ToString();
                                    _goodsTypeIDS = m_frmGoodsType.dataDT.Rows[i]["GoodsTypeID"].ToString();
                                }
                                else
                                {
                                    _goodsTypeCode = _goodsTypeCode + "," + m_frmGoodsType.dataDT.Rows[i]["GoodsTypeCode"].ToString();
                                    _goodsTypeName = _goodsTypeName + "," + m_frmGoodsType.dataDT.Rows[i]["GoodsTypeName"].ToString();
                                    _goodsTypeIDS = _goodsTypeIDS + "," + m_frmGoodsType.dataDT.Rows[i]["GoodsTypeID"].ToString();
                                }
                            }
                        }
                        // Text is assigned after the lists are built, so change handlers already
                        // see the new code, name and IDS values.
                        Text = _goodsTypeName;
                    }
                }
                else
                {
                    if (m_frmGoodsType.GoodsTypeRow != null)
                    {
                        // ID, code and name are stored before Text, so handlers of
                        // GoodsTypeValueChanged read the new selection.
                        this._goodsTypeID = Convert.ToInt32(m_frmGoodsType.GoodsTypeRow["GoodsTypeID"]);
                        this._goodsTypeCode = m_frmGoodsType.GoodsTypeRow["GoodsTypeCode"].ToString();
                        this._goodsTypeName = m_frmGoodsType.GoodsTypeRow["GoodsTypeName"].ToString();
                        Text = m_frmGoodsType.GoodsTypeRow["GoodsTypeName"].ToString();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 当按下“Delete”或者退格时,文本框执行清空操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtGoodsType_KeyDown(object sender, KeyEventArgs e)
        {
            // The text box is read-only, so partial edits are impossible; either key drops the
            // whole selection.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                ClearControl();
            }
        }
        //文本内容改变时触发文本改变事件
        private void txtGoodsType_TextChanged(object sender, EventArgs e)
        {
            // Raises the UserControl's own TextChanged so that Text subscribers are notified, and
            // then raises the custom event.
            this.OnTextChanged(e);
            if (this.GoodsTypeValueChanged != null)
            {
                this.GoodsTypeValueChanged(this, new TextChangeEventArgs(txtGoodsTypeName.Text));
            }
        }
        #endregion
        #region 窗体设计器generated助脚本

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGoodsTypeName = new System.Windows.Forms.Label();
            this.txtGoodsTypeName = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblGoodsTypeName
            // 
            this.lblGoodsTypeName.AutoSize = true;
            this.lblGoodsTypeName.BackColor = System.Drawing.Color.Transparent;
            this.lblGoodsTypeName.Location = new System.Drawing.Point(3, 4);
            this.lblGoodsTypeName.Name = "lblGoodsTypeName";
            this.lblGoodsTypeName.Size = new System.Drawing.Size(53, 12);
            this.lblGoodsTypeName.TabIndex = 0;
            this.lblGoodsTypeName.Text = "产品类别";
            // 
            // txtGoodsTypeName
            // 
            this.txtGoodsTypeName.Font = new System.Drawing.Font("宋体", 9F);
            this.txtGoodsTypeName.Location = new System.Drawing.Point(62, 0);
            this.txtGoodsTypeName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtGoodsTypeName.Name = "txtGoodsTypeName";
            this.txtGoodsTypeName.ReadOnly = true;
            this.txtGoodsTypeName.Size = new System.Drawing.Size(155, 21);
            this.txtGoodsTypeName.TabIndex = 1;
            this.txtGoodsTypeName.TextChanged += new System.EventHandler(this.txtGoodsType_TextChanged);
            this.txtGoodsTypeName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGoodsType_KeyDown);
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
            // dkGoodsTypeSearchBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtGoodsTypeName);
            this.Controls.Add(this.lblGoodsTypeName);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "dkGoodsTypeSearchBox";
            this.Size = new System.Drawing.Size(244, 22);
            this.SizeChanged += new System.EventHandler(this.dkGoodsTypeSearchBox_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 控件子控件的位置进行调整
        /// </summary>
        protected void AdjustControl()
        {
            // The control height is forced to the button height. With the designer sizes (width
            // 244, label 53x12, button 21x21), the text box lands at (59, 0) with width 244 - 21 -
            // 65 = 158, the button at (223, 0) and the label at (0, 4).
            this.Height = btnSearch.Height;

            this.txtGoodsTypeName.Location = new Point(lblGoodsTypeName.Width + 6, (this.Height - txtGoodsTypeName.Height) / 2);
            this.txtGoodsTypeName.Size = new System.Drawing.Size(this.Width - btnSearch.Width - (lblGoodsTypeName.Width + 12), this.Height);
            this.btnSearch.Location = new Point(this.Width - btnSearch.Width, (this.Height - btnSearch.Height) / 2);
            this.lblGoodsTypeName.Location = new Point(0, (this.Height - lblGoodsTypeName.Height) / 2);
            this.lblGoodsTypeName.Size = new System.Drawing.Size(lblGoodsTypeName.Width, lblGoodsTypeName.Height);
        }
        #endregion

        #region 公开方法
        /// <summary>
        /// 清空控件值
        /// </summary>
        public void ClearControl()
        {
            // The text is cleared first, so TextChanged handlers run while the old ID, code, name
            // and IDS are still set.
            txtGoodsTypeName.Text = "";
            this._goodsTypeID = null;
            this._goodsTypeCode = string.Empty;
            this._goodsTypeName = string.Empty;
            this._goodsTypeIDS = string.Empty;
        }

        /// <summary>
        /// 预过滤
        /// </summary>
        /// <param name="dataSource"></param>
        /// <returns></returns>
        protected DataTable SetFilter(DataTable dataSource)
        {
            // Returns the table unchanged; no filtering is applied.
            return dataSource;
        }
        #endregion
    }
}
