// Stand-in for the maker's WinForms framework Brisalin.WinForm.* (not available), written from its callers in src/.
using System.Windows.Forms;

namespace Brisalin.WinForm.Controls
{
    /// <summary>
    /// 工具条（框架控件的代用品，行为同 <see cref="ToolStrip"/>）。
    /// </summary>
    public class TsrToolStrip : ToolStrip
    {
    }
}
