using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using Brisalin.WinForm.Controls.InvoiceLayout;
using Xunit;

namespace Brisalin.LANLEVO.PRD.Client.Controls.Tests
{
    /// <summary>
    /// The LayoutBox stand-in (issue 8): save/load, clipboard, arrange, data binding and printing.
    /// </summary>
    public class LayoutBoxTests
    {
        [Fact]
        public void LayoutWithItemsOfEveryKindIsReadBackEqual()
        {
            LayoutBox box = new LayoutBox(LayoutMode.Edit);
            box.SetPaperAreaSize(80f, 50f);
            TextItem text = (TextItem)box.NewItem(ItemType.Text, false);
            text.DataMember = "GoodsName";
            text.Left = 4.5f;
            text.Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold);
            TextItem barcode = (TextItem)box.NewItem(ItemType.BarCodeText, false);
            barcode.ItemCode = "B01";
            barcode.ItemStyle = ItemStyle.BarCode;
            box.NewItem(ItemType.QRCodeText, false);
            ((TotalTextItem)box.NewItem(ItemType.TotalText, false)).Format = "#,##0.00";
            GridItem grid = (GridItem)box.NewItem(ItemType.Grid, false);
            grid.Columns.Add("Column1", "编码");
            grid.Columns[0].DataPropertyName = "GoodsCode";
            ((ImageItem)box.NewItem(ItemType.Image, false)).Image = new Bitmap(4, 3);
            LayoutItem[] shapes = new[] { ItemType.Pagenum, ItemType.Rectangle, ItemType.Ellipse }.Select(t => box.NewItem(t, false)).ToArray();
            byte[] written = box.WriteLayout();

            LayoutBox copy = new LayoutBox(LayoutMode.Edit);
            Assert.True(copy.ReadLayout(written));

            Assert.Equal(written, copy.WriteLayout());
            Assert.False(copy.Dirty);
            Assert.Equal(new SizeF(80f, 50f), new SizeF(copy.PaperWidth, copy.PaperHeight));
            TextItem textCopy = (TextItem)copy.GetItem(text.ID);
            Assert.Equal(new object[] { "GoodsName", 4.5f, 12f, FontStyle.Bold },
                new object[] { textCopy.DataMember, textCopy.Left, textCopy.Font.Size, textCopy.Font.Style });
            Assert.Equal(ItemStyle.BarCode, ((TextItem)copy.GetItem(barcode.ID)).ItemStyle);
            Assert.Equal("GoodsCode", copy.OneGridItem.Columns.Single().DataPropertyName);
            Assert.Equal(shapes.Select(i => i.ItemType), shapes.Select(i => copy.GetItem(i.ID).ItemType));
        }

        [Fact]
        public void CutItemIsPastedWithANewID()
        {
            LayoutBox box = new LayoutBox(LayoutMode.Edit);
            TextItem item = (TextItem)box.NewItem(ItemType.Text, true);
            item.DisplayValue = "剪切";
            List<LayoutItem> added = new List<LayoutItem>(), deleted = new List<LayoutItem>();
            box.UserAddedItem += (s, e) => added.Add(e.Item);
            box.UserDeletedItem += (s, e) => deleted.Add(e.Item);

            box.CutItem();
            Assert.Null(box.GetItem(item.ID));
            Assert.Same(item, deleted.Single());

            box.PasteItem();
            TextItem pasted = Assert.IsType<TextItem>(added.Single());
            Assert.NotEqual(item.ID, pasted.ID);
            Assert.Equal("剪切", pasted.DisplayValue);
            Assert.Same(pasted, box.GetItem(pasted.ID));
            Assert.Same(pasted, box.SelectedItems.Single());
        }

        [Fact]
        public void ArrangeMovesTheSelectionToTheFirstSelectedItem()
        {
            LayoutBox box = new LayoutBox(LayoutMode.Edit);
            LayoutItem first = box.NewItem(ItemType.Text, false);
            LayoutItem second = box.NewItem(ItemType.Rectangle, false);
            first.Left = 10f;
            second.Left = 30f;
            second.Top = 20f;
            box.AcceptChange();
            box.SelectItemSingle(first, true);
            box.SelectItemSingle(second, true);

            box.ArrangeItemsLeft();

            Assert.Equal(new PointF(10f, 20f), new PointF(second.Left, second.Top));
            Assert.True(box.Dirty);
        }

        [Fact]
        public void BoundTextItemShowsItsColumn()
        {
            DataTable data = new DataTable("Data");
            data.Columns.Add("GoodsName");
            data.Rows.Add("连体坐便器");
            LayoutBox bound = Box(item => item.DataMember = "GoodsName");
            bound.DataSource = data;
            LayoutBox fixedText = Box(item => item.DisplayValue = "连体坐便器");

            Assert.Equal(Pixels(fixedText), Pixels(bound));
            data.Rows[0]["GoodsName"] = "分体坐便器";
            Assert.NotEqual(Pixels(fixedText), Pixels(bound));
        }

        [Fact]
        public void PrintMakesOnePagePerCopyOrFillsSheets()
        {
            LayoutBox box = Box(item => item.DisplayValue = "标签");
            box.NumberOfCopies = 3;
            Assert.Equal(3, Print(box, b => b.Print(true)).Length);

            box.NumberOfCopies = 5;
            box.AllocationNumX = 2;
            box.AllocationNumY = 2;
            Assert.Equal(2, Print(box, b => b.AllocationPrint()).Length);
        }

        /// <summary>A 60×40 mm print-mode layout with one text item</summary>
        private static LayoutBox Box(System.Action<TextItem> setUp)
        {
            LayoutBox box = new LayoutBox(LayoutMode.Print);
            box.SetPaperAreaSize(60f, 40f);
            TextItem item = (TextItem)box.NewItem(ItemType.Text, false);
            item.DisplayValue = "";
            setUp(item);
            return box;
        }

        /// <summary>Prints through a preview controller and returns the pages</summary>
        private static Image[] Print(LayoutBox box, System.Action<LayoutBox> print)
        {
            PreviewPrintController controller = new PreviewPrintController();
            box.PrintDocument.PrintController = controller;
            print(box);
            return controller.GetPreviewPageInfo().Select(p => p.Image).ToArray();
        }

        /// <summary>The pixels of the first printed page</summary>
        private static byte[] Pixels(LayoutBox box)
        {
            using (Bitmap page = new Bitmap(Print(box, b => b.Print(true))[0]))
            {
                BitmapData bits = page.LockBits(new Rectangle(Point.Empty, page.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] bytes = new byte[bits.Stride * bits.Height];
                Marshal.Copy(bits.Scan0, bytes, 0, bytes.Length);
                page.UnlockBits(bits);
                return bytes;
            }
        }
    }
}
