/*
 * Gives forms a blocking helper that runs a delegate through BeginInvoke, pumping messages until
 * it completes, then passes any ServiceResultEntity result to ServiceResultManager. The designer
 * container is created in the constructor and disposed with the form.
 */
using System;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using System.Threading;
using System.Windows.Forms;

namespace Brisalin.LANLEVO.PRD.Client.Controls {
	public class DKFormBase : Basics.BaseControls.FormBase {
		private System.ComponentModel.IContainer components = null;

		protected DKFormBase() {
			// 该调用是 Windows 窗体设计器所必需的。
			InitializeComponent();
		}

        public T DoAsync<T>(DKAsyncMethod<T> method) {
            T _Return = default(T);
            try {
                this.StartProgress();
                IAsyncResult _IAsyncResult = method.BeginInvoke(null, null);
                // IsCompleted is polled so DoEvents can keep the form responsive; the
                // one-millisecond sleep yields the processor between checks.
                while (!_IAsyncResult.IsCompleted) {
                    Application.DoEvents();
                    Thread.Sleep(1);
                }
                _Return = method.EndInvoke(_IAsyncResult);
            } catch (Exception _Exception) {
                throw _Exception;
            } finally {
                // Progress is ended on success and on failure alike; a thrown call leaves _Return
                // at default(T), so a null result is never passed on.
                this.EndProgress();
                if (_Return is ServiceResultEntity) {
                    ServiceResultManager.Invoke(this, _Return as ServiceResultEntity);
                }
            }

            return _Return;
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "DKFormBase";
		}

		#endregion Windows 窗体设计器生成的代码

	}
}
