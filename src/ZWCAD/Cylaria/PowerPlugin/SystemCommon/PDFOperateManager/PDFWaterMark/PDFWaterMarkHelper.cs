/*
 * Stamps a database-configured watermark onto each page of an existing PDF and overwrites the
 * file. It follows the same per-page flow as
 * PDFDocWaterMarkHelper.SetWaterMarkForDocumentFromDatabase. PDFReaderConfig turns the page size
 * into a name, the first table row with that map_code supplies image and settings, and
 * AddWaterMarkImageToPDFDocument draws it. The difference is the transparency scale: here
 * transparent_degree is used directly as an opacity from 0 to 1, while that helper divides by 100,
 * so the same stored value gives different results.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Data;
using System.IO;
using System.Linq;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFOperateManager.PDFWaterMark
{
    /// <summary>
    /// 向PDF文档添加水印的方法
    /// </summary>
    class PDFWaterMarkHelper
    {
        /// <summary>
        /// 给PDF文件添加水印文件
        /// </summary>
        /// <param name="pdfFileFullPath">PDF文件的完整路径</param>
        /// <param name="pdfPageReaderSizeXmlPath">PDFPageReaderSize的XML文档完整的绝对路径</param>
        public static void AddWaterMarkForPDF(string pdfFileFullPath, string pdfPageReaderSizeXmlPath)
        {
            // Everything is inside this try, so any failure leaves as a new Exception holding only
            // the cause's message; its type and stack trace are lost.
            try
            {
                // Queried once for all pages and before the file checks, so the database is read
                // even if nothing is stamped.
                DataTable waterMarkParameterTable = PDFWaterMarkDatabaseHelper.GetWaterMarkParameterDataTable();
                if (File.Exists(pdfFileFullPath))
                {
                    // A missing PDF or XML file ends the method with no change and no error.
                    if (File.Exists(pdfPageReaderSizeXmlPath))
                    {
                        //读取PDF的文件
                        using (MemoryStream ms = new MemoryStream())
                        {
                            //PDF阅读器，主要用来获得PDF的大小信息
                            using (PdfReader reader = new PdfReader(pdfFileFullPath))
                            {
                                //给PDF文件添加水印的PdfStamper，主要用来添加水印对象
                                using (PdfStamper stamper = new PdfStamper(reader, ms))
                                {
                                    // iTextSharp pages are numbered from 1, so the bound is
                                    // inclusive.
                                    for (int myPageIndex = 1; myPageIndex <= reader.NumberOfPages; myPageIndex++)
                                    {
                                        Rectangle pdfRectangle = reader.GetPageSize(myPageIndex);
                                        float pdfWidth = pdfRectangle.Width;
                                        float pdfHeght = pdfRectangle.Height;
                                        // The lookup gets width and height in points plus 0; the
                                        // XML path is not passed and only gates the method above.
                                        string pdfSizeName = ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem.PDFReaderConfig.ReadPDFPageSizeNameFromXmlFile(pdfWidth, pdfHeght, 0);
                                        //从数据库中得到水印设置的各种参数
                                        byte[] imageBytes = null;
                                        int imageIsPutCentered = -1;
                                        float imageAbsoluteX = 0;
                                        float imageAbsoluteY = 0;
                                        float imageRotationDegrees = 0;
                                        float imageScalePercent = 100;
                                        // Default opacity 1, fully opaque, applies when no row
                                        // matches or the cell does not parse.
                                        float imageTransparency = 1;
                                        int imagePagePosition = 1;
                                        // With no matching row, imageBytes stays null and the page
                                        // is passed on but left unmarked.
                                        foreach (DataRow tmpRow in waterMarkParameterTable.Rows)
                                        {
                                            string rowPDFSizeName = tmpRow["map_code"].ToString();
                                            // Ordinal, case-sensitive comparison: a stored a3 does
                                            // not match A3.
                                            if (string.Equals(rowPDFSizeName, pdfSizeName))
                                            {
                                                #region 初始化水印的各种参数
                                                // A DBNull file_content cannot be cast and throws,
                                                // failing the whole document rather than this page.
                                                byte[] tmpImageBytes = (byte[])tmpRow["file_content"];
                                                string imageIsPutCenteredString = tmpRow["center_flag"].ToString();
                                                string imageAbsoluteXString = tmpRow["x_coor"].ToString();
                                                string imageAbsoluteYString = tmpRow["y_coor"].ToString();
                                                string imageRotationDegreesString = tmpRow["rotate_range"].ToString();
                                                string imageScalePercentString = tmpRow["zoom_scale"].ToString();
                                                string imageTransparencyString = tmpRow["transparent_degree"].ToString();
                                                string imagePagePositionString = tmpRow["watermark_position"].ToString();

                                                imageBytes = tmpImageBytes;
                                                // A cell that does not parse keeps its default.
                                                int intValue;
                                                float floatValue;
                                                imageIsPutCentered = int.TryParse(imageIsPutCenteredString, out intValue) ? intValue : imageIsPutCentered;
                                                // float.TryParse uses the current culture, so how a
                                                // stored 12.5 is read depends on the machine's
                                                // number settings.
                                                imageAbsoluteX = float.TryParse(imageAbsoluteXString, out floatValue) ? floatValue : imageAbsoluteX;
                                                imageAbsoluteY = float.TryParse(imageAbsoluteYString, out floatValue) ? floatValue : imageAbsoluteY;
                                                imageRotationDegrees = float.TryParse(imageRotationDegreesString, out floatValue) ? floatValue : imageRotationDegrees;
                                                imageScalePercent = float.TryParse(imageScalePercentString, out floatValue) ? floatValue : imageScalePercent;
                                                // Example: a stored 0.3 draws the image at 30
                                                // percent opacity, while a stored 30, which means
                                                // 0.3 to PDFDocWaterMarkHelper, is passed on here as
                                                // 30.
                                                imageTransparency = float.TryParse(imageTransparencyString, out floatValue) ? floatValue : imageTransparency;
                                                // Only 1 and -1 lead to drawing; other values leave
                                                // the page unmarked.
                                                imagePagePosition = int.TryParse(imagePagePositionString, out intValue) ? intValue : imagePagePosition;
                                                #endregion 初始换水印的各种参数
                                                // Stops at the first match; duplicates further down
                                                // the table are ignored.
                                                break;
                                            }
                                        }
                                        // Runs for every page; the callee returns at once when
                                        // imageBytes is null.
                                        AddWaterMarkImageToPDFDocument(reader, stamper, myPageIndex, imageBytes, imageIsPutCentered, imageAbsoluteX, imageAbsoluteY, imageRotationDegrees, imageScalePercent, imageTransparency, imagePagePosition);
                                    }
                                }
                            }
                            // Runs after the stamper closes and has flushed the finished PDF into
                            // ms, so the file is overwritten with a complete document.
                            File.WriteAllBytes(pdfFileFullPath, ms.ToArray());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("为文档添加水印出错:" + ex.Message);
            }
        }

        /// <summary>
        /// 向PDF添加水印图片
        /// </summary>
        /// <param name="pdfReader">PDFReader PDF阅读器，用于阅读已经存在的PDF</param>
        /// <param name="pdfStamper">PdfStamper 设置PDF的工具类似画笔</param>
        /// <param name="pageIndex">页面索引，第一页是1</param>
        /// <param name="imageBytes">水印图片的二进制流</param>
        /// <param name="imageIsPutCentered">-1为局中 0不是局中</param>
        /// <param name="imageAbsoluteX">如果为非局中该点是原点的相对坐标，如果局中那么这个点的数值没有意义</param>
        /// <param name="imageAbsoluteY">如果为非局中该点是原点的相对坐标，如果局中那么这个点的数值没有意义</param>
        /// <param name="imageRotationDegrees">水印图片需要旋转的角度</param>
        /// <param name="imageScalePercent">水印图片的缩放百分比</param>
        /// <param name="imageTransparency">水印图片的透明度，0-1之间的数字</param>
        /// <param name="imagePagePosition">1为上图层 -1为下图层</param>
        private static void AddWaterMarkImageToPDFDocument(iTextSharp.text.pdf.PdfReader pdfReader, iTextSharp.text.pdf.PdfStamper pdfStamper,
            int pageIndex, byte[] imageBytes, int imageIsPutCentered = -1,
            float imageAbsoluteX = 0, float imageAbsoluteY = 0, float imageRotationDegrees = 0, float imageScalePercent = 100,
            float imageTransparency = 1, int imagePagePosition = 1)
        {
            // Only a null array is screened; any other bytes go straight to GetInstance.
            if (imageBytes != null)
            {
                // GetPageSize ignores page rotation, so centering on a rotated page uses the
                // unrotated width and height.
                Rectangle pdfRectangle = pdfReader.GetPageSize(pageIndex);
                float pdfWidth = pdfRectangle.Width;
                float pdfHeght = pdfRectangle.Height;

                //得到水印图片
                iTextSharp.text.Image waterMarkImage = iTextSharp.text.Image.GetInstance(imageBytes);

                //设置水印图片的显示属性：比例不变，像素大小
                waterMarkImage.ScalePercent(imageScalePercent);

                //水印图片的透明度
                PdfGState waterMarkImageGState = new PdfGState();
                // Used as-is: 0.5 draws the image half transparent and 1 fully opaque.
                waterMarkImageGState.FillOpacity = imageTransparency;
                waterMarkImageGState.StrokeOpacity = imageTransparency;
                //水印图片的旋转角度
                waterMarkImage.RotationDegrees = imageRotationDegrees;

                //图片的绝对X坐标
                float waterMarkImageAbsoluteX = 0;
                //图片的绝对Y坐标
                float waterMarkImageAbsoluteY = 0;

                //算出来ltorb旋转矩阵变化后的水印图片的TopRight的绝对坐标
                if (imageIsPutCentered == -1)
                {
                    // With the rotation set, the scaled size is already the rotated image's extent.
                    float distWidth = waterMarkImage.ScaledWidth;
                    float distHeight = waterMarkImage.ScaledHeight;
                    // Example: an 1191 by 842 point page with a 400 by 300 extent puts the corner
                    // at 395.5, 271.
                    waterMarkImageAbsoluteX = pdfWidth / 2 - distWidth / 2;
                    waterMarkImageAbsoluteY = pdfHeght / 2 - distHeight / 2;
                }
                else if (imageIsPutCentered == 0)
                {
                    // Absolute mode takes the caller's X and Y as the image's lower-left corner in
                    // points, with no check against the page bounds.
                    waterMarkImageAbsoluteX = imageAbsoluteX;
                    waterMarkImageAbsoluteY = imageAbsoluteY;
                }
                // A centering flag other than -1 or 0 leaves both coordinates at 0, the page's
                // lower-left corner.
                waterMarkImage.SetAbsolutePosition(waterMarkImageAbsoluteX, waterMarkImageAbsoluteY);
                // For a layer value other than 1 or -1, the image is built but never added.
                if(imagePagePosition == 1)
                {
                    //得到要在上层放置的水印图片
                    PdfContentByte pdfContentByAbove = pdfStamper.GetOverContent(pageIndex);
                    // The graphics state goes in before AddImage so its opacity covers the image
                    // drawn next on this layer.
                    pdfContentByAbove.SetGState(waterMarkImageGState);
                    pdfContentByAbove.AddImage(waterMarkImage);
                }
                else if(imagePagePosition == -1)
                {
                    //得到要在下层放置的水印图片
                    PdfContentByte pdfContentByBelow = pdfStamper.GetUnderContent(pageIndex);
                    // Under content is painted beneath the page's own drawing, so opaque areas of
                    // the page can hide the watermark.
                    pdfContentByBelow.SetGState(waterMarkImageGState);
                    pdfContentByBelow.AddImage(waterMarkImage);
                }

            }
        }
    }
}
