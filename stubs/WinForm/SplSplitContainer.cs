// Stand-in for the maker's WinForms framework Brisalin.WinForm.* (not available), written from its callers in src/.
using System.Windows.Forms;

namespace Brisalin.WinForm.Controls
{
    /// <summary>
    /// 分割容器（框架控件的代用品，行为同 <see cref="SplitContainer"/>）。
    /// </summary>
    public class SplSplitContainer : SplitContainer
    {
    }
}
