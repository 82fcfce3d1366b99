/*
 * Fills the drawing comparison table after the history version is downloaded. Each .dwg in the
 * task list folder gets one row, with the same-named file from the history version folder passed
 * through ExistingOrEmpty, and both result cells left empty for a later comparison to fill.
 */
using System.IO;
using System.Windows.Forms;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.CompareResultSmartMatchManager
{
    /// <summary>
    /// 下载历史版本后填图纸比较表：每张设计图一行，带同名的历史版本图（没有时为空），比较结果为空
    /// </summary>
    public class SmartMatchWithDownLoad
    {
        private readonly CompareResultFolder folder;

        public SmartMatchWithDownLoad(string danJuBianHao, string xiangMuBianHao, string xiangMuZhangHao, string xiangMuMingCheng)
        {
            folder = new CompareResultFolder(danJuBianHao, xiangMuBianHao, xiangMuZhangHao, xiangMuMingCheng);
        }

        /// <summary>
        /// 开始匹配
        /// </summary>
        /// <param name="dgv">图纸比较表</param>
        public void StartMatch(DataGridView dgv)
        {
            // Clearing first lets the table be refilled again and again without duplicate rows.
            dgv.Rows.Clear();
            foreach (string designFilePath in CompareResultFolder.GetFiles(folder.TaskListFolderPath, "*.dwg"))
            {
                string fileName = Path.GetFileName(designFilePath);
                string historyFilePath = CompareResultFolder.ExistingOrEmpty(Path.Combine(folder.HistoryVersionFolderPath, fileName));
                // Values go in the column order of DWGCompareDataGridView: name, design path,
                // history path, current result, history result.
                dgv.Rows.Add(fileName, designFilePath, historyFilePath, string.Empty, string.Empty);
            }
        }
    }
}
