/*
 * Stamps one signature image onto every page of an existing PDF at the same absolute position and
 * overwrites the file with the result. The stamped copy is built in a MemoryStream and written
 * back only after the stamper and reader are disposed, because PdfStamper writes the finished
 * document when it closes. A missing file, or image bytes that are null or empty, returns without
 * any change.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFOperateManager.PDFEleSignature
{
    /// <summary>
    /// 设置PDF图片的助手类
    /// </summary>
    class PDFEleSignatureHelper
    {
        /// <summary>
        /// 作用于下载下来的PDF文件
        /// 为PDF文档添加工程师电子签名
        /// </summary>
        /// <param name="filePath">需要添加工程师电子签名的文件的存放路径</param>
        /// <param name="eleSignatureImageByte">电子签名图片的二进制流</param>
        /// <param name="imageAbsoluteX">电子签名图片的绝对X坐标</param>
        /// <param name="imageAbsoluteY">电子签名图片的绝对Y坐标</param>
        public static void SetSignatureForDocument(string filePath, byte[] eleSignatureImageByte, float imageAbsoluteX, float imageAbsoluteY)
        {
            if (File.Exists(filePath) == false)
            {
                return;
            }
            if (eleSignatureImageByte == null || eleSignatureImageByte.Length == 0)
            {
                return;
            }
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (PdfReader pdfReader = new PdfReader(filePath))
                    {
                        using (PdfStamper pdfStamper = new PdfStamper(pdfReader, ms))
                        {
                            //遍历PDF所有页面
                            for (int myPageIndex = 1; myPageIndex <= pdfReader.NumberOfPages; myPageIndex++)
                            {
                                Rectangle pdfRectangle = pdfReader.GetPageSize(myPageIndex);
                                float pdfWidth = pdfRectangle.Width;
                                float pdfHeght = pdfRectangle.Height;
                                //得到当前页的工程师电子签名图片
                                iTextSharp.text.Image engineerSignatureImage = iTextSharp.text.Image.GetInstance(eleSignatureImageByte);
                                // X and Y are points from the page's lower-left corner and are the
                                // same on every page, whatever its size.
                                engineerSignatureImage.SetAbsolutePosition(imageAbsoluteX, imageAbsoluteY);
                                // Over content is drawn above the page's existing drawing, so the
                                // signature is not hidden by it.
                                PdfContentByte pdfContent = pdfStamper.GetOverContent(myPageIndex);
                                pdfContent.AddImage(engineerSignatureImage);                                
                            }
                        }
                    }
                    File.WriteAllBytes(filePath, ms.ToArray());
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message survives; the cause's type and stack trace are not passed to
                // callers.
                throw new Exception("PDF设置电子签名出错:" + ex.Message);
            }
        }
    }
}
