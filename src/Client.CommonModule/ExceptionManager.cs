/*
 * Reports exceptions raised in screen event handlers and defines the exception used when a barcode
 * fails to print.
 */
using System;
using System.Windows.Forms;
using Brisalin.LANLEVO.PRD.Basics.Library;

namespace Brisalin.LANLEVO.PRD.Client.CommonModule
{
    /// <summary>
    /// 客户端异常处理
    /// </summary>
    public static class ExceptionManager
    {
        /// <summary>
        /// 处理画面事件中的异常：记录日志并提示用户
        /// </summary>
        /// <param name="formToString">画面</param>
        /// <param name="methodName">方法名</param>
        /// <param name="formText">画面标题</param>
        /// <param name="ex">异常</param>
        public static void HandleEventException(string formToString, string methodName, string formText, Exception ex)
        {
            // The full ToString, with its stack trace, is logged at High priority before the modal
            // box; the box shows only the message, under the screen's title.
            OutputLog.Trace(LogPriority.High, formToString, methodName, ex.ToString());
            MessageBox.Show(ex.Message, formText, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// 条码打印异常
    /// </summary>
    public class ClientPrintException : Exception
    {
        /// <summary>
        /// 打印的条码
        /// </summary>
        public string Barcode { get; private set; }

        /// <summary>
        /// The message is built from the barcode and the inner message, and a null inner leaves the
        /// reason empty. Example: barcode A1 with inner message "offline" gives 条码【A1】打印失败：offline.
        /// </summary>
        public ClientPrintException(string barcode, Exception inner)
            : base(string.Format("条码【{0}】打印失败：{1}", barcode, inner == null ? "" : inner.Message), inner)
        {
            this.Barcode = barcode;
        }
    }
}
