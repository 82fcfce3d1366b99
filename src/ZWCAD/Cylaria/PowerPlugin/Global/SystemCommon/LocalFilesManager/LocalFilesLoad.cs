/*
 * Lists a task list's local files in grid views: drawings from the task list folder itself and
 * split PDFs from anywhere below its PDF folder. The folder is resolved once in the constructor
 * from the four keys through LocalTaskListFolder. Each fill clears the grid and adds one row per
 * file.
 */
using System.IO;
using System.Windows.Forms;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.LocalTaskListManager;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.LocalFilesManager
{
    /// <summary>
    /// 把任务单的本地文件列到表格中
    /// </summary>
    public class LocalFilesLoad
    {
        private readonly LocalTaskListFolder folder;

        public LocalFilesLoad(string danJuBianHao, string xiangMuBianHao, string xiangMuZhangHao, string xiangMuMingCheng)
        {
            folder = new LocalTaskListFolder(danJuBianHao, xiangMuBianHao, xiangMuZhangHao, xiangMuMingCheng);
        }

        /// <summary>
        /// 设计图：任务单文件夹中的dwg文件，每个一行：名称、创建时间、更改时间、路径
        /// </summary>
        public void ToDataGridViewDesignFiles(DataGridView dgv)
        {
            dgv.Rows.Clear();
            // Top level only, so drawings kept in subfolders such as the history folder are not
            // listed.
            foreach (FileInfo file in GetFiles(folder.GetTaskListFolderPath(), "*.dwg", SearchOption.TopDirectoryOnly))
            {
                dgv.Rows.Add(file.Name, file.CreationTime.ToString(), file.LastWriteTime.ToString(), file.FullName);
            }
        }

        /// <summary>
        /// 分割的PDF：分割PDF文件夹中的pdf文件，每个一行：设计图名称（所在子文件夹）、名称、创建时间、路径
        /// </summary>
        public void ToDataGridViewPdfPlotFiles(DataGridView dgv)
        {
            dgv.Rows.Clear();
            foreach (FileInfo file in GetFiles(folder.GetPdfSplitBaseFolderPath(), "*.pdf", SearchOption.AllDirectories))
            {
                // The first column is the name of the folder holding the PDF, which is the
                // per-drawing subfolder.
                dgv.Rows.Add(file.Directory.Name, file.Name, file.CreationTime.ToString(), file.FullName);
            }
        }

        private static FileInfo[] GetFiles(string folderPath, string pattern, SearchOption option)
        {
            // A missing folder yields no files instead of an exception, leaving the grid empty.
            return Directory.Exists(folderPath) ? new DirectoryInfo(folderPath).GetFiles(pattern, option) : new FileInfo[0];
        }
    }
}
