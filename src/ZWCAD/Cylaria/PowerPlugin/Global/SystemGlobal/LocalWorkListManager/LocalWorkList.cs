/*
 * Resolves a task sheet's local folders once at construction through LocalTaskListFolder and
 * exposes two of them: the split-PDF base folder and the history-version drawing folder. The
 * properties are get-only, so the paths stay fixed for the object's life.
 */
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.LocalTaskListManager;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.LocalWorkListManager
{
    /// <summary>
    /// 工作清单的本地文件夹
    /// </summary>
    public class LocalWorkList
    {
        public LocalWorkList(string danJuBianHao, string xiangMuBianHao, string xiangMuZhangHao, string xiangMuMingCheng)
        {
            LocalTaskListFolder folder = new LocalTaskListFolder(danJuBianHao, xiangMuBianHao, xiangMuZhangHao, xiangMuMingCheng);
            PDFSplitFolderPath = folder.GetPdfSplitBaseFolderPath();
            DWGDesignHistoryVersionFolderPath = folder.GetHistoryVersionFolderPath();
        }

        /// <summary>
        /// 分割PDF的文件夹
        /// </summary>
        public string PDFSplitFolderPath { get; }

        /// <summary>
        /// 历史版本设计图的文件夹
        /// </summary>
        public string DWGDesignHistoryVersionFolderPath { get; }
    }
}
