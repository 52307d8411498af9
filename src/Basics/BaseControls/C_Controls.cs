using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brisalin.LANLEVO.PRD.Basics.BaseControls
{
    /// <summary>
    /// 按钮
    /// </summary>
    public class C_Button : Button
    {
    }

    /// <summary>
    /// 复选框
    /// </summary>
    public class C_CheckBox : CheckBox
    {
    }

    /// <summary>
    /// 标签
    /// </summary>
    public class C_Label : Label
    {
        private bool _isMustInput;

        /// <summary>
        /// 是否必须输入（必须输入项目的标签显示为红色）
        /// </summary>
        [DefaultValue(false)]
        public bool IsMustInput
        {
            get { return _isMustInput; }
            set
            {
                _isMustInput = value;
                this.ForeColor = value ? Color.Red : SystemColors.ControlText;
            }
        }
    }

    /// <summary>
    /// 下拉框
    /// </summary>
    public class C_ComboBox : ComboBox
    {
        /// <summary>
        /// 背景色
        /// </summary>
        public Color BackgroundColor { get; set; }
    }

    /// <summary>
    /// 日期选择框
    /// </summary>
    public class C_DateTimePicker : DateTimePicker
    {
    }

    /// <summary>
    /// 文本框基类
    /// </summary>
    public class DKTextBoxBase : TextBox
    {
        /// <summary>
        /// 输入错误时的提示信息
        /// </summary>
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// 文本框
    /// </summary>
    public class DKTextBox : DKTextBoxBase
    {
        /// <summary>
        /// 背景色
        /// </summary>
        public Color BackgroundColor { get; set; }
    }

    /// <summary>
    /// 文本框
    /// </summary>
    public class C_TextBox : DKTextBox
    {
    }

    /// <summary>
    /// 带文本值的文本框
    /// </summary>
    public class C_TXT_TextValueBox : DKTextBox
    {
        /// <summary>
        /// 文本值（去掉前后空白）
        /// </summary>
        public string TextValue
        {
            get { return this.Text.Trim(); }
            set { this.Text = value; }
        }
    }

    /// <summary>
    /// 身份证号输入框
    /// </summary>
    public class C_TXT_IDCard : C_TXT_TextValueBox
    {
    }

    /// <summary>
    /// 电话号码输入框
    /// </summary>
    public class C_TXT_Tel : C_TXT_TextValueBox
    {
    }

    /// <summary>
    /// 条码输入框
    /// </summary>
    public class C_TXT_BarCode : C_TXT_TextValueBox
    {
    }

    /// <summary>
    /// 表格复选框列（选中为 "1"，未选中为 "0"）
    /// </summary>
    public class C_DGV_Column_CheckBox : DataGridViewCheckBoxColumn
    {
        public C_DGV_Column_CheckBox()
        {
            this.TrueValue = "1";
            this.FalseValue = "0";
        }
    }
}
