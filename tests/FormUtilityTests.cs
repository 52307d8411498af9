/*
 * Calls FormUtility's Bind* methods the way a grid's owner does and checks how each changes the
 * bound table: records ticked in a multi-select dialog are merged into it, one picked record is
 * written into the edited row, cancel restores the old code, and an emptied cell is handled
 * without a dialog. Owner builds a shown form with a C_DataGridView over a string-column
 * DataTable; its Edit writes the typed text, makes the cell current, then calls the method under
 * test while a ModalWatcher hands each dialog to a handler once it is shown. Tick and Pick are
 * those handlers: they record what the dialog showed in a Seen and then press OK. Methods with
 * extra parameters are wrapped in lambdas to fit the four-argument Bind delegate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Basics.BaseControls;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Xunit;

namespace Brisalin.LANLEVO.PRD.Client.Controls.Tests
{
    /// <summary>
    /// FormUtility's Bind* methods called as a grid's owner calls them: the code typed into a cell of a
    /// C_DataGridView bound to a DataTable is committed, the current cell is on it, the old value is passed;
    /// the dialog is answered through a ModalWatcher handler.
    /// </summary>
    public class FormUtilityTests
    {
        /// <summary>
        /// The shape shared by the four-argument Bind* methods: the grid, the row, the name of the
        /// edited column, and the cell's old value.
        /// </summary>
        private delegate DataTable Bind(C_DataGridView grid, int rowIndex, string searchName, string codeValue);

        public FormUtilityTests()
        {
            Assert.True(LogInStandIn.SignIn("admin"));
        }

        #region the multi-select dialogs that merge the ticked records into the grid's table

        /// <summary>
        /// Each case creates one empty row of the given columns, types into the edited column and
        /// ticks codes; the expected rows give key, code and name as they end up in the table.
        /// </summary>
        public static IEnumerable<object[]> MergeCases()
        {
            // method, grid columns (key first), edited column, typed text, rows the dialog lists, codes ticked, expected "key:code:name" rows
            yield return Case(nameof(FormUtility.BindGoodsRowDataSource), "GoodsID,GoodsCode,GoodsName,GoodsSpecification", "GoodsCode", "ZB", 2, new[] { "ZB1002" }, "2:ZB1002:分体坐便器");
            yield return Case(nameof(FormUtility.BindUserRowDataSource), "UserID,UserCode,UserName", "UserCode", "worker", 2, new[] { "worker02" }, "3:worker02:李注浆");
            yield return Case(nameof(FormUtility.BindUserRowDataSource2), "UserID,UserCode1,UserName,UserCode", "UserCode1", "worker", 2, new[] { "worker01", "worker02" }, "2:worker01:张成型", "3:worker02:李注浆");
            yield return Case(nameof(FormUtility.BindUserRowDataSource_FunctionCode), "UserID,UserCode1,UserName,UserCode", "UserCode1", "kiln", 1, new[] { "kiln01" }, "4:kiln01:王烧成");
            yield return Case(nameof(FormUtility.BindJobsRowDataSource), "JobsID,JobsCode,JobsName", "JobsCode", "J0", 4, new[] { "J01", "J03" }, "1:J01:注浆工", "3:J03:检验工");
            yield return Case(nameof(FormUtility.BindKilnRowDataSource), "KilnID,kilnCode,KilnName", "kilnCode", "K0", 2, new[] { "K02" }, "2:K02:二号梭式窑");
            yield return Case(nameof(FormUtility.BindDefectRowDataSource), "DefectID,DefectCode,DefectName", "DefectCode", "D0", 4, new[] { "D03" }, "3:D03:色差");
            yield return Case(nameof(FormUtility.BindDefectRowRepeatDataSource), "DefectID,MissDefectCode,DefectName,DefectCode", "MissDefectCode", "D0", 4, new[] { "D04" }, "4:D04:釉泡");
        }

        private static object[] Case(string method, string columns, string edited, string typed, int listed, string[] ticked, params string[] expected)
        {
            // Packs the arguments in the order of the theory's parameters.
            return new object[] { method, columns, edited, typed, listed, ticked, expected };
        }

        [Theory]
        [MemberData(nameof(MergeCases))]
        public void OkMergesTheTickedRecordsIntoTheGridTable(string method, string columns, string edited, string typed, int listed, string[] ticked, string[] expected)
        {
            // CreateDelegate binds the named four-argument method directly.
            Bind bind = Method(method);
            string[] cols = columns.Split(',');
            // One row of nulls, all cells empty, as the row being typed into.
            using (Owner owner = new Owner(columns, new object[cols.Length]))
            {
                Seen seen = new Seen();
                // Old value "" because the row was empty before the typing.
                DataTable picked = owner.Edit(0, edited, typed, "", bind, Tick(seen, ticked));

                Assert.Contains(typed, seen.Texts);                       // pre-filled with the cell text
                Assert.Equal(listed, seen.Listed);                        // its own records, filtered by the cell text
                // Where the table has a UserCode or DefectCode column besides the edited one, the
                // merged code is written there; for BindUserRowDataSource2 with
                // UserID,UserCode1,UserName,UserCode the code is read from UserCode.
                string code = cols.Contains("UserCode") ? "UserCode" : (cols.Contains("DefectCode") ? "DefectCode" : edited);
                Assert.Equal(expected, owner.Rows(cols[0], code, cols[2]));
                // The returned table lists the merged records, in the same order, by their key.
                Assert.Equal(expected.Select(e => e.Split(':')[0]), picked.Rows.Cast<DataRow>().Select(r => r[cols[0]] + ""));
                // No message box may appear during a normal merge.
                Assert.Empty(owner.Watcher.Messages);
            }
        }

        [Fact]
        public void OkMergesTheTickedRecordsBehindTheRowsAlreadyThere()
        {
            // Row 0 is an existing record and row 1 is the one being typed into.
            using (Owner owner = new Owner("GoodsID,GoodsCode,GoodsName", new object[] { 1, "ZB1001", "连体坐便器" }, new object[3]))
            {
                owner.Edit(1, "GoodsCode", "XM", "", FormUtility.BindGoodsRowDataSource, Tick(new Seen(), "XM2001"));
                // The existing record stays first and the ticked one fills the edited row behind
                // it.
                Assert.Equal(new[] { "1:ZB1001:连体坐便器", "3:XM2001:台上盆" }, owner.Rows("GoodsID", "GoodsCode", "GoodsName"));
                // After the merge the current cell has moved from the code cell to the next one,
                // the name.
                Assert.Equal("GoodsName", owner.Grid.CurrentCell.OwningColumn.Name);   // moved on to the next cell
            }
        }

        [Fact]
        public void OkReplacesTheRecordWhoseCodeWasRetyped()
        {
            using (Owner owner = new Owner("GoodsID,GoodsCode,GoodsName", new object[] { 1, "ZB1001", "连体坐便器" }, new object[] { 2, "ZB1002", "分体坐便器" }))
            {
                // The old value names the record being replaced: ZB1001 goes and XM2001 is added
                // at the end.
                owner.Edit(0, "GoodsCode", "XM", "ZB1001", FormUtility.BindGoodsRowDataSource, Tick(new Seen(), "XM2001"));
                Assert.Equal(new[] { "2:ZB1002:分体坐便器", "3:XM2001:台上盆" }, owner.Rows("GoodsID", "GoodsCode", "GoodsName"));
                // The replaced row is removed rather than left empty, so two rows remain.
                Assert.Equal(2, owner.Grid.RowCount);
            }
        }

        [Fact]
        public void DefectDialogSkipsDefectsAlreadyInTheGridButTheRepeatDialogDoesNot()
        {
            const string columns = "DefectID,DefectCode,DefectName";
            object[] d03 = { 3, "D03", "色差" };
            // D03 is already in the grid and both D03 and D04 are ticked in each run.
            using (Owner owner = new Owner(columns, d03, new object[3]))
            {
                // The plain method adds only D04, since D03 is already present.
                owner.Edit(1, "DefectCode", "D0", "", FormUtility.BindDefectRowDataSource, Tick(new Seen(), "D03", "D04"));
                Assert.Equal(new[] { "3:D03:色差", "4:D04:釉泡" }, owner.Rows("DefectID", "DefectCode", "DefectName"));
            }
            using (Owner owner = new Owner(columns, d03, new object[3]))
            {
                // The repeat method adds D03 again, giving two D03 rows.
                owner.Edit(1, "DefectCode", "D0", "", FormUtility.BindDefectRowRepeatDataSource, Tick(new Seen(), "D03", "D04"));
                Assert.Equal(new[] { "3:D03:色差", "3:D03:色差", "4:D04:釉泡" }, owner.Rows("DefectID", "DefectCode", "DefectName"));
            }
        }

        #endregion

        #region staff: several merged by Staffid, or one written into the row

        [Theory]
        [InlineData(nameof(FormUtility.BindStaffRowDataSource), false)]
        [InlineData(nameof(FormUtility.BindClassStaffRowDataSource), false)]
        [InlineData(nameof(FormUtility.BindManagerRowDataSource), false)]
        [InlineData(nameof(FormUtility.BindStaffRowDataSource), true)]
        [InlineData(nameof(FormUtility.BindManagerRowDataSource), true)]
        public void StaffDialogsMergeTheTickedStaffOrWriteThePickedOneIntoTheRow(string method, bool isSelectOne)
        {
            MethodInfo info = typeof(FormUtility).GetMethod(method);
            // The extra arguments are 1 and the theory's isSelectOne flag; isSelectOne also
            // decides whether the dialog is answered with Pick or Tick.
            Bind bind = (g, r, n, c) => (DataTable)info.Invoke(null, new object[] { g, r, n, c, 1, isSelectOne });
            const string columns = "StaffID,StaffCode,StaffName,JobsName,Jobs,StaffStatus,StaffStatusName,OrganizationName";
            using (Owner owner = new Owner(columns, new object[8]))
            {
                Seen seen = new Seen();
                owner.Edit(0, "StaffCode", "S000", "", bind, isSelectOne ? Pick(seen, "S0003") : Tick(seen, "S0002", "S0003"));

                Assert.Contains("S000", seen.Texts);
                // Five staff are listed for the typed "S000".
                Assert.Equal(5, seen.Listed);                            // the valid staff
                Assert.Equal(isSelectOne ? new[] { "3:S0003:王烧成" } : new[] { "2:S0002:李注浆", "3:S0003:王烧成" },
                    owner.Rows("StaffID", "StaffCode", "StaffName"));
                // The last live row is the staff record written or merged last; job, status and
                // organisation columns are filled from it.
                DataRow last = owner.Live.Last();
                Assert.Equal(new[] { "烧成工", "2", "2", "在职", "烧成车间" },
                    new[] { "JobsName", "Jobs", "StaffStatus", "StaffStatusName", "OrganizationName" }.Select(c => last[c] + ""));
            }
        }

        [Fact]
        public void ClassStaffWritesThePickedStaffsJobAndOrganizationIntoItsOwnColumns()
        {
            using (Owner owner = new Owner("StaffId,StaffCode,StaffName,SJobsName,SOrganizationId", new object[5]))
            {
                // Here the row uses StaffId, SJobsName and SOrganizationId, and the picked staff's
                // job and organisation land in those columns.
                owner.Edit(0, "StaffCode", "S0003", "", (g, r, n, c) => FormUtility.BindClassStaffRowDataSource(g, r, n, c, 1, true), Pick(new Seen(), "S0003"));
                // Every cell of the only row comes from the pick: ID 3, code, name, job name and
                // organisation ID 5.
                Assert.Equal(new[] { "3", "S0003", "王烧成", "烧成工", "5" }, owner.Live.Single().ItemArray.Select(v => v + ""));
            }
        }

        #endregion

        #region one job type written into the row (S_CMN_008)

        [Fact]
        public void JobsOneCopiesThePickedJobIntoTheRow()
        {
            // The Remarks cell "x" shows that only the job columns are overwritten.
            using (Owner owner = new Owner("JobsID,JobsCode,JobsName,Remarks", new object[] { 1, "J01", "注浆工", "x" }))
            {
                Seen seen = new Seen();
                // Old value J01 is the job being replaced by the picked J02.
                DataTable result = owner.Edit(0, "JobsCode", "J0", "J01", FormUtility.BindJobsOneRowDataSource, Pick(seen, "J02"));
                Assert.Contains("J0", seen.Texts);
                Assert.Equal(4, seen.Listed);
                Assert.Equal(new[] { "2", "J02", "烧成工", "x" }, owner.Live.Single().ItemArray.Select(v => v + ""));
                // The record is written into the row itself, and the returned table is empty.
                Assert.Empty(result.Rows);
            }
        }

        #endregion

        #region procedures (S_CMN_016 over the caller's table)

        private static DataTable Procedures()
        {
            // The procedure list the caller passes in, read from the service with an empty search
            // entity.
            return SystemModuleProxy.Service.GetProdureList(new SearchProductionLineEntity()).Tables[0];
        }

        [Fact]
        public void ProcedureFlag1MergesTheTickedProcedures()
        {
            using (Owner owner = new Owner("ProcedureID,ProcedureCode,ProcedureName", new object[] { 1, "PR01", "注浆" }, new object[3]))
            {
                Seen seen = new Seen();
                // With flag 1 the dialog lists the caller's procedures and the ticked ones are
                // merged into the grid.
                DataTable result = owner.Edit(1, "ProcedureCode", "PR0", "",
                    (g, r, n, c) => FormUtility.BindtProcedureRowDataSource(g, r, n, c, 1, Procedures()), Tick(seen, "PR01", "PR04"));
                // All five procedures are listed for "PR0".
                Assert.Equal(5, seen.Listed);
                // PR01 was already in row 0, so ticking it again adds no second row and only PR04
                // fills the new row.
                Assert.Equal(new[] { "1:PR01:注浆", "4:PR04:烧成" }, owner.Rows("ProcedureID", "ProcedureCode", "ProcedureName"));
                // With this flag the method returns the grid's own table, not a new one.
                Assert.Same(owner.Table, result);
            }
        }

        [Fact]
        public void ProcedureOtherFlagPutsThePickedProcedureInTheOneRowGrid()
        {
            // With flag 0 the picked procedure replaces the row's procedure and the two Rpt
            // columns are set to 0, as the expected row shows.
            using (Owner owner = new Owner("procedureID,procedureCode,procedureName,RptProcedureID,RptSProcedureID", new object[] { 1, "PR01", "注浆", 7, 7 }))
            {
                owner.Edit(0, "procedureCode", "PR03", "PR01",
                    (g, r, n, c) => FormUtility.BindtProcedureRowDataSource(g, r, n, c, 0, Procedures()), Pick(new Seen(), "PR03"));
                Assert.Equal(new[] { "3:PR03:施釉:0:0" }, owner.Rows("procedureID", "procedureCode", "procedureName", "RptProcedureID", "RptSProcedureID"));
            }
        }

        [Fact]
        public void ProcedureOtherFlagReplacesOnlyTheEditedRow()
        {
            using (Owner owner = new Owner("procedureID,procedureCode,procedureName,RptProcedureID,RptSProcedureID",
                new object[] { 1, "PR01", "注浆", 7, 7 }, new object[] { 2, "PR02", "修坯", 7, 7 }))
            {
                // Only row 1, whose old code PR02 was retyped, changes; row 0 keeps its values
                // including the Rpt columns.
                owner.Edit(1, "procedureCode", "PR03", "PR02",
                    (g, r, n, c) => FormUtility.BindtProcedureRowDataSource(g, r, n, c, 0, Procedures()), Pick(new Seen(), "PR03"));
                Assert.Equal(new[] { "1:PR01:注浆:7:7", "3:PR03:施釉:0:0" }, owner.Rows("procedureID", "procedureCode", "procedureName", "RptProcedureID", "RptSProcedureID"));
            }
        }

        /// <summary>
        /// Columns of a transfer grid: the procedure, the previous procedure, the out and in
        /// organisations by ID and name, and a display number.
        /// </summary>
        private const string TransferColumns = "ProcedureID,ProcedureCode,ProcedureName,PerprocedureID,PerprocedureName,OUTTECDEPID,outName,INTECDEPID,InName,DisplayNo";

        [Fact]
        public void TransferProcedureFlag1OverwritesTheRowWithTheFirstPickAndAppendsTheOthers()
        {
            // One row with only DisplayNo set, the edited row being the only one.
            using (Owner owner = new Owner(TransferColumns, new object[] { null, null, null, null, null, null, null, null, null, 1 }))
            {
                owner.Edit(0, "ProcedureCode", "PR0", "",
                    (g, r, n, c) => FormUtility.BindtTransferProcedureRowDataSource(g, r, n, c, 1, Procedures()), Tick(new Seen(), "PR02", "PR05"));
                // The first ticked procedure fills the edited row and the second is appended after
                // it.
                Assert.Equal(new[] { "2:PR02:修坯", "5:PR05:检验" }, owner.Rows("ProcedureID", "ProcedureCode", "ProcedureName"));
                // The edited row keeps its DisplayNo of 1.
                Assert.Equal("1", owner.Live[0]["DisplayNo"] + "");
            }
        }

        [Fact]
        public void TransferProcedureOtherFlagWritesThePreviousProcedure()
        {
            // Editing PerprocedureCode with flag 0 writes the picked procedure as the row's
            // previous procedure.
            using (Owner owner = new Owner(TransferColumns + ",PerprocedureCode", new object[] { 1, "PR01", "注浆", null, null, null, null, null, null, 1, null }))
            {
                owner.Edit(0, "PerprocedureCode", "PR0", "",
                    (g, r, n, c) => FormUtility.BindtTransferProcedureRowDataSource(g, r, n, c, 0, Procedures()), Pick(new Seen(), "PR04"));
                DataRow row = owner.Live.Single();
                // ProcedureID stays 1, while the previous procedure gets the picked ID 4 and its
                // name.
                Assert.Equal(new[] { "1", "4", "烧成" }, new[] { row["ProcedureID"] + "", row["PerprocedureID"] + "", row["PerprocedureName"] + "" });
            }
        }

        #endregion

        #region transfer organisations (S_CMN_027 over the caller's ID/Name table)

        [Theory]
        [InlineData(nameof(FormUtility.BindtTransferOutOrganizationRowDataSource), "outName", "OUTTECDEPID", 0)]
        [InlineData(nameof(FormUtility.BindtTransferInOrganizationRowDataSource), "InName", "INTECDEPID", 0)]
        [InlineData(nameof(FormUtility.BindtTransferInOrganizationRowDataSource), "InName", "INTECDEPID", 1)]
        public void TransferOrganisationWritesThePickedOrganisationIntoTheRow(string method, string nameColumn, string idColumn, int flag)
        {
            // The caller's organisation table uses ID and Name columns; only the two whose names
            // contain "车间" match the typed text, so two of the three are listed.
            DataTable organisations = new DataTable();
            organisations.Columns.Add("ID", typeof(int));
            organisations.Columns.Add("Name");
            organisations.Rows.Add(3, "成型车间");
            organisations.Rows.Add(5, "烧成车间");
            organisations.Rows.Add(2, "质检科");
            MethodInfo info = typeof(FormUtility).GetMethod(method);
            // The extra arguments are the flag and the organisation table.
            Bind bind = (g, r, n, c) => (DataTable)info.Invoke(null, new object[] { g, r, n, c, flag, organisations });
            using (Owner owner = new Owner(TransferColumns, new object[] { 1, "PR01", "注浆", null, null, null, null, null, null, 1 }))
            {
                Seen seen = new Seen();
                // Flag 1 takes ticks and flag 0 a single pick; either way the picked organisation
                // goes into the row.
                owner.Edit(0, nameColumn, "车间", "", bind, flag == 1 ? Tick(seen, "烧成车间") : Pick(seen, "烧成车间"));
                Assert.Contains("车间", seen.Texts);
                Assert.Equal(2, seen.Listed);
                DataRow row = owner.Live.Single();
                // The ID and name columns are filled from the picked organisation, and the row's
                // procedure is left as it was.
                Assert.Equal(new[] { "5", "烧成车间", "1" }, new[] { row[idColumn] + "", row[nameColumn] + "", row["ProcedureID"] + "" });
            }
        }

        #endregion

        #region cancel and empty cell

        [Theory]
        [InlineData(nameof(FormUtility.BindGoodsRowDataSource), "GoodsID,GoodsCode,GoodsName", "GoodsCode", "ZB1001")]
        [InlineData(nameof(FormUtility.BindUserRowDataSource), "UserID,UserCode,UserName", "UserCode", "admin")]
        [InlineData(nameof(FormUtility.BindDefectRowDataSource), "DefectID,DefectCode,DefectName", "DefectCode", "D01")]
        [InlineData(nameof(FormUtility.BindJobsRowDataSource), "JobsID,JobsCode,JobsName", "JobsCode", "J01")]
        [InlineData(nameof(FormUtility.BindJobsOneRowDataSource), "JobsID,JobsCode,JobsName", "JobsCode", "J01")]
        [InlineData(nameof(FormUtility.BindKilnRowDataSource), "KilnID,kilnCode,KilnName", "kilnCode", "K01")]
        public void CancelRestoresTheOldCode(string method, string columns, string edited, string old)
        {
            using (Owner owner = new Owner(columns, new object[] { 1, old, "名称" }))
            {
                bool opened = false;
                // btnClose cancels the dialog; the handler records that the dialog opened at all.
                owner.Edit(0, edited, "X", old, Method(method), f => { opened = true; Button(f, "btnClose").PerformClick(); });
                Assert.True(opened);
                // After cancel the row holds exactly what it had, old code included, and the typed
                // "X" is gone.
                Assert.Equal(new[] { "1:" + old + ":名称" }, owner.Rows(columns.Split(',')));
            }
        }

        [Theory]
        [InlineData(nameof(FormUtility.BindGoodsRowDataSource), "GoodsID,GoodsCode,GoodsName", "GoodsCode", "ZB1001")]
        [InlineData(nameof(FormUtility.BindStaffRowDataSource), "StaffID,StaffCode,StaffName", "StaffCode", "S0001")]
        [InlineData(nameof(FormUtility.BindKilnRowDataSource), "KilnID,kilnCode,KilnName", "kilnCode", "K01")]
        public void AnEmptiedCellGetsItsOldCodeBackWithoutADialog(string method, string columns, string edited, string old)
        {
            // The staff method takes two extra arguments, 1 and false, so it needs its own lambda.
            Bind bind = method == nameof(FormUtility.BindStaffRowDataSource)
                ? (g, r, n, c) => FormUtility.BindStaffRowDataSource(g, r, n, c, 1, false)
                : Method(method);
            using (Owner owner = new Owner(columns, new object[] { 1, old, "名称" }))
            {
                bool opened = false;
                // An emptied cell returns null without opening any dialog and puts the old code
                // back.
                Assert.Null(owner.Edit(0, edited, "", old, bind, f => { opened = true; f.Close(); }));
                Assert.False(opened);
                Assert.Equal(new[] { "1:" + old + ":名称" }, owner.Rows(columns.Split(',')));
            }
        }

        [Theory]
        [InlineData(nameof(FormUtility.BindJobsRowDataSource), "JobsCode")]
        [InlineData(nameof(FormUtility.BindtProcedureRowDataSource), "ProcedureCode")]
        [InlineData(nameof(FormUtility.BindtTransferProcedureRowDataSource), "ProcedureCode")]
        [InlineData(nameof(FormUtility.BindtTransferOutOrganizationRowDataSource), "outName")]
        public void AnEmptiedNewRowIsDropped(string method, string edited)
        {
            MethodInfo info = typeof(FormUtility).GetMethod(method);
            // Methods with four parameters are called directly; the others get 1 and an empty
            // DataTable so that the call reaches the empty-cell handling.
            Bind bind = (g, r, n, c) => (DataTable)info.Invoke(null, info.GetParameters().Length == 4
                ? new object[] { g, r, n, c } : new object[] { g, r, n, c, 1, new DataTable() });
            // Row 0 is filled and row 1 is a new all-null row whose cell is emptied.
            using (Owner owner = new Owner(TransferColumns + ",JobsID,JobsCode", new object[] { 1, "PR01", "注浆", 2, "修坯", 3, "成型车间", 3, "成型车间", 1, 1, "J01" }, new object[12]))
            {
                owner.Edit(1, edited, "", "", bind, f => f.Close());
                // The empty new row is removed, leaving only row 0 with its values.
                Assert.Equal(new[] { "1:PR01:1:J01" }, owner.Rows("ProcedureID", "ProcedureCode", "JobsID", "JobsCode"));
                Assert.Equal(1, owner.Grid.RowCount);
            }
        }

        [Theory]
        [InlineData(nameof(FormUtility.BindtTransferOutOrganizationRowDataSource), "outName", "OUTTECDEPID")]
        [InlineData(nameof(FormUtility.BindtTransferInOrganizationRowDataSource), "InName", "INTECDEPID")]
        public void AnEmptiedOrganisationCellClearsTheOrganisation(string method, string nameColumn, string idColumn)
        {
            MethodInfo info = typeof(FormUtility).GetMethod(method);
            using (Owner owner = new Owner(TransferColumns, new object[] { 1, "PR01", "注浆", null, null, 3, "成型车间", 3, "成型车间", 1 }))
            {
                bool opened = false;
                // A null typed value writes DBNull into the name cell, an emptied cell.
                owner.Edit(0, nameColumn, null, "成型车间",
                    (g, r, n, c) => (DataTable)info.Invoke(null, new object[] { g, r, n, c, 0, new DataTable() }), f => { opened = true; f.Close(); });
                Assert.False(opened);
                DataRow row = owner.Live.Single();
                // Both the organisation ID and name are cleared without a dialog, and the other
                // organisation columns keep their values.
                Assert.Equal(new[] { "", "" }, new[] { row[idColumn] + "", row[nameColumn] + "" });
            }
        }

        #endregion

        #region helpers

        private static Bind Method(string name)
        {
            // Throws at once if the named method's signature does not match Bind.
            return (Bind)Delegate.CreateDelegate(typeof(Bind), typeof(FormUtility).GetMethod(name));
        }

        /// <summary>What the dialog showed when it came up: its non-empty text boxes and the number of listed rows.</summary>
        private sealed class Seen
        {
            public List<string> Texts = new List<string>();
            /// <summary>
            /// -1 until a dialog has been looked at, so a handler that never ran is distinguishable
            /// from an empty list.
            /// </summary>
            public int Listed = -1;
        }

        private static DataGridView Look(Form dialog, Seen seen)
        {
            // Only visible, non-empty text boxes count, which is how the tests see that the search
            // text was carried in from the cell.
            seen.Texts.AddRange(All<TextBox>(dialog).Where(t => t.Visible && t.Text.Length > 0).Select(t => t.Text));
            // Single fails if the dialog has no grid or more than one.
            DataGridView grid = All<DataGridView>(dialog).Single();
            seen.Listed = grid.RowCount;
            return grid;
        }

        private static int RowOf(DataGridView grid, string code)
        {
            // A row matches when any of its cells shows the code as text; Single fails if none or
            // several do.
            return grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells.Cast<DataGridViewCell>().Any(c => code.Equals(c.Value + ""))).Index;
        }

        /// <summary>Ticks the rows showing the codes (as a click on the check box does) and presses OK.</summary>
        private static Action<Form> Tick(Seen seen, params string[] codes)
        {
            return dialog =>
            {
                DataGridView grid = Look(dialog, seen);
                MethodInfo click = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // The tick column is the one named "Sel".
                int sel = grid.Columns["Sel"].Index;
                foreach (string code in codes)
                {
                    int row = RowOf(grid, code);
                    grid.CurrentCell = grid.Rows[row].Cells[sel];       // the mouse-down makes the cell current
                    // The protected raiser is called because a value set in code does not raise
                    // CellContentClick, which is where the dialog toggles the tick.
                    click.Invoke(grid, new object[] { new DataGridViewCellEventArgs(sel, row) });
                }
                Button(dialog, "btnOK").PerformClick();
            };
        }

        /// <summary>Clicks the row showing the code and presses OK.</summary>
        private static Action<Form> Pick(Seen seen, string code)
        {
            return dialog =>
            {
                DataGridView grid = Look(dialog, seen);
                // The first visible cell is used because a hidden column's cell cannot be made
                // current.
                grid.CurrentCell = grid.Rows[RowOf(grid, code)].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Button(dialog, "btnOK").PerformClick();
            };
        }

        private static Button Button(Form dialog, string name)
        {
            // Matches by name or by caption; Single fails if the dialog has none or several.
            return All<Button>(dialog).Single(b => b.Name == name || b.Text == name);
        }

        private static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            // Depth-first: each control is yielded before the controls nested inside it.
            foreach (Control c in parent.Controls)
            {
                if (c is T t) yield return t;
                foreach (T inner in All<T>(c)) yield return inner;
            }
        }

        /// <summary>A shown form with a C_DataGridView bound to a DataTable (text columns, rows accepted as if loaded).</summary>
        private sealed class Owner : IDisposable
        {
            public readonly Form Host = new Form();
            /// <summary>
            /// AllowUserToAddRows is false so that RowCount counts only table rows, with no new-row
            /// placeholder.
            /// </summary>
            public readonly C_DataGridView Grid = new C_DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
            public readonly DataTable Table = new DataTable("grid");
            /// <summary>
            /// Set by Edit's using statement, so tests can still read the watcher's messages after
            /// Edit returns.
            /// </summary>
            public ModalWatcher Watcher;

            public Owner(string columns, params object[][] rows)
            {
                foreach (string column in columns.Split(','))
                {
                    // Columns are added without a type and so hold strings; that is why the checks
                    // compare values as text.
                    Table.Columns.Add(column);
                }
                foreach (object[] row in rows)
                {
                    Table.Rows.Add(row);
                }
                // Rows start Unchanged, as if loaded, so a row the method deletes stays in the
                // table marked Deleted instead of disappearing.
                Table.AcceptChanges();
                Host.Controls.Add(Grid);
                Grid.DataSource = Table;
                // The grid must be on a shown form for current cells to be set.
                Host.Show();
                Application.DoEvents();
            }

            /// <summary>
            /// Commits the typed text into the cell, makes it current and calls the method with the old value.
            /// Each handler gets its dialog once it has loaded (Shown); a handler that throws or a dialog left
            /// open for 20 s cancels the dialog and fails the test instead of hanging the run.
            /// </summary>
            public DataTable Edit(int row, string column, string typed, string old, Bind bind, params Action<Form>[] handlers)
            {
                // null stands for a cleared cell and is written as DBNull.
                Grid.Rows[row].Cells[column].Value = typed == null ? (object)DBNull.Value : typed;
                Grid.CurrentCell = Grid.Rows[row].Cells[column];
                Exception error = null;
                // Each handler is wrapped so it runs after its dialog is shown, and a throw
                // cancels that dialog and keeps the error for the check after the call.
                Action<Form>[] safe = handlers.Select(h => (Action<Form>)(dialog => WhenShown(dialog, () =>
                {
                    try { h(dialog); }
                    catch (Exception ex) { error = ex; dialog.DialogResult = DialogResult.Cancel; dialog.Close(); }
                }))).ToArray();
                DataTable result;
                // A WinForms timer, so its Tick runs on the UI thread inside the modal loop of
                // whichever dialog is open.
                using (Timer guard = new Timer { Interval = 20000 })
                using (Watcher = new ModalWatcher(safe))
                {
                    guard.Tick += (s, e) =>
                    {
                        guard.Stop();
                        error = error ?? new TimeoutException("the dialog was left open");
                        // Cancels every modal form still open after 20 s, so the bind call can
                        // return and the test fails with a timeout.
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                        {
                            open.DialogResult = DialogResult.Cancel;
                            open.Close();
                        }
                    };
                    guard.Start();
                    // Runs the method under test; its dialogs are shown and answered within this
                    // call.
                    result = bind(Grid, row, column, old);
                }
                if (error != null)
                {
                    // Raised only after the watcher and timer are disposed, so no dialog or timer
                    // outlives the failure.
                    throw new InvalidOperationException("dialog handler: " + error.Message, error);
                }
                return result;
            }

            /// <summary>Runs the action now if the dialog has been shown (its Load is over), else right after Shown.</summary>
            private static void WhenShown(Form dialog, Action action)
            {
                // Reads a private Form field telling whether Shown has been raised; if that field
                // is absent the action runs at once.
                FieldInfo shown = typeof(Form).GetField("shown_raised", BindingFlags.NonPublic | BindingFlags.Instance);
                if (shown != null && !(bool)shown.GetValue(dialog))
                {
                    // BeginInvoke puts the action after the Shown handlers, when the dialog has
                    // finished loading its data.
                    dialog.Shown += (s, e) => dialog.BeginInvoke(action);
                }
                else
                {
                    action();
                }
            }

            public DataRow[] Live
            {
                // Deleted rows are skipped because reading their values throws.
                get { return Table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToArray(); }
            }

            /// <summary>The live rows as "a:b:c" of the columns.</summary>
            public string[] Rows(params string[] columns)
            {
                // Each value is turned into text with + "", so DBNull shows as an empty string.
                return Live.Select(r => string.Join(":", columns.Select(c => r[c] + ""))).ToArray();
            }

            public void Dispose()
            {
                // Closing the host first also closes the grid it holds.
                Host.Close();
                Host.Dispose();
            }
        }

        #endregion
    }
}
