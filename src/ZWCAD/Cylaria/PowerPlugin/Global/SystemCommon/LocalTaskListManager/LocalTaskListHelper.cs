/*
 * Works back from a drawing's path to its task list folder and splits that folder's name into the
 * four keys, reversing the naming used by LocalTaskListFolder. The folder is found by climbing
 * parent folders until one sits directly under the configured workspace root.
 */
using System;
using System.IO;
using ZwSoft.ZwCAD.ApplicationServices;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.LocalTaskListManager
{
    /// <summary>
    /// 本地任务单文件夹：工作空间根文件夹下，名称为 单据编号-项目编号-项目账号-项目名称
    /// </summary>
    public class LocalTaskListHelper
    {
        #region 任务单文件夹名称

        /// <summary>
        /// 文档所在的任务单文件夹名称
        /// </summary>
        public static string GetTaskListFolderName(Document doc)
        {
            return GetTaskListFolderName(doc.Name);
        }

        /// <summary>
        /// 图形文件所在的任务单文件夹名称：工作空间根文件夹下包含该文件的那一层文件夹；
        /// 文件不在工作空间中时为它所在的文件夹
        /// </summary>
        public static string GetTaskListFolderName(string dwgFileName)
        {
            // Trailing separators are trimmed on both sides of the comparison so a root written
            // with or without one still matches; case is ignored.
            string workSpaceFolderPath = WorkSpaceConfig.ReadWorkSpaceFolderPath().TrimEnd(Path.DirectorySeparatorChar);
            DirectoryInfo dwgFolder = new FileInfo(dwgFileName).Directory;
            // For a file under root\T\分割PDF\S1 the climb stops at T, whose parent is the root, so
            // files in nested folders still map to their task list.
            for (DirectoryInfo folder = dwgFolder; folder.Parent != null; folder = folder.Parent)
            {
                if (string.Equals(folder.Parent.FullName.TrimEnd(Path.DirectorySeparatorChar), workSpaceFolderPath, StringComparison.OrdinalIgnoreCase))
                {
                    return folder.Name;
                }
            }
            // When no ancestor sits directly under the root, the file's own folder name is
            // returned.
            return dwgFolder.Name;
        }

        #endregion

        #region 任务单文件夹路径

        /// <summary>
        /// 文档所在的任务单文件夹路径
        /// </summary>
        public static string GetTaskListFolderPath(Document doc)
        {
            return GetTaskListFolderPath(doc.Name);
        }

        /// <summary>
        /// 图形文件所在的任务单文件夹路径
        /// </summary>
        public static string GetTaskListFolderPath(string dwgFileName)
        {
            // A file outside the workspace still gets a path under the root, named after its own
            // folder.
            return Path.Combine(WorkSpaceConfig.ReadWorkSpaceFolderPath(), GetTaskListFolderName(dwgFileName));
        }

        #endregion

        /// <summary>
        /// 把任务单文件夹名称按“-”拆成四个键（至多四段，项目名称可含“-”）；缺少的段不改变
        /// </summary>
        public static void SplitTaskListFolderName(string taskListFolderName, ref string danJuBianHao, ref string xiangMuBianHao, ref string xiangMuZhangHao, ref string xiangMuMingCheng)
        {
            // At most four parts: D1-P2-A3-East-Bridge gives D1, P2, A3 and East-Bridge, while
            // D1-P2 sets only the first two keys and leaves the rest as passed in.
            string[] parts = taskListFolderName.Split(new[] { '-' }, 4);
            danJuBianHao = parts.Length > 0 ? parts[0] : danJuBianHao;
            xiangMuBianHao = parts.Length > 1 ? parts[1] : xiangMuBianHao;
            xiangMuZhangHao = parts.Length > 2 ? parts[2] : xiangMuZhangHao;
            xiangMuMingCheng = parts.Length > 3 ? parts[3] : xiangMuMingCheng;
        }
    }
}
