/*
 * Stamps signature images onto every page of a drawing-list PDF, scaled to 35%, at fixed offsets
 * from the right and bottom edges. AddEleSignaturesToDocument runs SetEleSignatureForDocument once
 * per role. Each run reads the file, stamps all pages into memory and overwrites the file, so the
 * four roles cost four full rewrites. Here the offsets place the image's lower-left corner
 * directly, with no half-size subtracted, unlike the cover and frame helpers.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Linq;
using System.IO;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFEleSignature
{
    class DrawingListEleSignatureHelper
    {
        //批准人
        public const float PI_ZHUN_REN_CAD_DISTANCE_TO_RIGHT = 100.44f;
        /// <summary>
        /// The four slots form a 2×2 grid. They sit 100.44 and 49.94 from the right, and 238.89 and
        /// 230.89 from the bottom, which puts the rows 8 apart.
        /// </summary>
        public const float PI_ZHUN_REN_CAD_DISTANCE_TO_BOTTOM = 238.89f;
        //审核人
        public const float SHEN_HE_REN_CAD_DISTANCE_TO_RIGHT = 49.94f;
        public const float SHEN_HE_REN_CAD_DISTANCE_TO_BOTTOM = 238.89f;
        //校核人
        public const float JIAO_HE_REN_CAD_DISTANCE_TO_RIGHT = 100.44f;
        public const float JIAO_HE_REN_CAD_DISTANCE_TO_BOTTOM = 230.89f;
        //设计人
        public const float SHE_JI_REN_CAD_DISTANCE_TO_RIGHT = 49.94f;
        public const float SHE_JI_REN_CAD_DISTANCE_TO_BOTTOM = 230.89f;
        //缩放比例
        private const float IMAGE_TO_SACLE_VALUE = 35;
        /// <summary>
        /// 向总图列表添加电子签名
        /// </summary>
        /// <param name="filePath"></param>
        public static void AddEleSignaturesToDocument(string filePath,
                                        byte[] piZhunRenImageBytes,byte[] shenHeRenImageBytes,byte[] jiaoHeRenImageBytes,byte[] sheJiRenImageBytes)
        {
            //添加批准人电子签名图片
            SetEleSignatureForDocument(filePath, piZhunRenImageBytes, PI_ZHUN_REN_CAD_DISTANCE_TO_RIGHT, PI_ZHUN_REN_CAD_DISTANCE_TO_BOTTOM);
            //添加审核人电子签名图片
            SetEleSignatureForDocument(filePath, shenHeRenImageBytes, SHEN_HE_REN_CAD_DISTANCE_TO_RIGHT, SHEN_HE_REN_CAD_DISTANCE_TO_BOTTOM);
            //添加校核人电子签名图片
            SetEleSignatureForDocument(filePath, jiaoHeRenImageBytes, JIAO_HE_REN_CAD_DISTANCE_TO_RIGHT, JIAO_HE_REN_CAD_DISTANCE_TO_BOTTOM);
            //添加设计人电子签名图片
            SetEleSignatureForDocument(filePath, sheJiRenImageBytes, SHE_JI_REN_CAD_DISTANCE_TO_RIGHT, SHE_JI_REN_CAD_DISTANCE_TO_BOTTOM);
        }

        /// <summary>
        /// 向文档添加电子签名
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="eleSignatureImageByte"></param>
        /// <param name="relativeX"></param>
        /// <param name="relativeY"></param>
        public static void SetEleSignatureForDocument(string filePath, byte[] eleSignatureImageByte, float relativeX, float relativeY)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    // A missing file, or null or empty image bytes, makes the call do nothing.
                    if (eleSignatureImageByte != null && eleSignatureImageByte.Length > 0)
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            using (PdfReader reader = new PdfReader(filePath))
                            {
                                // Output goes to memory, and the file is replaced only once the
                                // stamper and reader have been disposed.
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
                                        //缩放电子签名大小
                                        eleSignatureImage.ScalePercent(IMAGE_TO_SACLE_VALUE);

                                        //添加电子签名
                                        float newX = pdfPageWidth - relativeX * 2.835f;
                                        // Example for the approver on a page 595 wide: x = 595 −
                                        // 284.747 = 310.253 and y = 677.253. The scaled image
                                        // extends up and to the right from that point.
                                        float newY = relativeY * 2.835f;
                                        eleSignatureImage.SetAbsolutePosition(newX, newY);
                                        PdfContentByte pdftext = stamper.GetOverContent(pageIndex);
                                        // The image goes on the over content, above the existing
                                        // page drawing.
                                        pdftext.AddImage(eleSignatureImage);
                                    }
                                }//using PdfStamper
                            }//using PdfReader
                            //写入修改
                            File.WriteAllBytes(filePath, ms.ToArray());
                        }//using (MemoryStream ms = new MemoryStream()){
                    }
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() puts the inner exception's type and stack trace into the message.
                throw new Exception("为PDF添加电子签名出错!" + ex.ToString());
            }
        }//向文档添加电子签名
    }
}
