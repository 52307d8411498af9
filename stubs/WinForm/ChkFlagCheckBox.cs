// Stand-in for the maker's WinForms framework Brisalin.WinForm.* (not available), written from its callers in src/.
using System.ComponentModel;
using System.Windows.Forms;

namespace Brisalin.WinForm.Controls
{
    /// <summary>
    /// 有效标识复选框：三态（有效／无效／全部），默认文本“有效”。
    /// </summary>
    public class ChkFlagCheckBox : CheckBox
    {
        /// <summary>
        /// 构造三态的有效标识复选框。
        /// </summary>
        public ChkFlagCheckBox()
        {
            this.ThreeState = true;
            this.Text = "有效";
            this.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// 获取或设置有效标识（对应 <see cref="CheckBox.CheckState"/>）。
        /// </summary>
        [Category("Appearance")]
        [Description("获取或设置有效标识（选中＝有效，未选中＝无效，不确定＝全部）。")]
        public FlagCheckBoxChecked FlagBoxChecked
        {
            get
            {
                switch (this.CheckState)
                {
                    case CheckState.Checked:
                        return FlagCheckBoxChecked.Checked;
                    case CheckState.Unchecked:
                        return FlagCheckBoxChecked.UnChecked;
                    default:
                        return FlagCheckBoxChecked.Indeterminate;
                }
            }
            set
            {
                switch (value)
                {
                    case FlagCheckBoxChecked.Checked:
                        this.CheckState = CheckState.Checked;
                        break;
                    case FlagCheckBoxChecked.UnChecked:
                        this.CheckState = CheckState.Unchecked;
                        break;
                    default:
                        this.CheckState = CheckState.Indeterminate;
                        break;
                }
            }
        }
    }
}
