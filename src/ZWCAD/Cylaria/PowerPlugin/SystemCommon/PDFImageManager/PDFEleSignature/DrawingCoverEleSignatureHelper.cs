/*
 * Stamps signature images onto every page of a cover PDF, scaled to 35% and centred on fixed
 * points given by the constants. AddEleSignaturesToDocument calls SetEleSignatureForDocument once
 * per role. Each call reads the whole file, stamps all pages into memory through a PdfStamper, and
 * then overwrites the file, so four signatures mean four full rewrites. Where images overlap, a
 * later one is drawn over an earlier one. A missing file, or null or empty image bytes, makes that
 * call do nothing.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Linq;
using System.IO;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFEleSignature
{
    class DrawingCoverEleSignatureHelper
    {
        //批准人
        public const float PI_ZHUN_REN_CAD_DISTANCE_TO_LEFT = 105.0f;
        /// <summary>
        /// The approver centre is 154.1284 high. The other roles step down by 20 each, to 134.1284,
        /// 114.1284 and 94.1284, and all four sit at 105 across.
        /// </summary>
        public const float PI_ZHUN_REN_CAD_DISTANCE_TO_BOTTOM = 27.0f+6.1284f+121.0f;
        //审核人
        public const float SHEN_HE_REN_CAD_DISTANCE_TO_LEFT = 105.0f;
        public const float SHEN_HE_REN_CAD_DISTANCE_TO_BOTTOM = 27.0f + 6.1284f + 101.0f;
        //校核人
        public const float JIAO_HE_REN_CAD_DISTANCE_TO_LEFT = 105.0f;
        public const float JIAO_HE_REN_CAD_DISTANCE_TO_BOTTOM = 27.0f + 6.1284f + 81.0f;
        //设计人
        public const float SHE_JI_REN_CAD_DISTANCE_TO_LEFT = 105.0f;
        public const float SHE_JI_REN_CAD_DISTANCE_TO_BOTTOM = 27.0f + 6.1284f + 61.0f;
        //缩放比例
        private const float IMAGE_TO_SACLE_VALUE = 35;
        /// <summary>
        /// 向封面添加电子签名
        /// </summary>
        /// <param name="filePath"></param>
        public static void AddEleSignaturesToDocument(string filePath,
                                        byte[] piZhunRenImageBytes,byte[] shenHeRenImageBytes,byte[] jiaoHeRenImageBytes,byte[] sheJiRenImageBytes)
        {
            //添加批准人电子签名
            SetEleSignatureForDocument(filePath, piZhunRenImageBytes, PI_ZHUN_REN_CAD_DISTANCE_TO_LEFT, PI_ZHUN_REN_CAD_DISTANCE_TO_BOTTOM);
            //添加审核人电子签名
            SetEleSignatureForDocument(filePath, shenHeRenImageBytes, SHEN_HE_REN_CAD_DISTANCE_TO_LEFT, SHEN_HE_REN_CAD_DISTANCE_TO_BOTTOM);
            //添加校核人电子签名
            SetEleSignatureForDocument(filePath, jiaoHeRenImageBytes, JIAO_HE_REN_CAD_DISTANCE_TO_LEFT, JIAO_HE_REN_CAD_DISTANCE_TO_BOTTOM);
            //添加设计人电子签名
            SetEleSignatureForDocument(filePath, sheJiRenImageBytes, SHE_JI_REN_CAD_DISTANCE_TO_LEFT, SHE_JI_REN_CAD_DISTANCE_TO_BOTTOM);
        }

        /// <summary>
        /// 移动电子签名到PDF
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="eleSignatureImageByte"></param>
        public static void SetEleSignatureForDocument(string filePath, byte[] eleSignatureImageByte,float zhongxinCadX,float zhongxinCadY)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    // With no image, the file is neither read nor rewritten.
                    if (eleSignatureImageByte != null && eleSignatureImageByte.Length > 0)
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            using (PdfReader reader = new PdfReader(filePath))
                            {
                                // The stamper writes to memory. The file is overwritten only after
                                // the stamper and reader are disposed, which is when the stamped
                                // PDF in ms is complete.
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
                                        float newX = zhongxinCadX * 2.835f - eleSignatureImage.ScaledWidth/2;
                                        // ScalePercent(35) makes the scaled size 35% of the
                                        // natural size, so a 200×100 image becomes 70×35. For the
                                        // approver this gives x = 297.675 − 35 = 262.675 and y =
                                        // 436.954 − 17.5 = 419.454.
                                        float newY = zhongxinCadY * 2.835f - eleSignatureImage.ScaledHeight/2;
                                        // SetAbsolutePosition places the lower-left corner, which
                                        // is why half the scaled size is subtracted above.
                                        eleSignatureImage.SetAbsolutePosition(newX, newY);
                                        PdfContentByte Pdftext = stamper.GetOverContent(pageIndex);
                                        // The over content is drawn above the page's existing
                                        // content, so the signature appears on top of the drawing.
                                        Pdftext.AddImage(eleSignatureImage);
                                    }
                                }//using PdfStamper
                            }//using PdfReader
                            //写入修改
                            File.WriteAllBytes(filePath, ms.ToArray());
                        }//using (MemoryStream ms = new MemoryStream())
                    }
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() is used, so the new message carries the inner exception's type and
                // stack trace text.
                throw new Exception("为PDF添加电子签名出错!" + ex.ToString());
            }
        }//移动电子签名到PDF
    }
}
