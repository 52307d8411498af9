/*
 * Drives each Scb search box along a user's path on a shown host form. Typing text and pressing
 * Enter, or clicking the box's button, opens the box's SearchForm. A row of its dgvSelected grid
 * is then made current or ticked, and btnOK returns the choice, after which the tests read the
 * box's Searched* properties, Text and CheckedData. TypeAndEnter and Pick carry that path for the
 * single-pick tests, Find locates dialog controls by name inside nested containers, and Field
 * reads private fields of F_MST_012001 by reflection. Every expected value depends on the data
 * reached after signing in as admin.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Client.Controls.SearchBox;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Brisalin.WinForm.Controls;
using Xunit;

namespace Brisalin.LANLEVO.PRD.Client.Controls.Tests
{
    /// <summary>
    /// The Scb* search boxes as a user works them: text + Enter (or the … button) opens the F_* form,
    /// a row is picked and OK pressed.
    /// </summary>
    public class ScbSearchBoxTests
    {
        public ScbSearchBoxTests()
        {
            // xUnit builds a new instance for each test case, so this sign-in runs before each
            // one; unlike SearchBoxTests, its return value is not asserted.
            LogInStandIn.SignIn("admin");
        }

        /// <summary>
        /// Each case gives a box type and a search text that must match exactly one row, then the
        /// value, name and key the box must expose after OK; the one-row assert makes Pick(form, 0)
        /// unambiguous.
        /// </summary>
        [Theory]
        [InlineData(typeof(ScbGoodsType), "便", "001001", "坐便器", 2)]
        [InlineData(typeof(ScbGoods), "分体", "ZB1002", "分体坐便器", 2)]
        [InlineData(typeof(ScbGMouldType), "高压", "MT02", "高压模", 2)]
        [InlineData(typeof(ScbGroutingLine), "高压", "GL02", "高压二线", 2)]
        [InlineData(typeof(ScbOrganization), "烧成", "001002", "烧成车间", 5)]
        [InlineData(typeof(ScbUser), "李", "worker02", "李注浆", 3)]
        public void TypedTextFindsTheRecordAndOkPicksIt(Type boxType, string text, string value, string name, int id)
        {
            using (Form host = new Form())
            {
                // Needs a public parameterless constructor on each listed type; the cast fails at
                // run time for any type that does not derive from ScbSearchBox.
                ScbSearchBox box = (ScbSearchBox)Activator.CreateInstance(boxType);
                host.Controls.Add(box);
                host.Show();
                int changed = 0;
                // Counts SearchedItemChanged raises; one pick must raise it exactly once.
                box.SearchedItemChanged += (s, e) => changed++;

                Form form = TypeAndEnter(box, text);
                Assert.Equal(1, Find<DataGridView>(form, "dgvSelected").RowCount);
                Pick(form, 0);

                Assert.False(form.Visible);
                Assert.Equal(value, box.SearchedValue);
                Assert.Equal(name, box.SearchedText);
                // The box's own Text must end up equal to SearchedText, the picked name, not the
                // typed search text.
                Assert.Equal(name, box.Text);
                Assert.Equal(id, box.SearchedPKMember);
                Assert.Equal(1, changed);
            }
        }

        [Fact]
        public void MultiSelectReturnsTheRowsTickedInEveryQuery()
        {
            using (Form host = new Form())
            {
                ScbGoods box = new ScbGoods { MultiSelect = true };
                host.Controls.Add(box);
                host.Show();
                box.Controls.OfType<Button>().Single().PerformClick();   // … : no conditions, every goods listed
                Form form = (Form)box.SearchForm;
                DataGridView grid = Find<DataGridView>(form, "dgvSelected");
                Assert.Equal(4, grid.RowCount);
                grid.Rows[0].Cells["colSel"].Value = true;                // 台上盆
                Find<TextBox>(form, "txtName").Text = "坐便";
                Find<ToolStrip>(form, "tsrPlan").Items[0].PerformClick(); // 查询
                grid.Rows[1].Cells["colSel"].Value = true;                // 分体坐便器
                Find<Button>(form, "btnOK").PerformClick();

                // Keys are compared sorted, so the order of CheckedData rows does not matter, but
                // box.Text is pinned to one order, which differs from the tick order used above.
                Assert.Equal(new[] { 2, 3 }, box.CheckedData.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["GoodsID"])).OrderBy(i => i));
                Assert.Equal("分体坐便器,台上盆", box.Text);
            }
        }

        [Fact]
        public void MultiSelectWithoutAPrimaryKeyStillReturnsTheTickedRows()
        {
            // F_Goods is shown on its own with no search box around it; row 0 is the current row,
            // and a click on its colSel cell ticks it.
            using (F_Goods form = new F_Goods { MultiSelect = true })
            {
                form.Show();
                DataGridView grid = Find<DataGridView>(form, "dgvSelected");
                UserInput.Click(grid, 0, "colSel");                      // the current row ticked, then OK
                Find<Button>(form, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("台上盆", form.CheckedData.Rows.Cast<DataRow>().Single()["GoodsName"]);
            }
        }

        [Fact]
        public void ASearchWithNoMatchListsAndPicksNothing()
        {
            using (Form host = new Form())
            {
                ScbGoodsType box = new ScbGoodsType();
                host.Controls.Add(box);
                host.Show();
                // A text matching nothing leaves the grid empty; OK must then leave every
                // selection property empty, with SearchedPKMember at 0 rather than null.
                Form form = TypeAndEnter(box, "不存在");
                Assert.Equal(0, Find<DataGridView>(form, "dgvSelected").RowCount);
                Find<Button>(form, "btnOK").PerformClick();
                Assert.Null(box.SearchedItem);
                Assert.Null(box.SearchedValue);
                Assert.Equal(0, box.SearchedPKMember);
            }
        }

        [Fact]
        public void GoodsTypeBoxFiltersTheLayoutListOfF_MST_012001()
        {
            // Instance is a static access point, so the form is closed in finally to keep a failed
            // assertion from leaving it open for later tests.
            F_MST_012001 list = F_MST_012001.Instance;
            list.Show();
            try
            {
                Field<ChkFlagCheckBox>(list, "chkValueFlag").FlagBoxChecked = FlagCheckBoxChecked.NULL; // valid and invalid
                ToolStripButton search = Field<ToolStripButton>(list, "tsbtnSearch");
                DataGridView grid = Field<DataGridView>(list, "dgvInvoice");
                search.PerformClick();
                // Row count with no goods type filter, the upper bound for the filtered search
                // below.
                int all = grid.RowCount;

                // Picking a goods type through its box is the only change between the two
                // searches, so any drop in rows comes from that box.
                Pick(TypeAndEnter(Field<ScbGoodsType>(list, "scbGoodsType"), "洗面"), 0);
                search.PerformClick();

                // The filtered list must be non-empty and strictly smaller, and StartsWith lets
                // rows of types coded under the picked type pass as well as the type itself.
                Assert.InRange(grid.RowCount, 1, all - 1);
                Assert.All(((DataTable)grid.DataSource).Rows.Cast<DataRow>(),
                    r => Assert.StartsWith("001002", r["GoodsTypeCode"].ToString()));
            }
            finally
            {
                list.Close();
            }
        }

        /// <summary>Types the text into the box and presses Enter; returns the search form it opened.</summary>
        private static Form TypeAndEnter(ScbSearchBox box, string text)
        {
            TextBox txt = box.Controls.OfType<TextBox>().Single();
            txt.Text = text;
            UserInput.Enter(txt);
            // DoEvents processes pending messages so the form opened by Enter is shown before
            // Visible is checked.
            Application.DoEvents();
            Assert.True(((Form)box.SearchForm).Visible);
            return (Form)box.SearchForm;
        }

        /// <summary>Clicks the row and presses OK.</summary>
        private static void Pick(Form form, int row)
        {
            DataGridView grid = Find<DataGridView>(form, "dgvSelected");
            // Setting CurrentCell to a hidden cell throws, so the first visible cell of the row is
            // used.
            grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Find<Button>(form, "btnOK").PerformClick();
            Application.DoEvents();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested containers too; Single throws when no control of type T has the name
            // or more than one does.
            return parent.Controls.Find(name, true).OfType<T>().Single();
        }

        private static T Field<T>(object owner, string name)
        {
            // Only fields visible on the runtime type are found, so private fields declared on a
            // base class are not; unlike FindField in SearchBoxTests, a missing name ends in a
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }
}
