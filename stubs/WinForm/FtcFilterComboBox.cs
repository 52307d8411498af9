// Stand-in for the maker's WinForms framework Brisalin.WinForm.* (not available), written from its callers in src/.
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Brisalin.WinForm.Controls
{
    /// <summary>
    /// 可输入筛选的下拉框。HasNullData 为 true 时，在数据源的最前面加一个空选项（SelectedValue 为 DBNull）。
    /// </summary>
    public class FtcFilterComboBox : ComboBox
    {
        #region 字段

        private bool _hasNullData = false;
        private object _dataSource = null;
        private string _initText = null;
        private object _initValue = null;

        #endregion

        #region 构造方法

        /// <summary>
        /// 构造下拉框（输入时按列表项自动补全）。
        /// </summary>
        public FtcFilterComboBox()
        {
            this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 获取或设置是否在最前面提供一个空选项（值为 DBNull）。
        /// </summary>
        [DefaultValue(false)]
        [Category("Data")]
        [Description("获取或设置是否在最前面提供一个空选项（值为 DBNull）。")]
        public bool HasNullData
        {
            get { return _hasNullData; }
            set
            {
                if (_hasNullData != value)
                {
                    _hasNullData = value;
                    if (_dataSource != null)
                    {
                        base.DataSource = _hasNullData ? CreateNullDataSource(_dataSource) : _dataSource;
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置数据源（DataTable / DataView；HasNullData 时绑定的是加了空行的副本）。
        /// </summary>
        [DefaultValue(null)]
        [AttributeProvider(typeof(IListSource))]
        [Category("Data")]
        public new object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                base.DataSource = _hasNullData ? CreateNullDataSource(value) : value;
            }
        }

        /// <summary>
        /// 获取或设置选中项的值（ValueMember 列）。空选项的值为 DBNull；设为 null 或 DBNull.Value 选中空选项。
        /// 没有选中项时取与输入文本相同的项的值，都没有时为 null。设置时值按内容比较（如 int 与 decimal 的同一数值视为相等）。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new object SelectedValue
        {
            get
            {
                int index = this.SelectedIndex;
                if (index < 0)
                {
                    // InitValue 设定的、列表中没有的值
                    if (_initText != null && this.Text == _initText)
                    {
                        return _initValue;
                    }
                    // 输入的文本与某项的显示文本相同时取该项（不区分大小写；空文本即空选项）
                    index = this.FindStringExact(this.Text);
                }
                if (index < 0 || index >= this.Items.Count)
                {
                    return null;
                }
                return this.FilterItemOnProperty(this.Items[index], this.ValueMember);
            }
            set
            {
                _initText = null;
                _initValue = null;
                int index = this.FindValueIndex(value);
                // 绑定数据源时，第一次设 -1 可能被数据源的当前位置拉回第 0 项，所以再设一次
                for (int i = 0; i < 2 && this.SelectedIndex != index; i++)
                {
                    this.SelectedIndex = index;
                }
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 设置初始值：列表中有该值时选中它，否则显示 text，并让 SelectedValue 返回 value。
        /// </summary>
        /// <param name="text">显示的文本</param>
        /// <param name="value">值</param>
        public void InitValue(string text, object value)
        {
            this.SelectedValue = value;
            if (this.SelectedIndex < 0 && !string.IsNullOrEmpty(text))
            {
                this.Text = text;
                _initText = text;
                _initValue = value;
            }
        }

        /// <summary>
        /// 查找值为 value 的列表项的索引（null 与 DBNull 视为相同）。
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>索引，没有时为 -1</returns>
        private int FindValueIndex(object value)
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (ValueEquals(this.FilterItemOnProperty(this.Items[i], this.ValueMember), value))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 比较两个值（null 与 DBNull 相同；其他按对象或不变区域性的文本比较）。
        /// </summary>
        internal static bool ValueEquals(object a, object b)
        {
            bool aNull = a == null || a is DBNull;
            bool bNull = b == null || b is DBNull;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return a.Equals(b)
                || string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture),
                                 Convert.ToString(b, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// 生成在最前面加了一个空行（各列为 DBNull）的数据源副本。DataTable、DataView 以外的数据源原样返回。
        /// </summary>
        /// <param name="dataSource">原数据源</param>
        /// <returns>加了空行的 DataTable</returns>
        internal static object CreateNullDataSource(object dataSource)
        {
            DataTable source = dataSource as DataTable;
            if (source == null && dataSource is DataView)
            {
                source = ((DataView)dataSource).ToTable();
            }
            if (source == null)
            {
                return dataSource;
            }

            DataTable table = source.Clone();
            table.PrimaryKey = null;
            table.Constraints.Clear();
            foreach (DataColumn column in table.Columns)
            {
                if (string.IsNullOrEmpty(column.Expression))
                {
                    column.AllowDBNull = true;
                    column.AutoIncrement = false;
                    column.ReadOnly = false;
                }
            }

            DataRow nullRow = table.NewRow();
            foreach (DataColumn column in table.Columns)
            {
                if (string.IsNullOrEmpty(column.Expression))
                {
                    nullRow[column] = DBNull.Value;
                }
            }
            table.Rows.Add(nullRow);

            foreach (DataRow row in source.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    table.ImportRow(row);
                }
            }
            table.AcceptChanges();
            return table;
        }

        #endregion
    }
}
