// Stand-in for the maker's WinForms framework Brisalin.WinForm.* (not available), written from its callers in src/.
namespace Brisalin.WinForm.Controls
{
    /// <summary>
    /// 查询控件（<see cref="ScbSearchBox"/>）本次查询的触发来源。
    /// </summary>
    public enum SearchBoxValueFrom
    {
        /// <summary>
        /// 在文本框中按回车：以文本框的内容作为查询条件
        /// </summary>
        Textbox = 0,
        /// <summary>
        /// 点击查询按钮：不带查询条件打开查询画面
        /// </summary>
        Button = 1
    }
}
