/*
 * Applies the database-configured watermark to each split PDF in turn, checking for cancellation
 * before each file and reporting the running file count and file name after it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using CKB.CSharpLib.ProgressHandler;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFOperateManager.PDFWaterMark;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFImage
{
    /// <summary>
    /// 给分割的PDF加数据库中按图幅设置的水印
    /// </summary>
    class AddWaterMark
    {
        /// <summary>
        /// 后台线程中逐个文件加水印
        /// </summary>
        public void ToPDFBackground(List<string> pdfFilePathList, ProgressForm sender, DoWorkEventArgs e)
        {
            int i = 0;
            foreach (string pdfFilePath in pdfFilePathList)
            {
                if (sender.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                i++;
                // The page-size XML path is fetched again for every file and passed along with the
                // PDF path; no other per-file state is kept.
                PDFDocWaterMarkHelper.SetWaterMarkForDocumentFromDatabase(pdfFilePath, PDFReaderConfig.GetPDFPageSizeXmlFilePath());
                sender.SetProgress(i, "正在添加水印:" + Path.GetFileName(pdfFilePath));
            }
        }
    }
}
