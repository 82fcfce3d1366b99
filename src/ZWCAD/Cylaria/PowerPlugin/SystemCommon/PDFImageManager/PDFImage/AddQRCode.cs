/*
 * Adds a QR code with the executor's contact details to each split PDF. The contact row is read
 * and the image is built once, before the loop, so every file gets the same image object. When no
 * row is found, the method returns without touching any file or reporting progress.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using CKB.CSharpLib.ProgressHandler;
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFDocument;
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFOperateManager.PDFQRCode;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFImage
{
    /// <summary>
    /// 给分割的PDF加执行人联系方式的二维码
    /// </summary>
    class AddQRCode
    {
        private readonly string m_ZhiXingRenId;

        public AddQRCode(string zhiXingRenId)
        {
            m_ZhiXingRenId = zhiXingRenId;
        }

        /// <summary>
        /// 后台线程中逐个文件加二维码；查不到执行人时不加
        /// </summary>
        public void ToPDFBackground(List<string> pdfFilePathList, ProgressForm sender, DoWorkEventArgs e)
        {
            DataTable qrCodeTable = PDFQRCodeDatabaseHelper.GetQRCodeDataTable(m_ZhiXingRenId);
            if (qrCodeTable == null || qrCodeTable.Rows.Count == 0)
            {
                return;
            }
            // 姓名+手机号+办公电话+分机号+传真+邮箱，每项一行
            string qrCodeText = string.Join("\n", qrCodeTable.Rows[0].ItemArray.Select(item => item.ToString()));
            System.Drawing.Image qrCodeImage = PDFQRCodeHelper.CreateQRCodeImage(qrCodeText);
            int i = 0;
            foreach (string pdfFilePath in pdfFilePathList)
            {
                if (sender.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                i++;
                string fileName = Path.GetFileName(pdfFilePath);
                // The dispatch is the same as in the signature step: a cover prefix, a list
                // prefix, and otherwise a drawing frame.
                if (fileName.StartsWith("图纸封面"))
                {
                    new DocDrawingCover(pdfFilePath).QRCodeImage = qrCodeImage;
                }
                else if (fileName.StartsWith("图纸目录"))
                {
                    new DocDrawingList(pdfFilePath).QRCodeImage = qrCodeImage;
                }
                else
                {
                    new DocDrawingFrame(pdfFilePath).QRCodeImage = qrCodeImage;
                }
                sender.SetProgress(i, "正在添加二维码:" + fileName);
            }
        }
    }
}
