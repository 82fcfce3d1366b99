// Replacement of the maker's helper library CKB.DotNet.CSharpLib.StringHandler: string helpers.
using System.Text;

namespace CKB.DotNet.CSharpLib.StringHandler
{
    /// <summary>
    /// 字符串处理
    /// </summary>
    public class StringHelper
    {
        /// <summary>
        /// 把一行文字分成两行：第一行至多lineLength个字符，其余在第二行
        /// </summary>
        public static void StringOneLineToTwoLine(string text, int lineLength, ref string line1, ref string line2)
        {
            line1 = text.Length > lineLength ? text.Substring(0, lineLength) : text;
            line2 = text.Substring(line1.Length);
        }
    }

    /// <summary>
    /// 字符串扩展方法
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// 按每行至多lineLength个字符换行
        /// </summary>
        public static string AutoNewLine(this string text, int lineLength)
        {
            StringBuilder result = new StringBuilder();
            for (int start = 0; start < (text ?? string.Empty).Length; start += lineLength)
            {
                if (start > 0)
                {
                    result.Append('\n');
                }
                result.Append(text.Substring(start, System.Math.Min(lineLength, text.Length - start)));
            }
            return result.ToString();
        }
    }
}
