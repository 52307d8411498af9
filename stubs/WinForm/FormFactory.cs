// Stand-in for the maker's WinForms framework Brisalin.WinForm.* (not available), written from its callers in src/.
using System.Windows.Forms;
using Brisalin.WinForm.Controls;

namespace Brisalin.WinForm.Utilities
{
    /// <summary>
    /// 画面工厂。
    /// </summary>
    public static class FormFactory
    {
        /// <summary>
        /// 创建查询画面。
        /// </summary>
        /// <typeparam name="T">查询画面的类型</typeparam>
        /// <returns>新建的查询画面</returns>
        public static T CreatForm<T>() where T : Form, ISearchBoxForm, new()
        {
            return new T();
        }
    }
}
