/*
 * Gives the path of the Test folder inside Settings, which holds the files used by test commands.
 */
using System.IO;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem
{
    /// <summary>
    /// 测试命令的配置：测试用的PDF（A3H.pdf）和签名图片（示例签名.png）在Settings文件夹的Test文件夹中
    /// </summary>
    public static class TestConfig
    {
        /// <summary>
        /// 测试文件所在的文件夹
        /// </summary>
        public static string GetTestConfigFolderPath()
        {
            return Path.Combine(PowerSystemFolder.GetSettingsFolderPath(), "Test");
        }
    }
}
