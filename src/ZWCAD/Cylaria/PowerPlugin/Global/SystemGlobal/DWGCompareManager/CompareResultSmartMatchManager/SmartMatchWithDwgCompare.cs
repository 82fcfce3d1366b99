/*
 * Refills the drawing comparison table after a comparison. It first rebuilds the rows through
 * SmartMatchWithDownLoad, then looks up each row's current and history result drawings by file
 * name under the DWG result folder and writes them, through ExistingOrEmpty, into the two result
 * columns. Both helpers get the same four keys, so they resolve the same folders.
 */
using System.Windows.Forms;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.CompareResultSmartMatchManager
{
    /// <summary>
    /// 图纸比较后填图纸比较表：同下载后的匹配，再填入已有的当前版本与历史版本比较结果图
    /// </summary>
    public class SmartMatchWithDwgCompare
    {
        private readonly SmartMatchWithDownLoad downLoadMatch;
        private readonly CompareResultFolder folder;

        public SmartMatchWithDwgCompare(string danJuBianHao, string xiangMuBianHao, string xiangMuZhangHao, string xiangMuMingCheng)
        {
            downLoadMatch = new SmartMatchWithDownLoad(danJuBianHao, xiangMuBianHao, xiangMuZhangHao, xiangMuMingCheng);
            folder = new CompareResultFolder(danJuBianHao, xiangMuBianHao, xiangMuZhangHao, xiangMuMingCheng);
        }

        /// <summary>
        /// 开始匹配
        /// </summary>
        /// <param name="dgv">图纸比较表</param>
        public void StartMatch(DataGridView dgv)
        {
            // Must run first, because it clears the table and creates the rows and file names that
            // this loop reads.
            downLoadMatch.StartMatch(dgv);
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // Cells are found by the column names set in DWGCompareDataGridView, so renaming a
                // column there breaks this lookup.
                string fileName = row.Cells["DWGCompareFileName"].Value.ToString();
                row.Cells["DWGCurrentResultCompareFilePath"].Value = CompareResultFolder.ExistingOrEmpty(CompareResultFolder.GetResultFilePath(folder.DWGFolderPath, CompareResultFolder.CurrentFolderName, fileName, ".dwg"));
                row.Cells["DWGHistoryResultCompareFilePath"].Value = CompareResultFolder.ExistingOrEmpty(CompareResultFolder.GetResultFilePath(folder.DWGFolderPath, CompareResultFolder.HistoryFolderName, fileName, ".dwg"));
            }
        }
    }
}
