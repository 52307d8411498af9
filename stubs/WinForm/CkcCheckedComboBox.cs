// Stand-in for the maker's WinForms framework Brisalin.WinForm.* (not available), written from its callers in src/.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brisalin.WinForm.Controls
{
    /// <summary>
    /// 多选下拉框：下拉列表的每项前有复选框，选择一项即切换其勾选；
    /// 文本部分显示已勾选项的显示文本（以“,”分隔）。
    /// HasNullData 为 true 时最前面有一个空选项，选择它清空全部勾选。
    /// </summary>
    public class CkcCheckedComboBox : ComboBox
    {
        #region 字段

        private const int CheckBoxSize = 13;

        private readonly HashSet<int> _checkedIndexes = new HashSet<int>();
        private bool _hasNullData = false;
        private object _dataSource = null;

        #endregion

        #region 构造方法

        /// <summary>
        /// 构造多选下拉框。
        /// </summary>
        public CkcCheckedComboBox()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDown;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 获取或设置是否在最前面提供一个空选项（选择它清空全部勾选）。
        /// </summary>
        [DefaultValue(false)]
        [Category("Data")]
        [Description("获取或设置是否在最前面提供一个空选项（选择它清空全部勾选）。")]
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
                        this.DataSource = _dataSource;
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置数据源（DataTable / DataView；HasNullData 时绑定的是加了空行的副本）。设置后清空勾选。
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
                _checkedIndexes.Clear();
                base.DataSource = _hasNullData ? FtcFilterComboBox.CreateNullDataSource(value) : value;
                this.ShowCheckedText();
            }
        }

        /// <summary>
        /// 获取已勾选项的值（ValueMember 列，按列表顺序）。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object[] CheckedValues
        {
            get
            {
                List<object> values = new List<object>();
                foreach (int index in this.GetCheckedIndexes())
                {
                    values.Add(this.GetItemValue(index));
                }
                return values.ToArray();
            }
        }

        /// <summary>
        /// 获取已勾选项的值，以“,”连接（如 "3,5,8"）；没有勾选时为空串。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CheckedValue
        {
            get
            {
                List<string> values = new List<string>();
                foreach (object value in this.CheckedValues)
                {
                    values.Add(Convert.ToString(value));
                }
                return string.Join(",", values.ToArray());
            }
        }

        /// <summary>
        /// 获取已勾选项的显示文本，以“,”连接。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CheckedText
        {
            get
            {
                List<string> texts = new List<string>();
                foreach (int index in this.GetCheckedIndexes())
                {
                    texts.Add(this.GetItemText(this.Items[index]));
                }
                return string.Join(",", texts.ToArray());
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 清空全部勾选。
        /// </summary>
        public void ClearValue()
        {
            _checkedIndexes.Clear();
            this.ShowCheckedText();
        }

        /// <summary>
        /// 按列表顺序取得已勾选项的索引。
        /// </summary>
        private List<int> GetCheckedIndexes()
        {
            List<int> indexes = new List<int>();
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (_checkedIndexes.Contains(i))
                {
                    indexes.Add(i);
                }
            }
            return indexes;
        }

        /// <summary>
        /// 取得指定项的值（ValueMember 列）。
        /// </summary>
        private object GetItemValue(int index)
        {
            return this.FilterItemOnProperty(this.Items[index], this.ValueMember);
        }

        /// <summary>
        /// 是否是空选项（值为 null 或 DBNull 的项）。
        /// </summary>
        private bool IsNullItem(int index)
        {
            object value = this.GetItemValue(index);
            return value == null || value is DBNull;
        }

        /// <summary>
        /// 取消选中项，在文本部分显示已勾选项的文本。
        /// </summary>
        private void ShowCheckedText()
        {
            // 绑定数据源时，第一次设 -1 可能被数据源的当前位置拉回第 0 项，所以再设一次
            for (int i = 0; i < 2 && this.SelectedIndex != -1; i++)
            {
                this.SelectedIndex = -1;
            }
            base.Text = this.CheckedText;
            this.Invalidate();
        }

        #endregion

        #region 重写继承方法

        /// <summary>
        /// 用户选择一项时切换其勾选（空选项清空全部勾选）。
        /// </summary>
        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            int index = this.SelectedIndex;
            if (index >= 0 && index < this.Items.Count)
            {
                if (this.IsNullItem(index))
                {
                    _checkedIndexes.Clear();
                }
                else if (!_checkedIndexes.Remove(index))
                {
                    _checkedIndexes.Add(index);
                }
            }
            base.OnSelectionChangeCommitted(e);

            // 下拉框在本事件之后还会把所选项的文本写入文本部分，所以延后显示勾选文本
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new MethodInvoker(this.ShowCheckedText));
            }
            else
            {
                this.ShowCheckedText();
            }
        }

        /// <summary>
        /// 显示成员、值成员改变时重新显示勾选文本。
        /// </summary>
        protected override void OnDisplayMemberChanged(EventArgs e)
        {
            base.OnDisplayMemberChanged(e);
            this.ShowCheckedText();
        }

        /// <summary>
        /// 值成员改变时重新显示勾选文本。
        /// </summary>
        protected override void OnValueMemberChanged(EventArgs e)
        {
            base.OnValueMemberChanged(e);
            this.ShowCheckedText();
        }

        /// <summary>
        /// 文本部分不接受输入（由勾选决定）。
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = true;
            base.OnKeyPress(e);
        }

        /// <summary>
        /// 绘制列表项：复选框＋显示文本。
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < this.Items.Count)
            {
                Rectangle bounds = e.Bounds;
                int textLeft = bounds.X + 2;
                if (!this.IsNullItem(e.Index))
                {
                    Rectangle box = new Rectangle(bounds.X + 2, bounds.Y + (bounds.Height - CheckBoxSize) / 2,
                                                  CheckBoxSize, CheckBoxSize);
                    ControlPaint.DrawCheckBox(e.Graphics, box,
                        (_checkedIndexes.Contains(e.Index) ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
                    textLeft = box.Right + 3;
                }
                Rectangle textBounds = new Rectangle(textLeft, bounds.Y, Math.Max(0, bounds.Right - textLeft), bounds.Height);
                using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
                using (Brush brush = new SolidBrush(e.ForeColor))
                {
                    format.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(this.GetItemText(this.Items[e.Index]), e.Font, brush, textBounds, format);
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        #endregion
    }
}
