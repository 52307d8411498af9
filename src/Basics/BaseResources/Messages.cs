/*
 * Messages, control tips and window titles kept as string constants.
 */
namespace Brisalin.LANLEVO.PRD.Basics.BaseResources
{
    /// <summary>
    /// 提示消息
    /// </summary>
    public static class Messages
    {
        /// <summary>{0}。（参数：原因）</summary>
        public const string MSG_CMN_W007 = "{0}，请选择数据。";
        /// <summary>{0}不能大于{1}。</summary>
        public const string MSG_CMN_W014 = "{0}不能大于{1}。";
        /// <summary>
        /// W025 to W028 and PM_W009 have no placeholders and are shown as written; W007 and W014
        /// need string.Format arguments.
        /// </summary>
        public const string MSG_CMN_W025 = "您没有成型线的权限，请联系管理员。";
        public const string MSG_CMN_W026 = "您没有生产线的权限，请联系管理员。";
        public const string MSG_CMN_W027 = "权限数据未设置，请联系管理员。";
        public const string MSG_CMN_W028 = "您没有工序的权限，请联系管理员。";
        public const string MSG_PM_W009 = "成型线权限未设置，请联系管理员。";
    }

    /// <summary>
    /// 控件提示
    /// </summary>
    public static class ControlsTips
    {
        public const string DK_SearchBox_NoResult = "没有找到符合条件的数据。";
    }

    /// <summary>
    /// 窗体标题
    /// </summary>
    public static class FormTitles
    {
        public const string F_HR_CMN_001 = "员工查询条件";
    }
}
