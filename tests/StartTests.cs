using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Client.Example;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Xunit;

namespace Brisalin.LANLEVO.PRD.Client.Controls.Tests
{
    public class StartTests
    {
        [Fact]
        public void ExampleOpensTheLayoutListThroughItsInstance()
        {
            Assert.True(LogInStandIn.SignIn("admin"));
            Form form = Program.Create("F_MST_012001");
            Assert.Same(F_MST_012001.Instance, form);
            form.Show();
            Application.DoEvents();
            Assert.True(form.Visible);
            form.Close();
        }
    }
}
