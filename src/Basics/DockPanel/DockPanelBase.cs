/*
 * A document-page form that keeps its own nested busy counter and follows the same Start/End
 * pairing rules as FormBase.
 */
using System.Windows.Forms;

namespace Brisalin.LANLEVO.PRD.Basics.DockPanel
{
    /// <summary>
    /// 停靠窗体基类（主画面中的文档页）
    /// </summary>
    public class DockPanelBase : Form
    {
        /// <summary>
        /// 进度显示的嵌套次数
        /// </summary>
        private int _progressCount = 0;

        public DockPanelBase()
        {
        }

        /// <summary>
        /// 开始显示处理中状态
        /// </summary>
        public void StartProgress()
        {
            // Only the first of several nested StartProgress calls switches to the wait cursor.
            if (_progressCount++ == 0)
            {
                this.UseWaitCursor = true;
                this.Cursor = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// 结束显示处理中状态
        /// </summary>
        public void EndProgress()
        {
            // A call at zero does nothing, so an unmatched EndProgress cannot drive the count
            // negative.
            if (_progressCount > 0 && --_progressCount == 0)
            {
                this.UseWaitCursor = false;
                this.Cursor = Cursors.Default;
            }
        }
    }
}
