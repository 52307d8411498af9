// Stand-in for the maker's LayoutBox (Brisalin.WinForm.Controls.InvoiceLayout), written from the callers in src/.
// 数据绑定、翻页、打印和打印预览（每页一份，或一张纸上排多份）。打印的单位是 mm。
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Brisalin.WinForm.Controls.InvoiceLayout
{
    public partial class LayoutBox
    {
        private PrintDocument _printDocument;
        private PaperSize _paperSize;
        private object _dataSource, _gridDataSource;
        private string _dataMember = "";
        private int _currentPage = 1;
        private int _numberOfCopies = 1;

        // 打印中：是否排版打印、已打印的页数、绘制用数据
        private bool _allocationJob;
        private int _printedPages;
        private LayoutRenderArgs _printArgs;

        /// <summary>数据源（DataSet 用 DataMember 的表，或 DataTable）。数据模式下文字项目显示当前页那一行的 DataMember 列</summary>
        public object DataSource { get => _dataSource; set { _dataSource = value; SetPageNum(1); } }

        /// <summary>数据源的表名</summary>
        public string DataMember { get => _dataMember; set { _dataMember = value ?? ""; SetPageNum(1); } }

        /// <summary>表格的数据源（DataSet 用表格的 GridDataMember 表，或 DataTable）</summary>
        public object GridDataSource { get => _gridDataSource; set { _gridDataSource = value; Invalidate(); } }

        /// <summary>打印用的数据源（为 null 时数据模式下用 DataSource，否则打印样本）</summary>
        public object PrintDataSource { get; set; }

        /// <summary>打印用数据源的表名</summary>
        public string PrintDataMember { get; set; }

        /// <summary>当前页（1 起）</summary>
        public int CurrentPageNum => Math.Min(_currentPage, TotalPageNum);

        /// <summary>总页数：数据模式下是数据的行数，否则 1</summary>
        public int TotalPageNum => Math.Max(1, (IsDataMode ? ResolveTable(_dataSource, _dataMember, true) : null)?.Select().Length ?? 0);

        /// <summary>翻到该页</summary>
        public void SetPageNum(int pageNum)
        {
            _currentPage = Math.Max(1, Math.Min(pageNum, TotalPageNum));
            Invalidate();
        }

        /// <summary>取表：DataTable、DataView 的表、DataSet 的 member 表（没有时 firstIfMissing 则第一个表）</summary>
        private static DataTable ResolveTable(object source, string member, bool firstIfMissing)
        {
            if (source is DataTable table)
                return table;
            if (source is DataView view)
                return view.Table;
            if (!(source is DataSet ds))
                return null;
            if (!string.IsNullOrEmpty(member) && ds.Tables.Contains(member))
                return ds.Tables[member];
            return firstIfMissing && 0 < ds.Tables.Count ? ds.Tables[0] : null;
        }

        /// <summary>绘制用数据：useData 时 source 的第（当前页）行；表格用 source 里的 GridDataMember 表，没有时用 GridDataSource</summary>
        private LayoutRenderArgs RenderArgs(bool useData, object source, string member, int pageCount)
        {
            LayoutRenderArgs args = new LayoutRenderArgs { UseData = useData, PageNum = CurrentPageNum, PageCount = pageCount };
            if (!useData)
                return args;
            DataRow[] rows = ResolveTable(source, member, true)?.Select() ?? new DataRow[0];
            args.Row = 0 == rows.Length ? null : rows[Math.Min(CurrentPageNum, rows.Length) - 1];
            string gridMember = OneGridItem?.GridDataMember;
            args.GridTable = ResolveTable(source as DataSet, gridMember, false) ?? ResolveTable(_gridDataSource, gridMember, true);
            return args;
        }

        /// <summary>屏幕绘制用数据</summary>
        private LayoutRenderArgs ScreenRenderArgs() => RenderArgs(IsDataMode, _dataSource, _dataMember, TotalPageNum);

        /// <summary>打印文档（可交给 PrintDialog / PageSetupDialog）</summary>
        public PrintDocument PrintDocument => _printDocument;

        /// <summary>打印纸张（null 不变；没有打印机时只记住）</summary>
        public PaperSize PaperSize
        {
            get => _paperSize;
            set
            {
                if (null == value)
                    return;
                _paperSize = value;
                try { _printDocument.DefaultPageSettings.PaperSize = value; }
                catch (InvalidPrinterException) { }
            }
        }

        /// <summary>打印机设置（null 不变）</summary>
        public PrinterSettings PrinterSettings
        {
            get => _printDocument.PrinterSettings;
            set
            {
                if (null != value)
                    _printDocument.PrinterSettings = value;
            }
        }

        /// <summary>打印份数（每份一页；排版打印时是标签的个数）</summary>
        public int NumberOfCopies { get => _numberOfCopies; set => _numberOfCopies = Math.Max(1, value); }
        /// <summary>打印的横向偏移（mm）</summary>
        public float PrintOffsetX { get; set; }
        /// <summary>打印的纵向偏移（mm）</summary>
        public float PrintOffsetY { get; set; }
        /// <summary>打印纸张（标签）的边框</summary>
        public bool PrintAreaVisible { get; set; }
        /// <summary>打印背景</summary>
        public bool PrintBackground { get; set; }
        /// <summary>横向打印</summary>
        public bool Landscape { get; set; }
        /// <summary>排版打印：每张纸横向的个数（0 以下：按纸宽和边距算）</summary>
        public int AllocationNumX { get; set; }
        /// <summary>排版打印：每张纸纵向的个数（0 以下：按纸高和边距算）</summary>
        public int AllocationNumY { get; set; }
        /// <summary>排版打印：第一张纸上跳过（空出）的格数</summary>
        public int AllocationSkipCount { get; set; }
        /// <summary>排版打印：纵向间隔（mm）</summary>
        public float AllocationVirticalSpace { get; set; }
        /// <summary>排版打印：横向间隔（mm）</summary>
        public float AllocationHorizontalSpace { get; set; }
        /// <summary>排版打印：左边距（mm）</summary>
        public float MarginLeft { get; set; }
        /// <summary>排版打印：右边距（mm，按纸宽算个数时用）</summary>
        public float MarginRight { get; set; }
        /// <summary>排版打印：上边距（mm）</summary>
        public float MarginTop { get; set; }
        /// <summary>排版打印：下边距（mm，按纸高算个数时用）</summary>
        public float MarginBottom { get; set; }

        /// <summary>打印 NumberOfCopies 页，每页一份，从 (PrintOffsetX, PrintOffsetY) mm 开始。窗口不显示也能打印</summary>
        /// <param name="silent">true：直接用 PrintDocument 的打印机打印；false：先显示打印对话框</param>
        public void Print(bool silent)
        {
            _allocationJob = false;
            RunPrint(silent);
        }

        /// <summary>打印预览（每页一份）</summary>
        public void PrintPreview()
        {
            _allocationJob = false;
            ShowPrintPreview();
        }

        /// <summary>排版打印：一张纸上 AllocationNumX × AllocationNumY 格，跳过 AllocationSkipCount 格，共 NumberOfCopies 份</summary>
        public void AllocationPrint()
        {
            _allocationJob = true;
            RunPrint(true);
        }

        /// <summary>排版打印预览</summary>
        public void AllocationPrintPreview()
        {
            _allocationJob = true;
            ShowPrintPreview();
        }

        private void InitPrinting()
        {
            _printDocument = new PrintDocument { DocumentName = "Layout" };
            _printDocument.BeginPrint += (sender, e) =>
            {
                _printedPages = 0;
                // 打印数据：PrintDataSource，没有时数据模式下用 DataSource，否则样本
                bool own = null == PrintDataSource;
                _printArgs = RenderArgs(!own || IsDataMode, own ? _dataSource : PrintDataSource, own ? _dataMember : PrintDataMember, NumberOfCopies);
            };
            _printDocument.QueryPageSettings += (sender, e) => e.PageSettings.Landscape = Landscape;
            _printDocument.PrintPage += PrintDocument_PrintPage;
        }

        private void RunPrint(bool silent)
        {
            if (!silent)
            {
                using (PrintDialog dialog = new PrintDialog { Document = _printDocument })
                {
                    if (DialogResult.OK != dialog.ShowDialog())
                        return;
                }
            }
            _printDocument.Print();
        }

        /// <summary>显示打印预览（Mono 的预览把 PrintController 换成预览用的而不还原，所以之后还原）</summary>
        private void ShowPrintPreview()
        {
            PrintController controller = _printDocument.PrintController;
            try
            {
                using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = _printDocument })
                {
                    Form parent = FindForm();
                    dialog.ShowDialog(null != parent && parent.Visible ? parent : null);
                }
            }
            finally
            {
                _printDocument.PrintController = controller;
            }
        }

        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // 世界单位换成 mm（Mono 每页沿用同一个 Graphics，所以先复位）
            Graphics g = e.Graphics;
            g.PageUnit = GraphicsUnit.Pixel;
            g.ResetTransform();
            g.ScaleTransform(g.DpiX / 25.4f, g.DpiY / 25.4f);
            int copies = NumberOfCopies;
            if (!_allocationJob)
            {
                _printArgs.PageNum = ++_printedPages;
                DrawPrintCell(g, PrintOffsetX, PrintOffsetY);
                e.HasMorePages = _printedPages < copies;
                return;
            }

            float pageWidth = e.PageBounds.Width * 0.254f, pageHeight = e.PageBounds.Height * 0.254f;   // 1/100 英寸 → mm
            int nx = 0 < AllocationNumX ? AllocationNumX
                : Math.Max(1, (int)((pageWidth - MarginLeft - MarginRight + AllocationHorizontalSpace) / (_paperWidth + AllocationHorizontalSpace)));
            int ny = 0 < AllocationNumY ? AllocationNumY
                : Math.Max(1, (int)((pageHeight - MarginTop - MarginBottom + AllocationVirticalSpace) / (_paperHeight + AllocationVirticalSpace)));
            int skip = Math.Max(0, AllocationSkipCount);
            for (int cell = 0; cell < nx * ny; cell++)
            {
                int label = _printedPages * nx * ny + cell - skip;
                if (label < 0 || label >= copies)
                    continue;
                _printArgs.PageNum = label + 1;
                DrawPrintCell(g, MarginLeft + (cell % nx) * (_paperWidth + AllocationHorizontalSpace),
                    MarginTop + (cell / nx) * (_paperHeight + AllocationVirticalSpace));
            }
            _printedPages++;
            e.HasMorePages = _printedPages * nx * ny < skip + copies;
        }

        /// <summary>
        /// 在 (x, y) mm 处画一份：先画到位图（≤300dpi）再贴到打印页上，
        /// 因为 Mono（libgdiplus）在打印页上直接写文字时位置和大小会错
        /// </summary>
        private void DrawPrintCell(Graphics g, float x, float y)
        {
            float pxPerMm = Math.Min(300f, 4000f * 25.4f / Math.Max(_paperWidth, _paperHeight)) / 25.4f;
            using (Bitmap bitmap = new Bitmap((int)Math.Ceiling(_paperWidth * pxPerMm), (int)Math.Ceiling(_paperHeight * pxPerMm)))
            {
                bitmap.SetResolution(pxPerMm * 25.4f, pxPerMm * 25.4f);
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
    }
}
