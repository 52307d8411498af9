// Stand-in for the maker's WinForms framework Brisalin.WinForm.* (not available), written from its callers in src/.
using System.ComponentModel;
using System.Windows.Forms;

namespace Brisalin.WinForm.Controls
{
    /// <summary>
    /// 标签（框架控件的代用品，行为同 <see cref="Label"/>，默认自动调整大小）。
    /// </summary>
    public class LblLabel : Label
    {
        /// <summary>
        /// 构造标签（默认自动调整大小：调用方的设计器不写 AutoSize，而其大小正是按文本自动调整的大小）。
        /// </summary>
        public LblLabel()
        {
            this.AutoSize = true;
        }

        /// <summary>
        /// 获取或设置是否按文本自动调整大小（默认 true）。
        /// </summary>
        [DefaultValue(true)]
        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = value; }
        }
    }
}
