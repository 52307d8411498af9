// Stand-in for the maker's WinForms framework Brisalin.WinForm.* (not available), written from its callers in src/.
using System.Data;
using System.Windows.Forms;

namespace Brisalin.WinForm.Controls
{
    /// <summary>
    /// 查询控件（<see cref="ScbSearchBox"/>）使用的查询画面。
    /// </summary>
    public interface ISearchBoxForm
    {
        /// <summary>
        /// 画面关闭后发生。
        /// </summary>
        event FormClosedEventHandler FormClosed;

        /// <summary>
        /// 获取或设置画面的结果（确定时为 <see cref="DialogResult.OK"/>）。
        /// </summary>
        DialogResult DialogResult { get; set; }

        /// <summary>
        /// 获取选择的结果集。
        /// </summary>
        DataTable CheckedData { get; }

        /// <summary>
        /// 获取或设置是否多选。
        /// </summary>
        bool MultiSelect { get; set; }

        /// <summary>
        /// 获取或设置结果集的主键字段名。
        /// </summary>
        string PKMember { get; set; }

        /// <summary>
        /// 获取或设置画面标题。
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// 设置查询条件。
        /// </summary>
        /// <param name="values">查询条件的值（顺序由各查询画面决定）</param>
        void SetConditions(params object[] values);

        /// <summary>
        /// 显示画面（非模态）。
        /// </summary>
        void Show();
    }
}
