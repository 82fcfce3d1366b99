/*
 * Uploads the comparison PDFs from the PDF grid to the task sheet. The constructor reads every row
 * and queues each non-empty current and history path, with an upload name built from the file name
 * and the matching project version. StartUploadCompareBackGroundWithProgressForm shows a modal
 * progress form. Its DoWork handler, form_DoWork, sends the queue one file at a time through the
 * Upload web service under folder id 119, and a cancel or error comes back to the caller as an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using CKB.CSharpLib.ProgressHandler;
using CKB.DotNet.CSharpLib.FileHandler;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.PDFCompareResult
{
    /// <summary>
    /// 上传比较结果PDF：PDF比较表中的当前版本与历史版本PDF，作为单据的PDF上传（自己的文件夹id，不删除已上传的分割PDF），
    /// 上传名为“比较-图纸名称-项目版本.pdf”
    /// </summary>
    public class PDFCompareResultUploadObject
    {
        #region 常量
        /// <summary>
        /// 比较结果PDF的文件夹id（分割PDF为118）
        /// </summary>
        private const int myFileUploadFolderId = 119;
        #endregion 常量

        private readonly string danJuBianHao;
        /// <summary>
        /// Pairs of local path (Key) and upload name (Value) in grid order, filled only by the
        /// constructor.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> uploadFileList = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userId">上传人Id（上传服务不记上传人）</param>
        /// <param name="danJuBianHao">单据编号</param>
        /// <param name="xiangMuBanBen">项目版本</param>
        /// <param name="historyXiangMuBanBen">历史版本的项目版本</param>
        /// <param name="pdfCompareDataGridView">PDF比较表</param>
        public PDFCompareResultUploadObject(int userId, string danJuBianHao, string xiangMuBanBen, string historyXiangMuBanBen, DataGridView pdfCompareDataGridView)
        {
            this.danJuBianHao = danJuBianHao;
            foreach (DataGridViewRow row in pdfCompareDataGridView.Rows)
            {
                string fileName = row.Cells["PDFCompareFileName"].Value.ToString();
                // Example: a row named A-01, with xiangMuBanBen 3 and historyXiangMuBanBen 2,
                // queues 比较-A-01-3.pdf and 比较-A-01-2.pdf.
                AddUploadFile(row.Cells["PDFCurrentResultCompareFilePath"].Value.ToString(), "比较-" + fileName + "-" + xiangMuBanBen + ".pdf");
                AddUploadFile(row.Cells["PDFHistoryResultCompareFilePath"].Value.ToString(), "比较-" + fileName + "-" + historyXiangMuBanBen + ".pdf");
            }
        }

        /// <summary>
        /// 记下要上传的文件（路径为空时不上传）与上传名
        /// </summary>
        private void AddUploadFile(string filePath, string uploadFileName)
        {
            if (!string.IsNullOrEmpty(filePath))
            {
                uploadFileList.Add(new KeyValuePair<string, string>(filePath, uploadFileName));
            }
        }

        #region 上传
        /// <summary>
        /// 在进度窗口中后台上传；取消或出错时抛出异常
        /// </summary>
        public void StartUploadCompareBackGroundWithProgressForm()
        {
            ProgressForm form = new ProgressForm();
            form.DoWork += new ProgressForm.DoWorkEventHandler(form_DoWork);
            // One progress step per queued file.
            form.ProgressBar.Maximum = uploadFileList.Count;
            // Modal, so this returns only when the form closes, and the result tells how the work
            // ended.
            DialogResult result = Application.ShowModalDialog(new IntPtr(), form, false);
            if (result == DialogResult.Cancel)
            {
                throw new Exception("上传比较结果PDF取消！");
            }
            else if (result == DialogResult.Abort)
            {
                throw new Exception("上传比较结果PDF出错:" + form.Result.Error.Message);
            }
        }

        private void form_DoWork(ProgressForm sender, DoWorkEventArgs e)
        {
            int uploadedFileCount = 0;
            foreach (KeyValuePair<string, string> uploadFile in uploadFileList)
            {
                // Checked before each file, so a file already being sent finishes before the
                // cancel takes effect.
                if (sender.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // Counted before the upload but reported after it, so the bar reaches N only once
                // the N-th file has been sent.
                uploadedFileCount++;
                byte[] fileBytes = FileConvert.FileToBytes(uploadFile.Key);
                // The extension comes from the upload name, which is .pdf for every name the
                // constructor builds.
                object[] parameters = { danJuBianHao, uploadFile.Value, Path.GetExtension(uploadFile.Value), fileBytes, myFileUploadFolderId };
                WebServcieDynamicInvoke.InvokeWebServiceMethord("Upload", "UploadPDFFile", parameters);
                sender.SetProgress(uploadedFileCount, "比较结果PDF正在上传:" + uploadFile.Value);
            }
        }
        #endregion 上传
    }
}
