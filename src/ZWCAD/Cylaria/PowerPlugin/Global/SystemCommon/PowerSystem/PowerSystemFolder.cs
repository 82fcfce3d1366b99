/*
 * Resolves the Settings folder beside the loaded plugin assembly; the other configuration classes
 * here build their file paths from it.
 */
using System.IO;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem
{
    /// <summary>
    /// 插件系统文件夹
    /// </summary>
    public static class PowerSystemFolder
    {
        /// <summary>
        /// 得到插件DLL旁边的Settings文件夹的绝对路径
        /// </summary>
        /// <returns>Settings文件夹的绝对路径</returns>
        public static string GetSettingsFolderPath()
        {
            return Path.Combine(Path.GetDirectoryName(typeof(PowerSystemFolder).Assembly.Location), "Settings");
        }
    }
}
