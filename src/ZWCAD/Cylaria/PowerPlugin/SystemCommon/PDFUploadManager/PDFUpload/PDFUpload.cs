/*
 * Uploads a list of local PDF files for one document number from a ProgressForm background worker.
 * It first calls StartUploadPDF on the Upload web service with that number. It then sends each
 * existing file's name, extension and bytes through UploadPDFFile and reports progress after each
 * upload. Cancellation is checked only between files, so a file already being sent finishes first.
 */
using System.Collections.Generic;
using System.IO;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;
using CKB.CSharpLib.ProgressHandler;
using System.ComponentModel;
using CKB.DotNet.CSharpLib.FileHandler;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFUploadManager.PDFUpload
{
    /// <summary>
    /// 上传PDF的面板上用到的后台线程类
    /// </summary>
    class PDFUpload
    {
        /// <summary>
        /// 设计工作流中的单据编号
        /// </summary>
        private string m_DanJuBianHao = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="myDanJuBianHao">设计工作流中的单据编号</param>
        public PDFUpload(string myDanJuBianHao)
        {
            m_DanJuBianHao = myDanJuBianHao;
        }
        
        /// <summary>
        /// 增量上传PDF文件的起始代码
        /// 将PDF文件从本地上传到服务器
        /// 背景线程上传PDF文件
        /// </summary>
        /// <param name="pdfFilePathList">PDF文件存放的绝对路径的数组</param>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void UploadBackground(List<string> pdfFilePathList, ProgressForm sender, DoWorkEventArgs e)
        {
            //刚开始上传PDF文件之前删除服务器上的此次要上传PDF文件的记录
            object[] parameters = {m_DanJuBianHao};
            // Runs once before the loop, even when the list is empty or every path is missing.
            ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke.WebServcieDynamicInvoke.InvokeWebServiceMethord("Upload", "StartUploadPDF", parameters);
            //上传PDF文件
            int i = 0;
            foreach (string tmpPDFFilePath in pdfFilePathList)
            {
                if (sender.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // i counts every path, missing or not: with three paths where the second is
                // missing, progress is reported as 1 and then 3.
                i++;
                string progressMessage = string.Empty;
                if (File.Exists(tmpPDFFilePath))
                {
                    // The full name keeps the extension, which is also sent on its own as a
                    // separate argument.
                    string fileFullName = Path.GetFileName(tmpPDFFilePath);
                    string myFileName = Path.GetFileNameWithoutExtension(tmpPDFFilePath);
                    string fileExtensionName = Path.GetExtension(tmpPDFFilePath);
                    // The whole file is read into memory before it is sent.
                    byte[] fileBytes = FileConvert.FileToBytes(tmpPDFFilePath);
                    object[] uploadParameters = { m_DanJuBianHao, fileFullName, fileExtensionName, fileBytes, 118 };
                    ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke.WebServcieDynamicInvoke.InvokeWebServiceMethord("Upload", "UploadPDFFile", uploadParameters);
                    progressMessage = "分割的PDF正在上传:" + fileFullName;
                    sender.SetProgress(i, progressMessage);
                }
            }
        }
    }
}
