/*
 * A text box for numbers. Key presses are limited to digits, control keys and at most one decimal
 * point. DataValue turns the trimmed text into a decimal, clamps it to MinValue..MaxValue and
 * rounds it to Number.Y decimal places. Number.Y serves both paths: at zero OnKeyPress rejects the
 * point and DataValue rounds to a whole number.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Brisalin.LANLEVO.PRD.Basics.BaseControls
{
    /// <summary>
    /// 数值输入框
    /// </summary>
    public class C_DGV_Digital : C_TXT_TextValueBox
    {
        #region 属性

        /// <summary>
        /// 是否必须输入
        /// </summary>
        public bool IsMustInput { get; set; }

        /// <summary>
        /// 最大值
        /// </summary>
        public decimal MaxValue { get; set; }

        /// <summary>
        /// 最小值
        /// </summary>
        public decimal MinValue { get; set; }

        /// <summary>
        /// 位数（X：整数位数，Y：小数位数）
        /// </summary>
        public Point Number { get; set; }

        /// <summary>
        /// 编辑中的格式化值
        /// </summary>
        public object EditingControlFormattedValue
        {
            get { return this.Text; }
            set { this.Text = Convert.ToString(value); }
        }

        /// <summary>
        /// 输入的数值（未输入或不是数值时为 null，超出范围时取最大、最小值）
        /// </summary>
        public decimal? DataValue
        {
            get
            {
                decimal value;
                // Parsing uses the invariant culture with NumberStyles.Number, so "1,234.5" reads
                // as 1234.5, and empty or unparsable text yields null.
                if (!decimal.TryParse(this.Text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                {
                    return null;
                }
                // Clamping applies only when MaxValue exceeds MinValue, so the default of 0 and 0
                // leaves the value unbounded. Example: with Min 0, Max 100 and Y 2, "12.345" gives
                // 12.34 because Math.Round rounds a midpoint to even, and "123.4" gives 100.
                if (this.MaxValue > this.MinValue)
                {
                    value = Math.Min(Math.Max(value, this.MinValue), this.MaxValue);
                }
                return Math.Round(value, this.Number.Y);
            }
            set
            {
                this.Text = value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
            }
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 只允许输入数字（及小数点）
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // A minus sign is rejected here, so a negative value reaches Text only by assignment
            // or paste.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
                && !(e.KeyChar == '.' && this.Number.Y > 0 && !this.Text.Contains(".")))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        #endregion
    }
}
