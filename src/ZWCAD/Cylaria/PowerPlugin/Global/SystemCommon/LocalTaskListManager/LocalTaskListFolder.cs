/*
 * Builds the local folder paths for one task list: the four keys joined with hyphens under the
 * workspace root, plus fixed subfolders for split PDFs, history versions and comparison results.
 * Only paths are computed; nothing is created or checked on disk.
 */
using System.IO;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.LocalTaskListManager
{
    /// <summary>
    /// 任务单文件夹及其子文件夹：设计图在任务单文件夹中，分割的PDF、历史版本与比较结果各在一个子文件夹中
    /// </summary>
    public class LocalTaskListFolder
    {
        private readonly string taskListFolderPath;

        public LocalTaskListFolder(string danJuBianHao, string xiangMuBianHao, string xiangMuZhangHao, string xiangMuMingCheng)
        {
            // For keys D1, P2, A3 and Bridge the folder name is D1-P2-A3-Bridge;
            // LocalTaskListHelper.SplitTaskListFolderName splits such a name back into its keys.
            string taskListFolderName = string.Join("-", danJuBianHao, xiangMuBianHao, xiangMuZhangHao, xiangMuMingCheng);
            // The workspace root is read once here, so a later change to the setting does not
            // affect this instance.
            taskListFolderPath = Path.Combine(WorkSpaceConfig.ReadWorkSpaceFolderPath(), taskListFolderName);
        }

        /// <summary>
        /// 任务单文件夹
        /// </summary>
        public string GetTaskListFolderPath()
        {
            return taskListFolderPath;
        }

        /// <summary>
        /// 分割PDF的文件夹（每张设计图一个子文件夹）
        /// </summary>
        public string GetPdfSplitBaseFolderPath()
        {
            return Path.Combine(taskListFolderPath, "分割PDF");
        }

        /// <summary>
        /// 历史版本设计图的文件夹
        /// </summary>
        public string GetHistoryVersionFolderPath()
        {
            return Path.Combine(taskListFolderPath, "历史版本");
        }

        /// <summary>
        /// 图纸比较结果的文件夹
        /// </summary>
        public string GetCompareResultFolderPath()
        {
            return Path.Combine(taskListFolderPath, "比较结果");
        }
    }
}
