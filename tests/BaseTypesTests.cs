/*
 * Opens every public, non-abstract, non-generic form or user control in the Brisalin.LANLEVO.PRD
 * namespaces of DKFormBase's assembly through Program.Create, shows it, checks it is visible and
 * closes it. Message boxes are answered No, and the only ones allowed are save prompts, which some
 * forms show on closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Client.Example;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Xunit;

namespace Brisalin.LANLEVO.PRD.Client.Controls.Tests
{
    public class BaseTypesTests
    {
        public BaseTypesTests()
        {
            // Signed in so that forms loading data on Show reach the service as a user.
            LogInStandIn.SignIn("admin");
        }

        [Fact]
        public void EveryFormDialogAndControlOpensAndCloses()
        {
            // A type qualifies with a public constructor or an Instance property; the namespace
            // check also skips types outside Brisalin.LANLEVO.PRD.
            IEnumerable<Type> types = typeof(DKFormBase).Assembly.GetTypes()
                .Where(t => t.IsPublic && !t.IsAbstract && !t.ContainsGenericParameters
                    && (typeof(Form).IsAssignableFrom(t) || typeof(UserControl).IsAssignableFrom(t))
                    && t.Namespace.StartsWith("Brisalin.LANLEVO.PRD")
                    && (t.GetConstructors().Length > 0 || t.GetProperty("Instance") != null));
            List<string> opened = new List<string>();
            // closing a new layout designer asks whether to save it: no
            using (ModalWatcher watcher = new ModalWatcher { MessageAnswer = DialogResult.No })
            {
                foreach (Type type in types)
                {
                    Form form = Program.Create(type.Name);
                    form.Show();
                    // Lets the form's Load and first paint run before checking it is visible.
                    Application.DoEvents();
                    Assert.True(form.Visible, type.Name);
                    form.Close();
                    // Closing a form shown with Show disposes it already, so this Dispose is a
                    // repeat that matters only where a form stayed open.
                    form.Dispose();
                    opened.Add(type.Name);
                }
                // Any message box other than a save prompt fails the test, so forms must open
                // without error messages.
                Assert.All(watcher.Messages, m => Assert.Contains("请确认需要保存吗", m));
            }
            // Known types are checked to be among those opened, so a filter that matched nothing
            // could not let the test pass with no forms.
            Assert.Contains("F_MST_012003", opened);
            Assert.Contains("dkGoodsSearchBox", opened);
            Assert.Contains("ScbGoodsType", opened);
            Assert.Contains("HR_CMN_001", opened);
        }
    }
}
