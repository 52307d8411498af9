// Stand-in for the maker's LayoutBox (Brisalin.WinForm.Controls.InvoiceLayout), written from the callers in src/.
// 布局项目：文字、条码/二维码文字（只显示文字，不画码）、金额、表格、图片、页码、矩形、椭圆。位置和尺寸单位是 mm。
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
    /// <summary>绘制用的数据（屏幕或打印）</summary>
    internal sealed class LayoutRenderArgs
    {
        public bool UseData;        // 用数据（否则显示 DisplayValue 样本）
        public DataRow Row;         // 文字项目取值的行
        public DataTable GridTable; // 表格的数据
        public int PageNum = 1;
        public int PageCount = 1;
    }

    /// <summary>布局项目的基类。属性变更时通知所属的布局框（ItemChanged）</summary>
    public abstract class LayoutItem
    {
        private float _left, _top, _width = 30f, _height = 8f;
        private Font _font = new Font(FontFamily.GenericSansSerif, 9f);
        private Color _foreColor = Color.Black;

        internal LayoutItem(ItemType itemType)
        {
            ItemType = itemType;
        }

        /// <summary>项目ID（布局内唯一，保存/读取后不变）</summary>
        public int ID { get; internal set; }
        /// <summary>项目种类</summary>
        public ItemType ItemType { get; }
        /// <summary>左（mm）</summary>
        public float Left { get => _left; set => Set(ref _left, value); }
        /// <summary>上（mm）</summary>
        public float Top { get => _top; set => Set(ref _top, value); }
        /// <summary>宽（mm）</summary>
        public float Width { get => _width; set => Set(ref _width, Math.Max(1f, value)); }
        /// <summary>高（mm）</summary>
        public float Height { get => _height; set => Set(ref _height, Math.Max(1f, value)); }
        /// <summary>字体</summary>
        public Font Font { get => _font; set => Set(ref _font, value ?? _font); }
        /// <summary>文字和线的颜色</summary>
        public Color ForeColor { get => _foreColor; set => Set(ref _foreColor, value); }

        /// <summary>所属的布局框</summary>
        internal LayoutBox Owner { get; set; }
        /// <summary>位置和尺寸（mm）</summary>
        internal RectangleF Bounds => new RectangleF(_left, _top, _width, _height);

        /// <summary>不发事件地设位置和尺寸（鼠标拖动、粘贴）</summary>
        internal void SetBoundsSilently(RectangleF r)
        {
            _left = r.X;
            _top = r.Y;
            _width = Math.Max(1f, r.Width);
            _height = Math.Max(1f, r.Height);
        }

        /// <summary>绘制（Graphics 的世界单位是 mm）</summary>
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
        internal void Changed(string property) => Owner?.OnItemPropertyChanged(this, property);

        /// <summary>把值按格式变成文字（格式 "√"：真值显示 √）</summary>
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
            try { if (!string.IsNullOrEmpty(culture)) ci = CultureInfo.GetCultureInfo(culture); }
            catch (CultureNotFoundException) { }
            // 字符串的数字、日期也按格式输出
            if (value is string text && !string.IsNullOrEmpty(format))
            {
                if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d))
                    value = d;
                else if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt))
                    value = dt;
            }
            if (value is IFormattable formattable && !string.IsNullOrEmpty(format))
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

    /// <summary>文字项目（文字、条码文字、二维码文字）。用数据时显示数据行的 DataMember 列，否则显示 DisplayValue</summary>
    public class TextItem : LayoutItem
    {
        private string _dataMember = "", _displayValue = "", _itemCode = "", _textItemName = "", _itemSample = "", _format = "", _culture = "";
        private ItemStyle _itemStyle = ItemStyle.Text;
        private ContentAlignment _alignment = ContentAlignment.MiddleLeft;

        internal TextItem(ItemType itemType) : base(itemType) { }

        /// <summary>数据列名</summary>
        public string DataMember { get => _dataMember; set => Set(ref _dataMember, value ?? ""); }
        /// <summary>没有数据时显示的值（固定文字的内容）</summary>
        public string DisplayValue { get => _displayValue; set => Set(ref _displayValue, value ?? ""); }
        /// <summary>票据项目编码</summary>
        public string ItemCode { get => _itemCode; set => Set(ref _itemCode, value ?? ""); }
        /// <summary>票据项目名称</summary>
        public string TextItemName { get => _textItemName; set => Set(ref _textItemName, value ?? ""); }
        /// <summary>票据项目样本内容</summary>
        public string ItemSample { get => _itemSample; set => Set(ref _itemSample, value ?? ""); }
        /// <summary>格式（如 "yyyy-MM-dd"、"√"）</summary>
        public string Format { get => _format; set => Set(ref _format, value ?? ""); }
        /// <summary>区域（如 "en-US"）</summary>
        public string Culture { get => _culture; set => Set(ref _culture, value ?? ""); }
        /// <summary>数据样式</summary>
        public ItemStyle ItemStyle { get => _itemStyle; set => Set(ref _itemStyle, value); }
        /// <summary>文字对齐</summary>
        public ContentAlignment Alignment { get => _alignment; set => Set(ref _alignment, value); }

        /// <summary>显示项目属性对话框</summary>
        public void ShowItemPropertyDialog() => LayoutBox.ShowPropertyDialog(Owner, "项目属性", this);

        internal override void Draw(Graphics g, LayoutRenderArgs a)
        {
            string text = DisplayValue;
            if (a.UseData && !string.IsNullOrEmpty(DataMember))
                text = null != a.Row && a.Row.Table.Columns.Contains(DataMember) ? FormatValue(a.Row[DataMember], Format, Culture) : string.Empty;
            DrawText(g, text, Font, ForeColor, Bounds, Alignment);
        }
    }

    /// <summary>金额项目（和文字项目一样取值，默认右对齐）</summary>
    public class TotalTextItem : TextItem
    {
        internal TotalTextItem() : base(ItemType.TotalText)
        {
            Alignment = ContentAlignment.MiddleRight;
        }
    }

    /// <summary>表格项目（一个布局最多一个）：标题行，加上明细数据的行（不用数据时一行 DisplayValue 样本）</summary>
    public class GridItem : LayoutItem
    {
        private string _gridDataMember = "";
        private float _rowHeight = 6f;

        internal GridItem() : base(ItemType.Grid)
        {
            Columns = new GridItemColumnCollection(this);
        }

        /// <summary>明细数据的表名</summary>
        public string GridDataMember { get => _gridDataMember; set => Set(ref _gridDataMember, value ?? ""); }
        /// <summary>行高（mm）</summary>
        public float RowHeight { get => _rowHeight; set => Set(ref _rowHeight, Math.Max(1f, value)); }
        /// <summary>列</summary>
        public GridItemColumnCollection Columns { get; }

        internal override void Draw(Graphics g, LayoutRenderArgs a)
        {
            RectangleF b = Bounds;
            GraphicsState state = g.Save();
            g.IntersectClip(b);
            using (Pen pen = new Pen(ForeColor, 0.2f))
            {
                DrawRow(g, pen, b.Top, c => c.HeaderText);
                float y = b.Top + RowHeight;
                if (!a.UseData)
                    DrawRow(g, pen, y, c => c.DisplayValue);
                else if (null != a.GridTable)
                {
                    foreach (DataRow row in a.GridTable.Select())
                    {
                        if (y >= b.Bottom)
                            break;
                        DrawRow(g, pen, y, c => row.Table.Columns.Contains(c.DataPropertyName) ? FormatValue(row[c.DataPropertyName], c.Format, c.Culture) : "");
                        y += RowHeight;
                    }
                }
                g.Restore(state);
                g.DrawRectangle(pen, b.X, b.Y, b.Width, b.Height);
            }
        }

        /// <summary>在 y 处画一行，各格的文字由 text 取得</summary>
        private void DrawRow(Graphics g, Pen pen, float y, Func<GridItemColumn, string> text)
        {
            float x = Left;
            foreach (GridItemColumn column in Columns)
            {
                RectangleF cell = new RectangleF(x, y, column.Width, RowHeight);
                DrawText(g, text(column), Font, ForeColor, RectangleF.Inflate(cell, -0.5f, 0f), ContentAlignment.MiddleLeft);
                g.DrawRectangle(pen, cell.X, cell.Y, cell.Width, cell.Height);
                x += column.Width;
            }
        }
    }

    /// <summary>表格的列</summary>
    public class GridItemColumn
    {
        private string _name = "", _headerText = "", _dataPropertyName = "", _displayValue = "", _format = "", _culture = "";
        private ItemStyle _itemStyle = ItemStyle.Text;
        private bool _picColumn;
        private float _width = 25f;

        /// <summary>构造函数（集合编辑器和读取用）</summary>
        public GridItemColumn() { }

        /// <summary>构造函数</summary>
        public GridItemColumn(string name, string headerText)
        {
            _name = name ?? "";
            _headerText = headerText ?? "";
        }

        /// <summary>列ID（加入表格时分配，和项目ID不重复）</summary>
        public int ID { get; internal set; }
        /// <summary>列名</summary>
        public string Name { get => _name; set => Set(ref _name, value ?? ""); }
        /// <summary>标题</summary>
        public string HeaderText { get => _headerText; set => Set(ref _headerText, value ?? ""); }
        /// <summary>数据列名</summary>
        public string DataPropertyName { get => _dataPropertyName; set => Set(ref _dataPropertyName, value ?? ""); }
        /// <summary>没有数据时显示的值</summary>
        public string DisplayValue { get => _displayValue; set => Set(ref _displayValue, value ?? ""); }
        /// <summary>格式</summary>
        public string Format { get => _format; set => Set(ref _format, value ?? ""); }
        /// <summary>区域</summary>
        public string Culture { get => _culture; set => Set(ref _culture, value ?? ""); }
        /// <summary>数据样式</summary>
        public ItemStyle ItemStyle { get => _itemStyle; set => Set(ref _itemStyle, value); }
        /// <summary>图片列（代替品只写文字）</summary>
        public bool PicColumn { get => _picColumn; set => Set(ref _picColumn, value); }
        /// <summary>列宽（mm）</summary>
        public float Width { get => _width; set => Set(ref _width, Math.Max(1f, value)); }

        /// <summary>所属的表格</summary>
        internal GridItem Grid { get; set; }

        /// <summary>集合编辑器里显示的名字</summary>
        public override string ToString() => string.IsNullOrEmpty(HeaderText) ? Name : HeaderText;

        private void Set<T>(ref T field, T value)
        {
            if (Equals(field, value))
                return;
            field = value;
            Grid?.Changed("Columns");
        }
    }

    /// <summary>表格的列集合。变更时表格发出属性 "Columns" 的变更</summary>
    public class GridItemColumnCollection : Collection<GridItemColumn>
    {
        private readonly GridItem _grid;

        internal GridItemColumnCollection(GridItem grid)
        {
            _grid = grid;
        }

        /// <summary>取得新列名（Column1、Column2 …中没用过的）</summary>
        public string GeNewColumnName()
        {
            int n = Count + 1;
            while (this.Any(c => c.Name == "Column" + n))
                n++;
            return "Column" + n;
        }

        /// <summary>追加列</summary>
        public void Add(string name, string headerText) => Add(new GridItemColumn(name, headerText));

        /// <summary>是否有该ID的列</summary>
        public bool Contains(int columnId) => this.Any(c => c.ID == columnId);

        /// <summary>删除该ID的列</summary>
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

        protected override void RemoveItem(int index)
        {
            this[index].Grid = null;
            base.RemoveItem(index);
            _grid.Changed("Columns");
        }

        /// <summary>没有ID或ID重复时分配ID（布局框的ID，未加入布局框时本表格内最大+1），挂到表格</summary>
        private void Attach(GridItemColumn item)
        {
            if (null == item)
                throw new ArgumentNullException(nameof(item));
            if (item.ID <= 0 || Contains(item.ID))
                item.ID = _grid.Owner?.NewId() ?? Math.Max(_grid.ID, this.Select(c => c.ID).DefaultIfEmpty(0).Max()) + 1;
            item.Grid = _grid;
        }
    }

    /// <summary>图片项目（拉伸到项目大小）</summary>
    public class ImageItem : LayoutItem
    {
        private Image _image;

        internal ImageItem() : base(ItemType.Image) { }

        /// <summary>图片</summary>
        public Image Image { get => _image; set => Set(ref _image, value); }

        internal override void Draw(Graphics g, LayoutRenderArgs a)
        {
            if (null != _image)
                g.DrawImage(_image, Bounds);
        }
    }

    /// <summary>页码项目（"页码/总页数"）</summary>
    public class PageNumberItem : LayoutItem
    {
        internal PageNumberItem() : base(ItemType.Pagenum) { }

        internal override void Draw(Graphics g, LayoutRenderArgs a)
            => DrawText(g, a.PageNum + "/" + a.PageCount, Font, ForeColor, Bounds, ContentAlignment.MiddleCenter);
    }

    /// <summary>图形项目（矩形、椭圆）</summary>
    public class ShapeItem : LayoutItem
    {
        private float _lineWidth = 0.3f;

        internal ShapeItem(ItemType itemType) : base(itemType) { }

        /// <summary>线宽（mm）</summary>
        public float LineWidth { get => _lineWidth; set => Set(ref _lineWidth, Math.Max(0f, value)); }

        internal override void Draw(Graphics g, LayoutRenderArgs a)
        {
            using (Pen pen = new Pen(ForeColor, LineWidth))
            {
                if (ItemType.Ellipse == ItemType)
                    g.DrawEllipse(pen, Bounds);
                else
                    g.DrawRectangle(pen, Left, Top, Width, Height);
            }
        }
    }
}
