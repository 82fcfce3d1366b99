/*
 * Fills the PDF comparison table from the PDF result folder. Each .pdf in its current-version
 * subfolder becomes a row, paired by file name with the PDF of the history-version subfolder,
 * which passes through ExistingOrEmpty.
 */
using System.IO;
using System.Windows.Forms;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.CompareResultSmartMatchManager
{
    /// <summary>
    /// 比较结果转PDF后填PDF比较表：当前版本的每个比较结果PDF一行，带同名的历史版本比较结果PDF（没有时为空）
    /// </summary>
    public class SmartMatchWithPdfCompare
    {
        private readonly CompareResultFolder folder;

        public SmartMatchWithPdfCompare(string danJuBianHao, string xiangMuBianHao, string xiangMuZhangHao, string xiangMuMingCheng)
        {
            folder = new CompareResultFolder(danJuBianHao, xiangMuBianHao, xiangMuZhangHao, xiangMuMingCheng);
        }

        /// <summary>
        /// 开始匹配
        /// </summary>
        /// <param name="dgv">PDF比较表</param>
        public void StartMatch(DataGridView dgv)
        {
            dgv.Rows.Clear();
            foreach (string currentFilePath in CompareResultFolder.GetFiles(Path.Combine(folder.PDFFolderPath, CompareResultFolder.CurrentFolderName), "*.pdf"))
            {
                string fileName = Path.GetFileName(currentFilePath);
                string historyFilePath = CompareResultFolder.ExistingOrEmpty(CompareResultFolder.GetResultFilePath(folder.PDFFolderPath, CompareResultFolder.HistoryFolderName, fileName, ".pdf"));
                // The first cell drops the extension, so A-01.pdf shows as A-01, and
                // PDFCompareResultUploadObject builds upload names from this cell. The three
                // values follow the columns of PDFCompareDataGridView.
                dgv.Rows.Add(Path.GetFileNameWithoutExtension(fileName), currentFilePath, historyFilePath);
            }
        }
    }
}
