/*
 * Gives the path of the cover template drawing in the Settings folder; the file is not checked for
 * existence here.
 */
using System.IO;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem
{
    /// <summary>
    /// 图纸封面的配置：封面模板图形在Settings文件夹中
    /// </summary>
    public static class DrawingCoverConfig
    {
        /// <summary>
        /// 图纸封面模板图形的路径（插入后块名为“图纸封面”）
        /// </summary>
        public static string GetDrawingCoverDwgFilePath()
        {
            return Path.Combine(PowerSystemFolder.GetSettingsFolderPath(), "图纸封面.dwg");
        }
    }
}
