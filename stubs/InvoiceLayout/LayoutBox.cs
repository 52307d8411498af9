// Stand-in for the maker's LayoutBox (Brisalin.WinForm.Controls.InvoiceLayout), written from the callers in src/.
// 布局框：项目的追加/选择/移动/删除/剪贴板/对齐/叠放顺序，纸张和缩放，屏幕绘制。保存/读取见 LayoutBox.Persistence.cs，数据和打印见 LayoutBox.Printing.cs。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Brisalin.WinForm.Controls.InvoiceLayout
{
    /// <summary>
    /// 票据/标签布局框（纸张单位：mm）
    /// </summary>
    public partial class LayoutBox : UserControl
    {
        #region 字段定义

        /// <summary>屏幕分辨率（dpi）</summary>
        private const float ScreenDpi = 96f;

        /// <summary>纸张四周的空白（像素）</summary>
        private const int PageMargin = 12;

        /// <summary>剪贴板格式</summary>
        private static readonly DataFormats.Format s_clipboardFormat = DataFormats.GetFormat("Brisalin.WinForm.Controls.InvoiceLayout.LayoutItems");

        /// <summary>项目（后面的在前面画，即在上）</summary>
        private readonly List<LayoutItem> _items = new List<LayoutItem>();

        /// <summary>选中的项目（按选择的顺序，第一个是对齐的基准）</summary>
        private readonly List<LayoutItem> _selected = new List<LayoutItem>();

        private LayoutMode _layoutMode;
        private float _paperWidth = 210f;
        private float _paperHeight = 297f;
        private int _zoom = 100;
        private ZoomType _zoomType = ZoomType.Percent;
        private int _nextId = 1;
        private bool _dirty;
        private bool _selectionChanging;

        /// <summary>鼠标拖动：开始点（mm）、各选中项目原来的位置、是否改尺寸、是否动过</summary>
        private PointF _dragStart;
        private List<RectangleF> _dragOrigins;
        private bool _dragging;
        private bool _resizing;
        private bool _moved;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数（编辑模式）
        /// </summary>
        public LayoutBox() : this(LayoutMode.Edit)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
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

        #endregion

        #region 事件

        /// <summary>用户追加/删除项目的事件</summary>
        public delegate void UserChangedItemEventHandler(object sender, ItemChangedEventArgs e);

        /// <summary>选择变更（每次）</summary>
        public event ItemSelectionChangedEventHandler ItemSelectionChanged;

        /// <summary>选择变更（用户操作引起的）</summary>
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

        #endregion

        #region 属性

        /// <summary>模式</summary>
        public LayoutMode LayoutMode
        {
            get { return _layoutMode; }
            set
            {
                _layoutMode = value;
                _currentPage = 1;
                if (!Editable && 0 < _selected.Count)
                {
                    _selected.Clear();
                    OnSelectionChanged(false);
                }
                Invalidate();
            }
        }

        /// <summary>读取或 AcceptChange 之后有没有变更</summary>
        public bool Dirty { get { return _dirty; } }

        /// <summary>纸张宽（mm）</summary>
        public float PaperWidth { get { return _paperWidth; } }

        /// <summary>纸张高（mm）</summary>
        public float PaperHeight { get { return _paperHeight; } }

        /// <summary>缩放（%）。整页显示时是算出来的值</summary>
        public int Zoom
        {
            get { return ZoomType.WholeLayout == _zoomType ? FitZoom() : _zoom; }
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
            get { return _zoomType; }
            set
            {
                _zoomType = value;
                OnZoomChanged();
            }
        }

        /// <summary>选中的项目</summary>
        public IList<LayoutItem> SelectedItems { get { return _selected.AsReadOnly(); } }

        /// <summary>布局框自己正在变更选择（发出选择事件中）</summary>
        public bool ItemSelectionChanging { get { return _selectionChanging; } }

        /// <summary>剪贴板格式</summary>
        public DataFormats.Format ClipboardFormat { get { return s_clipboardFormat; } }

        /// <summary>布局中的表格（没有时为 null）</summary>
        public GridItem OneGridItem { get { return _items.OfType<GridItem>().FirstOrDefault(); } }

        /// <summary>是否可编辑</summary>
        private bool Editable { get { return LayoutMode.Edit == _layoutMode || LayoutMode.Designing == _layoutMode; } }

        /// <summary>是否用数据显示</summary>
        private bool IsDataMode { get { return LayoutMode.FormatOutput == _layoutMode || LayoutMode.Print == _layoutMode; } }

        /// <summary>每 mm 的像素数</summary>
        private float PixelsPerMm { get { return Zoom / 100f * ScreenDpi / 25.4f; } }

        /// <summary>纸张左上角的屏幕位置</summary>
        private PointF PageOrigin { get { return new PointF(AutoScrollPosition.X + PageMargin, AutoScrollPosition.Y + PageMargin); } }

        #endregion

        #region 项目

        /// <summary>
        /// 追加项目
        /// </summary>
        /// <param name="type">种类</param>
        /// <param name="interactive">true：用户插入（选中，发 UserAddedItem）；false：程序追加</param>
        /// <returns>追加的项目；已有表格时追加表格返回 null</returns>
        public LayoutItem NewItem(ItemType type, bool interactive)
        {
            if (ItemType.Grid == type && null != OneGridItem)
                return null;
            LayoutItem item = CreateItem(type);
            float offset = 5f + (_items.Count % 10) * 3f;
            item.SetBoundsSilently(new RectangleF(
                Math.Max(0f, Math.Min(offset, _paperWidth - item.Width)),
                Math.Max(0f, Math.Min(offset, _paperHeight - item.Height)),
                item.Width, item.Height));
            AddItem(item, interactive);
            if (interactive)
                SetSelection(new[] { item }, true);
            return item;
        }

        /// <summary>
        /// 取得项目
        /// </summary>
        /// <returns>没有时为 null</returns>
        public LayoutItem GetItem(int id)
        {
            return _items.FirstOrDefault(i => i.ID == id);
        }

        /// <summary>按种类创建项目（默认大小和样本文字）</summary>
        internal static LayoutItem CreateItem(ItemType type)
        {
            switch (type)
            {
                case ItemType.Text:
                    return new TextItem(type) { DisplayValue = "文字" };
                case ItemType.BarCodeText:
                    return new TextItem(type) { DisplayValue = "1234567890", Width = 40f, Height = 12f, Alignment = ContentAlignment.MiddleCenter };
                case ItemType.QRCodeText:
                    return new TextItem(type) { DisplayValue = "QRCode", Width = 20f, Height = 20f, Alignment = ContentAlignment.MiddleCenter };
                case ItemType.TotalText:
                    return new TotalTextItem { DisplayValue = "0.00" };
                case ItemType.Grid:
                    return new GridItem { Width = 100f, Height = 30f };
                case ItemType.Image:
                    return new ImageItem { Width = 20f, Height = 20f };
                case ItemType.Pagenum:
                    return new PageNumberItem { Width = 20f, Height = 6f };
                case ItemType.Rectangle:
                case ItemType.Ellipse:
                    return new ShapeItem(type) { Width = 30f, Height = 20f };
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        /// <summary>分配新ID（项目和表格列共用）</summary>
        internal int NewId()
        {
            return _nextId++;
        }

        /// <summary>项目属性变更的通知</summary>
        internal void OnItemPropertyChanged(LayoutItem item, string property)
        {
            _dirty = true;
            Invalidate();
            RaiseItemChanged(ItemChangeType.PropertyChange, item, property);
        }

        private void AddItem(LayoutItem item, bool user)
        {
            if (item.ID <= 0)
                item.ID = NewId();
            item.Owner = this;
            _items.Add(item);
            _dirty = true;
            Invalidate();
            RaiseItemChanged(ItemChangeType.Added, item, null);
            if (user && null != UserAddedItem)
                UserAddedItem(this, new ItemChangedEventArgs(ItemChangeType.Added, item, null));
        }

        /// <returns>删除的项目是否是选中的</returns>
        private bool RemoveItem(LayoutItem item, bool user)
        {
            if (!_items.Remove(item))
                return false;
            bool selected = _selected.Remove(item);
            item.Owner = null;
            _dirty = true;
            Invalidate();
            RaiseItemChanged(ItemChangeType.Deleted, item, null);
            if (user && null != UserDeletedItem)
                UserDeletedItem(this, new ItemChangedEventArgs(ItemChangeType.Deleted, item, null));
            return selected;
        }

        private void RaiseItemChanged(ItemChangeType type, LayoutItem item, string property)
        {
            if (null != ItemChanged)
                ItemChanged(this, new ItemChangedEventArgs(type, item, property));
        }

        #endregion

        #region 选择

        /// <summary>
        /// 取消全部选择
        /// </summary>
        public void ClearSelection()
        {
            if (0 == _selected.Count)
                return;
            _selected.Clear();
            OnSelectionChanged(false);
        }

        /// <summary>
        /// 选中或取消选中一个项目（其他项目的选择不变）
        /// </summary>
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
                if (null != ItemSelectionChanged)
                    ItemSelectionChanged(this, new ItemSelectionChangedEventArgs());
                if (user && null != UserSelectionChanged)
                    UserSelectionChanged(this, EventArgs.Empty);
            }
            finally
            {
                _selectionChanging = false;
            }
        }

        #endregion

        #region 编辑

        /// <summary>
        /// 剪切选中的项目
        /// </summary>
        public void CutItem()
        {
            CopyItem();
            DeleteItem();
        }

        /// <summary>
        /// 复制选中的项目到剪贴板
        /// </summary>
        public void CopyItem()
        {
            if (0 < _selected.Count)
                Clipboard.SetData(s_clipboardFormat.Name, SerializeItems(_selected));
        }

        /// <summary>
        /// 粘贴剪贴板的项目（新ID，错开 3mm，选中，每个发 UserAddedItem）
        /// </summary>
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
                if (null != grid)
                {
                    foreach (GridItemColumn column in grid.Columns)
                        column.ID = NewId();
                }
                item.SetBoundsSilently(new RectangleF(item.Left + 3f, item.Top + 3f, item.Width, item.Height));
                AddItem(item, true);
                pasted.Add(item);
            }
            if (0 < pasted.Count)
                SetSelection(pasted, true);
        }

        /// <summary>
        /// 删除选中的项目（每个发 UserDeletedItem）
        /// </summary>
        public void DeleteItem()
        {
            if (0 == _selected.Count)
                return;
            foreach (LayoutItem item in _selected.ToList())
                RemoveItem(item, true);
            OnSelectionChanged(true);
        }

        /// <summary>
        /// 删除一个项目（发 ItemChanged，不发 UserDeletedItem）
        /// </summary>
        /// <param name="item">项目；null 时什么都不做</param>
        public void DeletetItem(LayoutItem item)
        {
            if (null != item && RemoveItem(item, false))
                OnSelectionChanged(false);
        }

        /// <summary>左对齐（以第一个选中的项目为基准）</summary>
        public void ArrangeItemsLeft()
        {
            Arrange((r, b) => new PointF(r.Left, b.Top));
        }

        /// <summary>左右居中对齐</summary>
        public void ArrangeItemsHorizontalCenter()
        {
            Arrange((r, b) => new PointF(r.Left + (r.Width - b.Width) / 2f, b.Top));
        }

        /// <summary>右对齐</summary>
        public void ArrangeItemsRight()
        {
            Arrange((r, b) => new PointF(r.Right - b.Width, b.Top));
        }

        /// <summary>上对齐</summary>
        public void ArrangeItemsTop()
        {
            Arrange((r, b) => new PointF(b.Left, r.Top));
        }

        /// <summary>上下居中对齐</summary>
        public void ArrangeItemsVerticalCenter()
        {
            Arrange((r, b) => new PointF(b.Left, r.Top + (r.Height - b.Height) / 2f));
        }

        /// <summary>下对齐</summary>
        public void ArrangeItemsBottom()
        {
            Arrange((r, b) => new PointF(b.Left, r.Bottom - b.Height));
        }

        /// <summary>移到最前</summary>
        public void ChangeItemsOrderForemost()
        {
            List<LayoutItem> selected = _items.Where(_selected.Contains).ToList();
            _items.RemoveAll(selected.Contains);
            _items.AddRange(selected);
            OnOrderChanged(selected);
        }

        /// <summary>前移一层</summary>
        public void ChangeItemsOrderFront()
        {
            for (int i = _items.Count - 2; i >= 0; i--)
            {
                if (_selected.Contains(_items[i]) && !_selected.Contains(_items[i + 1]))
                    Swap(i, i + 1);
            }
            OnOrderChanged(_selected);
        }

        /// <summary>后移一层</summary>
        public void ChangeItemsOrderBack()
        {
            for (int i = 1; i < _items.Count; i++)
            {
                if (_selected.Contains(_items[i]) && !_selected.Contains(_items[i - 1]))
                    Swap(i, i - 1);
            }
            OnOrderChanged(_selected);
        }

        /// <summary>移到最后</summary>
        public void ChangeItemsOrderAftermost()
        {
            List<LayoutItem> selected = _items.Where(_selected.Contains).ToList();
            _items.RemoveAll(selected.Contains);
            _items.InsertRange(0, selected);
            OnOrderChanged(selected);
        }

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

        private void Swap(int i, int j)
        {
            LayoutItem item = _items[i];
            _items[i] = _items[j];
            _items[j] = item;
        }

        private void OnOrderChanged(IEnumerable<LayoutItem> items)
        {
            _dirty = true;
            Invalidate();
            foreach (LayoutItem item in items.ToList())
                RaiseItemChanged(ItemChangeType.PropertyChange, item, "Order");
        }

        #endregion

        #region 纸张和缩放

        /// <summary>
        /// 设置纸张尺寸（mm）
        /// </summary>
        public void SetPaperAreaSize(float width, float height)
        {
            width = Math.Max(1f, width);
            height = Math.Max(1f, height);
            if (width == _paperWidth && height == _paperHeight)
                return;
            _paperWidth = width;
            _paperHeight = height;
            _dirty = true;
            UpdateScroll();
            Invalidate();
            if (null != PaperSizeChanged)
                PaperSizeChanged(this, EventArgs.Empty);
        }

        private void OnZoomChanged()
        {
            UpdateScroll();
            Invalidate();
            if (null != ZoomChanged)
                ZoomChanged(this, EventArgs.Empty);
        }

        /// <summary>整页显示的缩放（%）</summary>
        private int FitZoom()
        {
            Size client = ClientSize;
            float pxPerMm = ScreenDpi / 25.4f;
            if (client.Width <= 3 * PageMargin || client.Height <= 3 * PageMargin)
                return 100;
            float zoom = Math.Min((client.Width - 2 * PageMargin) / (_paperWidth * pxPerMm), (client.Height - 2 * PageMargin) / (_paperHeight * pxPerMm));
            return Math.Max(1, (int)(zoom * 100f));
        }

        private void UpdateScroll()
        {
            if (ZoomType.WholeLayout == _zoomType)
            {
                AutoScrollMinSize = Size.Empty;
                return;
            }
            float s = PixelsPerMm;
            AutoScrollMinSize = new Size((int)(_paperWidth * s) + 2 * PageMargin + 4, (int)(_paperHeight * s) + 2 * PageMargin + 4);
        }

        #endregion

        #region 绘制和鼠标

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
                    g.FillRectangle(Brushes.RoyalBlue, r.Right - 3f, r.Bottom - 3f, 6f, 6f);
                }
            }
        }

        /// <summary>画背景和全部项目（Graphics 的单位是 mm，原点是纸张左上角）</summary>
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

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (ZoomType.WholeLayout == _zoomType)
                Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Editable || MouseButtons.Left != e.Button)
                return;
            Focus();
            PointF mm = ToMm(e.Location);
            _resizing = 1 == _selected.Count && OnHandle(_selected[0], e.Location);
            LayoutItem hit = _resizing ? _selected[0] : HitTest(mm);
            if (!_resizing)
            {
                if (0 != (ModifierKeys & Keys.Control))
                {
                    if (null != hit)
                    {
                        if (!_selected.Remove(hit))
                            _selected.Add(hit);
                        OnSelectionChanged(true);
                    }
                    hit = null;
                }
                else if (null == hit)
                {
                    if (0 < _selected.Count)
                        SetSelection(new LayoutItem[0], true);
                }
                else if (!_selected.Contains(hit))
                {
                    SetSelection(new[] { hit }, true);
                }
            }
            _dragging = null != hit;
            _moved = false;
            _dragStart = mm;
            _dragOrigins = _selected.Select(i => i.Bounds).ToList();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!Editable)
                return;
            if (!_dragging)
            {
                Cursor = 1 == _selected.Count && OnHandle(_selected[0], e.Location) ? Cursors.SizeNWSE : Cursors.Default;
                return;
            }
            PointF mm = ToMm(e.Location);
            float dx = (float)Math.Round(mm.X - _dragStart.X, 1);
            float dy = (float)Math.Round(mm.Y - _dragStart.Y, 1);
            if (!_moved && 0f == dx && 0f == dy)
                return;
            _moved = true;
            for (int i = 0; i < _selected.Count && i < _dragOrigins.Count; i++)
            {
                RectangleF r = _dragOrigins[i];
                _selected[i].SetBoundsSilently(_resizing
                    ? new RectangleF(r.X, r.Y, r.Width + dx, r.Height + dy)
                    : new RectangleF(r.X + dx, r.Y + dy, r.Width, r.Height));
            }
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_dragging && _moved)
            {
                _dirty = true;
                foreach (LayoutItem item in _selected.ToList())
                    RaiseItemChanged(ItemChangeType.PropertyChange, item, "Bounds");
            }
            _dragging = false;
            _resizing = false;
            _moved = false;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (Editable && 1 == _selected.Count && HitTest(ToMm(e.Location)) == _selected[0])
                ShowItemPropertyDialog();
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

        private PointF ToMm(Point p)
        {
            PointF o = PageOrigin;
            float s = PixelsPerMm;
            return new PointF((p.X - o.X) / s, (p.Y - o.Y) / s);
        }

        private RectangleF ToScreen(RectangleF r)
        {
            PointF o = PageOrigin;
            float s = PixelsPerMm;
            return new RectangleF(o.X + r.X * s, o.Y + r.Y * s, r.Width * s, r.Height * s);
        }

        /// <summary>最上面的包含该点（mm）的项目</summary>
        private LayoutItem HitTest(PointF mm)
        {
            for (int i = _items.Count - 1; i >= 0; i--)
            {
                if (RectangleF.Inflate(_items[i].Bounds, 0.5f, 0.5f).Contains(mm))
                    return _items[i];
            }
            return null;
        }

        /// <summary>该点（像素）是否在项目右下角的尺寸柄上</summary>
        private bool OnHandle(LayoutItem item, Point p)
        {
            RectangleF r = ToScreen(item.Bounds);
            return Math.Abs(p.X - r.Right) <= 4f && Math.Abs(p.Y - r.Bottom) <= 4f;
        }

        #endregion
    }
}
