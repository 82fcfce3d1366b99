/*
 * Works out the folders used to compare drawings. The constructor resolves them once from the four
 * task identifiers through LocalTaskListFolder, and the PDF folder is always the "PDF" subfolder
 * of the comparison result folder. The static helpers build result file paths and look up files
 * without failing when a folder or file is missing. Nothing here creates folders or files on disk.
 */
using System.IO;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.LocalTaskListManager;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager
{
    /// <summary>
    /// 图纸比较用到的文件夹：设计图在任务单文件夹，历史版本图在历史版本文件夹；
    /// 比较结果图在比较结果文件夹的“当前版本”“历史版本”子文件夹，其PDF在比较结果文件夹的“PDF”子文件夹中同样分两个子文件夹，文件与设计图同名
    /// </summary>
    internal class CompareResultFolder
    {
        #region 常量
        /// <summary>
        /// 当前版本的子文件夹
        /// </summary>
        public const string CurrentFolderName = "当前版本";

        /// <summary>
        /// 历史版本的子文件夹
        /// </summary>
        public const string HistoryFolderName = "历史版本";
        #endregion 常量

        public CompareResultFolder(string danJuBianHao, string xiangMuBianHao, string xiangMuZhangHao, string xiangMuMingCheng)
        {
            LocalTaskListFolder folder = new LocalTaskListFolder(danJuBianHao, xiangMuBianHao, xiangMuZhangHao, xiangMuMingCheng);
            TaskListFolderPath = folder.GetTaskListFolderPath();
            HistoryVersionFolderPath = folder.GetHistoryVersionFolderPath();
            DWGFolderPath = folder.GetCompareResultFolderPath();
            // If the comparison result folder is R, the PDF results go under R\PDF, which has the
            // same two version subfolders as R.
            PDFFolderPath = Path.Combine(DWGFolderPath, "PDF");
        }

        #region 属性
        /// <summary>
        /// 任务单文件夹（设计图）
        /// </summary>
        public string TaskListFolderPath { get; }

        /// <summary>
        /// 历史版本设计图的文件夹
        /// </summary>
        public string HistoryVersionFolderPath { get; }

        /// <summary>
        /// 比较结果图的文件夹
        /// </summary>
        public string DWGFolderPath { get; }

        /// <summary>
        /// 比较结果PDF的文件夹
        /// </summary>
        public string PDFFolderPath { get; }
        #endregion 属性

        #region 方法
        /// <summary>
        /// 结果文件夹的当前版本或历史版本子文件夹中，与设计图同名的文件
        /// </summary>
        public static string GetResultFilePath(string resultFolderPath, string versionFolderName, string designFileName, string extension)
        {
            // extension must include its dot; for example, GetResultFilePath(PDFFolderPath,
            // CurrentFolderName, "A01.dwg", ".pdf") gives PDFFolderPath\当前版本\A01.pdf.
            return Path.Combine(resultFolderPath, versionFolderName, Path.GetFileNameWithoutExtension(designFileName) + extension);
        }

        /// <summary>
        /// 文件夹中的文件；文件夹不存在时没有文件
        /// </summary>
        public static string[] GetFiles(string folderPath, string searchPattern)
        {
            // A missing folder yields an empty array, so callers can loop over the result without
            // checking the folder first; only the top level of the folder is searched.
            return Directory.Exists(folderPath) ? Directory.GetFiles(folderPath, searchPattern) : new string[0];
        }

        /// <summary>
        /// 文件存在时为其路径，否则为空
        /// </summary>
        public static string ExistingOrEmpty(string filePath)
        {
            // Lets a caller record a result path only when that file was actually produced.
            return File.Exists(filePath) ? filePath : string.Empty;
        }
        #endregion 方法
    }
}
