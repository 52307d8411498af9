/*
 * Drives the mould-label list F_MST_013001 and the reprint form F_MST_013006 as a user would. It
 * sets private controls found by reflection, presses their buttons with PerformClick and answers
 * the modal dialogs those clicks open through ModalWatcher handlers. Each handler defers its work
 * with Later so it runs inside the dialog's own loop. Failures raised there are stored in
 * _failures and rethrown by Rethrow once the triggering click has returned. Layouts a test needs
 * are copied from layout 1 through the service and removed again in finally blocks. Printing is
 * checked by counting PrintPage events and the new PDF files that appear under $HOME/PDF.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Client.CommonModule;
using Brisalin.LANLEVO.PRD.Client.Controls.SearchBox;
using Brisalin.LANLEVO.PRD.Client.Example;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Brisalin.WinForm.Controls;
using Brisalin.WinForm.Controls.InvoiceLayout;
using Xunit;

namespace Brisalin.LANLEVO.PRD.Client.Controls.Tests
{
    /// <summary>
    /// The mould-label layouts F_MST_013001–013006 as a user works them, starting from the list the
    /// example opens: buttons pressed, modal dialogs answered through <see cref="ModalWatcher"/>.
    /// </summary>
    public class MouldLabelLayoutTests
    {
        /// <summary>
        /// Collects failures from dialog handlers. xUnit builds a new instance for each test, so
        /// the list starts empty every time.
        /// </summary>
        private readonly List<Exception> _failures = new List<Exception>();

        /// <summary>
        /// Runs before every test for the same reason.
        /// </summary>
        public MouldLabelLayoutTests()
        {
            LogInStandIn.SignIn("admin");
        }

        [Fact]
        public void QueryFiltersByNameGoodsTypeRemarksAndValidFlag()
        {
            F_MST_013001 list = OpenList();
            try
            {
                Assert.Contains("坐便器模具标签", Search(list));                        // valid layouts only at first
                Assert.DoesNotContain("浴室柜模具标签（旧）", Search(list));
                // With the flag box set to Indeterminate, the layout that was missing before is
                // found by its remarks alone.
                Field<ChkFlagCheckBox>(list, "chkValueFlag").FlagBoxChecked = FlagCheckBoxChecked.Indeterminate;
                Field<TextBox>(list, "txtRemarks").Text = "停用";
                Assert.Equal(new[] { "浴室柜模具标签（旧）" }, Search(list));

                // Clearing the conditions resets the remarks to empty and the flag box back to
                // Checked.
                Click(list, "tsbtnClearCondition");
                Assert.Equal("", Field<TextBox>(list, "txtRemarks").Text);
                Assert.Equal(FlagCheckBoxChecked.Checked, Field<ChkFlagCheckBox>(list, "chkValueFlag").FlagBoxChecked);

                // This picks a goods type whose text starts with "洗面", and the single row then
                // shows "洗面器".
                PickSearchBox(Field<ScbGoodsType>(list, "scbGoodsType"), "洗面");
                Field<TextBox>(list, "txtInvoiceName").Text = "模具";
                Assert.Equal(new[] { "洗面器模具标签" }, Search(list));
                Assert.Equal("洗面器", Rows(list).Single()["goodstypename"]);
                // The same name and goods-type filter with the flag UnChecked lists nothing.
                Field<ChkFlagCheckBox>(list, "chkValueFlag").FlagBoxChecked = FlagCheckBoxChecked.UnChecked;
                Assert.Empty(Search(list));
            }
            finally
            {
                // Closes the list even when an assertion above fails.
                list.Close();
            }
        }

        [Fact]
        public void NewLayoutIsDesignedWithBoundItemsSavedAndListed()
        {
            F_MST_013001 list = OpenList();
            int layoutID = 0;
            try
            {
                // Handlers are taken in the order the non-message dialogs open: first the add
                // dialog, then the designer that its second save opens. Message boxes in between
                // get the default Yes and are recorded.
                using (ModalWatcher watcher = new ModalWatcher(
                    add => Later(add, () =>
                    {
                        Field<TextBox>(add, "txtInvoiceName").Text = "卫生洁具模具标签";
                        Field<NumericUpDown>(add, "numerWidth").Value = 60;
                        Field<NumericUpDown>(add, "numerHeight").Value = 40;
                        PickSearchBox(Field<ScbGoodsType>(add, "scbGoodsType"), "坐便器");   // already has a label layout
                        // The goods type already has a layout, so this save is refused with the
                        // first expected message and the add dialog stays open.
                        Click(add, "btnSave");
                        PickSearchBox(Field<ScbGoodsType>(add, "scbGoodsType"), "卫生洁具");
                        Click(add, "btnSave");                                                // opens the designer
                    }),
                    designer => Later(designer, () =>
                    {
                        Assert.Equal("60mm×40mm", Field<TextBox>(designer, "txtInvoiceSize").Text);
                        PickPrintItem(designer, "条码");
                        PickPrintItem(designer, "二维码");
                        PickPrintItem(designer, "模具编号");
                        Click(designer, "tsbtnNewTextItem");
                        designer.Close();                                                     // asks to save the new layout: Yes
                    })))
                {
                    // The dialogs run nested inside this click. When it returns, every handler has
                    // finished or failed.
                    Click(list, "tsbtnAddInvoice");
                    // Rethrowing first reports a handler's own failure instead of a mismatched
                    // message list.
                    Rethrow();
                    Assert.Equal(new[]
                    {
                        "不允许进行该操作，原因：在该产品类别中已存在标签模板。",
                        "当前页面的数据有过更改，请确认需要保存吗？",
                        "新建标签格式的保存操作成功完成了。",
                    }, watcher.Messages);
                }

                // The list is requeried after the save, so the new layout appears in the grid.
                DataRow listed = Rows(list).Single(r => "卫生洁具模具标签".Equals(r["LayoutName"]));
                layoutID = Convert.ToInt32(listed["LayoutID"]);
                Assert.Equal("卫生洁具", listed["goodstypename"]);
                // The {0:0} format drops decimals, so a width of 60 and a height of 40 give
                // "60x40" whatever decimal type the row holds.
                Assert.Equal("60x40", string.Format("{0:0}x{1:0}", listed["Width"], listed["Height"]));

                // the saved items: bar code, QR code and text, each bound to its print item's data
                DataSet saved = GetLayout(layoutID);
                // The stored layout bytes are loaded so that each item row in table 1 can be
                // matched to its item by LayoutItemID.
                LayoutBox box = new LayoutBox();
                Assert.True(box.ReadLayout((byte[])saved.Tables[0].Rows[0]["LayoutData"]));
                // There are three item rows, in the order their print items were picked, each with
                // its ItemCode, item type and data member.
                Assert.Equal(new[] { "M01 BarCode Barcode", "M02 QRCode Barcode", "M03 Text MouldCode" },
                    saved.Tables[1].Rows.Cast<DataRow>().Select(r =>
                    {
                        TextItem item = (TextItem)box.GetItem(Convert.ToInt32(r["LayoutItemID"]));
                        return r["ItemCode"] + " " + item.ItemType + " " + item.DataMember;
                    }));
            }
            finally
            {
                list.Close();
                // layoutID stays 0 if the layout never reached the list, and DeleteLayout ignores
                // it then.
                DeleteLayout(layoutID);
            }
        }

        [Fact]
        public void EditSavesNameRemarksAndValidFlag()
        {
            // Goods type 4 is the one the edit dialog is expected to show as 小便器.
            int layoutID = AddLayout("编辑测试标签", 4);
            F_MST_013001 list = OpenList();
            try
            {
                Field<TextBox>(list, "txtInvoiceName").Text = "编辑测试";
                // Indeterminate keeps the search from depending on the copy's valid flag.
                Field<ChkFlagCheckBox>(list, "chkValueFlag").FlagBoxChecked = FlagCheckBoxChecked.Indeterminate;
                Assert.Single(Search(list));
                using (ModalWatcher watcher = new ModalWatcher(info => Later(info, () =>
                {
                    Assert.Equal("编辑测试标签", Field<TextBox>(info, "txtInvoiceName").Text);
                    Assert.Equal("小便器", Field<ScbGoodsType>(info, "scbGoodsType").Text);
                    Assert.True(Field<CheckBox>(info, "chkValueFlag").Checked);
                    Field<TextBox>(info, "txtInvoiceName").Text = "编辑测试标签（改）";
                    Field<TextBox>(info, "txtRemark").Text = "已改";
                    Field<CheckBox>(info, "chkValueFlag").Checked = false;
                    Click(info, "btnOK");
                })))
                {
                    // Edits the current row, which is the single row the search found.
                    Click(list, "tsbtnEdit");
                    Rethrow();
                    Assert.Equal(new[] { "编辑模具标签信息的保存操作成功完成了。" }, watcher.Messages);
                }

                DataRow row = Rows(list).Single();   // requeried
                // The ValueFlag of 0 shows that the cleared check box was saved along with the new
                // name and remarks.
                Assert.Equal("编辑测试标签（改）|已改|0|小便器",
                    string.Join("|", row["LayoutName"], row["Remarks"], row["ValueFlag"], row["goodstypename"]));
            }
            finally
            {
                list.Close();
                DeleteLayout(layoutID);
            }
        }

        [Fact]
        public void SaveAsStoresTheDesignAsANewLayout()
        {
            F_MST_013001 list = OpenList();
            int layoutID = 0;
            try
            {
                Field<TextBox>(list, "txtInvoiceName").Text = "坐便器模具标签";
                Assert.Equal(new[] { "坐便器模具标签" }, Search(list));
                // Three handlers run, in opening order. The designer comes from the double-click.
                // The item dialog comes from picking 产品名称 and is simply closed. The save-as dialog
                // comes from tsbtnSaveAs. The last two open while the designer's handler is still
                // running.
                using (ModalWatcher watcher = new ModalWatcher(
                    designer => Later(designer, () =>
                    {
                        Assert.Equal("编辑模具标签模板-坐便器模具标签", designer.Text);
                        PickPrintItem(designer, "产品名称");
                        Click(designer, "tsbtnSaveAs");
                        // After Save As returns, the designer holds the new layout's ID. It is
                        // captured here so the finally block can delete it.
                        layoutID = Field<int>(designer, "_invoiceLayoutID");
                        Assert.Equal("编辑模具标签模板-坐便器模具标签（另存）", designer.Text);
                        designer.Close();                                                     // saved: the list is requeried
                    }),
                    item => item.Close(),                                                     // the picked item's dialog
                    saveAs => Later(saveAs, () =>
                    {
                        Assert.Equal("标签另存为...", saveAs.Text);
                        PickSearchBox(Field<ScbGoodsType>(saveAs, "scbGoodsType"), "浴室家具");
                        Field<TextBox>(saveAs, "txtInvoiceName").Text = "坐便器模具标签（另存）";
                        Field<TextBox>(saveAs, "txtRemark").Text = "另存";
                        Click(saveAs, "btnOK");
                    })))
                {
                    // Row 0 is the single layout the search just found.
                    DoubleClick(Field<DataGridView>(list, "dgvInvoice"), 0);
                    Rethrow();
                    Assert.Equal(new[] { "另存模具标签格式的保存操作成功完成了。" }, watcher.Messages);
                }

                // A value other than 0 means a save happened.
                Assert.NotEqual(0, layoutID);
                // A value other than 1 means it created a new layout instead of overwriting layout
                // 1.
                Assert.NotEqual(1, layoutID);
                DataRow copy = Rows(list).Single(r => Convert.ToInt32(r["LayoutID"]) == layoutID);
                Assert.Equal("坐便器模具标签（另存）|另存|浴室家具",
                    string.Join("|", copy["LayoutName"], copy["Remarks"], copy["goodstypename"]));
                // The copy has layout 1's LayoutItemID:ItemCode pairs plus "7:M05" for the picked
                // item. Because layout 1 itself must still lack that pair, this also shows the
                // original was left unchanged.
                Assert.Equal(ItemCodes(GetLayout(1)).Concat(new[] { "7:M05" }), ItemCodes(GetLayout(layoutID)));
            }
            finally
            {
                list.Close();
                DeleteLayout(layoutID);
            }
        }

        [Fact]
        public void DesignerStaysOpenWhenTheSaveOnClosingUpdatesNothing()
        {
            int layoutID = AddLayout("保存失败测试标签", 4);
            F_MST_013001 list = OpenList();
            try
            {
                Field<TextBox>(list, "txtInvoiceName").Text = "保存失败测试";
                Assert.Single(Search(list));
                bool openAfterFailedSave = false;
                using (ModalWatcher watcher = new ModalWatcher(designer => Later(designer, () =>
                {
                    Click(designer, "tsbtnNewTextItem");
                    // The layout is removed through the service while the designer still has it
                    // open.
                    DeleteLayout(layoutID);                              // deleted meanwhile elsewhere
                    designer.Close();                                    // save: Yes, nothing is updated
                    // Read between the two closes, this records whether the failed save kept the
                    // designer open.
                    openAfterFailedSave = !designer.IsDisposed && designer.Visible;
                    designer.Close();
                })))
                {
                    Click(list, "tsbtnEditInvoice");
                    Rethrow();
                    // The second close produces no further message, so only two are recorded.
                    Assert.Equal(new[] { "当前页面的数据有过更改，请确认需要保存吗？", "编辑模具标签的保存操作没有更新任何数据，请确认该数据是否存在。" }, watcher.Messages);
                }
                Assert.True(openAfterFailedSave);
            }
            finally
            {
                list.Close();
                DeleteLayout(layoutID);
            }
        }

        [Fact]
        public void DeleteAsksThenRemovesTheLayout()
        {
            int layoutID = AddLayout("删除测试标签", 4);
            F_MST_013001 list = OpenList();
            try
            {
                Field<TextBox>(list, "txtInvoiceName").Text = "删除测试";
                Assert.Single(Search(list));
                // Answering No keeps the layout, which the next assertion checks.
                using (ModalWatcher watcher = new ModalWatcher { MessageAnswer = DialogResult.No })
                {
                    Click(list, "tsbtnDelete");
                    Assert.Equal(new[] { "是否删除当前选择模板。" }, watcher.Messages);
                }
                Assert.Single(Rows(list));
                // The default answer Yes lets the delete go through.
                using (ModalWatcher watcher = new ModalWatcher())
                {
                    Click(list, "tsbtnDelete");
                    Assert.Equal(new[] { "是否删除当前选择模板。", "模具标签模板的删除操作成功完成了。" }, watcher.Messages);
                }
                Assert.Empty(Rows(list));   // requeried
                // A deleted layout returns no header row from the service.
                Assert.Null(GetLayout(layoutID).Tables[0].Rows.Cast<DataRow>().FirstOrDefault());
            }
            finally
            {
                list.Close();
                // DeleteLayout checks whether the layout still exists, so here it does nothing.
                DeleteLayout(layoutID);
            }
        }

        [Fact]
        public void PreviewShowsOneLabelPerPageOrSeveralPerSheet()
        {
            F_MST_013001 list = OpenList();
            int pages = 0;
            List<int> previews = new List<int>();
            // Serves both print-preview dialogs. It waits until the preview has rendered at least
            // one page, records the count and closes the dialog. The pages counter is shared with
            // the preview handler, which resets it before each preview.
            Action<Form> countAndClose = dialog => Later(dialog, () =>
            {
                // Waits up to 500 × 10 ms for pages to be counted, then continues either way.
                WaitFor(() => pages > 0);
                previews.Add(pages);
                dialog.Close();
            });
            try
            {
                Field<TextBox>(list, "txtInvoiceName").Text = "坐便器模具标签";
                Search(list);
                using (new ModalWatcher(preview => Later(preview, () =>
                {
                    Assert.Equal("坐便器模具标签|坐便器【001001】|80mm×50mm", string.Join("|",
                        Field<TextBox>(preview, "txtInvoiceName").Text, Field<TextBox>(preview, "txtGoodsType").Text,
                        Field<TextBox>(preview, "txtInvoiceSize").Text));
                    Assert.False(Field<ToolStripButton>(preview, "tsbtnNext").Enabled);   // one page of samples
                    // Every rendered page raises PrintPage, in the preview dialogs as well as on
                    // the printer.
                    Field<LayoutBox>(preview, "lbxPreview").PrintDocument.PrintPage += (s, e) => pages++;

                    Field<NumericUpDown>(preview, "nmrPrintCopy").Value = 3;
                    pages = 0;
                    Click(preview, "tsbtnPrintPreview");
                    Field<RadioButton>(preview, "rbtnMultiPrint").Checked = true;
                    Field<NumericUpDown>(preview, "nmrPrintRecord").Value = 5;
                    Field<NumericUpDown>(preview, "nmrHorizontal").Value = 2;
                    Field<NumericUpDown>(preview, "nmrVertical").Value = 2;
                    pages = 0;
                    Click(preview, "tsbtnPrintPreview");
                    preview.Close();
                }), countAndClose, countAndClose))
                {
                    Click(list, "tsbtnPreviewInvoice");
                    Rethrow();
                }
                // Three copies at one label per page give 3 pages. Five labels at 2×2 = 4 per
                // sheet give ceil(5 / 4) = 2 pages.
                Assert.Equal(new[] { 3, 2 }, previews);   // 3 copies; 5 labels 2×2 per sheet
            }
            finally
            {
                list.Close();
            }
        }

        [Fact]
        public void PrintSendsTheLabelsToThePrinter()
        {
            F_MST_013001 list = OpenList();
            // Taken before printing so that only PDF files created by this test are counted.
            HashSet<string> before = PdfFiles();
            int pages = 0;
            try
            {
                Field<TextBox>(list, "txtInvoiceName").Text = "洗面器模具标签";
                Search(list);
                using (ModalWatcher watcher = new ModalWatcher(preview => Later(preview, () =>
                {
                    Field<LayoutBox>(preview, "lbxPreview").PrintDocument.PrintPage += (s, e) => pages++;
                    Field<NumericUpDown>(preview, "nmrPrintCopy").Value = 2;
                    Click(preview, "tsbtnPrint");
                    Field<RadioButton>(preview, "rbtnMultiPrint").Checked = true;
                    Field<NumericUpDown>(preview, "nmrPrintRecord").Value = 3;
                    Field<NumericUpDown>(preview, "nmrHorizontal").Value = 2;
                    Field<NumericUpDown>(preview, "nmrVertical").Value = 2;
                    Click(preview, "tsbtnPrint");
                    preview.Close();
                })))
                {
                    Click(list, "tsbtnPreviewInvoice");
                    Rethrow();
                    Assert.Empty(watcher.Messages);
                }
                // Two copies give 2 pages, and 3 labels fit on one 2×2 sheet, so 3 pages in total.
                Assert.Equal(3, pages);
                // Expects one new PDF with 2 pages and one with 1 page.
                AssertPrinted(before, 2, 1);   // 2 copies one per page; 3 labels on one sheet
            }
            finally
            {
                list.Close();
            }
        }

        [Fact]
        public void ReprintPrintsTheLabelOfAKnownBarcode()
        {
            Form form = Program.Create("F_MST_013006");
            form.Show();
            HashSet<string> before = PdfFiles();
            int pages = 0;
            // Subscribed before printing so that every page of the form's print job is counted.
            Field<LayoutBox>(form, "layoutBox").PrintDocument.PrintPage += (s, e) => pages++;
            try
            {
                Field<TextBox>(form, "txtBarcode").Text = "100000001";
                Field<TextBox>(form, "txtPrintCopies").Text = "2";
                using (ModalWatcher watcher = new ModalWatcher())
                {
                    Click(form, "btnPrint");
                    Assert.Empty(watcher.Messages);
                }
                // The copies box holds 2, so two pages are printed.
                Assert.Equal(2, pages);
                Assert.Equal("", Field<TextBox>(form, "txtBarcode").Text);   // ready for the next scan
                // After printing, the layout box still holds the product row found for the
                // barcode.
                DataTable data = (DataTable)Field<LayoutBox>(form, "layoutBox").DataSource;
                Assert.Equal("M-0101|ZB1001", data.Rows[0]["MouldCode"] + "|" + data.Rows[0]["GoodsCode"]);

                // The static call with a null owner prints one copy.
                Assert.True(F_MST_013006.PrintBarcode("100000003", 1, null));   // 洗面器's label, for other modules
                // Expects the form's 2-page job and the static call's 1-page job.
                AssertPrinted(before, 2, 1);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ReprintOfAnUnknownBarcodeOrOneWithoutLayoutShowsWhy()
        {
            Form form = Program.Create("F_MST_013006");
            form.Show();
            int printed = 0;
            // BeginPrint fires once for each print job that starts, so the count shows whether
            // printing began at all.
            Field<LayoutBox>(form, "layoutBox").PrintDocument.BeginPrint += (s, e) => printed++;
            try
            {
                // The barcodes cover one with no product and one whose goods type has no layout.
                // Each gets its own watcher, so Messages holds only that barcode's message.
                foreach (string barcode in new[] { "100000009", "100000004" })
                {
                    using (ModalWatcher watcher = new ModalWatcher())
                    {
                        Field<TextBox>(form, "txtBarcode").Text = barcode;
                        Click(form, "btnPrint");
                        Assert.Equal(new[] { barcode == "100000009" ? "条码【100000009】没有对应的产品。" : "此产品类别【浴室柜】没有对应的打印模板。" },
                            watcher.Messages);
                    }
                }
                // Neither barcode started a print job.
                Assert.Equal(0, printed);
                // An empty barcode returns false.
                Assert.False(F_MST_013006.PrintBarcode("", 1, null));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void PrintBarcodeThrowsClientPrintExceptionWithoutOwner()
        {
            // the silent form of the static call, with a printer that fails
            FieldInfo shared = typeof(F_MST_013006).GetField("_thisForm", BindingFlags.NonPublic | BindingFlags.Static);
            // The static field is pointed at a fresh form, so PrintBarcode prints through this
            // form's layout box, whose BeginPrint handler throws.
            F_MST_013006 silent = new F_MST_013006();
            shared.SetValue(null, silent);
            Field<LayoutBox>(silent, "layoutBox").PrintDocument.BeginPrint += (s, e) => { throw new InvalidOperationException("打印机故障"); };
            try
            {
                // With no owner the failure surfaces as ClientPrintException, which carries the
                // barcode.
                ClientPrintException error = Assert.Throws<ClientPrintException>(() => F_MST_013006.PrintBarcode("100000001", 1, null));
                Assert.Equal("100000001", error.Barcode);
                using (Form owner = new Form())
                using (ModalWatcher watcher = new ModalWatcher())
                {
                    owner.Show();
                    // With an owner the call returns false and shows the error text in a message
                    // box instead.
                    Assert.False(F_MST_013006.PrintBarcode("100000001", 1, owner));
                    Assert.Equal(new[] { "条码【100000001】打印失败：打印机故障" }, watcher.Messages);
                }
            }
            finally
            {
                // Resetting the field keeps later calls from reaching this disposed form.
                shared.SetValue(null, null);
                silent.Dispose();
            }
        }

        #region helpers

        /// <summary>The list as the example opens it.</summary>
        private static F_MST_013001 OpenList()
        {
            // Program.Create is expected to return the list's shared instance.
            Form form = Program.Create("F_MST_013001");
            Assert.Same(F_MST_013001.Instance, form);
            form.Show();
            return (F_MST_013001)form;
        }

        /// <summary>Presses 查询; returns the listed layout names.</summary>
        private static string[] Search(F_MST_013001 list)
        {
            Click(list, "tsbtnSearch");
            return Rows(list).Select(r => r["LayoutName"].ToString()).ToArray();
        }

        /// <summary>The rows the list shows.</summary>
        private static DataRow[] Rows(F_MST_013001 list)
        {
            DataGridView grid = Field<DataGridView>(list, "dgvInvoice");
            // Each grid row is mapped back to the DataRow it is bound to.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem).Row).ToArray();
        }

        /// <summary>Double-clicks a cell of the row (the row becomes the current one first).</summary>
        private static void DoubleClick(DataGridView grid, int row)
        {
            // Setting the current cell first matters because the double-click acts on the current
            // row. The protected OnCellDoubleClick is called by reflection to raise
            // CellDoubleClick as a real double-click would.
            grid.CurrentCell = grid.Rows[row].Cells[0];
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        /// <summary>Types into a goods-type box, presses Enter and picks the first row of F_GoodsType.</summary>
        private static void PickSearchBox(ScbSearchBox box, string text)
        {
            // The box must contain exactly one TextBox.
            TextBox txt = box.Controls.OfType<TextBox>().Single();
            txt.Text = text;
            // Enter opens the search form, and DoEvents lets it appear.
            UserInput.Enter(txt);
            Application.DoEvents();
            Form form = (Form)box.SearchForm;
            DataGridView grid = form.Controls.Find("dgvSelected", true).OfType<DataGridView>().Single();
            // The first visible cell is used because a DataGridView refuses a hidden cell as the
            // current cell.
            grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            form.Controls.Find("btnOK", true).OfType<Button>().Single().PerformClick();
            Application.DoEvents();
            // SearchedText must start with the typed text. For example, "洗面" is accepted when the
            // pick reads "洗面器".
            Assert.Equal(text, box.SearchedText.Substring(0, text.Length));
        }

        /// <summary>Picks a print item in the new row of the designer's item grid (文本数据) as a user does.</summary>
        private static void PickPrintItem(Form designer, string itemName)
        {
            DataGridView grid = Field<DataGridView>(designer, "dgvText");
            UserInput.Choose(grid, grid.NewRowIndex, "InvoiceItemName", itemName);
            // A LayoutItemID value shows the pick was accepted into the row.
            Assert.NotEqual(DBNull.Value, grid.CurrentRow.Cells["LayoutItemID"].Value);
        }

        /// <summary>Runs the action in the modal form's own loop; a failure closes the form and fails the test.</summary>
        private void Later(Form form, Action action)
        {
            // BeginInvoke queues the action on the form's thread, so it runs once the modal loop
            // pumps, after the watcher's tick has returned. Closing the form on a failure lets the
            // outer click return instead of waiting on an open dialog.
            form.BeginInvoke((Action)(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    _failures.Add(ex);
                    form.Close();
                }
            }));
        }

        private void Rethrow()
        {
            if (_failures.Count > 0)
            {
                // Wraps every collected failure, not just the first.
                throw new AggregateException(_failures);
            }
        }

        private static void WaitFor(Func<bool> condition)
        {
            // Waits at most 500 × 10 ms, about 5 s. It never throws on timeout, so the caller's
            // assertions report the failure.
            for (int i = 0; i < 500 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        private static void Click(Control owner, string name)
        {
            object control = Field<object>(owner, name);
            // Tool-strip buttons and plain Buttons both have PerformClick. Any other control type
            // fails the cast.
            if (control is ToolStripItem item)
            {
                item.PerformClick();
            }
            else
            {
                ((Button)control).PerformClick();
            }
        }

        private static T Field<T>(object owner, string name)
        {
            // Reads a private instance field of the owner's runtime type. Fields declared private
            // in a base class are not found. A missing name throws on GetValue, and an int field
            // is unboxed here.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static ClientRequestEntity Request(string name)
        {
            // Every request goes to the same service namespace.
            return new ClientRequestEntity { NameSpace = "MouldLableLayout", Name = name };
        }

        private static DataSet GetLayout(int layoutID)
        {
            ClientRequestEntity request = Request("GetMouldLablePrintLayout");
            request.Properties["LayoutID"] = layoutID;
            // The returned set has the layout header in table 0 and its items in table 1.
            return SystemModuleProxy.Service.DoBarCodePrint(request).Data;
        }

        private static string[] ItemCodes(DataSet layout)
        {
            return layout.Tables[1].Rows.Cast<DataRow>().Select(r => r["LayoutItemID"] + ":" + r["ItemCode"]).ToArray();
        }

        /// <summary>Saves a copy of layout 1 (坐便器模具标签) under another name and goods type, as the designer saves a new one.</summary>
        private static int AddLayout(string name, int goodsTypeID)
        {
            // The header is rewritten with LayoutID 0, the new name and the new goods type. The
            // item rows in table 1 are sent unchanged.
            DataSet layout = GetLayout(1);
            DataRow header = layout.Tables[0].Rows[0];
            header["LayoutID"] = 0;
            header["LayoutName"] = name;
            header["GoodsTypeID"] = goodsTypeID;
            ClientRequestEntity request = Request("SaveAddMouldLablePrintLayoutData");
            request.Data = layout;
            int layoutID = Convert.ToInt32(SystemModuleProxy.Service.DoBarCodePrint(request).Result);
            // The new ID must differ from layout 1, which is also the lowest ID that DeleteLayout
            // will delete.
            Assert.True(layoutID > 1);
            return layoutID;
        }

        private static void DeleteLayout(int layoutID)
        {
            // IDs of 1 or less are skipped, so 0 (nothing was created) and layout 1 (the shared
            // source) are never deleted. The existence check makes repeated calls do nothing.
            if (layoutID > 1 && GetLayout(layoutID).Tables[0].Rows.Count > 0)
            {
                ClientRequestEntity request = Request("DeleteMouldLablePrintLayout");
                request.Properties["LayoutID"] = layoutID;
                Assert.Equal(Constant.ServiceResultStatus.Success, SystemModuleProxy.Service.DoBarCodePrint(request).Status);
            }
        }

        private static string PdfFolder
        {
            // If HOME is unset, the folder falls back to "PDF" relative to the current directory.
            get { return Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "", "PDF"); }
        }

        private static HashSet<string> PdfFiles()
        {
            // A missing folder counts as holding no files.
            return Directory.Exists(PdfFolder) ? new HashSet<string>(Directory.GetFiles(PdfFolder, "*.pdf")) : new HashSet<string>();
        }

        /// <summary>Waits (up to a minute) for new PDF files of the CUPS PDF printer with these page counts.</summary>
        private static void AssertPrinted(HashSet<string> before, params int[] pages)
        {
            List<int> found = new List<int>();
            // Polls 600 × 100 ms, which is 60 s.
            for (int i = 0; i < 600; i++)
            {
                found = PdfFiles().Except(before).Select(PageCount).Where(n => n > 0).ToList();
                // Passes when each expected page count appears among the new files at least as
                // often as it is expected. For example, expected {2, 1} is met by found {1, 2, 1},
                // since extra files are allowed.
                if (pages.All(p => found.Count(n => n == p) >= pages.Count(q => q == p)))
                {
                    return;
                }
                Thread.Sleep(100);
            }
            // After the timeout, sorted lists are compared so the failure shows the expected and
            // found counts.
            Assert.Equal(pages.OrderBy(p => p), found.OrderBy(p => p));
        }

        /// <summary>Pages of a finished PDF (the page tree's /Count), 0 while it is being written.</summary>
        private static int PageCount(string file)
        {
            try
            {
                string text = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(file));
                // A file that does not yet end in %%EOF counts as unfinished, and the caller's n >
                // 0 filter excludes it.
                if (!text.TrimEnd().EndsWith("%%EOF"))
                {
                    return 0;
                }
                // Intermediate page-tree nodes also carry /Count, and the root's value is the
                // largest, so the maximum gives the total page count.
                return Regex.Matches(text, @"/Count\s+(\d+)").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).DefaultIfEmpty(0).Max();
            }
            catch (IOException)
            {
                // A file still locked by its writer counts as unfinished.
                return 0;
            }
        }

        #endregion
    }
}
