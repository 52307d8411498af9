// Stand-in for the maker's LayoutBox (Brisalin.WinForm.Controls.InvoiceLayout), written from the callers in src/.
// 布局项目：文字、条码/二维码文字（只显示文字）、金额、表格、图片、页码、矩形、椭圆。坐标和尺寸单位都是毫米。
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Brisalin.WinForm.Controls.InvoiceLayout
{
    /// <summary>
    /// 绘制时的数据（屏幕或打印）
    /// </summary>
    internal sealed class LayoutRenderArgs
    {
        /// <summary>是否用数据（否则显示 DisplayValue 样本）</summary>
        public bool UseData;
        /// <summary>文字项目取值的行</summary>
        public DataRow Row;
        /// <summary>表格的数据</summary>
        public DataTable GridTable;
        /// <summary>页码</summary>
        public int PageNum = 1;
        /// <summary>总页数</summary>
        public int PageCount = 1;
    }

    /// <summary>
    /// 布局项目的基类
    /// </summary>
    public abstract class LayoutItem
    {
        private float _left;
        private float _top;
        private float _width = 30f;
        private float _height = 8f;
        private Font _font = new Font(FontFamily.GenericSansSerif, 9f);
        private Color _foreColor = Color.Black;

        internal LayoutItem(ItemType itemType)
        {
            ItemType = itemType;
        }

        /// <summary>项目ID（布局内唯一，保存/读取后不变）</summary>
        public int ID { get; internal set; }

        /// <summary>项目种类</summary>
        public ItemType ItemType { get; private set; }

        /// <summary>左（mm）</summary>
        public float Left { get { return _left; } set { Set(ref _left, value); } }

        /// <summary>上（mm）</summary>
        public float Top { get { return _top; } set { Set(ref _top, value); } }

        /// <summary>宽（mm）</summary>
        public float Width { get { return _width; } set { Set(ref _width, Math.Max(1f, value)); } }

        /// <summary>高（mm）</summary>
        public float Height { get { return _height; } set { Set(ref _height, Math.Max(1f, value)); } }

        /// <summary>字体</summary>
        public Font Font { get { return _font; } set { Set(ref _font, value ?? _font); } }

        /// <summary>文字和线的颜色</summary>
        public Color ForeColor { get { return _foreColor; } set { Set(ref _foreColor, value); } }

        /// <summary>所属的布局框</summary>
        internal LayoutBox Owner { get; set; }

        /// <summary>位置和尺寸（mm）</summary>
        internal RectangleF Bounds { get { return new RectangleF(_left, _top, _width, _height); } }

        /// <summary>不发事件地设位置和尺寸（鼠标拖动中）</summary>
        internal void SetBoundsSilently(RectangleF r)
        {
            _left = r.X;
            _top = r.Y;
            _width = Math.Max(1f, r.Width);
            _height = Math.Max(1f, r.Height);
        }

        /// <summary>绘制（Graphics 的单位是 mm）</summary>
        internal abstract void Draw(Graphics g, LayoutRenderArgs a);

        /// <summary>设属性值，变了就通知布局框</summary>
        protected void Set<T>(ref T field, T value, [CallerMemberName] string property = null)
        {
            if (Equals(field, value))
                return;
            field = value;
            Changed(property);
        }

        /// <summary>通知布局框属性已变更</summary>
        internal void Changed(string property)
        {
            if (null != Owner)
                Owner.OnItemPropertyChanged(this, property);
        }

        /// <summary>把值按格式变成文字（"√" 格式：真值显示 √）</summary>
        internal static string FormatValue(object value, string format, string culture)
        {
            if (null == value || DBNull.Value == value)
                return string.Empty;
            if ("√" == format)
            {
                string s = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
                return "1" == s || "Y" == s || "√" == s || "true".Equals(s, StringComparison.OrdinalIgnoreCase) ? "√" : string.Empty;
            }
            CultureInfo ci = CultureInfo.CurrentCulture;
            if (!string.IsNullOrEmpty(culture))
            {
                try { ci = CultureInfo.GetCultureInfo(culture); }
                catch (CultureNotFoundException) { }
            }
            string text = value as string;
            if (null != text && !string.IsNullOrEmpty(format))
            {
                decimal d;
                DateTime dt;
                if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                    value = d;
                else if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                    value = dt;
            }
            IFormattable formattable = value as IFormattable;
            if (null != formattable && !string.IsNullOrEmpty(format))
                return formattable.ToString(format, ci);
            return Convert.ToString(value, ci);
        }

        /// <summary>在矩形里按对齐方式写文字（字体换成以 mm 为单位）</summary>
        internal static void DrawText(Graphics g, string text, Font font, Color color, RectangleF r, ContentAlignment align)
        {
            if (string.IsNullOrEmpty(text))
                return;
            int a = (int)align;
            using (Font f = new Font(font.FontFamily, font.SizeInPoints * 25.4f / 72f, font.Style, GraphicsUnit.World))
            using (Brush brush = new SolidBrush(color))
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = 0 != (a & 0x444) ? StringAlignment.Far : 0 != (a & 0x222) ? StringAlignment.Center : StringAlignment.Near;
                sf.LineAlignment = a >= 0x100 ? StringAlignment.Far : a >= 0x10 ? StringAlignment.Center : StringAlignment.Near;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(text, f, brush, r, sf);
            }
        }
    }

    /// <summary>
    /// 文字项目（文字、条码文字、二维码文字）。有 DataMember 时显示数据的该列，否则显示 DisplayValue
    /// </summary>
    public class TextItem : LayoutItem
    {
        private string _dataMember = string.Empty;
        private string _displayValue = string.Empty;
        private string _itemCode = string.Empty;
        private string _textItemName = string.Empty;
        private string _itemSample = string.Empty;
        private string _format = string.Empty;
        private string _culture = string.Empty;
        private ItemStyle _itemStyle = ItemStyle.Text;
        private ContentAlignment _alignment = ContentAlignment.MiddleLeft;

        internal TextItem(ItemType itemType) : base(itemType)
        {
        }

        /// <summary>数据列名</summary>
        public string DataMember { get { return _dataMember; } set { Set(ref _dataMember, value ?? string.Empty); } }

        /// <summary>没有数据时显示的值</summary>
        public string DisplayValue { get { return _displayValue; } set { Set(ref _displayValue, value ?? string.Empty); } }

        /// <summary>票据项目编码</summary>
        public string ItemCode { get { return _itemCode; } set { Set(ref _itemCode, value ?? string.Empty); } }

        /// <summary>票据项目名称</summary>
        public string TextItemName { get { return _textItemName; } set { Set(ref _textItemName, value ?? string.Empty); } }

        /// <summary>票据项目样本内容</summary>
        public string ItemSample { get { return _itemSample; } set { Set(ref _itemSample, value ?? string.Empty); } }

        /// <summary>格式（如 "yyyy-MM-dd"，"√"）</summary>
        public string Format { get { return _format; } set { Set(ref _format, value ?? string.Empty); } }

        /// <summary>区域（如 "en-US"）</summary>
        public string Culture { get { return _culture; } set { Set(ref _culture, value ?? string.Empty); } }

        /// <summary>数据样式</summary>
        public ItemStyle ItemStyle { get { return _itemStyle; } set { Set(ref _itemStyle, value); } }

        /// <summary>文字对齐</summary>
        public ContentAlignment Alignment { get { return _alignment; } set { Set(ref _alignment, value); } }

        /// <summary>
        /// 显示项目属性对话框
        /// </summary>
        public void ShowItemPropertyDialog()
        {
            LayoutBox.ShowPropertyDialog(Owner, "项目属性", this);
        }

        /// <summary>要显示的文字</summary>
        internal virtual string GetText(LayoutRenderArgs a)
        {
            if (!a.UseData || string.IsNullOrEmpty(DataMember))
                return DisplayValue;
            if (null == a.Row || !a.Row.Table.Columns.Contains(DataMember))
                return string.Empty;
            return FormatValue(a.Row[DataMember], Format, Culture);
        }

        internal override void Draw(Graphics g, LayoutRenderArgs a)
        {
            DrawText(g, GetText(a), Font, ForeColor, Bounds, Alignment);
        }
    }

    /// <summary>
    /// 金额项目。数据行没有该列时，显示表格数据该列的合计
    /// </summary>
    public class TotalTextItem : TextItem
    {
        internal TotalTextItem() : base(ItemType.TotalText)
        {
            Alignment = ContentAlignment.MiddleRight;
        }

        internal override string GetText(LayoutRenderArgs a)
        {
            bool inRow = null != a.Row && a.Row.Table.Columns.Contains(DataMember);
            if (!a.UseData || string.IsNullOrEmpty(DataMember) || inRow || null == a.GridTable || !a.GridTable.Columns.Contains(DataMember))
                return base.GetText(a);
            decimal sum = 0m;
            foreach (DataRow row in a.GridTable.Select())
            {
                decimal d;
                if (decimal.TryParse(Convert.ToString(row[DataMember], CultureInfo.InvariantCulture), NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                    sum += d;
            }
            return FormatValue(sum, Format, Culture);
        }
    }

    /// <summary>
    /// 表格项目（一个布局最多一个）
    /// </summary>
    public class GridItem : LayoutItem
    {
        private string _gridDataMember = string.Empty;
        private float _rowHeight = 6f;

        internal GridItem() : base(ItemType.Grid)
        {
            Columns = new GridItemColumnCollection(this);
        }

        /// <summary>明细数据的表名</summary>
        public string GridDataMember { get { return _gridDataMember; } set { Set(ref _gridDataMember, value ?? string.Empty); } }

        /// <summary>行高（mm）</summary>
        public float RowHeight { get { return _rowHeight; } set { Set(ref _rowHeight, Math.Max(1f, value)); } }

        /// <summary>列</summary>
        public GridItemColumnCollection Columns { get; private set; }

        internal override void Draw(Graphics g, LayoutRenderArgs a)
        {
            RectangleF b = Bounds;
            GraphicsState state = g.Save();
            g.IntersectClip(b);
            using (Pen pen = new Pen(ForeColor, 0.2f))
            {
                float y = b.Top;
                DrawRow(g, pen, y, Columns.Select(c => c.HeaderText).ToArray(), null);
                y += RowHeight;
                if (a.UseData && null != a.GridTable)
                {
                    foreach (DataRow row in a.GridTable.Select())
                    {
                        if (y >= b.Bottom)
                            break;
                        DrawRow(g, pen, y, null, row);
                        y += RowHeight;
                    }
                }
                else if (!a.UseData)
                {
                    DrawRow(g, pen, y, Columns.Select(c => c.DisplayValue).ToArray(), null);
                }
                g.Restore(state);
                g.DrawRectangle(pen, b.X, b.Y, b.Width, b.Height);
            }
        }

        /// <summary>画一行：texts 不为空时画这些文字，否则画数据行的值</summary>
        private void DrawRow(Graphics g, Pen pen, float y, string[] texts, DataRow row)
        {
            float x = Left;
            for (int i = 0; i < Columns.Count; i++)
            {
                GridItemColumn column = Columns[i];
                RectangleF cell = new RectangleF(x, y, column.Width, RowHeight);
                object value = null;
                if (null == texts && row.Table.Columns.Contains(column.DataPropertyName))
                    value = row[column.DataPropertyName];
                byte[] bytes = value as byte[];
                if (column.PicColumn && null != bytes)
                {
                    try
                    {
                        using (System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes))
                        using (Image image = Image.FromStream(ms))
                            g.DrawImage(image, cell);
                    }
                    catch (ArgumentException)
                    {
                    }
                }
                else
                {
                    string text = null != texts ? texts[i] : FormatValue(value, column.Format, column.Culture);
                    DrawText(g, text, Font, ForeColor, RectangleF.Inflate(cell, -0.5f, 0f), ContentAlignment.MiddleLeft);
                }
                g.DrawRectangle(pen, cell.X, cell.Y, cell.Width, cell.Height);
                x += column.Width;
            }
        }
    }

    /// <summary>
    /// 表格的列
    /// </summary>
    public class GridItemColumn
    {
        private string _name = string.Empty;
        private string _headerText = string.Empty;
        private string _dataPropertyName = string.Empty;
        private string _displayValue = string.Empty;
        private string _format = string.Empty;
        private string _culture = string.Empty;
        private ItemStyle _itemStyle = ItemStyle.Text;
        private bool _picColumn;
        private float _width = 25f;

        /// <summary>构造函数（集合编辑器和读取用）</summary>
        public GridItemColumn()
        {
        }

        /// <summary>构造函数</summary>
        public GridItemColumn(string name, string headerText)
        {
            _name = name ?? string.Empty;
            _headerText = headerText ?? string.Empty;
        }

        /// <summary>列ID（加入表格时分配，和项目ID不重复）</summary>
        public int ID { get; internal set; }

        /// <summary>列名</summary>
        public string Name { get { return _name; } set { Set(ref _name, value ?? string.Empty); } }

        /// <summary>标题</summary>
        public string HeaderText { get { return _headerText; } set { Set(ref _headerText, value ?? string.Empty); } }

        /// <summary>数据列名</summary>
        public string DataPropertyName { get { return _dataPropertyName; } set { Set(ref _dataPropertyName, value ?? string.Empty); } }

        /// <summary>没有数据时显示的值</summary>
        public string DisplayValue { get { return _displayValue; } set { Set(ref _displayValue, value ?? string.Empty); } }

        /// <summary>格式</summary>
        public string Format { get { return _format; } set { Set(ref _format, value ?? string.Empty); } }

        /// <summary>区域</summary>
        public string Culture { get { return _culture; } set { Set(ref _culture, value ?? string.Empty); } }

        /// <summary>数据样式</summary>
        public ItemStyle ItemStyle { get { return _itemStyle; } set { Set(ref _itemStyle, value); } }

        /// <summary>图片列（值是图片的字节时画图片，否则写文字）</summary>
        public bool PicColumn { get { return _picColumn; } set { Set(ref _picColumn, value); } }

        /// <summary>列宽（mm）</summary>
        public float Width { get { return _width; } set { Set(ref _width, Math.Max(1f, value)); } }

        /// <summary>所属的表格</summary>
        internal GridItem Grid { get; set; }

        /// <summary>集合编辑器里显示的名字</summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(HeaderText) ? Name : HeaderText;
        }

        private void Set<T>(ref T field, T value)
        {
            if (Equals(field, value))
                return;
            field = value;
            if (null != Grid)
                Grid.Changed("Columns");
        }
    }

    /// <summary>
    /// 表格的列集合。变更时表格发出属性 "Columns" 的变更事件
    /// </summary>
    public class GridItemColumnCollection : Collection<GridItemColumn>
    {
        private readonly GridItem _grid;

        internal GridItemColumnCollection(GridItem grid)
        {
            _grid = grid;
        }

        /// <summary>
        /// 取得新列名（Column1, Column2 …中没用过的）
        /// </summary>
        public string GeNewColumnName()
        {
            int n = Count + 1;
            while (this.Any(c => c.Name == "Column" + n))
                n++;
            return "Column" + n;
        }

        /// <summary>
        /// 追加列
        /// </summary>
        public void Add(string name, string headerText)
        {
            Add(new GridItemColumn(name, headerText));
        }

        /// <summary>
        /// 是否有该ID的列
        /// </summary>
        public bool Contains(int columnId)
        {
            return this.Any(c => c.ID == columnId);
        }

        /// <summary>
        /// 删除该ID的列
        /// </summary>
        public void RemoveAtByID(int columnId)
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].ID == columnId)
                    RemoveAt(i);
            }
        }

        protected override void InsertItem(int index, GridItemColumn item)
        {
            Attach(item);
            base.InsertItem(index, item);
            _grid.Changed("Columns");
        }

        protected override void SetItem(int index, GridItemColumn item)
        {
            this[index].Grid = null;
            Attach(item);
            base.SetItem(index, item);
            _grid.Changed("Columns");
        }

        protected override void RemoveItem(int index)
        {
            this[index].Grid = null;
            base.RemoveItem(index);
            _grid.Changed("Columns");
        }

        protected override void ClearItems()
        {
            foreach (GridItemColumn column in this)
                column.Grid = null;
            base.ClearItems();
            _grid.Changed("Columns");
        }

        /// <summary>分配ID（没有或重复时）并挂到表格</summary>
        private void Attach(GridItemColumn item)
        {
            if (null == item)
                throw new ArgumentNullException("item");
            if (item.ID <= 0 || Contains(item.ID))
                item.ID = null != _grid.Owner ? _grid.Owner.NewId() : Math.Max(_grid.ID, this.Select(c => c.ID).DefaultIfEmpty(0).Max()) + 1;
            item.Grid = _grid;
        }
    }

    /// <summary>
    /// 图片项目
    /// </summary>
    public class ImageItem : LayoutItem
    {
        private Image _image;

        internal ImageItem() : base(ItemType.Image)
        {
        }

        /// <summary>图片（拉伸到项目大小）</summary>
        public Image Image { get { return _image; } set { Set(ref _image, value); } }

        internal override void Draw(Graphics g, LayoutRenderArgs a)
        {
            if (null != _image)
                g.DrawImage(_image, Bounds);
        }
    }

    /// <summary>
    /// 页码项目
    /// </summary>
    public class PageNumberItem : LayoutItem
    {
        private string _format = "{0}/{1}";

        internal PageNumberItem() : base(ItemType.Pagenum)
        {
        }

        /// <summary>格式（{0} 页码，{1} 总页数）</summary>
        public string Format { get { return _format; } set { Set(ref _format, value ?? string.Empty); } }

        internal override void Draw(Graphics g, LayoutRenderArgs a)
        {
            string text;
            try { text = string.Format(CultureInfo.CurrentCulture, Format, a.PageNum, a.PageCount); }
            catch (FormatException) { text = Format; }
            DrawText(g, text, Font, ForeColor, Bounds, ContentAlignment.MiddleCenter);
        }
    }

    /// <summary>
    /// 图形项目（矩形、椭圆）
    /// </summary>
    public class ShapeItem : LayoutItem
    {
        private float _lineWidth = 0.3f;
        private Color _fillColor = Color.Transparent;

        internal ShapeItem(ItemType itemType) : base(itemType)
        {
        }

        /// <summary>线宽（mm）</summary>
        public float LineWidth { get { return _lineWidth; } set { Set(ref _lineWidth, Math.Max(0f, value)); } }

        /// <summary>填充色</summary>
        public Color FillColor { get { return _fillColor; } set { Set(ref _fillColor, value); } }

        internal override void Draw(Graphics g, LayoutRenderArgs a)
        {
            RectangleF b = Bounds;
            using (Brush brush = new SolidBrush(FillColor))
            using (Pen pen = new Pen(ForeColor, LineWidth))
            {
                if (ItemType.Ellipse == ItemType)
                {
                    if (0 < FillColor.A)
                        g.FillEllipse(brush, b);
                    g.DrawEllipse(pen, b);
                }
                else
                {
                    if (0 < FillColor.A)
                        g.FillRectangle(brush, b);
                    g.DrawRectangle(pen, b.X, b.Y, b.Width, b.Height);
                }
            }
        }
    }
}
