// Stand-in for the maker's WinForms framework Brisalin.WinForm.* (not available), written from its callers in src/.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Brisalin.WinForm.Controls
{
    /// <summary>
    /// 查询控件的基类：文本框＋查询按钮。在文本框中按回车（以文本为条件）或点击按钮（不带条件）时，
    /// 由派生类创建查询画面（<see cref="CreatSearchForm"/>）并显示（<see cref="ShowSearchForm"/>）；
    /// 画面以“确定”关闭后，其 CheckedData 的第一行成为查询结果（<see cref="SearchedItem"/> 等）。
    /// </summary>
    public abstract class ScbSearchBox : UserControl
    {
        #region 字段

        private string _displayMember = string.Empty;
        private string _valueMember = string.Empty;
        private string _pkMember = string.Empty;
        private string _formText = string.Empty;
        private bool _multiSelect = false;
        private SearchBoxValueFrom _valueFrom = SearchBoxValueFrom.Textbox;

        private DataTable _checkedData = null;
        private DataRow _searchedItem = null;
        private object _searchedValue = null;
        private string _searchedText = string.Empty;
        private int _searchedPKMember = 0;

        /// <summary>
        /// 程序设置文本中（此时文本改变不清除查询结果）
        /// </summary>
        private bool _settingText = false;

        /// <summary>
        /// 当前的查询画面
        /// </summary>
        protected ISearchBoxForm _searchForm = null;

        #endregion

        #region 控件成员

        /// <summary>
        /// 查询条件文本框
        /// </summary>
        protected TextBox txtCondition1;

        /// <summary>
        /// 查询按钮
        /// </summary>
        private Button btnSearch;

        #endregion

        #region 构造方法

        /// <summary>
        /// 构造查询控件。
        /// </summary>
        /// <param name="showButton">是否显示查询按钮</param>
        protected ScbSearchBox(bool showButton)
        {
            this.InitializeComponent();
            this.btnSearch.Visible = showButton;
        }

        private void InitializeComponent()
        {
            this.txtCondition1 = new TextBox();
            this.btnSearch = new Button();
            this.SuspendLayout();
            // 
            // txtCondition1
            // 
            this.txtCondition1.Dock = DockStyle.Fill;
            this.txtCondition1.Name = "txtCondition1";
            this.txtCondition1.TabIndex = 0;
            this.txtCondition1.TextChanged += new EventHandler(this.txtCondition1_TextChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Dock = DockStyle.Right;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(21, 21);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.TabStop = false;
            this.btnSearch.Font = new Font(this.Font.FontFamily, 7f);   // Mono 在 21×21 的按钮上不画默认字体的文字
            this.btnSearch.Text = "…";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // ScbSearchBox
            // 
            this.Controls.Add(this.txtCondition1);
            this.Controls.Add(this.btnSearch);
            this.Name = "ScbSearchBox";
            this.Size = new Size(120, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region 属性

        /// <summary>
        /// 获取或设置显示的列名（查询结果的此列显示在文本框中）。
        /// </summary>
        [Category("Data")]
        [Description("获取或设置控件的显示的属性。")]
        public virtual string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value ?? string.Empty; }
        }

        /// <summary>
        /// 获取或设置值的列名（<see cref="SearchedValue"/> 取此列）。
        /// </summary>
        [Category("Data")]
        [Description("获取或设置一个属性，该属性将用作控件中的项的实际值。")]
        public virtual string ValueMember
        {
            get { return _valueMember; }
            set { _valueMember = value ?? string.Empty; }
        }

        /// <summary>
        /// 获取主键的列名（<see cref="SearchedPKMember"/> 取此列）。
        /// </summary>
        [Category("Data")]
        [Description("获取或设置一个值，该值指示查询结果数据集中的主键。")]
        public virtual string PKMember
        {
            get { return _pkMember; }
            protected set { _pkMember = value ?? string.Empty; }
        }

        /// <summary>
        /// 获取或设置查询画面的标题。
        /// </summary>
        [Category("Appearance")]
        [Description("获取或设置控件的窗体标题。")]
        public virtual string FormText
        {
            get { return _formText; }
            set { _formText = value ?? string.Empty; }
        }

        /// <summary>
        /// 获取或设置是否多选。
        /// </summary>
        [DefaultValue(false)]
        [Category("Behavior")]
        [Description("获取或设置查询画面是否多选。")]
        public bool MultiSelect
        {
            get { return _multiSelect; }
            set { _multiSelect = value; }
        }

        /// <summary>
        /// 获取当前的查询画面（没有查询过时为 null）。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ISearchBoxForm SearchForm
        {
            get { return _searchForm; }
        }

        /// <summary>
        /// 获取本次查询的触发来源（回车为 Textbox，按钮为 Button）。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SearchBoxValueFrom ValueFrom
        {
            get { return _valueFrom; }
        }

        /// <summary>
        /// 获取或设置选择的结果集。设置时第一行成为查询结果并引发 <see cref="SearchedItemChanged"/>；
        /// 设为 null 或空表时同 <see cref="ClearValue"/>。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataTable CheckedData
        {
            get { return _checkedData; }
            set
            {
                _checkedData = value;
                if (value != null && value.Rows.Count > 0)
                {
                    DataRow row = value.Rows[0];
                    object pk = GetColumnValue(row, this.PKMember);

                    _searchedItem = row;
                    _searchedValue = GetColumnValue(row, this.ValueMember);
                    _searchedText = Convert.ToString(GetColumnValue(row, this.DisplayMember));
                    _searchedPKMember = (pk == null) ? 0 : Convert.ToInt32(pk);

                    // 多选时显示全部行的显示文本
                    this.SetText(value.Rows.Count > 1 ? this.JoinDisplayTexts(value) : _searchedText);
                    this.OnSearchedItemChanged(EventArgs.Empty);
                }
                else
                {
                    bool changed = _searchedItem != null;
                    this.ResetSearched();
                    this.SetText(string.Empty);
                    if (changed)
                    {
                        this.OnSearchedItemChanged(EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// 获取查询结果的行（可按列名取值；没有结果时为 null）。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataRow SearchedItem
        {
            get { return _searchedItem; }
        }

        /// <summary>
        /// 获取查询结果的值（ValueMember 列；没有结果时为 null）。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SearchedValue
        {
            get { return _searchedValue; }
        }

        /// <summary>
        /// 获取查询结果的显示文本（DisplayMember 列；没有结果时为空串）。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SearchedText
        {
            get { return _searchedText; }
        }

        /// <summary>
        /// 获取查询结果的主键（PKMember 列；没有结果时为 0）。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SearchedPKMember
        {
            get { return _searchedPKMember; }
        }

        /// <summary>
        /// 获取或设置文本框的文本（程序设置文本不清除查询结果）。
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get
            {
                return (this.txtCondition1 != null) ? this.txtCondition1.Text : base.Text;
            }
            set
            {
                if (this.txtCondition1 != null)
                {
                    this.SetText(value);
                }
                else
                {
                    base.Text = value;
                }
            }
        }

        /// <summary>
        /// 获取默认大小。
        /// </summary>
        protected override Size DefaultSize
        {
            get { return new Size(120, 21); }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 查询结果改变后发生（选择、清除、用户修改文本）。
        /// </summary>
        [Category("Action")]
        [Description("查询结果改变后发生。")]
        public event EventHandler SearchedItemChanged;

        /// <summary>
        /// 引发 <see cref="SearchedItemChanged"/> 事件。
        /// </summary>
        protected virtual void OnSearchedItemChanged(EventArgs e)
        {
            EventHandler handler = this.SearchedItemChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 创建查询画面（由派生类实现）。
        /// </summary>
        /// <returns>查询画面</returns>
        protected abstract ISearchBoxForm CreatSearchForm();

        /// <summary>
        /// 显示查询画面：由文本框触发时以文本为条件，然后显示画面。派生类重写以传入自己的条件。
        /// </summary>
        public virtual void ShowSearchForm()
        {
            if (_searchForm == null)
            {
                return;
            }
            if (this.ValueFrom == SearchBoxValueFrom.Textbox)
            {
                _searchForm.SetConditions(this.txtCondition1.Text);
            }
            _searchForm.Show();
        }

        /// <summary>
        /// 执行一次查询（同在文本框中按回车或点击查询按钮）：创建、设置并显示查询画面。
        /// </summary>
        /// <param name="valueFrom">触发来源：Textbox 以文本为条件，Button 不带条件</param>
        public void PerformSearch(SearchBoxValueFrom valueFrom)
        {
            _valueFrom = valueFrom;
            this.CloseSearchForm();

            _searchForm = this.CreatSearchForm();
            if (_searchForm == null)
            {
                return;
            }
            _searchForm.Text = this.FormText;
            _searchForm.MultiSelect = this.MultiSelect;
            _searchForm.PKMember = this.PKMember;
            _searchForm.FormClosed += new FormClosedEventHandler(this.SearchForm_FormClosed);

            Form form = _searchForm as Form;
            Form owner = this.TopLevelControl as Form;
            if (form != null && owner != null && owner != form)
            {
                form.Owner = owner;
            }

            this.ShowSearchForm();
        }

        /// <summary>
        /// 清除查询结果和文本。
        /// </summary>
        public void ClearValue()
        {
            this.CheckedData = null;
        }

        /// <summary>
        /// 关闭仍打开着的上一个查询画面（不取其结果）。
        /// </summary>
        private void CloseSearchForm()
        {
            if (_searchForm == null)
            {
                return;
            }
            _searchForm.FormClosed -= new FormClosedEventHandler(this.SearchForm_FormClosed);
            Form form = _searchForm as Form;
            if (form != null && !form.IsDisposed && form.Visible)
            {
                form.Close();
            }
            if (form != null && !form.IsDisposed)
            {
                // 另一个模式画面活动时 Mono 不执行 Close()，画面仍留着
                form.Dispose();
            }
            _searchForm = null;
        }

        /// <summary>
        /// 清空查询结果的字段（不改文本）。
        /// </summary>
        private void ResetSearched()
        {
            _checkedData = null;
            _searchedItem = null;
            _searchedValue = null;
            _searchedText = string.Empty;
            _searchedPKMember = 0;
        }

        /// <summary>
        /// 由程序设置文本框的文本。
        /// </summary>
        private void SetText(string text)
        {
            _settingText = true;
            try
            {
                this.txtCondition1.Text = text ?? string.Empty;
            }
            finally
            {
                _settingText = false;
            }
        }

        /// <summary>
        /// 以“,”连接结果集各行的显示文本。
        /// </summary>
        private string JoinDisplayTexts(DataTable table)
        {
            List<string> texts = new List<string>();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    texts.Add(Convert.ToString(GetColumnValue(row, this.DisplayMember)));
                }
            }
            return string.Join(",", texts.ToArray());
        }

        /// <summary>
        /// 取得行的列值（列不存在或为 DBNull 时返回 null）。
        /// </summary>
        private static object GetColumnValue(DataRow row, string columnName)
        {
            if (row == null || string.IsNullOrEmpty(columnName) || !row.Table.Columns.Contains(columnName))
            {
                return null;
            }
            object value = row[columnName];
            return (value is DBNull) ? null : value;
        }

        #endregion

        #region 控件事件

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.PerformSearch(SearchBoxValueFrom.Button);
        }

        /// <summary>
        /// 回车在画面的“确定”按钮（AcceptButton）之前由本控件处理。
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter && this.txtCondition1.Focused)
            {
                this.PerformSearch(SearchBoxValueFrom.Textbox);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 用户修改文本时，原查询结果作废。
        /// </summary>
        private void txtCondition1_TextChanged(object sender, EventArgs e)
        {
            if (!_settingText && _searchedItem != null)
            {
                this.ResetSearched();
                this.OnSearchedItemChanged(EventArgs.Empty);
            }
            this.OnTextChanged(e);
        }

        /// <summary>
        /// 查询画面关闭：以“确定”关闭时取其选择的结果集。
        /// </summary>
        private void SearchForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ISearchBoxForm form = (sender as ISearchBoxForm) ?? _searchForm;
            if (form == null)
            {
                return;
            }
            form.FormClosed -= new FormClosedEventHandler(this.SearchForm_FormClosed);
            if (form.DialogResult == DialogResult.OK)
            {
                this.CheckedData = form.CheckedData;
            }
        }

        #endregion
    }
}
