/*
 * Stamps one signature image onto every page of a drawing-list PDF at its natural size, and
 * returns "Ok" or the message of a caught exception. The lower-left corner is set at offsets from
 * the right and bottom edges, multiplied by 2.835. The file is read, stamped in memory and
 * overwritten in place. A missing file, or null or empty bytes, leaves it as it was and still
 * returns "Ok".
 */
using System;
using System.Linq;
using System.IO;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFEleSignature
{
    class SetDrawingListEleSignature
    {
        /// <summary>
        /// 移动电子签名到PDF
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="eleSignatureImageByte"></param>
        public static string ForDocument(string filePath, byte[] eleSignatureImageByte, float relativeX, float relativeY)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    if (eleSignatureImageByte != null)
                    {
                        if (eleSignatureImageByte.Length > 0)
                        {
                            using (MemoryStream ms = new MemoryStream())
                            {
                                using (PdfReader reader = new PdfReader(filePath))
                                {
                                    // The stamper writes to memory, and the source file is
                                    // overwritten only once the stamper and reader are disposed.
                                    using (PdfStamper stamper = new PdfStamper(reader, ms))
                                    {
                                        //循环批量添加多页电子签名
                                        for (int pageIndex = 1; pageIndex <= reader.NumberOfPages; pageIndex++)
                                        {
                                            //获取当前页大小
                                            Rectangle pageSize = reader.GetPageSize(pageIndex);
                                            Single pdfPageWidth = pageSize.Width;
                                            Single pdfPageHeight = pageSize.Height;

                                            //电子签名图片
                                            iTextSharp.text.Image eleSignatureImage = iTextSharp.text.Image.GetInstance(eleSignatureImageByte);

                                            //添加电子签名
                                            float newX = pdfPageWidth - relativeX * 2.835f;
                                            // Example: offsets (49.94, 238.89) on a page 595 wide
                                            // give x = 595 − 141.580 = 453.42 and y = 677.253.
                                            float newY = relativeY * 2.835f;
                                            eleSignatureImage.SetAbsolutePosition(newX, newY);
                                            PdfContentByte Pdftext = stamper.GetOverContent(pageIndex);
                                            // The image is placed over the existing page content.
                                            Pdftext.AddImage(eleSignatureImage);
                                        }
                                    }//using PdfStamper
                                }//using PdfReader
                                //写入修改
                                File.WriteAllBytes(filePath, ms.ToArray());
                            }//using (MemoryStream ms = new MemoryStream()){
                        }
                    }//eleSignatureImageByte == null
                }
            }
            catch (Exception ex)
            {
                // Nothing is thrown, so the message string is the only sign of failure.
                return ex.Message;
            }
            // Also returned when nothing was stamped.
            return "Ok";
        }//移动电子签名到PDF
    }
}
