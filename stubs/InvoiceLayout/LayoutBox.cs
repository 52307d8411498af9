// Stand-in for the maker's LayoutBox (Brisalin.WinForm.Controls.InvoiceLayout), written from the callers in src/.
// 布局框：项目的追加/选择/移动/删除/剪贴板/对齐/叠放顺序，纸张和缩放，屏幕绘制。
// 保存/读取和对话框见 LayoutBox.Persistence.cs，数据和打印见 LayoutBox.Printing.cs。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Brisalin.WinForm.Controls.InvoiceLayout
{
    /// <summary>票据/标签布局框（纸张单位：mm）</summary>
    public partial class LayoutBox : UserControl
    {
        private const float ScreenDpi = 96f;   // 屏幕分辨率
        private const int PageMargin = 12;     // 纸张四周的空白（像素）
        private static readonly DataFormats.Format s_clipboardFormat = DataFormats.GetFormat("Brisalin.WinForm.Controls.InvoiceLayout.LayoutItems");

        private readonly List<LayoutItem> _items = new List<LayoutItem>();     // 后面的画在上面
        private readonly List<LayoutItem> _selected = new List<LayoutItem>();  // 按选择顺序，第一个是对齐的基准
        private LayoutMode _layoutMode;
        private float _paperWidth = 210f, _paperHeight = 297f;
        private int _zoom = 100;
        private ZoomType _zoomType = ZoomType.Percent;
        private int _nextId = 1;
        private bool _dirty, _selectionChanging;

        // 鼠标拖动：开始点（mm）、各选中项目原来的位置、是否动过
        private PointF _dragStart;
        private List<RectangleF> _dragOrigins = new List<RectangleF>();
        private bool _dragging, _moved;

        /// <summary>构造函数（编辑模式，设计器用）</summary>
        public LayoutBox() : this(LayoutMode.Edit) { }

        /// <summary>构造函数</summary>
        /// <param name="mode">布局框的模式</param>
        public LayoutBox(LayoutMode mode)
        {
            _layoutMode = mode;
            _background = new LayoutBackground(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.AppWorkspace;
            AutoScroll = true;
            InitPrinting();
            UpdateScroll();
        }

        /// <summary>用户追加/删除项目的事件</summary>
        public delegate void UserChangedItemEventHandler(object sender, ItemChangedEventArgs e);

        /// <summary>选择变更（每次）</summary>
        public event ItemSelectionChangedEventHandler ItemSelectionChanged;
        /// <summary>选择变更（鼠标、插入、粘贴、删除等用户操作引起的）</summary>
        public event EventHandler UserSelectionChanged;
        /// <summary>项目追加、删除、属性变更</summary>
        public event ItemChangedEventHandler ItemChanged;
        /// <summary>用户追加了项目（工具栏插入、粘贴）</summary>
        public event UserChangedItemEventHandler UserAddedItem;
        /// <summary>用户删除了项目（删除、剪切、Delete 键）</summary>
        public event UserChangedItemEventHandler UserDeletedItem;
        /// <summary>缩放变更</summary>
        public event EventHandler ZoomChanged;
        /// <summary>纸张尺寸变更</summary>
        public event EventHandler PaperSizeChanged;

        /// <summary>模式</summary>
        public LayoutMode LayoutMode
        {
            get => _layoutMode;
            set
            {
                _layoutMode = value;
                _currentPage = 1;
                if (!Editable && 0 < _selected.Count)
                    SetSelection(new LayoutItem[0], false);
                Invalidate();
            }
        }

        /// <summary>读取或 AcceptChange 之后有没有变更</summary>
        public bool Dirty => _dirty;
        /// <summary>纸张宽（mm）</summary>
        public float PaperWidth => _paperWidth;
        /// <summary>纸张高（mm）</summary>
        public float PaperHeight => _paperHeight;
        /// <summary>选中的项目</summary>
        public IList<LayoutItem> SelectedItems => _selected.AsReadOnly();
        /// <summary>布局框自己正在变更选择（选择事件发出中）</summary>
        public bool ItemSelectionChanging => _selectionChanging;
        /// <summary>剪贴板格式</summary>
        public DataFormats.Format ClipboardFormat => s_clipboardFormat;
        /// <summary>布局中的表格（没有时为 null）</summary>
        public GridItem OneGridItem => _items.OfType<GridItem>().FirstOrDefault();

        /// <summary>缩放（%）。整页显示时是算出来的值；设置后 ZoomType 为 Percent</summary>
        public int Zoom
        {
            get => ZoomType.WholeLayout == _zoomType ? FitZoom() : _zoom;
            set
            {
                _zoom = Math.Max(1, Math.Min(1000, value));
                _zoomType = ZoomType.Percent;
                OnZoomChanged();
            }
        }

        /// <summary>缩放方式</summary>
        public ZoomType ZoomType
        {
            get => _zoomType;
            set
            {
                _zoomType = value;
                OnZoomChanged();
            }
        }

        private bool Editable => LayoutMode.Edit == _layoutMode || LayoutMode.Designing == _layoutMode;
        private bool IsDataMode => LayoutMode.FormatOutput == _layoutMode || LayoutMode.Print == _layoutMode;
        private float PixelsPerMm => Zoom / 100f * ScreenDpi / 25.4f;
        private PointF PageOrigin => new PointF(AutoScrollPosition.X + PageMargin, AutoScrollPosition.Y + PageMargin);

        /// <summary>追加项目（放在纸张左上附近）</summary>
        /// <param name="type">种类</param>
        /// <param name="interactive">true：用户插入（选中，发 UserAddedItem）；false：程序追加，马上返回</param>
        /// <returns>追加的项目；已有表格时追加表格返回 null</returns>
        public LayoutItem NewItem(ItemType type, bool interactive)
        {
            if (ItemType.Grid == type && null != OneGridItem)
                return null;
            LayoutItem item = CreateItem(type);
            float offset = 5f + (_items.Count % 10) * 3f;
            item.SetBoundsSilently(new RectangleF(Math.Max(0f, Math.Min(offset, _paperWidth - item.Width)),
                Math.Max(0f, Math.Min(offset, _paperHeight - item.Height)), item.Width, item.Height));
            AddItem(item, interactive);
            if (interactive)
                SetSelection(new[] { item }, true);
            return item;
        }

        /// <summary>取得项目（没有时为 null）</summary>
        public LayoutItem GetItem(int id) => _items.FirstOrDefault(i => i.ID == id);

        /// <summary>取消全部选择</summary>
        public void ClearSelection()
        {
            if (0 < _selected.Count)
                SetSelection(new LayoutItem[0], false);
        }

        /// <summary>选中或取消选中一个项目（其他项目的选择不变）</summary>
        public void SelectItemSingle(LayoutItem item, bool selected)
        {
            if (null == item || !_items.Contains(item) || _selected.Contains(item) == selected)
                return;
            if (selected)
                _selected.Add(item);
            else
                _selected.Remove(item);
            OnSelectionChanged(false);
        }

        /// <summary>按种类创建项目（默认大小和样本文字）</summary>
        internal static LayoutItem CreateItem(ItemType type)
        {
            switch (type)
            {
                case ItemType.Text: return new TextItem(type) { DisplayValue = "文字" };
                case ItemType.BarCodeText: return new TextItem(type) { DisplayValue = "1234567890", Width = 40f, Height = 12f, Alignment = ContentAlignment.MiddleCenter };
                case ItemType.QRCodeText: return new TextItem(type) { DisplayValue = "QRCode", Width = 20f, Height = 20f, Alignment = ContentAlignment.MiddleCenter };
                case ItemType.TotalText: return new TotalTextItem { DisplayValue = "0.00" };
                case ItemType.Grid: return new GridItem { Width = 100f, Height = 30f };
                case ItemType.Image: return new ImageItem { Width = 20f, Height = 20f };
                case ItemType.Pagenum: return new PageNumberItem { Width = 20f, Height = 6f };
                case ItemType.Rectangle:
                case ItemType.Ellipse: return new ShapeItem(type) { Width = 30f, Height = 20f };
                default: throw new ArgumentOutOfRangeException(nameof(type));
            }
        }

        /// <summary>分配新ID（项目和表格列共用）</summary>
        internal int NewId() => _nextId++;

        /// <summary>项目属性变更的通知</summary>
        internal void OnItemPropertyChanged(LayoutItem item, string property)
        {
            MarkDirty();
            RaiseItemChanged(ItemChangeType.PropertyChange, item, property);
        }

        /// <summary>标记已变更并重画</summary>
        internal void MarkDirty()
        {
            _dirty = true;
            Invalidate();
        }

        private void AddItem(LayoutItem item, bool user)
        {
            if (item.ID <= 0)
                item.ID = NewId();
            item.Owner = this;
            _items.Add(item);
            MarkDirty();
            RaiseItemChanged(ItemChangeType.Added, item, null);
            if (user)
                UserAddedItem?.Invoke(this, new ItemChangedEventArgs(ItemChangeType.Added, item, null));
        }

        /// <returns>删除的项目是否是选中的</returns>
        private bool RemoveItem(LayoutItem item, bool user)
        {
            if (!_items.Remove(item))
                return false;
            bool selected = _selected.Remove(item);
            item.Owner = null;
            MarkDirty();
            RaiseItemChanged(ItemChangeType.Deleted, item, null);
            if (user)
                UserDeletedItem?.Invoke(this, new ItemChangedEventArgs(ItemChangeType.Deleted, item, null));
            return selected;
        }

        private void RaiseItemChanged(ItemChangeType type, LayoutItem item, string property)
            => ItemChanged?.Invoke(this, new ItemChangedEventArgs(type, item, property));

        private void SetSelection(IEnumerable<LayoutItem> items, bool user)
        {
            _selected.Clear();
            _selected.AddRange(items);
            OnSelectionChanged(user);
        }

        private void OnSelectionChanged(bool user)
        {
            Invalidate();
            _selectionChanging = true;
            try
            {
                ItemSelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs());
                if (user)
                    UserSelectionChanged?.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                _selectionChanging = false;
            }
        }

        /// <summary>剪切选中的项目</summary>
        public void CutItem()
        {
            CopyItem();
            DeleteItem();
        }

        /// <summary>复制选中的项目到剪贴板（XML 文字）</summary>
        public void CopyItem()
        {
            if (0 < _selected.Count)
                Clipboard.SetData(s_clipboardFormat.Name, SerializeItems(_selected));
        }

        /// <summary>粘贴剪贴板的项目（新ID，错开 3mm，选中，每个发 UserAddedItem；已有表格时不贴表格）</summary>
        public void PasteItem()
        {
            string xml = Clipboard.GetData(s_clipboardFormat.Name) as string;
            if (string.IsNullOrEmpty(xml))
                return;
            List<LayoutItem> pasted = new List<LayoutItem>();
            foreach (LayoutItem item in DeserializeItems(xml))
            {
                GridItem grid = item as GridItem;
                if (null != grid && null != OneGridItem)
                    continue;
                item.ID = NewId();
                foreach (GridItemColumn column in grid?.Columns ?? Enumerable.Empty<GridItemColumn>())
                    column.ID = NewId();
                item.SetBoundsSilently(new RectangleF(item.Left + 3f, item.Top + 3f, item.Width, item.Height));
                AddItem(item, true);
                pasted.Add(item);
            }
            if (0 < pasted.Count)
                SetSelection(pasted, true);
        }

        /// <summary>删除选中的项目（每个发 UserDeletedItem）</summary>
        public void DeleteItem()
        {
            if (0 == _selected.Count)
                return;
            foreach (LayoutItem item in _selected.ToList())
                RemoveItem(item, true);
            OnSelectionChanged(true);
        }

        /// <summary>删除一个项目（发 ItemChanged，不发 UserDeletedItem；null 时什么都不做）</summary>
        public void DeletetItem(LayoutItem item)
        {
            if (null != item && RemoveItem(item, false))
                OnSelectionChanged(false);
        }

        /// <summary>左对齐（以第一个选中的项目为基准，下同）</summary>
        public void ArrangeItemsLeft() => Arrange((r, b) => new PointF(r.Left, b.Top));
        /// <summary>左右居中对齐</summary>
        public void ArrangeItemsHorizontalCenter() => Arrange((r, b) => new PointF(r.Left + (r.Width - b.Width) / 2f, b.Top));
        /// <summary>右对齐</summary>
        public void ArrangeItemsRight() => Arrange((r, b) => new PointF(r.Right - b.Width, b.Top));
        /// <summary>上对齐</summary>
        public void ArrangeItemsTop() => Arrange((r, b) => new PointF(b.Left, r.Top));
        /// <summary>上下居中对齐</summary>
        public void ArrangeItemsVerticalCenter() => Arrange((r, b) => new PointF(b.Left, r.Top + (r.Height - b.Height) / 2f));
        /// <summary>下对齐</summary>
        public void ArrangeItemsBottom() => Arrange((r, b) => new PointF(b.Left, r.Bottom - b.Height));

        /// <summary>选中的项目移到最前</summary>
        public void ChangeItemsOrderForemost() => Reorder(-1);
        /// <summary>选中的项目前移一层</summary>
        public void ChangeItemsOrderFront() => Reorder(1);
        /// <summary>选中的项目后移一层</summary>
        public void ChangeItemsOrderBack() => Reorder(2);
        /// <summary>选中的项目移到最后</summary>
        public void ChangeItemsOrderAftermost() => Reorder(-2);

        private void Arrange(Func<RectangleF, RectangleF, PointF> place)
        {
            if (_selected.Count < 2)
                return;
            RectangleF reference = _selected[0].Bounds;
            foreach (LayoutItem item in _selected.Skip(1))
            {
                PointF p = place(reference, item.Bounds);
                item.Left = p.X;
                item.Top = p.Y;
            }
        }

        /// <summary>叠放顺序：-1 最前，1 前移一层，2 后移一层，-2 最后</summary>
        private void Reorder(int how)
        {
            List<LayoutItem> selected = _items.Where(_selected.Contains).ToList();
            if (0 == selected.Count)
                return;
            if (how < 0)
            {
                _items.RemoveAll(selected.Contains);
                _items.InsertRange(-1 == how ? _items.Count : 0, selected);
            }
            for (int n = 1; n < _items.Count && 0 < how; n++)
            {
                int i = 1 == how ? _items.Count - 1 - n : n;   // 前移：从上往下看；后移：从下往上看
                int j = 1 == how ? i + 1 : i - 1;
                if (selected.Contains(_items[i]) && !selected.Contains(_items[j]))
                {
                    LayoutItem item = _items[i];
                    _items[i] = _items[j];
                    _items[j] = item;
                }
            }
            MarkDirty();
            foreach (LayoutItem item in selected)
                RaiseItemChanged(ItemChangeType.PropertyChange, item, "Order");
        }

        /// <summary>设置纸张尺寸（mm）</summary>
        public void SetPaperAreaSize(float width, float height)
        {
            width = Math.Max(1f, width);
            height = Math.Max(1f, height);
            if (width == _paperWidth && height == _paperHeight)
                return;
            _paperWidth = width;
            _paperHeight = height;
            MarkDirty();
            UpdateScroll();
            PaperSizeChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnZoomChanged()
        {
            UpdateScroll();
            Invalidate();
            ZoomChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>整页显示的缩放（%）</summary>
        private int FitZoom()
        {
            Size client = ClientSize;
            if (client.Width <= 3 * PageMargin || client.Height <= 3 * PageMargin)
                return 100;
            float pxPerMm = ScreenDpi / 25.4f;
            float zoom = Math.Min((client.Width - 2 * PageMargin) / (_paperWidth * pxPerMm), (client.Height - 2 * PageMargin) / (_paperHeight * pxPerMm));
            return Math.Max(1, (int)(zoom * 100f));
        }

        private void UpdateScroll()
        {
            float s = PixelsPerMm;
            AutoScrollMinSize = ZoomType.WholeLayout == _zoomType ? Size.Empty
                : new Size((int)(_paperWidth * s) + 2 * PageMargin + 4, (int)(_paperHeight * s) + 2 * PageMargin + 4);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            float s = PixelsPerMm;
            PointF o = PageOrigin;
            RectangleF page = new RectangleF(o.X, o.Y, _paperWidth * s, _paperHeight * s);
            g.FillRectangle(Brushes.DimGray, page.X + 3f, page.Y + 3f, page.Width, page.Height);
            g.FillRectangle(Brushes.White, page);

            GraphicsState state = g.Save();
            g.TranslateTransform(o.X, o.Y);
            g.ScaleTransform(s, s);
            g.IntersectClip(new RectangleF(0f, 0f, _paperWidth, _paperHeight));
            DrawLayout(g, ScreenRenderArgs(), true, Editable);
            g.Restore(state);

            g.DrawRectangle(Pens.Black, page.X, page.Y, page.Width, page.Height);
            if (!Editable)
                return;
            using (Pen pen = new Pen(Color.RoyalBlue) { DashStyle = DashStyle.Dash })
            {
                foreach (LayoutItem item in _selected)
                {
                    RectangleF r = ToScreen(item.Bounds);
                    g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                }
            }
        }

        /// <summary>画背景和全部项目（Graphics 的世界单位是 mm，原点是纸张左上角；frames：画项目的虚线框）</summary>
        private void DrawLayout(Graphics g, LayoutRenderArgs args, bool background, bool frames)
        {
            if (background)
                _background.Draw(g, _paperWidth, _paperHeight);
            using (Pen framePen = new Pen(Color.Silver, 0f) { DashStyle = DashStyle.Dot })
            {
                foreach (LayoutItem item in _items)
                {
                    item.Draw(g, args);
                    if (frames)
                        g.DrawRectangle(framePen, item.Left, item.Top, item.Width, item.Height);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Editable || MouseButtons.Left != e.Button)
                return;
            Focus();
            LayoutItem hit = HitTest(ToMm(e.Location));
            if (0 != (ModifierKeys & Keys.Control))
            {
                // Ctrl+单击：切换选择，不拖动
                if (null != hit)
                {
                    if (!_selected.Remove(hit))
                        _selected.Add(hit);
                    OnSelectionChanged(true);
                }
                hit = null;
            }
            else if (null == hit && 0 < _selected.Count)
                SetSelection(new LayoutItem[0], true);
            else if (null != hit && !_selected.Contains(hit))
                SetSelection(new[] { hit }, true);
            _dragging = null != hit;
            _moved = false;
            _dragStart = ToMm(e.Location);
            _dragOrigins = _selected.Select(i => i.Bounds).ToList();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!Editable || !_dragging)
                return;
            PointF mm = ToMm(e.Location);
            float dx = (float)Math.Round(mm.X - _dragStart.X, 1);
            float dy = (float)Math.Round(mm.Y - _dragStart.Y, 1);
            if (!_moved && 0f == dx && 0f == dy)
                return;
            _moved = true;
            for (int i = 0; i < _selected.Count && i < _dragOrigins.Count; i++)
            {
                RectangleF r = _dragOrigins[i];
                _selected[i].SetBoundsSilently(new RectangleF(r.X + dx, r.Y + dy, r.Width, r.Height));
            }
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_dragging && _moved)
            {
                MarkDirty();
                foreach (LayoutItem item in _selected.ToList())
                    RaiseItemChanged(ItemChangeType.PropertyChange, item, "Bounds");
            }
            _dragging = _moved = false;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (Editable && Keys.Delete == e.KeyCode)
            {
                DeleteItem();
                e.Handled = true;
            }
        }

        private PointF ToMm(Point p) => new PointF((p.X - PageOrigin.X) / PixelsPerMm, (p.Y - PageOrigin.Y) / PixelsPerMm);

        private RectangleF ToScreen(RectangleF r)
        {
            float s = PixelsPerMm;
            return new RectangleF(PageOrigin.X + r.X * s, PageOrigin.Y + r.Y * s, r.Width * s, r.Height * s);
        }

        /// <summary>最上面的包含该点（mm）的项目</summary>
        private LayoutItem HitTest(PointF mm) => _items.LastOrDefault(i => RectangleF.Inflate(i.Bounds, 0.5f, 0.5f).Contains(mm));
    }
}
