/*
 * Reads and writes, in WorkSpaceConfig.xml, the workspace root under which every task list folder
 * is placed.
 */
using System.IO;
using System.Xml;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem
{
    /// <summary>
    /// 工作空间设置：任务单文件夹所在的根文件夹
    /// </summary>
    public static class WorkSpaceConfig
    {
        /// <summary>
        /// 设置文件的路径
        /// </summary>
        public static string GetWorkSpaceConfigFilePath()
        {
            return Path.Combine(PowerSystemFolder.GetSettingsFolderPath(), "WorkSpaceConfig.xml");
        }

        /// <summary>
        /// 读取工作空间根文件夹（相对路径以当前文件夹为准）
        /// </summary>
        public static string ReadWorkSpaceFolderPath()
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(GetWorkSpaceConfigFilePath());
            // A relative setting is resolved against the process's current folder, so Work with
            // current folder X reads as X\Work and changes if that folder changes.
            return Path.GetFullPath(xmlDocument.SelectSingleNode("/WorkSpaceConfig/WorkSpaceFolderPath").InnerText);
        }

        /// <summary>
        /// 保存工作空间根文件夹
        /// </summary>
        public static void WriteWorkSpaceFolderPath(string workSpaceFolderPath)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(GetWorkSpaceConfigFilePath());
            // Saved as given, so a relative path stays relative in the file.
            xmlDocument.SelectSingleNode("/WorkSpaceConfig/WorkSpaceFolderPath").InnerText = workSpaceFolderPath;
            xmlDocument.Save(GetWorkSpaceConfigFilePath());
        }
    }
}
