// Stand-in for the maker's WinForms framework Brisalin.WinForm.* (not available), written from its callers in src/.
using System.Collections.Generic;

namespace Brisalin.WinForm.Library
{
    /// <summary>
    /// 扩展属性集合（键为属性名，值为任意对象）。
    /// </summary>
    public class ExtendedProperties : Dictionary<string, object>
    {
    }
}
