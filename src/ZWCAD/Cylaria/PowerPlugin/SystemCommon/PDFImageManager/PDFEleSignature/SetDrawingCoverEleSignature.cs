/*
 * Stamps one signature image onto every page of a cover PDF at its natural size, centred on a
 * point given in CAD units, and reports the outcome as a string. The file is read, stamped into
 * memory and overwritten in place. A missing file, or a null or empty image, leaves the file
 * untouched but still yields "Ok". Any caught exception yields its message instead.
 */
using System;
using System.Linq;
using System.IO;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFEleSignature
{
    class SetDrawingCoverEleSignature
    {
        /// <summary>
        /// 移动电子签名到PDF
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="eleSignatureImageByte"></param>
        public static string ForDocument(string filePath, byte[] eleSignatureImageByte, float zhongxinCadX, float zhongxinCadY)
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
                                    // The stamper writes to memory. The file is overwritten only
                                    // after the stamper and reader are disposed, once the stamped
                                    // output is complete.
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
                                            float newX = zhongxinCadX * 2.835f - eleSignatureImage.Width/2;
                                            // The unscaled Width and Height are used. A 200×100
                                            // image at (105, 154.1284) therefore gets its
                                            // lower-left corner at 197.675, 386.954.
                                            float newY = zhongxinCadY * 2.835f - eleSignatureImage.Height/2;
                                            eleSignatureImage.SetAbsolutePosition(newX, newY);
                                            PdfContentByte Pdftext = stamper.GetOverContent(pageIndex);
                                            // Drawn on the over content, so the image sits above
                                            // the existing page content.
                                            Pdftext.AddImage(eleSignatureImage);
                                        }
                                    }//using PdfStamper
                                }//using PdfReader
                                //写入修改
                                File.WriteAllBytes(filePath, ms.ToArray());
                            }//using (MemoryStream ms = new MemoryStream()){
                        }
                    }//eleSignatureImageByte==null
                }
            }
            catch (Exception ex)
            {
                // Nothing is thrown, so a caller can see a failure only by comparing the result
                // with "Ok".
                return ex.Message;
            }
            // This is also reached when nothing was stamped, because of a missing file or empty
            // bytes.
            return "Ok";
        }//移动电子签名到PDF
    }
}
