/*
 * String constants used as button and toolbar captions.
 */
namespace Brisalin.LANLEVO.PRD.Basics.BaseResources
{
    /// <summary>
    /// 按钮文本
    /// </summary>
    public static class ButtonText
    {
        public const string TSBTN_ADD = "新建";
        public const string TSBTN_EDIT = "编辑";
        public const string TSBTN_DELETE = "删除";
        /// <summary>
        /// In a caption "&amp;" marks the next letter as the Alt access key, so "关闭(&amp;X)"
        /// responds to Alt+X.
        /// </summary>
        public const string TSBTN_ADAPTIVE = "自适应列宽(&A)";
        public const string TSBTN_CLOSE = "关闭(&X)";
        public const string BTN_SEARCH = "查询(&Q)";
        public const string BTN_CLEARCONDITION = "清空条件(&C)";
        public const string BTN_OK = "确定";
        public const string BTN_CANCEL = "取消";
        public const string BTN_CLOSE = "关闭";
    }
}
