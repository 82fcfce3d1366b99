/*
 * Stamps signature images onto every page of a drawing-frame PDF, scaled to 35%. Both the image
 * and its position are turned to match a rotation read from the file name.
 * SetEleSignatureForDocument takes the angle from the last part of the name after splitting on
 * '-'. For each page, computeAbsoluteCoord then works out the lower-left corner from the page
 * size, the scaled image size and the role's offsets, and the image is rotated by the same angle.
 * AddEleSignaturesToDocument applies four roles in turn, and each one is a full read, stamp and
 * overwrite of the file.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Linq;
using System.IO;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFEleSignature
{ 
    /// <summary>
    /// The constants are offsets from the right and bottom edges of an unrotated page, later
    /// multiplied by 2.835. The approval slots share 152.25 across, while the designer slot sits 45
    /// nearer the right edge, at 107.25.
    /// </summary>
    class DrawingFrameEleSignatureHelper
    {
        //批准人
        public const float PI_ZHUN_REN_CAD_DISTANCE_TO_RIGHT = 152.25f;
        public const float PI_ZHUN_REN_CAD_DISTANCE_TO_BOTTOM = 29.5f;
        //审核人1
        public const float SHEN_HE_REN_CAD_DISTANCE_TO_RIGHT = 152.25f;
        public const float SHEN_HE_REN_CAD_DISTANCE_TO_BOTTOM = 19.0f; 
        //审核人2
        public const float SHEN_HE_REN1_CAD_DISTANCE_TO_RIGHT = 152.25f; 
        public const float SHEN_HE_REN1_CAD_DISTANCE_TO_BOTTOM = 26.0f; 
        //审核人3
        public const float SHEN_HE_REN2_CAD_DISTANCE_TO_RIGHT = 152.25f; 
        public const float SHEN_HE_REN2_CAD_DISTANCE_TO_BOTTOM = 12.0f; 
        //校核人
        public const float JIAO_HE_REN_CAD_DISTANCE_TO_RIGHT = 152.25f; 
        public const float JIAO_HE_REN_CAD_DISTANCE_TO_BOTTOM = 8.5f;

        //设计人
        public const float SHE_JI_REN_CAD_DISTANCE_TO_RIGHT = 107.25f; 
        public const float SHE_JI_REN_CAD_DISTANCE_TO_BOTTOM = 29.5f;
        //缩放比例
        private const float IMAGE_TO_SACLE_VALUE = 35;

        /// <summary>
        /// 根据图纸旋转角度计算图片放置坐标
        /// </summary>
        /// <param name="intDegrees"></param>
        /// <param name="pdfPageWidth"></param>
        /// <param name="pdfPageHeight"></param>
        /// <param name="imgScaledWidth"></param>
        /// <param name="imgScaledHeight"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private static float[] computeAbsoluteCoord(int intDegrees, float pdfPageWidth, float pdfPageHeight, float imgScaledWidth, float imgScaledHeight, float x, float y)
        {
            // These starting values equal case 0, so any angle not listed below falls back to the
            // unrotated placement. The caller only ever passes 0, 90, 180 or 270.
            float result_x = pdfPageWidth - x * 2.835f - imgScaledWidth / 2;
            float result_y = y * 2.835f - imgScaledHeight / 2;

            switch (intDegrees)
            {
                // Example for the approver slot on a page 1190 wide with a 70×35 scaled image. x =
                // 1190 − 431.629 − 35 = 723.371, and y = 83.633 − 17.5 = 66.133.
                case 0:
                    result_x = pdfPageWidth - x * 2.835f - imgScaledWidth / 2;
                    result_y = y * 2.835f - imgScaledHeight / 2;
                    break;

                // At 90 degrees the offsets swap axes. The bottom offset is measured in from the
                // right edge and the right offset down from the top. The half-height and
                // half-width also trade places, because a quarter-turned image lies the other way.
                // On an 842-high page with the same inputs, this gives 1088.867 and 375.371.
                case 90:
                    result_x = pdfPageWidth - y * 2.835f - imgScaledHeight / 2;
                    result_y = pdfPageHeight - x * 2.835f - imgScaledWidth / 2;
                    break;

                // At 180 degrees both offsets are measured from the opposite edges: the right
                // offset from the left edge and the bottom offset from the top.
                case 180:
                    result_x = x * 2.835f - imgScaledWidth / 2;
                    result_y = pdfPageHeight - y * 2.835f - imgScaledHeight / 2;
                    break;

                // At 270 degrees the bottom offset is measured in from the left edge and the right
                // offset up from the bottom, with the half-sizes swapped as in the 90 case.
                case 270:
                    result_x = y * 2.835f - imgScaledHeight / 2;
                    result_y = x * 2.835f - imgScaledWidth / 2;
                    break;
            }

            float[] coordxy = new float[2];
            coordxy[0] = result_x;
            coordxy[1] = result_y;

            return coordxy;
        }
        /// <summary>
        /// 为文档添加A3横版图框的电子签名
        /// </summary>
        /// <param name="filePath"></param>
        public static void AddEleSignaturesToDocument(string filePath,
                                        byte[] piZhunRenImageBytes, byte[] shenHeRenImageBytes, byte[] jiaoHeRenImageBytes, byte[] sheJiRenImageBytes)
        {
            //添加批准人电子签名
            SetEleSignatureForDocument(filePath, piZhunRenImageBytes, PI_ZHUN_REN_CAD_DISTANCE_TO_RIGHT, PI_ZHUN_REN_CAD_DISTANCE_TO_BOTTOM);
            //添加审核人电子签名
            SetEleSignatureForDocument(filePath, shenHeRenImageBytes, SHEN_HE_REN_CAD_DISTANCE_TO_RIGHT, SHEN_HE_REN_CAD_DISTANCE_TO_BOTTOM);
            //添加校核人电子签名
            SetEleSignatureForDocument(filePath, jiaoHeRenImageBytes, JIAO_HE_REN_CAD_DISTANCE_TO_RIGHT, JIAO_HE_REN_CAD_DISTANCE_TO_BOTTOM);
            //添加设计人电子签名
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
                    //判断文件名是否包含旋转角度
                    string rotationDegress = "0";
                    int intDegrees = 0;
                    string fileNameWithoutEx = Path.GetFileNameWithoutExtension(filePath);
                    string[] splitedArr = fileNameWithoutEx.Split('-');
                    // Split always returns at least one part, so this branch runs for every name.
                    // A name with no '-' yields the whole name: "plan" fails to parse and becomes
                    // 0, while "B-07-90" gives 90.
                    if (splitedArr.Length > 0)
                    {
                        rotationDegress = splitedArr[splitedArr.Length - 1];
                    }
                    // Any unparsable last part, e.g. "A01", leaves the angle at 0, and so does any
                    // number other than 90, 180 or 270, e.g. the sheet index in "A-01-2".
                    int.TryParse(rotationDegress, out intDegrees);
                    if (intDegrees != 90 && intDegrees != 180 && intDegrees != 270)
                    {
                        intDegrees = 0;
                    }

                    // The angle is parsed even when there is no image. In that case the call then
                    // leaves the file untouched.
                    if (eleSignatureImageByte != null && eleSignatureImageByte.Length > 0)
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            using (PdfReader reader = new PdfReader(filePath))
                            {
                                // The stamper writes to memory, and the source file is replaced
                                // only after the stamper and reader are disposed and the output is
                                // complete.
                                using (PdfStamper stamper = new PdfStamper(reader, ms))
                                {
                                    //循环批量添加多页电子签名
                                    for (int pageIndex = 1; pageIndex <= reader.NumberOfPages; pageIndex++)
                                    {
                                        //获取当前页大小
                                        Rectangle pageSize = reader.GetPageSize(pageIndex);
                                        Single pdfPageWidth = pageSize.Width;
                                        // A new image is built for each page and given its own
                                        // rotation. The scaled size, not the natural size, goes
                                        // into the coordinate calculation, so the offsets match
                                        // the 35% image.
                                        Single pdfPageHeight = pageSize.Height;

                                        //电子签名图片
                                        iTextSharp.text.Image eleSignatureImage = iTextSharp.text.Image.GetInstance(eleSignatureImageByte);
                                        //缩放电子签名大小
                                        eleSignatureImage.ScalePercent(IMAGE_TO_SACLE_VALUE);

                                        //图片旋转左边计算
                                        float[] newCoordXY = computeAbsoluteCoord(intDegrees, pdfPageWidth, pdfPageHeight, eleSignatureImage.ScaledWidth, eleSignatureImage.ScaledHeight, relativeX, relativeY);

                                        //图片旋转参数
                                        eleSignatureImage.RotationDegrees = intDegrees;

                                        //添加电子签名
                                        float printNewX = newCoordXY[0];
                                        float printNewY = newCoordXY[1];
                                        // The computed pair is the image's lower-left corner,
                                        // which is why computeAbsoluteCoord subtracts half-sizes
                                        // to centre the image on the offset point.
                                        eleSignatureImage.SetAbsolutePosition(printNewX, printNewY);
                                        PdfContentByte printPdftext = stamper.GetOverContent(pageIndex);
                                        // Drawn on the over content, so the signature sits on top
                                        // of the existing drawing on every page.
                                        printPdftext.AddImage(eleSignatureImage);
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
                // The inner exception's full ToString text, including its stack trace, is put into
                // the new message.
                throw new Exception("为PDF添加电子签名出错!" + ex.ToString());
            }
        }//向文档添加电子签名
    }
}
