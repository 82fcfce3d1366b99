/*
 * Maps a design phase name to the letter used for it in drawing numbers.
 */
using System.Collections.Generic;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon
{
    /// <summary>
    /// 设计阶段与图号中的阶段字母
    /// </summary>
    public class ProjectPhaseConvert
    {
        private static readonly Dictionary<string, string> startChars = new Dictionary<string, string>
        {
            { "方案设计", "F" },
            { "可行性研究", "K" },
            { "初步设计", "C" },
            { "施工图设计", "S" },
            { "竣工图", "J" }
        };

        /// <summary>
        /// 设计阶段的首字母，如 施工图设计 为 S；不在表中的阶段为空
        /// </summary>
        public static string ToStartChar(string phase)
        {
            string startChar;
            // Names are matched exactly; null becomes an empty key, so null and unknown phases
            // both give an empty string rather than an exception.
            return startChars.TryGetValue(phase ?? string.Empty, out startChar) ? startChar : string.Empty;
        }
    }
}
