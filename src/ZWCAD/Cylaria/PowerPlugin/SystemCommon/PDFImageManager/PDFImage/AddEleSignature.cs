/*
 * Stamps approver, reviewer, checker and designer signatures onto each split PDF. The constructor
 * looks up all four signature images once. ToPDFBackground then walks the file list, picks a
 * document wrapper by file-name prefix and hands each wrapper the same four byte arrays through
 * property setters. It reports progress after every file and stops when cancellation is requested.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using CKB.CSharpLib.ProgressHandler;
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFDocument;
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFEleSignature;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFImage
{
    /// <summary>
    /// 给分割的PDF加电子签名：批准人、审核人、校核人与设计人（执行人）
    /// </summary>
    class AddEleSignature
    {
        /// <summary>
        /// These are shared by every file in the batch; any of them is null when its user id did
        /// not parse as an integer.
        /// </summary>
        private readonly byte[] piZhunRenBytes;
        private readonly byte[] shenHeRenBytes;
        private readonly byte[] jiaoHeRenBytes;
        private readonly byte[] sheJiRenBytes;

        public AddEleSignature(string piZhunRenId, string shenHeRenId, string jiaoHeRenId, string zhiXingRenId)
        {
            piZhunRenBytes = GetSignature(piZhunRenId);
            shenHeRenBytes = GetSignature(shenHeRenId);
            jiaoHeRenBytes = GetSignature(jiaoHeRenId);
            sheJiRenBytes = GetSignature(zhiXingRenId);
        }

        /// <summary>
        /// 后台线程中逐个文件加签名：图纸封面、图纸目录按文件名区分，其余为图框
        /// </summary>
        public void ToPDFBackground(List<string> pdfFilePathList, ProgressForm sender, DoWorkEventArgs e)
        {
            int i = 0;
            foreach (string pdfFilePath in pdfFilePathList)
            {
                // This is checked before each file, so a cancel request takes effect between files
                // and files already handled are not revisited.
                if (sender.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                i++;
                string fileName = Path.GetFileName(pdfFilePath);
                // Only a file-name prefix decides the type, and any other name is treated as a
                // drawing frame, which takes the reviewer image through ShenHeRen1Bytes.
                if (fileName.StartsWith("图纸封面"))
                {
                    DocDrawingCover doc = new DocDrawingCover(pdfFilePath);
                    doc.PiZhunRenBytes = piZhunRenBytes;
                    doc.ShenHeRenBytes = shenHeRenBytes;
                    doc.JiaoHeRenBytes = jiaoHeRenBytes;
                    doc.SheJiRenBytes = sheJiRenBytes;
                }
                else if (fileName.StartsWith("图纸目录"))
                {
                    DocDrawingList doc = new DocDrawingList(pdfFilePath);
                    doc.PiZhunRenBytes = piZhunRenBytes;
                    doc.ShenHeRenBytes = shenHeRenBytes;
                    doc.JiaoHeRenBytes = jiaoHeRenBytes;
                    doc.SheJiRenBytes = sheJiRenBytes;
                }
                else
                {
                    DocDrawingFrame doc = new DocDrawingFrame(pdfFilePath);
                    doc.PiZhunRenBytes = piZhunRenBytes;
                    doc.ShenHeRen1Bytes = shenHeRenBytes;
                    doc.JiaoHeRenBytes = jiaoHeRenBytes;
                    doc.SheJiRenBytes = sheJiRenBytes;
                }
                // i counts the files handled so far, so the third file reports 3; it is a count,
                // not a percentage.
                sender.SetProgress(i, "正在添加电子签名:" + fileName);
            }
        }

        /// <summary>
        /// 用户的电子签名；没有用户时为空
        /// </summary>
        private static byte[] GetSignature(string userId)
        {
            int id;
            // A null, empty or non-numeric id gives null without any database lookup.
            return int.TryParse(userId, out id) ? GetEleSignature.FromDatabase(id) : null;
        }
    }
}
