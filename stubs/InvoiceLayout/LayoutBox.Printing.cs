// Stand-in for the maker's LayoutBox (Brisalin.WinForm.Controls.InvoiceLayout), written from the callers in src/.
// 数据绑定、翻页、打印和打印预览（一张一份，或一张纸上排多份）。打印的坐标单位是 mm。
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Brisalin.WinForm.Controls.InvoiceLayout
{
    public partial class LayoutBox
    {
        #region 字段定义

        private PrintDocument _printDocument;
        private PaperSize _paperSize;
        private object _dataSource;
        private string _dataMember = string.Empty;
        private object _gridDataSource;
        private int _currentPage = 1;
        private int _numberOfCopies = 1;

        /// <summary>打印中：是否排版打印、已打印的页数、绘制用数据</summary>
        private bool _allocationJob;
        private int _printedPages;
        private LayoutRenderArgs _printArgs;

        #endregion

        #region 数据

        /// <summary>数据源（DataSet 用 DataMember 的表，或 DataTable）。文字项目显示第（当前页）行的 DataMember 列</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; _currentPage = 1; Invalidate(); }
        }

        /// <summary>数据源的表名</summary>
        [DefaultValue("")]
        public string DataMember
        {
            get { return _dataMember; }
            set { _dataMember = value ?? string.Empty; _currentPage = 1; Invalidate(); }
        }

        /// <summary>表格的数据源（DataSet 用表格的 GridDataMember 表，或 DataTable）</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object GridDataSource
        {
            get { return _gridDataSource; }
            set { _gridDataSource = value; Invalidate(); }
        }

        /// <summary>打印用的数据源（没有时数据模式下用 DataSource）</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object PrintDataSource { get; set; }

        /// <summary>打印用数据源的表名</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string PrintDataMember { get; set; }

        /// <summary>当前页（1 起）</summary>
        public int CurrentPageNum { get { return Math.Min(_currentPage, TotalPageNum); } }

        /// <summary>总页数：数据模式下是数据的行数，否则 1</summary>
        public int TotalPageNum
        {
            get
            {
                DataTable table = IsDataMode ? ResolveTable(_dataSource, _dataMember, true) : null;
                return null == table ? 1 : Math.Max(1, table.Select().Length);
            }
        }

        /// <summary>
        /// 翻到该页
        /// </summary>
        public void SetPageNum(int pageNum)
        {
            _currentPage = Math.Max(1, Math.Min(pageNum, TotalPageNum));
            Invalidate();
        }

        /// <summary>取表：DataTable、DataView 的表、DataSet 的 member 表（没有时 firstIfMissing 则第一个表）</summary>
        private static DataTable ResolveTable(object source, string member, bool firstIfMissing)
        {
            DataTable table = source as DataTable;
            if (null != table)
                return table;
            DataView view = source as DataView;
            if (null != view)
                return view.Table;
            DataSet ds = source as DataSet;
            if (null == ds)
                return null;
            if (!string.IsNullOrEmpty(member) && ds.Tables.Contains(member))
                return ds.Tables[member];
            return firstIfMissing && 0 < ds.Tables.Count ? ds.Tables[0] : null;
        }

        /// <summary>第 index 行（没有时第一行，空表 null）</summary>
        private static DataRow GetRow(DataTable table, int index)
        {
            if (null == table)
                return null;
            DataRow[] rows = table.Select();
            if (0 == rows.Length)
                return null;
            return rows[0 <= index && index < rows.Length ? index : 0];
        }

        /// <summary>表格的数据</summary>
        private DataTable GridTable(object preferred)
        {
            GridItem grid = OneGridItem;
            if (null == grid)
                return null;
            return ResolveTable(preferred as DataSet, grid.GridDataMember, false)
                ?? ResolveTable(_gridDataSource, grid.GridDataMember, true);
        }

        /// <summary>屏幕绘制用数据</summary>
        private LayoutRenderArgs ScreenRenderArgs()
        {
            LayoutRenderArgs args = new LayoutRenderArgs { PageNum = CurrentPageNum, PageCount = TotalPageNum, UseData = IsDataMode };
            if (IsDataMode)
            {
                args.Row = GetRow(ResolveTable(_dataSource, _dataMember, true), CurrentPageNum - 1);
                args.GridTable = GridTable(_dataSource);
            }
            return args;
        }

        /// <summary>打印用数据：PrintDataSource，没有时数据模式下用 DataSource，否则显示样本</summary>
        private LayoutRenderArgs PrintRenderArgs()
        {
            object source = PrintDataSource;
            string member = PrintDataMember;
            if (null == source && IsDataMode)
            {
                source = _dataSource;
                member = _dataMember;
            }
            LayoutRenderArgs args = new LayoutRenderArgs { UseData = null != source };
            if (null != source)
            {
                args.Row = GetRow(ResolveTable(source, member, true), CurrentPageNum - 1);
                args.GridTable = GridTable(source);
            }
            return args;
        }

        #endregion

        #region 打印设置

        /// <summary>打印文档（可交给 PrintDialog / PageSetupDialog）</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PrintDocument PrintDocument { get { return _printDocument; } }

        /// <summary>打印纸张（null 不变）</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PaperSize PaperSize
        {
            get { return _paperSize; }
            set
            {
                if (null == value)
                    return;
                _paperSize = value;
                try
                {
                    _printDocument.DefaultPageSettings.PaperSize = value;
                }
                catch (InvalidPrinterException)
                {
                    // 没有打印机时只记住
                }
            }
        }

        /// <summary>打印机设置（null 不变）</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PrinterSettings PrinterSettings
        {
            get { return _printDocument.PrinterSettings; }
            set
            {
                if (null != value)
                    _printDocument.PrinterSettings = value;
            }
        }

        /// <summary>打印份数（一份一页；排版打印时是标签的个数）</summary>
        [DefaultValue(1)]
        public int NumberOfCopies { get { return _numberOfCopies; } set { _numberOfCopies = Math.Max(1, value); } }

        /// <summary>打印的横向偏移（mm）</summary>
        [DefaultValue(0f)]
        public float PrintOffsetX { get; set; }

        /// <summary>打印的纵向偏移（mm）</summary>
        [DefaultValue(0f)]
        public float PrintOffsetY { get; set; }

        /// <summary>打印纸张（标签）的边框</summary>
        [DefaultValue(false)]
        public bool PrintAreaVisible { get; set; }

        /// <summary>打印背景</summary>
        [DefaultValue(false)]
        public bool PrintBackground { get; set; }

        /// <summary>横向打印</summary>
        [DefaultValue(false)]
        public bool Landscape { get; set; }

        /// <summary>排版打印：每张纸横向的个数（0 以下：按纸宽算）</summary>
        [DefaultValue(0)]
        public int AllocationNumX { get; set; }

        /// <summary>排版打印：每张纸纵向的个数（0 以下：按纸高算）</summary>
        [DefaultValue(0)]
        public int AllocationNumY { get; set; }

        /// <summary>排版打印：跳过（空出）的格数</summary>
        [DefaultValue(0)]
        public int AllocationSkipCount { get; set; }

        /// <summary>排版打印：纵向间隔（mm）</summary>
        [DefaultValue(0f)]
        public float AllocationVirticalSpace { get; set; }

        /// <summary>排版打印：横向间隔（mm）</summary>
        [DefaultValue(0f)]
        public float AllocationHorizontalSpace { get; set; }

        /// <summary>排版打印：左边距（mm）</summary>
        [DefaultValue(0f)]
        public float MarginLeft { get; set; }

        /// <summary>排版打印：右边距（mm，只在按纸宽算个数时用）</summary>
        [DefaultValue(0f)]
        public float MarginRight { get; set; }

        /// <summary>排版打印：上边距（mm）</summary>
        [DefaultValue(0f)]
        public float MarginTop { get; set; }

        /// <summary>排版打印：下边距（mm，只在按纸高算个数时用）</summary>
        [DefaultValue(0f)]
        public float MarginBottom { get; set; }

        #endregion

        #region 打印

        /// <summary>
        /// 打印（NumberOfCopies 页，每页一份，从 PrintOffsetX/Y 开始）
        /// </summary>
        /// <param name="silent">true：直接用 PrintDocument 的打印机打印；false：先显示打印对话框</param>
        public void Print(bool silent)
        {
            _allocationJob = false;
            RunPrint(silent);
        }

        /// <summary>
        /// 打印预览（每页一份）
        /// </summary>
        public void PrintPreview()
        {
            _allocationJob = false;
            ShowPrintPreview();
        }

        /// <summary>
        /// 排版打印（一张纸上 AllocationNumX × AllocationNumY 份，共 NumberOfCopies 份）
        /// </summary>
        public void AllocationPrint()
        {
            _allocationJob = true;
            RunPrint(true);
        }

        /// <summary>
        /// 排版打印预览
        /// </summary>
        public void AllocationPrintPreview()
        {
            _allocationJob = true;
            ShowPrintPreview();
        }

        private void InitPrinting()
        {
            _printDocument = new PrintDocument();
            _printDocument.DocumentName = "Layout";
            _printDocument.BeginPrint += (sender, e) =>
            {
                _printedPages = 0;
                _printArgs = PrintRenderArgs();
            };
            _printDocument.QueryPageSettings += (sender, e) => e.PageSettings.Landscape = Landscape;
            _printDocument.PrintPage += PrintDocument_PrintPage;
        }

        private void RunPrint(bool silent)
        {
            if (!silent)
            {
                using (PrintDialog dialog = new PrintDialog())
                {
                    dialog.Document = _printDocument;
                    if (DialogResult.OK != dialog.ShowDialog())
                        return;
                }
            }
            _printDocument.Print();
        }

        private void ShowPrintPreview()
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = _printDocument;
                Form parent = FindForm();
                dialog.ShowDialog(null != parent && parent.Visible ? parent : null);
            }
        }

        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // 世界坐标的单位换成 mm（Mono 的打印会沿用上一页的 Graphics，所以先复位）
            Graphics g = e.Graphics;
            g.PageUnit = GraphicsUnit.Pixel;
            g.ResetTransform();
            g.ScaleTransform(g.DpiX / 25.4f, g.DpiY / 25.4f);
            int copies = Math.Max(1, _numberOfCopies);
            _printArgs.PageCount = copies;
            if (!_allocationJob)
            {
                _printArgs.PageNum = _printedPages + 1;
                DrawPrintCell(g, PrintOffsetX, PrintOffsetY);
                _printedPages++;
                e.HasMorePages = _printedPages < copies;
                return;
            }

            // 页面尺寸：1/100 英寸 → mm
            float pageWidth = e.PageBounds.Width * 0.254f;
            float pageHeight = e.PageBounds.Height * 0.254f;
            int nx = 0 < AllocationNumX ? AllocationNumX
                : Math.Max(1, (int)((pageWidth - MarginLeft - MarginRight + AllocationHorizontalSpace) / (_paperWidth + AllocationHorizontalSpace)));
            int ny = 0 < AllocationNumY ? AllocationNumY
                : Math.Max(1, (int)((pageHeight - MarginTop - MarginBottom + AllocationVirticalSpace) / (_paperHeight + AllocationVirticalSpace)));
            int perSheet = nx * ny;
            int skip = Math.Max(0, AllocationSkipCount);
            for (int cell = 0; cell < perSheet; cell++)
            {
                int label = _printedPages * perSheet + cell - skip;
                if (label < 0 || label >= copies)
                    continue;
                _printArgs.PageNum = label + 1;
                DrawPrintCell(g,
                    MarginLeft + (cell % nx) * (_paperWidth + AllocationHorizontalSpace),
                    MarginTop + (cell / nx) * (_paperHeight + AllocationVirticalSpace));
            }
            _printedPages++;
            e.HasMorePages = _printedPages * perSheet < skip + copies;
        }

        /// <summary>
        /// 在 (x, y) mm 处画一份。先画到 300dpi 的位图再贴到打印页上：
        /// Mono（libgdiplus）在打印页上直接写文字时位置和大小会错
        /// </summary>
        private void DrawPrintCell(Graphics g, float x, float y)
        {
            float dpi = Math.Min(300f, 4000f * 25.4f / Math.Max(_paperWidth, _paperHeight));
            float pxPerMm = dpi / 25.4f;
            using (Bitmap bitmap = new Bitmap((int)Math.Ceiling(_paperWidth * pxPerMm), (int)Math.Ceiling(_paperHeight * pxPerMm)))
            {
                bitmap.SetResolution(dpi, dpi);
                using (Graphics bg = Graphics.FromImage(bitmap))
                {
                    bg.PageUnit = GraphicsUnit.Pixel;
                    bg.ScaleTransform(pxPerMm, pxPerMm);
                    DrawLayout(bg, _printArgs, PrintBackground, false);
                }
                g.DrawImage(bitmap, new RectangleF(x, y, _paperWidth, _paperHeight));
            }
            if (PrintAreaVisible)
            {
                using (Pen pen = new Pen(Color.Gray, 0.1f) { DashStyle = DashStyle.Dash })
                    g.DrawRectangle(pen, x, y, _paperWidth, _paperHeight);
            }
        }

        #endregion
    }
}
