/*
 * Small helpers that escape text for DataView.RowFilter LIKE patterns and convert hundredths of an
 * inch to millimetres.
 */
using System.Text;

namespace Brisalin.LANLEVO.PRD.Basics.Library
{
    /// <summary>
    /// 共通工具
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// 转义 DataView.RowFilter 中 LIKE 条件的文本（单引号、通配符 * % 及方括号）
        /// </summary>
        /// <param name="value">输入的文本</param>
        /// <returns>可直接放入 LIKE '%...%' 的文本</returns>
        public static string SelectFilterLike(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                // Null and empty both give an empty string, so LIKE '%%' then matches any non-null
                // value.
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    // A quote is doubled so it stays inside the literal, and a bracketed character
                    // is matched literally. Example: "50%'s" becomes "50[%]''s".
                    case '\'':
                        sb.Append("''");
                        break;
                    case '[':
                    case ']':
                    case '*':
                    case '%':
                        sb.Append('[').Append(c).Append(']');
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 百分之一英寸转换为毫米
        /// </summary>
        public static float Inch100ToMillimeter(int value)
        {
            // One hundredth of an inch is 0.254 mm, so 100 gives 25.4.
            return value * 0.254f;
        }
    }
}
