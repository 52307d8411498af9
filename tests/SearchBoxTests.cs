/*
 * Exercises the dk* search boxes and their dialogs end to end. A box is created by type name,
 * configured by reflection, hosted on a form and its btnSearch pressed, while a ModalWatcher
 * answers the modal dialog and any message boxes it raises. Handlers built by Pick, or written
 * inline, fill the dialog's condition controls through Apply, search, tick or pick rows and press
 * OK. Act stores a handler's exception and cancels a dialog left open, and Press or Show rethrow
 * it once the windows are closed. AssertHolds then compares the box's Text and dotted property
 * paths with expected strings, and one theory switches the signed-in user and restores admin in
 * finally.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Xunit;

namespace Brisalin.LANLEVO.PRD.Client.Controls.Tests
{
    /// <summary>
    /// The dk* search boxes and their dialogs, driven as a user does: press the box's button,
    /// type a condition in the dialog, search, pick (or tick) and OK, on the stand-in server's data.
    /// </summary>
    public class SearchBoxTests
    {
        /// <summary>
        /// Runs before each test case; the assert stops the test at once when sign-in fails.
        /// </summary>
        public SearchBoxTests() { Assert.True(LogInStandIn.SignIn("admin")); }

        #region helpers

        /// <summary>
        /// Walks from the runtime type up through its base types, asking each only for fields it
        /// declares itself, so private fields of a base box or dialog are found; the most derived
        /// match wins, and an unknown name throws ArgumentException carrying the name.
        /// </summary>
        private static FieldInfo FindField(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo f = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null) return f;
            }
            throw new ArgumentException(name);
        }

        private static T Field<T>(object o, string name) => (T)FindField(o.GetType(), name).GetValue(o);

        /// <summary>
        /// Finds the box by simple type name in the assembly that holds S_CMN_003 and creates it
        /// with its parameterless constructor; Single throws when no type, or more than one, has
        /// that name.
        /// </summary>
        private static Control Box(string typeName) =>
            (Control)Activator.CreateInstance(typeof(S_CMN_003).Assembly.GetTypes().Single(t => t.Name == typeName));

        /// <summary>
        /// DeclaredOnly is tried first so a property redeclared on the derived type is chosen
        /// before the plain lookup, which also sees base members; a name found nowhere returns null
        /// and callers then throw.
        /// </summary>
        private static PropertyInfo Prop(object o, string name) =>
            o.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) ?? o.GetType().GetProperty(name);

        /// <summary>"Name=value;Name=value": properties of a box, or fields of a dialog (text boxes, check boxes).</summary>
        private static void Apply(object o, string settings)
        {
            foreach (string pair in (settings ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Splitting into at most two parts keeps any later '=' inside the value; a pair
                // with no '=' fails on kv[1], and null or empty settings give no pairs at all.
                string[] kv = pair.Split(new[] { '=' }, 2);
                // Anything that is not a Form is treated as a box: its public property is set
                // after converting the text with the TypeDescriptor converter of the underlying
                // type, under the invariant culture, so "IsEnablePurview=True" sets a bool and a
                // Nullable property gets its inner type's converter.
                if (!(o is Form))
                {
                    PropertyInfo p = Prop(o, kv[0]);
                    Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    p.SetValue(o, TypeDescriptor.GetConverter(t).ConvertFromInvariantString(kv[1]));
                }
                else if (Field<Control>(o, kv[0]) is CheckBox check) check.Checked = bool.Parse(kv[1]);
                else Field<Control>(o, kv[0]).Text = kv[1];
            }
        }

        private static string Read(object o, string path)
        {
            // Follows a dotted path one property at a time, so StaffEntity.PostName reads
            // StaffEntity and then its PostName; Convert.ToString turns a null end value into "",
            // which is what pairs such as "UserID=" compare against, while a null partway along
            // throws.
            foreach (string name in path.Split('.')) o = Prop(o, name).GetValue(o);
            return Convert.ToString(o);
        }

        /// <summary>
        /// Assumes exactly one DataGridView at any depth of the dialog; Single throws otherwise.
        /// </summary>
        private static DataGridView Grid(Form f) => AllControls(f).OfType<DataGridView>().Single();

        /// <summary>
        /// Depth first, each control listed before its children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));

        /// <summary>Ticks a row's check column with a mouse click on its cell.</summary>
        private static void Tick(DataGridView g, int row)
        {
            // Clicks the first visible check box column in column order, then EndEdit commits the
            // cell so the tick is in the grid's value before OK reads it.
            UserInput.Click(g, row, g.Columns.Cast<DataGridViewColumn>().First(c => c is DataGridViewCheckBoxColumn && c.Visible).Name);
            g.EndEdit();
        }

        private static void Click(Form f, string button) => Field<Button>(f, button).PerformClick();

        /// <summary>Dialog handler: fill the conditions, search, tick the rows (multi; -1: 全选) and OK.</summary>
        private static Action<Form> Pick(string conditions, params int[] ticks) => f =>
        {
            Apply(f, conditions);
            Click(f, "btnSearch");
            // Ticks run after the search, so row numbers index the searched grid; a negative
            // number ticks chkChooseAll instead, as the Logo case's "-1" does to return both
            // logos.
            foreach (int row in ticks)
            {
                if (row < 0) Field<CheckBox>(f, "chkChooseAll").Checked = true;   // 全选
                else Tick(Grid(f), row);
            }
            // OK is pressed even with no ticks, so the single-pick cases rely on the one matching
            // row being current after the search.
            Click(f, "btnOK");
        };

        /// <summary>
        /// The handler acts on a shown dialog outside the watcher's timer tick, so the watcher answers the
        /// message boxes it raises; a dialog the handler leaves open is cancelled.
        /// </summary>
        private static void Act(Form f, Action<Form> handler, ref Exception error)
        {
            // The exception is kept instead of thrown, so a failing handler is reported by the
            // test after the dialog has closed rather than from inside the dialog's message loop.
            try { handler(f); } catch (Exception ex) { error = ex; }
            // A dialog still open after the handler is cancelled and closed so ShowDialog returns
            // and the test cannot hang waiting on it.
            if (f.DialogResult == DialogResult.None) { f.DialogResult = DialogResult.Cancel; f.Close(); }
        }

        /// <summary>Hosts the box, presses its button and answers the modal windows with the handlers.</summary>
        private static ModalWatcher Press(Control box, params Action<Form>[] handlers) => Press(box, null, handlers);

        /// <summary>As Press, then acts on the box while it is still hosted.</summary>
        private static ModalWatcher Press(Control box, Action afterwards, params Action<Form>[] handlers)
        {
            Exception error = null;
            using (Form host = new Form())
            using (ModalWatcher watcher = new ModalWatcher(handlers.Select(h => (Action<Form>)(f =>
                f.BeginInvoke((Action)(() => Act(f, h, ref error))))).ToArray()))
            {
                host.Controls.Add(box);
                host.Show();
                // Returns only after the modal windows the button opens have been closed by the
                // handlers or Act, so afterwards and the callers' assertions see the box after the
                // pick.
                Field<Button>(box, "btnSearch").PerformClick();
                afterwards?.Invoke();
                host.Close();
                // Rethrown after host.Close, with the handler's exception kept as InnerException.
                if (error != null) throw new Exception("dialog handler", error);
                // The watcher returned has been disposed by the using block; callers read only its
                // Messages.
                return watcher;
            }
        }

        private static void AssertHolds(Control box, string text, string expected)
        {
            // Text is compared exactly, then each "Path=value" pair is read through Read and
            // compared as strings, so "DefectIDS=2,4" must match the property's whole text; an
            // empty expected string yields one pair with no '=' and throws on kv[1].
            Assert.Equal(text, box.Text);
            foreach (string pair in expected.Split(';'))
            {
                string[] kv = pair.Split(new[] { '=' }, 2);
                Assert.True(kv[1] == Read(box, kv[0]), kv[0] + ": expected " + kv[1] + ", got " + Read(box, kv[0]));
            }
        }

        /// <summary>Shows a dialog that no box opens; the handler acts once it is shown (after Load); returns the message boxes.</summary>
        private static string[] Show(Form dialog, Action<Form> handler)
        {
            Exception error = null;
            // Shown fires after Load, and BeginInvoke defers the handler further, so any search
            // the dialog runs while loading has already filled its grid.
            dialog.Shown += (o, e) => dialog.BeginInvoke((Action)(() => Act(dialog, handler, ref error)));
            using (dialog)
            using (ModalWatcher watcher = new ModalWatcher())
            {
                // Blocks until the handler or Act closes the dialog; the watcher, created just
                // before, answers the message boxes raised meanwhile and collects their texts.
                dialog.ShowDialog();
                if (error != null) throw new Exception("dialog handler", error);
                return watcher.Messages.ToArray();
            }
        }

        #endregion

        /// <summary>
        /// Each case names the box, its property settings, one dialog condition, the Text the box
        /// should show and the property pairs to check; several boxes show the code rather than the
        /// name as Text, and the organization box shows the code joined by an arrow to the full
        /// organization path.
        /// </summary>
        [Theory]
        [InlineData("dkPostSearchBox", "", "txtCode=P02", "班长", "PostID=2;PostCode=P02;PostName=班长")]
        [InlineData("dkStaffSearchBox", "", "txtStaffCode=S0002", "李注浆", "UserID=2;UserCode=S0002;UserName=李注浆;StaffEntity.JobsName=注浆工;StaffEntity.PostName=班长")]
        [InlineData("dkGMouldTypeSearchBox", "", "txtMouldTypeCode=MT02", "高压模", "MouldTypeID=2;MouldTypeCode=MT02;MouldTypeName=高压模;IsCanManyTimes=1")]
        [InlineData("dkGoodsSearchBox", "", "txtCode=ZB1002", "分体坐便器", "GoodsID=2;GoodsCode=ZB1002;GoodsName=分体坐便器;GoodsSpecification=680×360×780")]
        [InlineData("dkGoodsCodeSearchBox", "", "txtCode=ZB1002", "ZB1002", "GoodsID=2;GoodsCode=ZB1002;GoodsName=分体坐便器")]
        [InlineData("dkGoodsTypeSearchBox", "IsOnlyDisplayEnd=True", "txtCode=001002", "洗面器", "GoodsTypeID=3;GoodsTypeCode=001002;GoodsTypeName=洗面器")]
        [InlineData("dkGoodsTypeCodeSearchBox", "", "txtCode=002001", "浴室柜", "GoodsTypeID=6;GoodsTypeCode=002001;GoodsTypeName=浴室柜")]
        [InlineData("dkThermometerSearchBox", "", "txtCode=T02", "T02", "ThermometerID=2;ThermometerCode=T02;ManagerName=李注浆")]
        [InlineData("dkUserInfoSearchBox", "", "txtCode=worker02", "worker02", "UserID=3;UserCode=worker02;UserName=李注浆")]
        [InlineData("dkSemiCheckDefectPositionSearchBox", "", "txtCode=P2", "P2", "DefectFineCode=P2")]
        [InlineData("dkproductionLineSearchBox", "", "txtProductionLineName=二号", "二号生产线", "ProductionLineID=2")]
        [InlineData("dkproductionLineSearchBox", "IsEnablePurview=True;Purview=1,2", "txtProductionLineCode=PL02", "二号生产线", "ProductionLineID=2;ProductionLineCode=PL02;ProductionLineName=二号生产线")]
        [InlineData("dkInChecked", "", "txtCode=PD202405002", "PD202405002", "InCheckedID=2;InCheckedNo=PD202405002")]
        [InlineData("dkJobsSearchBox", "", "txtCode=J02", "烧成工", "JobsID=2;JobsCode=J02;JobsName=烧成工")]
        [InlineData("dkDefectSearchBox", "", "txtDefectCode=D03", "D03", "DefectFineID=3;DefectFineCode=D03")]
        [InlineData("dkDefectTypeNameSearchBox", "", "txtName=烧成", "烧成缺陷", "DefectTypeID=2;DefectTypeName=烧成缺陷")]
        [InlineData("dkOrganizationSearchBox", "", "txtCode=001001001", "001001001→澜莱陶瓷-成型车间-成型一班", "OrganizationID=3;OrganizationCode=001001001;OrganizationName=成型一班")]
        [InlineData("dkLogoSearchBox", "", "txtCode=L02", "莱沃", "LogoID=2;LogoCode=L02;LogoName=莱沃")]
        [InlineData("dkProcedureSearchBox", "IsEnablePurview=True;Purview=2;ModelType=4,5", "txtCode=PR04", "烧成", "ProcedureID=4;ProcedureCode=PR04;ProcedureName=烧成")]
        [InlineData("dkGroutingLineSearchBox", "", "txtGroutingLineCode=GL02", "GL02", "GroutingLineID=2;GroutingLineName=高压二线;UserCode=worker02;MouldQuantity=12;GMouldTypeID=2;IsCanmanytimes=1")]
        public void BoxFindsPicksAndExposesTheRecord(string box, string boxSettings, string conditions, string text, string expected)
        {
            Control control = Box(box);
            Apply(control, boxSettings);
            // Pick with no ticks presses OK on the current row after the search.
            ModalWatcher watcher = Press(control, Pick(conditions));
            // A successful pick must raise no message box at all.
            Assert.Empty(watcher.Messages);
            AssertHolds(control, text, expected);
        }

        [Theory]
        [InlineData("dkSemiCheckDefectPositionSearchBox", "txtCode=P2", "DefectFineCode=")]
        [InlineData("dkDefectSearchBox", "txtDefectCode=D03", "DefectFineID=;DefectFineCode=")]
        public void ClearControlForgetsThePick(string box, string conditions, string expected)
        {
            Control control = Box(box);
            Press(control, Pick(conditions));
            // ClearControl is called by reflection because Box returns a plain Control; afterwards
            // Text must be empty and each listed property must read as null or "".
            control.GetType().GetMethod("ClearControl").Invoke(control, null);
            AssertHolds(control, "", expected);
        }

        /// <summary>
        /// After the pick, while the box is still hosted, Backspace is pressed in the box's own
        /// text box; the multi-select cases tick rows first so that their IDS properties hold
        /// values before being cleared.
        /// </summary>
        [Theory]
        [InlineData("dkStaffSearchBox", "txtUser", "", "txtStaffCode=S0002", "", "UserID=;StaffEntity.StaffCode=")]
        [InlineData("dkDefectSearchBox", "txtJobs", "SelectMore=True", "txtDefectCode=D0", "1,3", "DefectIDS=")]
        [InlineData("dkSemiCheckDefectPositionSearchBox", "txtJobs", "SelectMore=True", "txtCode=P", "0,2", "DefectPositionIDS=")]
        public void BackspaceInTheBoxForgetsThePick(string box, string textBox, string boxSettings, string conditions, string ticks, string expected)
        {
            Control control = Box(box);
            Apply(control, boxSettings);
            Press(control, () => UserInput.Key(Field<TextBox>(control, textBox), Keys.Back),
                Pick(conditions, ticks.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray()));
            AssertHolds(control, "", expected);
        }

        /// <summary>
        /// All cases set SelectMore, tick rows by grid index and expect the values joined by
        /// commas, such as ticks 0 and 2 on the GL rows giving GroutingLineIDS=1,3 and Text
        /// GL01,GL03; the defect boxes join code and name with "-&gt;" in Text.
        /// </summary>
        [Theory]
        [InlineData("dkGoodsSearchBox", "txtCode=ZB", "0,1", "连体坐便器,分体坐便器", "GoodsIDS=1,2;GoodsCode=ZB1001,ZB1002")]
        [InlineData("dkproductionLineSearchBox", "txtProductionLineCode=PL", "0,1", "一号生产线,二号生产线", "ProductionLineIDS=1,2;ProductionLineCode=PL01,PL02")]
        [InlineData("dkGMouldTypeSearchBox", "txtMouldTypeCode=MT", "1", "高压模", "MouldTypeIDS=2;MouldTypeCode=MT02")]
        [InlineData("dkGroutingLineSearchBox", "txtGroutingLineCode=GL", "0,2", "GL01,GL03", "GroutingLineIDS=1,3;GroutingLineName=注浆一线,注浆三线")]
        [InlineData("dkDefectSearchBox", "txtDefectCode=D0", "1,3", "D02->变形,D04->釉泡", "DefectIDS=2,4")]
        [InlineData("dkSemiCheckDefectPositionSearchBox", "txtCode=P", "0,2", "P1->圈口,P3->水箱", "DefectPositionIDS=1,3")]
        [InlineData("dkLogoSearchBox", "txtCode=L0", "-1", "澜莱,莱沃", "LogoIDS=1,2;LogoCode=L01,L02")]
        [InlineData("dkOrganizationSearchBox", "txtName=车间", "0,1", "成型车间,烧成车间", "OrganizationIDS=2,5;OrganizationCode=001001,001002")]
        public void BoxPicksSeveralRecords(string box, string conditions, string ticks, string text, string expected)
        {
            Control control = Box(box);
            Apply(control, "SelectMore=True");
            // Split without RemoveEmptyEntries, so every case here must give at least one tick.
            ModalWatcher watcher = Press(control, Pick(conditions, ticks.Split(',').Select(int.Parse).ToArray()));
            Assert.Empty(watcher.Messages);
            AssertHolds(control, text, expected);
        }

        /// <summary>
        /// Each case sets only the key property and expects Text and the other properties filled
        /// from the loaded list; for several boxes this Text differs from the one after a pick,
        /// e.g. dkLogoSearchBox shows L02 here but its name after a pick, and
        /// dkGroutingLineSearchBox the other way round.
        /// </summary>
        [Theory]
        [InlineData("dkPostSearchBox", "PostID=2", "班长", "PostCode=P02;PostName=班长")]
        [InlineData("dkStaffSearchBox", "UserID=2", "李注浆", "UserCode=S0002;UserName=李注浆;StaffEntity.StaffCode=S0002")]
        [InlineData("dkGMouldTypeSearchBox", "MouldTypeID=2", "高压模", "MouldTypeCode=MT02;MouldTypeName=高压模")]
        [InlineData("dkGoodsSearchBox", "GoodsID=2", "分体坐便器", "GoodsCode=ZB1002;GoodsName=分体坐便器")]
        [InlineData("dkGoodsCodeSearchBox", "GoodsID=2", "ZB1002", "GoodsCode=ZB1002;GoodsName=分体坐便器")]
        [InlineData("dkGoodsTypeSearchBox", "GoodsTypeID=3", "洗面器", "GoodsTypeCode=001002;GoodsTypeName=洗面器")]
        [InlineData("dkGoodsTypeCodeSearchBox", "GoodsTypeID=3", "洗面器", "GoodsTypeCode=001002;GoodsTypeName=洗面器")]
        [InlineData("dkThermometerSearchBox", "ThermometerID=2", "T02", "ThermometerCode=T02;ManagerName=李注浆")]
        [InlineData("dkUserInfoSearchBox", "UserID=3", "worker02", "UserCode=worker02;UserName=李注浆")]
        [InlineData("dkproductionLineSearchBox", "ProductionLineID=2", "PL02", "ProductionLineCode=PL02;ProductionLineName=二号生产线")]
        [InlineData("dkInChecked", "InCheckedID=2", "PD202405002", "InCheckedNo=PD202405002")]
        [InlineData("dkJobsSearchBox", "JobsID=2", "烧成工", "JobsCode=J02;JobsName=烧成工")]
        [InlineData("dkDefectSearchBox", "DefectFineID=3", "D03", "DefectFineCode=D03")]
        [InlineData("dkDefectTypeNameSearchBox", "DefectTypeID=2", "烧成缺陷", "DefectTypeName=烧成缺陷")]
        [InlineData("dkOrganizationSearchBox", "OrganizationID=5", "烧成车间", "OrganizationCode=001002;OrganizationName=烧成车间")]
        [InlineData("dkLogoSearchBox", "LogoID=2", "L02", "LogoCode=L02;LogoName=莱沃")]
        [InlineData("dkProcedureSearchBox", "ProcedureID=4", "PR04", "ProcedureCode=PR04;ProcedureName=烧成")]
        [InlineData("dkGroutingLineSearchBox", "GroutingLineID=2", "高压二线", "GroutingLineCode=GL02;GroutingLineName=高压二线")]
        public void SettingTheIdShowsItsRecord(string box, string id, string text, string expected)
        {
            Control control = Box(box);
            Press(control, f => Click(f, "btnClose"));   // the list is loaded by the first opening
            Apply(control, id);
            // The ID pair is put in front of the expected pairs, so the ID itself must read back
            // unchanged too.
            AssertHolds(control, text, id + ";" + expected);
        }

        /// <summary>
        /// Each case signs in as the given user, configures the box, applies at most one condition
        /// and searches; the values of one column, joined in grid order, must match exactly, so
        /// filtering and row order are both pinned, and DataRow lookup finds "procedureCode"
        /// without an exact-case match.
        /// </summary>
        [Theory]
        [InlineData("admin", "dkStaffSearchBox", "", "txtStaffCode=S000", "StaffCode", "S0001,S0002,S0003")]
        [InlineData("admin", "dkGMouldTypeSearchBox", "", "cbCanManyTimes=True", "GMouldTypeCode", "MT02")]
        [InlineData("admin", "dkGroutingLineSearchBox", "GroutingDate=2024-05-06", "txtUserCode=worker01", "GroutingLineCode", "GL01")]
        [InlineData("admin", "dkGroutingLineSearchBox", "IsEnablePurview=True;Purview=1,3", "", "GroutingLineCode", "GL01,GL03")]
        [InlineData("admin", "dkproductionLineSearchBox", "IsEnablePurview=True;Purview=2", "", "ProductionLineCode", "PL02")]
        [InlineData("admin", "dkProcedureSearchBox", "IsEnablePurview=True;Purview=2;ModelType=4", "", "procedureCode", "PR04")]
        [InlineData("admin", "dkGoodsTypeSearchBox", "IsOnlyDisplayEnd=True", "", "GoodsTypeCode", "001001,001002,002001")]
        [InlineData("admin", "dkOrganizationSearchBox", "CurrentUserOrganizationCode=001001", "", "OrganizationCode", "001001,001001001,001001002")]
        [InlineData("admin", "dkUserInfoSearchBox", "IsWorker=True", "", "UserCode", "kiln01,worker01,worker02")]
        [InlineData("worker01", "dkUserInfoSearchBox", "PurviewOperateFlag=True;PurviewViewFlag=True", "", "UserCode", "clerk01")]
        [InlineData("worker01", "dkThermometerSearchBox", "", "", "ThermometerCode", "T01")]
        [InlineData("admin", "dkInChecked", "CheckType=1", "", "InCheckedNo", "GB202405001,GB202405002")]
        [InlineData("admin", "dkDefectSearchBox", "", "txtDefectCode=D0", "DefectCode", "D01,D02,D03,D04")]
        public void DialogListsOnlyTheRowsTheBoxAndConditionsAllow(string user, string box, string boxSettings, string conditions, string column, string listed)
        {
            // finally restores admin even when the dialog or an assertion inside the handler
            // fails, so later tests do not run as the other user.
            Assert.True(LogInStandIn.SignIn(user));
            Control control = Box(box);
            Apply(control, boxSettings);
            string rows = null;
            try
            {
                Press(control, f =>
                {
                    Apply(f, conditions);
                    Click(f, "btnSearch");
                    // The handler never presses OK, so Act cancels the dialog after the rows are
                    // read; DataSource must be a DataTable or the cast throws.
                    rows = string.Join(",", ((DataTable)Grid(f).DataSource).Rows.Cast<DataRow>().Select(r => r[column]));
                });
            }
            finally { LogInStandIn.SignIn("admin"); }
            Assert.Equal(listed, rows);
        }

        /// <summary>
        /// A dialog derived from SearchDialogBase searches on Enter in its condition box, and other
        /// dialogs through btnSearch; Enter on the grid must then pick the current row without any
        /// OK click.
        /// </summary>
        [Theory]
        [InlineData("dkLogoSearchBox", "txtCode", "L02", "莱沃")]
        [InlineData("dkGMouldTypeSearchBox", "txtMouldTypeCode", "MT02", "高压模")]
        [InlineData("dkGroutingLineSearchBox", "txtGroutingLineCode", "GL02", "GL02")]
        [InlineData("dkproductionLineSearchBox", "txtProductionLineCode", "PL02", "二号生产线")]
        [InlineData("dkDefectSearchBox", "txtDefectCode", "D02", "D02")]
        [InlineData("dkStaffSearchBox", "txtStaffCode", "S0002", "李注浆")]
        public void EnterSearchesAndPicks(string box, string codeBox, string code, string text)
        {
            Control control = Box(box);
            Press(control, f =>
            {
                TextBox condition = Field<TextBox>(f, codeBox);
                condition.Text = code;
                if (f is SearchDialogBase) UserInput.Enter(condition); else Click(f, "btnSearch");
                UserInput.Enter(Grid(f));
            });
            Assert.Equal(text, control.Text);
        }

        /// <summary>
        /// With IsEnablePurview on, the box must raise exactly the listed warning instead of
        /// opening its dialog; the warning depends on the Ispurview value and the box.
        /// </summary>
        [Theory]
        [InlineData("dkproductionLineSearchBox", false, Messages.MSG_CMN_W027)]
        [InlineData("dkproductionLineSearchBox", true, Messages.MSG_CMN_W026)]
        [InlineData("dkProcedureSearchBox", false, Messages.MSG_CMN_W027)]
        [InlineData("dkProcedureSearchBox", true, Messages.MSG_CMN_W028)]
        [InlineData("dkDefectTypeNameSearchBox", false, Messages.MSG_CMN_W027)]
        [InlineData("dkDefectTypeNameSearchBox", true, Messages.MSG_CMN_W028)]
        [InlineData("dkGroutingLineSearchBox", false, Messages.MSG_PM_W009)]
        [InlineData("dkGroutingLineSearchBox", true, Messages.MSG_CMN_W025)]
        public void BoxWithoutPurviewWarnsAndOpensNoDialog(string box, bool isPurview, string message)
        {
            Control control = Box(box);
            Apply(control, "IsEnablePurview=True;Ispurview=" + isPurview);
            bool opened = false;
            // No dialog means the handler never runs, so opened staying false shows that no dialog
            // reached the watcher.
            ModalWatcher watcher = Press(control, f => opened = true);
            Assert.Equal(new[] { message }, watcher.Messages);
            Assert.False(opened);
        }

        [Fact]
        public void OkWithNothingPickedWarnsAndStaysOpen()
        {
            Control control = Box("dkLogoSearchBox");
            Apply(control, "SelectMore=True");
            bool stillOpen = false;
            ModalWatcher watcher = Press(control, f =>
            {
                Click(f, "btnSearch");
                Click(f, "btnOK");
                // Read inside the handler, before Act cancels the dialog that the refused OK left
                // open.
                stillOpen = f.Visible;
            });
            Assert.Equal(new[] { string.Format(Messages.MSG_CMN_W007, "没有选择数据") }, watcher.Messages);
            Assert.True(stillOpen);
            // The cancelled dialog must leave the box's Text empty.
            Assert.Equal("", control.Text);
        }

        [Fact]
        public void GroutingLineDialogReturnsTheChosenNoGroutingReason()
        {
            Control control = Box("dkGroutingLineSearchBox");
            // NoGroutingFlag gives the grid a NoGroutingRreason column; the reason chosen there by
            // its display text must come back in NoGroutingRreasons next to NoGroutingId.
            Apply(control, "SelectMore=True;NoGroutingFlag=True");
            Press(control, f =>
            {
                Apply(f, "txtGroutingLineCode=GL02");
                Click(f, "btnSearch");
                Tick(Grid(f), 0);
                UserInput.Choose(Grid(f), 0, "NoGroutingRreason", "缺模");
                Click(f, "btnOK");
            });
            AssertHolds(control, "GL02", "GroutingLineIDS=2;NoGroutingId=2;NoGroutingRreasons=2");
        }

        [Fact]
        public void DefectDialogFiltersByTypeAndReturnsTheTickedRows()
        {
            // The preset code is the only condition when the dialog loads; narrowing by the type
            // selected below must leave just D03 and D04, which chkChooseAll ticks once the first
            // OK has been refused.
            S_CMN_014 dialog = new S_CMN_014 { SetDefectCode = "D0" };
            int listed = 0;
            DataTable picked = null;
            string[] messages = Show(dialog, f =>
            {
                listed = Grid(f).RowCount;                              // searched on load with the preset code
                ComboBox type = Field<ComboBox>(f, "cboDEFECTTYPENAME");
                type.SelectedValue = 2;                                  // 烧成缺陷
                Click(f, "btnSearch");
                Click(f, "btnOK");                                       // nothing ticked: warning, stays open
                Field<CheckBox>(f, "chkChooseAll").Checked = true;
                Click(f, "btnOK");
                // SelTable is read inside the handler, while the dialog is still alive, before
                // Show disposes it.
                picked = dialog.SelTable;
            });
            Assert.Equal(4, listed);
            Assert.Equal(new[] { string.Format(Messages.MSG_CMN_W007, "没有选择数据") }, messages);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            // The ticked rows are compared in grid order, not sorted.
            Assert.Equal(new[] { "D03", "D04" }, picked.Rows.Cast<DataRow>().Select(r => r["DefectCode"].ToString()));
        }

        [Fact]
        public void MoreStaffConditionsFillTheEntityAndRejectABackwardBirthdayRange()
        {
            // The dialog is shown on its own through Show; its only product checked here is the
            // StaffEntity filled on OK.
            Basics.BaseControls.HR_CMN_001 dialog = new Basics.BaseControls.HR_CMN_001();
            string[] messages = Show(dialog, f =>
            {
                // cBoxBirthday is a CheckBox, so Apply parses True for it, while the other names
                // are filled as Text.
                Apply(f, "txtIDCardNo=440602199011050022;txtHomeTown=佛山;txtTelephone=13800000000;cBoxBirthday=True");
                Field<DateTimePicker>(f, "dtPBirthdayBegin").Value = new DateTime(1990, 12, 1);
                Field<DateTimePicker>(f, "dtPBirthdayEnd").Value = new DateTime(1990, 1, 1);
                Click(f, "btnOK");                                       // begin > end: warning, stays open
                Field<DateTimePicker>(f, "dtPBirthdayBegin").Value = new DateTime(1990, 1, 1);
                Field<DateTimePicker>(f, "dtPBirthdayEnd").Value = new DateTime(1990, 12, 31);
                Field<ComboBox>(f, "dropGender").SelectedValue = "2";
                Field<ComboBox>(f, "dropMaritalStatus").SelectedValue = 2;
                Field<ComboBox>(f, "dropNational").SelectedIndex = 0;
                UserInput.Key(Field<ComboBox>(f, "dropNational"), Keys.Back);      // chosen, then no choice again
                Click(f, "btnOK");
            });
            // The only message is the one raised by the first OK with the backward range; the
            // second OK must pass without a warning.
            Assert.Equal(new[] { string.Format(Messages.MSG_CMN_W014, "开始时间", "结束时间") }, messages);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            var e = dialog.StaffEntity;
            // The end birthday is expected one day past the picked end date, so the range ends at
            // the start of the following day; gender and marital status carry value and display
            // name, while National, cleared by Backspace, and Educational, never set, are empty on
            // both sides of the slash.
            Assert.Equal("440602199011050022|佛山|13800000000|True|1990-01-01|1991-01-01|2/女|2/已婚|/|/",
                string.Join("|", e.IDCardNo, e.HomeTown, e.Telephone, e.IsCheckBirthday, e.StartBirthday?.ToString("yyyy-MM-dd"),
                    e.EndBirthday?.ToString("yyyy-MM-dd"), e.Gender + "/" + e.GenderName, e.MaritalStatus + "/" + e.MaritalStatusName,
                    e.National + "/" + e.NationalName, e.Educational + "/" + e.EducationalName));
        }
    }
}
