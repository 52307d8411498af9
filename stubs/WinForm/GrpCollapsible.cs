// Stand-in for the maker's WinForms framework Brisalin.WinForm.* (not available), written from its callers in src/.
using System.Windows.Forms;

namespace Brisalin.WinForm.Controls
{
    /// <summary>
    /// 查询条件等分组框（框架控件的代用品，行为同 <see cref="GroupBox"/>）。
    /// </summary>
    public class GrpCollapsible : GroupBox
    {
    }
}
