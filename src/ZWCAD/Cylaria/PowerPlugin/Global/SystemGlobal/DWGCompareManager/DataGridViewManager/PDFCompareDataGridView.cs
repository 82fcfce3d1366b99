/*
 * Sets up the PDF comparison grid with the drawing grid's style and three text columns.
 * SmartMatchWithPdfCompare fills these columns by position, and PDFCompareResultUploadObject reads
 * them by name.
 */
using System.Windows.Forms;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.DataGridViewManager
{
    /// <summary>
    /// 比较结果PDF表：每张设计图一行，列出当前版本与历史版本比较结果的PDF
    /// </summary>
    public class PDFCompareDataGridView
    {
        /// <summary>
        /// 初始化DataGridView表
        /// </summary>
        /// <param name="dgv"></param>
        public static void InitializeDataGridView(DataGridView dgv)
        {
            DWGCompareDataGridView.SetDataGridViewStyle(dgv);
            DWGCompareDataGridView.AddColumnsToDataGridView(dgv, new string[] { "图纸名称", "当前版本比较结果PDF", "历史版本比较结果PDF" },
                new string[] { "PDFCompareFileName", "PDFCurrentResultCompareFilePath", "PDFHistoryResultCompareFilePath" });
        }
    }
}
