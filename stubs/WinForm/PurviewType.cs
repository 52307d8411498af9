// Stand-in for the maker's WinForms framework Brisalin.WinForm.* (not available), written from its callers in src/.
namespace Brisalin.WinForm.Library
{
    /// <summary>
    /// 画面的权限类型。
    /// </summary>
    public enum PurviewType
    {
        /// <summary>
        /// 加载（画面打开时判断的权限）
        /// </summary>
        Load = 0
    }
}
