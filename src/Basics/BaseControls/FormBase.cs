/*
 * A form base that counts nested busy periods and runs work off the UI thread. StartProgress and
 * EndProgress must be called in pairs, and only the outermost pair switches the wait cursor on and
 * off. DoAsync wraps a delegate in such a pair and keeps pumping messages until the delegate
 * finishes.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Brisalin.LANLEVO.PRD.Basics.BaseControls
{
    /// <summary>
    /// 异步处理的方法
    /// </summary>
    public delegate object BaseAsyncMethod();

    /// <summary>
    /// 窗体基类
    /// </summary>
    public class FormBase : Form
    {
        #region 字段定义

        /// <summary>
        /// 进度显示的嵌套次数
        /// </summary>
        private int _progressCount = 0;

        #endregion

        #region 构造函数

        public FormBase()
        {
            // New forms open centred over their parent.
            this.StartPosition = FormStartPosition.CenterParent;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 是否保存窗体大小
        /// </summary>
        public bool IsSaveFormSize { get; set; }

        /// <summary>
        /// 是否显示窗体右下角的调整大小手柄
        /// </summary>
        public bool StatusSizingGrip
        {
            get { return this.SizeGripStyle != SizeGripStyle.Hide; }
            // True maps to Auto rather than Show, so Windows Forms decides when the grip is drawn.
            set { this.SizeGripStyle = value ? SizeGripStyle.Auto : SizeGripStyle.Hide; }
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 开始显示处理中状态
        /// </summary>
        public void StartProgress()
        {
            // The post-increment tests the old count, so only the call that moves it from 0 to 1
            // sets the cursor.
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
            // The guard ignores surplus calls at zero. Example: Start, Start, End leaves the wait
            // cursor on; the next End restores the default.
            if (_progressCount > 0 && --_progressCount == 0)
            {
                this.UseWaitCursor = false;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 异步执行方法，等待期间处理画面消息
        /// </summary>
        /// <param name="method">执行的方法</param>
        /// <returns>方法的返回值</returns>
        public object DoAsync(BaseAsyncMethod method)
        {
            try
            {
                this.StartProgress();
                // BeginInvoke runs the delegate on a thread-pool thread while this loop keeps the
                // form responsive.
                IAsyncResult asyncResult = method.BeginInvoke(null, null);
                while (!asyncResult.IsCompleted)
                {
                    // DoEvents lets user input run inside the wait, so a nested DoAsync can start,
                    // and the counter keeps the cursor consistent. Sleep(1) stops the loop from
                    // spinning a core.
                    Application.DoEvents();
                    Thread.Sleep(1);
                }
                // EndInvoke returns the delegate's result or rethrows its exception; in either
                // case finally ends the progress.
                return method.EndInvoke(asyncResult);
            }
            finally
            {
                this.EndProgress();
            }
        }

        #endregion
    }
}
