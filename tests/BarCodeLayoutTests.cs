/*
 * Drives the bar-code print layout forms end to end: each test opens the layout list through
 * Program.Create, presses its tool-strip items with PerformClick, and answers the modal dialogs
 * that follow through a ModalWatcher built from per-dialog handlers. Controls are reached through
 * their private fields by reflection (Field), so the tests depend on the forms' field names.
 * Handlers are wrapped by Later, which stores the first failing step in _failure and closes that
 * dialog, so after the pressing call returns each test calls Rethrow before checking
 * watcher.Messages or the stored data. Tests that change data first create their own layout
 * through the service, and each closes its form in a finally block.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
    /// The bar-code print layouts F_MST_012001–012006, driven as a user drives them from the example:
    /// buttons pressed with PerformClick, modal dialogs answered through ModalWatcher handlers.
    /// Each test makes its own layouts where it changes data (the stand-in server's data lives per process).
    /// </summary>
    public class BarCodeLayoutTests
    {
        /// <summary>
        /// First exception thrown by any Later step in this test; the ?? in Later keeps the
        /// earliest one, and Rethrow reports it once the modal chain has unwound. xUnit makes a new
        /// instance for each test, so the field starts null every time.
        /// </summary>
        private Exception _failure;

        public BarCodeLayoutTests()
        {
            // Runs before every test; asserting the sign-in makes a failed sign-in fail the test
            // at once instead of surfacing later as empty lists or service errors.
            Assert.True(LogInStandIn.SignIn("admin"));
        }

        [Fact]
        public void QueryFiltersByNameGoodsTypeLogoAndValidFlag()
        {
            F_MST_012001 list = OpenList();
            try
            {
                // The name filter alone: with every other criterion at its default only the one
                // layout whose name contains the typed text is listed.
                Field<TextBox>(list, "txtInvoiceName").Text = "通用";
                Press(list, "tsbtnSearch");
                Assert.Equal(new[] { "坐便器条码（通用）" }, Names(list));

                Field<TextBox>(list, "txtInvoiceName").Text = "";
                // A goods-type criterion is set as a one-row table shaped like the search box's
                // own result (see GoodsType).
                Field<ScbGoodsType>(list, "scbGoodsType").CheckedData = GoodsType("001002");
                Press(list, "tsbtnSearch");
                // With the valid-flag box at its default the invalid layout is left out; setting
                // the flag to NULL on the next lines widens the query so it is listed.
                Assert.DoesNotContain("洗面器条码（旧）", Names(list));   // not valid
                Field<ChkFlagCheckBox>(list, "chkValueFlag").FlagBoxChecked = FlagCheckBoxChecked.NULL;
                Press(list, "tsbtnSearch");
                Assert.Contains("洗面器条码（旧）", Names(list));
                // Whatever the valid flag, every listed row must still match the goods type code.
                Assert.All(Listed(list).Rows.Cast<DataRow>(), r => Assert.Equal("001002", r["GoodsTypeCode"]));

                Field<ScbGoodsType>(list, "scbGoodsType").ClearValue();
                CkcCheckedComboBox logos = Field<CkcCheckedComboBox>(list, "ckcLogo");
                // Finds the combo item whose LogoID is 1; First throws if the list has no such
                // logo, which fails the test.
                logos.SelectedIndex = Enumerable.Range(0, logos.Items.Count).First(i => Equals(((DataRowView)logos.Items[i])["LogoID"], 1));
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, which
                // WinForms raises only for user changes, so the protected raiser is invoked by
                // reflection to make the form react as it would to a pick.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(logos, new object[] { EventArgs.Empty });   // the user picks 澜莱
                Press(list, "tsbtnSearch");
                Assert.Contains("坐便器条码（澜莱）", Names(list));
                Assert.All(Listed(list).Rows.Cast<DataRow>(), r => Assert.Equal(1, r["LogoID"]));
            }
            finally
            {
                // Closing in finally keeps a failed assertion from leaving the list open for the
                // next test, since the tests run one after another on shared windows.
                list.Close();
            }
        }

        [Fact]
        public void NewLayoutIsDesignedSavedAndListed()
        {
            F_MST_012001 list = OpenList();
            try
            {
                // Captured by the handlers and checked after the watcher is disposed, because
                // assertions inside a handler only reach the test through _failure.
                string previewedLogo = null;
                int cutID = 0;
                // The handlers follow the order in which the dialogs open during the single Press
                // below: the add dialog, the designer it leads to, three item dialogs opened by
                // the three picks, then the print preview.
                using (ModalWatcher watcher = new ModalWatcher(
                    Later(add =>
                    {
                        ScbGoodsType goodsType = Field<ScbGoodsType>(add, "scbGoodsType");
                        FtcFilterComboBox logo = Field<FtcFilterComboBox>(add, "ftcLogo");
                        goodsType.CheckedData = GoodsType("001001");   // 坐便器 + 澜莱 has a layout already
                        logo.SelectedValue = 1;
                        // This first save uses a goods type and logo pair that already has a
                        // layout; it must be refused, and that refusal is the first expected
                        // message.
                        Field<Button>(add, "btnSave").PerformClick();
                        goodsType.CheckedData = GoodsType("002001");
                        logo.SelectedValue = 2;
                        // The name is filled in from the goods type name and the logo text once
                        // both are chosen, so it is checked before the size is set.
                        Assert.Equal("浴室柜【莱沃【L02】】", Field<TextBox>(add, "txtInvoiceName").Text);
                        Field<NumericUpDown>(add, "numerWidth").Value = 80;
                        Field<NumericUpDown>(add, "numerHeight").Value = 50;
                        Field<Button>(add, "btnSave").PerformClick();
                    }),
                    Later(designer =>
                    {
                        // The designer shows the size chosen in the add dialog, 80 and 50 giving
                        // "80mm×50mm".
                        Assert.Equal("80mm×50mm", Field<TextBox>(designer, "txtInvoiceSize").Text);
                        Press(designer, "tsbtnNewTextItem");
                        PickItem(designer, "条码");
                        PickItem(designer, "产品名称");
                        PickItem(designer, "产品编码");
                        LayoutBox box = Field<LayoutBox>(designer, "lbxInvoice");
                        DataGridView items = Field<DataGridView>(designer, "dgvText");
                        // Maps each filled grid row to its layout item through the LayoutItemID
                        // cell; the new-row placeholder has no item and is skipped, so picked
                        // holds the three items in pick order.
                        LayoutItem[] picked = items.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                            .Select(r => box.GetItem(Convert.ToInt32(r.Cells["LayoutItemID"].Value))).ToArray();
                        box.ClearSelection();
                        box.SelectItemSingle(picked[2], true);
                        // Cut and paste of the third item gives it a new ID; the old ID is kept in
                        // cutID so the stored layout can be checked not to contain it.
                        Press(designer, "tsbtnCut");                   // 剪切 then 粘贴: the item comes back under a new ID
                        Press(designer, "tsbtnPaste");
                        Assert.Null(box.GetItem(picked[2].ID));
                        cutID = picked[2].ID;
                        // The second item is moved 10 away from the first so that the left
                        // alignment has something to change.
                        picked[1].Left = picked[0].Left + 10;
                        box.ClearSelection();
                        box.SelectItemSingle(picked[0], true);
                        box.SelectItemSingle(picked[1], true);
                        // Both items are selected with the first one first, so aligning left moves
                        // the second onto the first one's Left.
                        Press(designer, "tsbtnAlignmentLeft");         // 左对齐 to the first selected item
                        Assert.Equal(picked[0].Left, picked[1].Left);
                        // Opens the preview dialog answered by the last handler, which records the
                        // logo text it shows.
                        Press(designer, "tsbtnPrintPreview");
                        Press(designer, "tsbtnSave");
                        designer.Close();
                    }),
                    Close, Close, Close,   // the item dialogs that picking opens
                    Later(preview => { previewedLogo = Field<TextBox>(preview, "txtLogo").Text; preview.Close(); })))
                {
                    // The whole dialog chain runs inside this call; it returns only when the add
                    // dialog and everything nested in it have closed.
                    Press(list, "tsbtnAddInvoice");
                    // Rethrow comes before the message check so a failed step is reported as
                    // itself rather than as a message mismatch.
                    Rethrow();
                    Assert.Equal(new[] { "不允许进行该操作，原因：在该产品类别和商标中已存在打印模板。", "新建条码打印格式的保存操作成功完成了。" }, watcher.Messages);
                }

                Assert.Equal("莱沃【L02】", previewedLogo);
                // Single fails if the new name is missing or listed twice.
                DataRow listed = Listed(list).Select("LayoutName = '浴室柜【莱沃【L02】】'").Single();
                // Width and Height come back as decimals, so the expected values are 80m and 50m
                // and not ints.
                Assert.Equal(new object[] { "002001", 2, 80m, 50m }, new[] { listed["GoodsTypeCode"], listed["LogoID"], listed["Width"], listed["Height"] });
                DataSet stored = Layout((int)listed["LayoutID"]);
                // Items are stored in pick order, with the pasted item last; the third entry is
                // the one that was cut and pasted.
                Assert.Equal(new[] { "B01:2", "B04:0", "B03:0" }, stored.Tables[1].Rows.Cast<DataRow>().Select(r => r["ItemCode"] + ":" + r["ItemStyle"]));
                LayoutBox box = new LayoutBox(LayoutMode.Print);
                // The saved bytes must load into a fresh print-mode box, and each stored
                // LayoutItemID must resolve to a text item bound to the column picked for it.
                Assert.True(box.ReadLayout((byte[])stored.Tables[0].Rows[0]["LayoutData"]));
                Assert.Equal("Barcode", ((TextItem)box.GetItem((int)stored.Tables[1].Rows[0]["LayoutItemID"])).DataMember);
                Assert.Equal("GoodsName", ((TextItem)box.GetItem((int)stored.Tables[1].Rows[1]["LayoutItemID"])).DataMember);
                // The pasted item is stored under a new ID, not the one it had before the cut.
                Assert.NotEqual(cutID, (int)stored.Tables[1].Rows[2]["LayoutItemID"]);
                Assert.Equal("GoodsCode", ((TextItem)box.GetItem((int)stored.Tables[1].Rows[2]["LayoutItemID"])).DataMember);
            }
            finally
            {
                list.Close();
            }
        }

        [Fact]
        public void LayoutInfoIsEdited()
        {
            // A dedicated layout (goods type ID 6, logo ID 1) so that editing it leaves the shared
            // example data unchanged.
            int layoutID = AddLayout("条码测试编辑", 6, 1);
            F_MST_012001 list = OpenList();
            try
            {
                Select(list, "条码测试编辑");
                using (ModalWatcher watcher = new ModalWatcher(Later(edit =>
                {
                    // The edit dialog opens on the selected row and shows its goods type by name.
                    Assert.Equal("浴室柜", Field<ScbGoodsType>(edit, "scbGoodsType").Text);
                    Field<TextBox>(edit, "txtInvoiceName").Text = "条码测试已编辑";
                    Field<TextBox>(edit, "txtRemark").Text = "已编辑";
                    // Clearing the valid flag is what makes the layout vanish from the default
                    // requery checked below.
                    Field<CheckBox>(edit, "chkValueFlag").Checked = false;
                    Field<Button>(edit, "btnOK").PerformClick();
                })))
                {
                    Press(list, "tsbtnEdit");
                    Rethrow();
                    Assert.Equal(new[] { "编辑条码打印信息的保存操作成功完成了。" }, watcher.Messages);
                }

                // The list is queried again after the edit, and its default filter lists valid
                // layouts only.
                Assert.DoesNotContain("条码测试已编辑", Names(list));   // requeried: valid ones only
                DataRow info = Layout(layoutID).Tables[0].Rows[0];
                // The header read back from the service holds the new name, remark and flag, with
                // ValueFlag stored as the string "0" and the goods type and logo unchanged.
                Assert.Equal(new object[] { "条码测试已编辑", "已编辑", "0", 6, 1 },
                    new[] { info["LayoutName"], info["Remarks"], info["ValueFlag"], info["GoodsTypeID"], info["LogoID"] });
            }
            finally
            {
                list.Close();
            }
        }

        [Fact]
        public void LayoutIsSavedAsANewOneFromTheDesigner()
        {
            F_MST_012001 list = OpenList();
            try
            {
                // The source layout stays in the list afterwards; saving as a new one must not
                // change it.
                Select(list, "坐便器条码（通用）");
                string title = null;
                // Handler order: the designer opened by the double-click, the item dialog opened
                // by the pick, then the save-as dialog opened inside the designer's save-as.
                using (ModalWatcher watcher = new ModalWatcher(
                    Later(designer =>
                    {
                        PickItem(designer, "产品名称");
                        Press(designer, "tsbtnSaveAs");
                        // Read after the save-as dialog has closed, so the caption already names
                        // the new layout.
                        title = designer.Text;
                        designer.Close();
                    }),
                    Close,   // the picked item's dialog
                    Later(saveAs =>
                    {
                        Field<ScbGoodsType>(saveAs, "scbGoodsType").CheckedData = GoodsType("001002");
                        Field<FtcFilterComboBox>(saveAs, "ftcLogo").SelectedValue = 2;
                        Field<Button>(saveAs, "btnOK").PerformClick();
                    })))
                {
                    DataGridView grid = Field<DataGridView>(list, "dgvInvoice");   // double-click opens the designer
                    // DataGridView has no public way to raise a cell double-click, so the
                    // protected raiser is called for the current row.
                    typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, grid.CurrentCell.RowIndex) });
                    Rethrow();
                    Assert.Equal(new[] { "另存条码打印格式的保存操作成功完成了。" }, watcher.Messages);
                }

                // The designer's caption changes to the name built from the goods type and logo
                // chosen in the save-as dialog.
                Assert.Equal("编辑条码打印模板-洗面器【莱沃【L02】】", title);
                DataRow listed = Listed(list).Select("LayoutName = '洗面器【莱沃【L02】】'").Single();
                Assert.Equal(new object[] { "001002", 2 }, new[] { listed["GoodsTypeCode"], listed["LogoID"] });
                DataSet copy = Layout((int)listed["LayoutID"]), original = Layout(2);
                // The copy holds the original's item codes in their order plus the item picked
                // before the save-as, appended last as "B04".
                Assert.Equal(original.Tables[1].Rows.Cast<DataRow>().Select(r => r["ItemCode"]).Concat(new[] { "B04" }), copy.Tables[1].Rows.Cast<DataRow>().Select(r => r["ItemCode"]));
                Assert.Contains("坐便器条码（通用）", Names(list));
            }
            finally
            {
                list.Close();
            }
        }

        [Fact]
        public void DesignerStaysOpenWhenTheSaveOnClosingUpdatesNothing()
        {
            // A dedicated layout so that deleting it through the service in the middle of the test
            // leaves the shared data intact.
            int layoutID = AddLayout("条码测试保存失败", 3, 2);
            F_MST_012001 list = OpenList();
            try
            {
                Select(list, "条码测试保存失败");
                bool openAfterFailedSave = false;
                using (ModalWatcher watcher = new ModalWatcher(Later(designer =>
                {
                    // Adding an item marks the designer as changed, so closing it asks whether to
                    // save.
                    Press(designer, "tsbtnNewTextItem");
                    ClientRequestEntity delete = new ClientRequestEntity { NameSpace = "InvoiceLayout", Name = "DeleteBarCodePrintLayout" };
                    delete.Properties["LayoutID"] = layoutID;
                    // Deletes the layout behind the open designer through the service, so the save
                    // triggered by closing finds no row to update.
                    SystemModuleProxy.Service.DoBarCodePrint(delete);   // deleted meanwhile elsewhere
                    // The save prompt is answered with the watcher's default; the save then
                    // reports that nothing was updated and the designer stays open.
                    designer.Close();                                    // save: Yes, nothing is updated
                    // Captured here because after the second Close below the designer may be
                    // disposed.
                    openAfterFailedSave = !designer.IsDisposed && designer.Visible;
                    // The second Close ends the designer so that Press returns; watcher.Messages
                    // shows it asks nothing further.
                    designer.Close();
                })))
                {
                    Press(list, "tsbtnEditInvoice");
                    Rethrow();
                    // Exactly the save prompt followed by the nothing-updated message; no success
                    // message may appear.
                    Assert.Equal(new[] { "当前页面的数据有过更改，请确认需要保存吗？", "编辑条码打印的保存操作没有更新任何数据，请确认该数据是否存在。" }, watcher.Messages);
                }
                Assert.True(openAfterFailedSave);
            }
            finally
            {
                list.Close();
            }
        }

        [Fact]
        public void LayoutIsDeletedAfterAsking()
        {
            int layoutID = AddLayout("条码测试删除", 3, 2);
            F_MST_012001 list = OpenList();
            try
            {
                Select(list, "条码测试删除");
                // No handlers: the delete confirmation and the result are message boxes the
                // watcher answers and records on its own.
                using (ModalWatcher watcher = new ModalWatcher())
                {
                    Press(list, "tsbtnDelete");
                    Assert.Equal(new[] { "是否删除当前选择条码打印模板。", "条码打印模板的删除操作成功完成了。" }, watcher.Messages);
                }
                Assert.DoesNotContain("条码测试删除", Names(list));
                // After a delete the header table comes back with no rows.
                Assert.Empty(Layout(layoutID).Tables[0].Rows);
            }
            finally
            {
                list.Close();
            }
        }

        [Fact]
        public void LayoutIsPreviewedOnePerPageOrSeveralPerSheet()
        {
            F_MST_012001 list = OpenList();
            try
            {
                Select(list, "坐便器条码（澜莱）");
                // pages counts PrintPage events on the preview's box; single keeps the count of
                // the first run.
                int pages = 0, single = 0;
                using (ModalWatcher watcher = new ModalWatcher(
                    Later(preview =>
                    {
                        Assert.Equal(new[] { "坐便器条码（澜莱）", "澜莱", "60mm×40mm" },
                            new[] { "txtInvoiceName", "txtLogo", "txtInvoiceSize" }.Select(n => Field<TextBox>(preview, n).Text));
                        LayoutBox box = Field<LayoutBox>(preview, "lbxPreview");
                        // Each printed or previewed page raises PrintPage once, so the counter
                        // gives the number of pages produced.
                        box.PrintDocument.PrintPage += (s, e) => pages++;
                        // One record per page with 3 copies gives 3 pages.
                        Field<NumericUpDown>(preview, "nmrPrintCopy").Value = 3;
                        Press(preview, "tsbtnPrintPreview");
                        single = pages;
                        pages = 0;
                        // Several per sheet: 5 records on a 2×2 grid fill 4 places on the first
                        // sheet and 1 on the second, so 2 pages.
                        Field<RadioButton>(preview, "rbtnMultiPrint").Checked = true;
                        Field<NumericUpDown>(preview, "nmrPrintRecord").Value = 5;
                        Field<NumericUpDown>(preview, "nmrHorizontal").Value = 2;
                        Field<NumericUpDown>(preview, "nmrVertical").Value = 2;
                        Press(preview, "tsbtnPrintPreview");
                        preview.Close();
                    }),
                    Later(dialog => { Pump(() => pages == 3); dialog.Close(); }),
                    Later(dialog => { Pump(() => pages == 2); dialog.Close(); })))
                {
                    Press(list, "tsbtnPreviewInvoice");
                    Rethrow();
                    Assert.Empty(watcher.Messages);
                }
                // 3 pages for the single run, 2 for the 2×2 run.
                Assert.Equal(new[] { 3, 2 }, new[] { single, pages });
            }
            finally
            {
                list.Close();
            }

            // a caller's data: one page per row, paged with the arrows
            DataSet data = new DataSet();
            data.Tables.Add("Data").Columns.Add("GoodsCode");
            data.Tables[0].Rows.Add("A1");
            data.Tables[0].Rows.Add("A2");
            data.Tables[0].Rows.Add("A3");
            // Opened directly with a caller's DataSet of three rows, one page per row, showing
            // layout 2.
            using (F_MST_012005 paged = new F_MST_012005 { LayoutID = 2, DataSource = data })
            {
                paged.Show();
                LayoutBox box = Field<LayoutBox>(paged, "lbxPreview");
                Press(paged, "tsbtnNext");
                // Next from the first page moves to page 2.
                Assert.Equal(2, box.CurrentPageNum);
                Press(paged, "tsbtnLast");
                Assert.Equal(new[] { 3, 3 }, new[] { box.CurrentPageNum, box.TotalPageNum });
                // On the last page Next is disabled while Previous stays enabled.
                Assert.False(Field<ToolStripItem>(paged, "tsbtnNext").Enabled);
                Assert.True(Field<ToolStripItem>(paged, "tsbtnPrevious").Enabled);
            }
        }

        [Fact]
        public void LayoutIsPrintedToThePdfPrinter()
        {
            // Print jobs are counted as files in this folder under the user profile; the count
            // taken before is the baseline.
            string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            int before = Directory.Exists(pdfs) ? Directory.GetFiles(pdfs).Length : 0;
            F_MST_012001 list = OpenList();
            try
            {
                Select(list, "坐便器条码（通用）");
                int single = 0, pages = 0;
                using (ModalWatcher watcher = new ModalWatcher(Later(preview =>
                {
                    Field<LayoutBox>(preview, "lbxPreview").PrintDocument.PrintPage += (s, e) => pages++;
                    // As in the preview test: 2 copies give 2 pages, and 5 records on a 2×2 sheet
                    // give 2 pages.
                    Field<NumericUpDown>(preview, "nmrPrintCopy").Value = 2;
                    Press(preview, "tsbtnPrint");
                    single = pages;
                    pages = 0;
                    Field<RadioButton>(preview, "rbtnMultiPrint").Checked = true;
                    Field<NumericUpDown>(preview, "nmrPrintRecord").Value = 5;
                    Field<NumericUpDown>(preview, "nmrHorizontal").Value = 2;
                    Field<NumericUpDown>(preview, "nmrVertical").Value = 2;
                    Press(preview, "tsbtnPrint");
                    preview.Close();
                })))
                {
                    Press(list, "tsbtnPreviewInvoice");
                    Rethrow();
                    Assert.Empty(watcher.Messages);
                }
                Assert.Equal(new[] { 2, 2 }, new[] { single, pages });
                // Files appear after the jobs are spooled, so the folder is polled for up to 30 s
                // for at least two new ones.
                Assert.True(Pump(() => Directory.Exists(pdfs) && Directory.GetFiles(pdfs).Length >= before + 2, 30000), "two print jobs land in " + pdfs);
            }
            finally
            {
                list.Close();
            }
        }

        [Fact]
        public void BarCodeIsReprintedOrTheServersReasonShown()
        {
            // The reprint form is created and shown like any other, with its print box reached
            // through its field.
            Form form = Program.Create("F_MST_012006");
            try
            {
                form.Show();
                LayoutBox box = Field<LayoutBox>(form, "layoutBox");
                int pages = 0;
                box.PrintDocument.PrintPage += (s, e) => pages++;
                using (ModalWatcher watcher = new ModalWatcher())
                {
                    Reprint(form, "100000001");
                    // A known barcode prints one page and binds the goods row it found to the box.
                    Assert.Equal(1, pages);
                    Assert.Equal("连体坐便器", ((DataTable)box.DataSource).Rows[0]["GoodsName"]);
                    Assert.Empty(watcher.Messages);

                    // An unknown barcode and one whose goods type has no layout each show the
                    // server's reason and print nothing, so the page count stays at 1.
                    Reprint(form, "100000009");
                    Reprint(form, "100000003");
                    Assert.Equal(1, pages);
                    Assert.Equal(new[] { "条码【100000009】没有对应的产品。", "此产品类别【洗面器】没有对应的打印模板。" }, watcher.Messages);
                }
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void PrintBarcodePrintsTheServersCopiesAndThrowsWithoutOwner()
        {
            // An empty barcode returns false without printing.
            Assert.False(F_MST_012006.PrintBarcode("", 1, null));
            // The static _thisForm is read only after a first PrintBarcode call, and its box is
            // where the printing happens.
            LayoutBox box = Field<LayoutBox>(typeof(F_MST_012006).GetField("_thisForm", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null), "layoutBox");
            int pages = 0;
            System.Drawing.Printing.PrintPageEventHandler count = (s, e) => pages++;
            System.Drawing.Printing.PrintEventHandler fail = (s, e) => throw new InvalidOperationException("打印机没有响应");
            box.PrintDocument.PrintPage += count;
            try
            {
                Assert.True(F_MST_012006.PrintBarcode("100000001", 1, null));
                // Two pages for one call, because the copies come from the server's data for this
                // barcode and not from the argument 1.
                Assert.Equal(2, pages);   // printcopies of 100000001

                // Throwing from BeginPrint makes the print fail the way an unresponsive printer
                // would.
                box.PrintDocument.BeginPrint += fail;
                // Without an owner form the failure comes back as a ClientPrintException that
                // carries the barcode.
                ClientPrintException error = Assert.Throws<ClientPrintException>(() => F_MST_012006.PrintBarcode("100000001", 1, null));
                Assert.Equal("100000001", error.Barcode);
                using (Form owner = new Form { Text = "调用画面" })
                using (ModalWatcher watcher = new ModalWatcher())
                {
                    // With an owner the same failure is shown as a message box with the
                    // exception's text, and the call returns false.
                    Assert.False(F_MST_012006.PrintBarcode("100000001", 1, owner));
                    Assert.Equal(new[] { error.Message }, watcher.Messages);
                }
            }
            finally
            {
                // The form is static and outlives this test, so both handlers are removed here to
                // keep later tests' page counts unaffected.
                box.PrintDocument.PrintPage -= count;
                box.PrintDocument.BeginPrint -= fail;
            }
        }

        #region helpers

        /// <summary>The list as the example opens it, queried once</summary>
        private static F_MST_012001 OpenList()
        {
            // Opens the list through the same factory the example uses, then searches once so the
            // grid is filled before the test starts.
            F_MST_012001 list = (F_MST_012001)Program.Create("F_MST_012001");
            list.Show();
            Press(list, "tsbtnSearch");
            return list;
        }

        /// <summary>
        /// The grid is bound directly to a DataTable, so the cast reads what the last query
        /// returned.
        /// </summary>
        private static DataTable Listed(F_MST_012001 list) => (DataTable)Field<DataGridView>(list, "dgvInvoice").DataSource;

        /// <summary>
        /// Names in grid-table order; the cast to string throws if a row has no name.
        /// </summary>
        private static string[] Names(F_MST_012001 list) => Listed(list).Rows.Cast<DataRow>().Select(r => (string)r["LayoutName"]).ToArray();

        private static void Select(F_MST_012001 list, string layoutName)
        {
            DataGridView grid = Field<DataGridView>(list, "dgvInvoice");
            // Single throws unless exactly one row has this name; making its name cell current
            // selects the row the edit, delete and preview buttons act on.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => layoutName.Equals(r.Cells["LayoutName"].Value)).Cells["LayoutName"];
        }

        /// <summary>A goods type as its search box returns it</summary>
        private static DataTable GoodsType(string code)
        {
            // Takes the full goods type table and keeps the row with the code, in the same schema,
            // the way the search box returns a pick.
            DataTable all = SystemModuleProxy.Service.GetGoodsType(1, 1);
            // Clone copies only the schema, so ImportRow can bring in the one matching row.
            DataTable picked = all.Clone();
            picked.ImportRow(all.Select("GoodsTypeCode = '" + code + "'").Single());
            return picked;
        }

        /// <summary>The stored layout: T0 header (0 rows when gone), T1 items</summary>
        private static DataSet Layout(int layoutID)
        {
            // The same service call the forms use; the returned DataSet is read directly by the
            // tests.
            ClientRequestEntity request = new ClientRequestEntity { NameSpace = "InvoiceLayout", Name = "GetBarCodePrintLayout" };
            request.Properties["LayoutID"] = layoutID;
            return SystemModuleProxy.Service.DoBarCodePrint(request).Data;
        }

        /// <summary>Saves an empty 60×40 layout as the designer does and returns its ID</summary>
        private static int AddLayout(string name, int goodsTypeID, int logoID)
        {
            // Layout(0) is used only for the header table's columns; Copy detaches it, because a
            // DataTable can belong to only one DataSet and it is added to the request's below.
            DataTable header = Layout(0).Tables[0].Copy();
            header.Rows.Add(header.NewRow());
            header.Rows[0]["LayoutID"] = 0;
            header.Rows[0]["LayoutName"] = name;
            // An empty edit-mode box gives the bytes of a layout with no items.
            header.Rows[0]["LayoutData"] = new LayoutBox(LayoutMode.Edit).WriteLayout();
            header.Rows[0]["GoodsTypeID"] = goodsTypeID;
            header.Rows[0]["LogoID"] = logoID;
            header.Rows[0]["Width"] = 60;
            header.Rows[0]["Height"] = 40;
            ClientRequestEntity request = new ClientRequestEntity { NameSpace = "InvoiceLayout", Name = "SaveAddBarCodePrintLayoutData", Data = new DataSet() };
            request.Data.Tables.Add(header);
            // The service's Result carries the new layout's ID.
            return Convert.ToInt32(SystemModuleProxy.Service.DoBarCodePrint(request).Result);
        }

        /// <summary>Picks a print item in the new row of the designer's 文本数据 grid as a user does, which adds the bound layout item</summary>
        private static void PickItem(Form designer, string itemName)
        {
            DataGridView grid = Field<DataGridView>(designer, "dgvText");
            // Choosing in the new row adds a grid row and the layout item bound to the chosen
            // print item; in the designer this also opens an item dialog, which the callers answer
            // with Close.
            UserInput.Choose(grid, grid.NewRowIndex, "InvoiceItemName", itemName);
        }

        private static void Reprint(Form form, string barcode)
        {
            Field<TextBox>(form, "txtBarcode").Text = barcode;
            Field<Button>(form, "btnPrint").PerformClick();
        }

        private static T Field<T>(object owner, string name)
            => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>
        /// Every button this file presses is a tool-strip item, so PerformClick runs the same
        /// handler as a click.
        /// </summary>
        private static void Press(object form, string button) => Field<ToolStripItem>(form, button).PerformClick();

        /// <summary>
        /// Handler for dialogs that only need to be dismissed.
        /// </summary>
        private static readonly Action<Form> Close = form => form.Close();

        /// <summary>Runs the step once the dialog's own loop runs (so that its nested dialogs get answered); a failure closes it</summary>
        private Action<Form> Later(Action<Form> step) => form => form.BeginInvoke((Action)(() =>
        {
            try
            {
                step(form);
            }
            catch (Exception ex)
            {
                // Only the first failure is kept; closing the dialog lets the chain unwind so the
                // test can report it.
                _failure = _failure ?? ex;
                form.Close();
            }
        }));

        private void Rethrow()
        {
            if (_failure != null)
            {
                // Wraps the stored failure so its own stack trace is kept as the inner exception.
                throw new Exception("a dialog step failed", _failure);
            }
        }

        /// <summary>Pumps messages until done() or the time is up</summary>
        private static bool Pump(Func<bool> done, int milliseconds = 5000)
        {
            // Handles the message queue every 20 ms so that print previews and spooling can
            // progress while waiting.
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // Checks once more after the loop so the result is true even when the condition came
            // true on the last pass.
            return done();
        }

        #endregion
    }
}
