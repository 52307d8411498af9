// Stand-in for the maker's WinForms framework Brisalin.WinForm.* (not available), written from its callers in src/.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brisalin.WinForm.Controls
{
    /// <summary>
    /// 对话框画面的基类：提供背景面板 pnlBack，以及加载、查询、确定（SetData）的模板方法。
    /// </summary>
    public class FormDialog : Form
    {
        #region 控件成员

        /// <summary>
        /// 背景面板（充满画面，派生类在其上放置控件）
        /// </summary>
        protected Panel pnlBack;

        #endregion

        #region 构造方法

        /// <summary>
        /// 构造对话框画面，创建背景面板。
        /// </summary>
        public FormDialog()
        {
            this.pnlBack = new Panel();
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.Dock = DockStyle.Fill;
            this.Controls.Add(this.pnlBack);

            // 底部留出状态栏的高度：派生画面的设计器按“pnlBack 比客户区矮 22 像素”布局
            // （如 SearchBoxForm：客户区 484×462，pnlBack 484×440），否则锚定到底部的控件会盖住按钮
            this.Padding = new Padding(0, 0, 0, 22);

            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        #endregion

        #region 画面加载

        /// <summary>
        /// 加载时先调用 <see cref="InitForm"/>、<see cref="LoadForm"/>，再引发 Load 事件。
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.InitForm();
                this.LoadForm();
            }
            base.OnLoad(e);
            this.CenterInsideScreen();
        }

        /// <summary>
        /// 居中于所有者并完整留在屏幕的工作区内（同 Windows 上的 CenterParent；
        /// Mono 不限制在屏幕内，小的所有者窗口靠近屏幕边缘时画面会跑到屏幕外）。
        /// </summary>
        private void CenterInsideScreen()
        {
            if (this.StartPosition != FormStartPosition.CenterParent || this.Owner == null || this.TopLevel == false)
            {
                return;
            }
            Rectangle owner = this.Owner.Bounds;
            Rectangle area = Screen.FromControl(this.Owner).WorkingArea;
            int x = owner.Left + (owner.Width - this.Width) / 2;
            int y = owner.Top + (owner.Height - this.Height) / 2;
            x = Math.Max(area.Left, Math.Min(x, area.Right - this.Width));
            y = Math.Max(area.Top, Math.Min(y, area.Bottom - this.Height));
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(x, y);
        }

        /// <summary>
        /// 初始化画面（控件文本、列等）。
        /// </summary>
        protected virtual void InitForm()
        {
        }

        /// <summary>
        /// 加载画面的数据。
        /// </summary>
        /// <returns>加载成功时为 true</returns>
        protected virtual bool LoadForm()
        {
            return true;
        }

        #endregion

        #region 查询

        /// <summary>
        /// 查询数据：检查查询条件后，从其他处（服务器等）取得数据。
        /// </summary>
        /// <returns>查询成功时为 true</returns>
        public virtual bool QueryData()
        {
            return this.CheckQueryConditions() && this.QueryDataFromOther();
        }

        /// <summary>
        /// 清空查询条件。
        /// </summary>
        public virtual void ClearConditions()
        {
        }

        /// <summary>
        /// 清空查询结果。
        /// </summary>
        public virtual void ClearQueryResults()
        {
        }

        /// <summary>
        /// 刷新画面（清空查询结果）。
        /// </summary>
        public virtual void RefreshData()
        {
            this.ClearQueryResults();
        }

        /// <summary>
        /// 检查查询条件。
        /// </summary>
        /// <returns>条件正确时为 true</returns>
        protected virtual bool CheckQueryConditions()
        {
            return true;
        }

        /// <summary>
        /// 从其他处（服务器等）取得查询结果并显示。
        /// </summary>
        /// <returns>成功时为 true</returns>
        protected virtual bool QueryDataFromOther()
        {
            return true;
        }

        #endregion

        #region 确定（设置数据）

        /// <summary>
        /// 确定：检查输入 → 把数据交给其他处 → 提示成功 → 以 <see cref="DialogResult.OK"/> 关闭画面。
        /// </summary>
        /// <returns>成功时为 true</returns>
        public virtual bool SetData()
        {
            if (!this.CheckInputData())
            {
                return false;
            }
            if (!this.SetDataToOther())
            {
                return false;
            }
            this.ShowMessageOnSetSucceed();

            // 非模态显示时设置 DialogResult 不会关闭画面，所以显式关闭
            this.DialogResult = DialogResult.OK;
            this.Close();
            return true;
        }

        /// <summary>
        /// 检查画面的数据是否被修改过。
        /// </summary>
        /// <returns>修改过时为 true</returns>
        protected virtual bool CheckDirty()
        {
            return false;
        }

        /// <summary>
        /// 检查输入的数据。
        /// </summary>
        /// <returns>输入正确时为 true</returns>
        protected virtual bool CheckInputData()
        {
            return true;
        }

        /// <summary>
        /// 把画面的数据交给其他处（调用方、服务器等）。
        /// </summary>
        /// <returns>成功时为 true</returns>
        protected virtual bool SetDataToOther()
        {
            return true;
        }

        /// <summary>
        /// 设置成功时的提示。
        /// </summary>
        protected virtual void ShowMessageOnSetSucceed()
        {
        }

        /// <summary>
        /// 新增成功时的提示。
        /// </summary>
        /// <returns>继续新增时为 true</returns>
        protected virtual bool ShowMessageOnAddSucceed()
        {
            return false;
        }

        #endregion
    }
}
