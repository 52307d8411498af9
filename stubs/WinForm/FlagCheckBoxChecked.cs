// Stand-in for the maker's WinForms framework Brisalin.WinForm.* (not available), written from its callers in src/.
namespace Brisalin.WinForm.Controls
{
    /// <summary>
    /// 有效标识复选框（<see cref="ChkFlagCheckBox"/>）的三种状态。
    /// 两套写法（条码模板 0120 与模具标签 0130 两个系列各用一套）取值相同。
    /// </summary>
    public enum FlagCheckBoxChecked
    {
        /// <summary>未选中（无效）</summary>
        UnChecked = 0,
        /// <summary>未选中（无效），同 <see cref="UnChecked"/></summary>
        UncheckedNo = UnChecked,
        /// <summary>选中（有效）</summary>
        Checked = 1,
        /// <summary>选中（有效），同 <see cref="Checked"/></summary>
        checkedYes = Checked,
        /// <summary>不确定（全部）</summary>
        Indeterminate = 2,
        /// <summary>不确定（全部），同 <see cref="Indeterminate"/></summary>
        NULL = Indeterminate
    }
}
