/*
 * Stamps a watermark image onto every page of an existing PDF and rewrites the file in place, with
 * settings either looked up per page from the database or given once for all pages. In the
 * database path, PDFReaderConfig.ReadPDFPageSizeNameFromXmlFile maps each page's size to a name.
 * The first row of PDFWaterMarkDatabaseHelper's table whose map_code equals that name supplies the
 * image and settings. Both public methods draw through AddWaterMarkImageToDocument, which scales,
 * rotates, centers or places the image, applies opacity, and puts it over or under the page
 * content.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFOperateManager.PDFWaterMark
{
    /// <summary>
    /// 作用于数据库中下载的PDF文档的类
    /// 设置PDF文件中的水印信息，数据完全来源于SQLSERVER数据库
    /// </summary>
    class PDFDocWaterMarkHelper
    {
        /// <summary>
        /// 为整个PDF文档添加水印
        /// 为下载的PDF文档添加水印
        /// </summary>
        /// <param name="pdfFileFullPath">PDF文档存放的绝对路径</param>
        /// <param name="pdfPageReaderSizeXmlPath">PDFPageReaderSize的XML文档完整的绝对路径</param>
        public static void SetWaterMarkForDocumentFromDatabase(string pdfFileFullPath, string pdfPageReaderSizeXmlPath)
        {
            // The database read is inside this try too, so every failure leaves as a new Exception
            // carrying the cause's full ToString.
            try
            {
                // Fetched once for all pages and before the file checks, so the query runs even
                // when no file is changed.
                DataTable waterMarkParameterTable = PDFWaterMarkDatabaseHelper.GetWaterMarkParameterDataTable();
                // If either file is missing, the method returns with no change and no error.
                if (File.Exists(pdfFileFullPath) && File.Exists(pdfPageReaderSizeXmlPath))
                {
                    // Output goes to memory, not to pdfFileFullPath, which is still the reader's
                    // source while stamping.
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (PdfReader reader = new PdfReader(pdfFileFullPath))
                        {
                            using (PdfStamper stamper = new PdfStamper(reader, ms))
                            {
                                // iTextSharp numbers pages from 1, so the loop runs to
                                // NumberOfPages inclusive.
                                for (int myPageIndex = 1; myPageIndex <= reader.NumberOfPages; myPageIndex++)
                                {
                                    Rectangle pdfRectangle = reader.GetPageSize(myPageIndex);
                                    float pdfWidth = pdfRectangle.Width;
                                    float pdfHeght = pdfRectangle.Height;
                                    // The size lookup gets the page width and height in points
                                    // plus 0. pdfPageReaderSizeXmlPath is not passed to it; that
                                    // path only gates the method through the existence check.
                                    string pdfSizeName = ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem.PDFReaderConfig.ReadPDFPageSizeNameFromXmlFile(pdfWidth, pdfHeght, 0);

                                    //从数据库中得到水印设置的各种参数
                                    byte[] imageBytes = null;
                                    // These defaults apply when no row matches or a cell is
                                    // empty. Here transparency is on a 0 to 100 scale.
                                    int imageIsPutCentered = -1;
                                    float imageAbsoluteX = 0;
                                    float imageAbsoluteY = 0;
                                    float imageRotationDegrees = 0;
                                    float imageScalePercent = 100;
                                    float imageTransparency = 100;
                                    int imagePagePosition = 1;
                                    // If no row's map_code matches, imageBytes stays null and the
                                    // page is left without a watermark.
                                    foreach (DataRow tmpRow in waterMarkParameterTable.Rows)
                                    {
                                        string rowPDFSizeName = tmpRow["map_code"].ToString();
                                        // string.Equals here is ordinal and case-sensitive, so a
                                        // map_code of a4 does not match A4.
                                        if (string.Equals(rowPDFSizeName, pdfSizeName))
                                        {
                                            #region 初始化水印的各种参数
                                            // A DBNull file_content cannot be cast to byte[] and
                                            // throws, which aborts the whole document through the
                                            // catch.
                                            byte[] tmpImageBytes = (byte[])tmpRow["file_content"];
                                            string imageIsPutCenteredString = tmpRow["center_flag"].ToString();
                                            string imageAbsoluteXString = tmpRow["x_coor"].ToString();
                                            string imageAbsoluteYString = tmpRow["y_coor"].ToString();
                                            string imageRotationDegreesString = tmpRow["rotate_range"].ToString();
                                            string imageScalePercentString = tmpRow["zoom_scale"].ToString();
                                            string imageTransparencyString = tmpRow["transparent_degree"].ToString();
                                            string imagePagePositionString = tmpRow["watermark_position"].ToString();

                                            imageBytes = tmpImageBytes;
                                            // An empty or bad cell keeps the default above. For
                                            // center_flag, 0 means absolute placement.
                                            int intValue;
                                            float floatValue;
                                            imageIsPutCentered = int.TryParse(imageIsPutCenteredString, out intValue) ? intValue : imageIsPutCentered;
                                            // float.TryParse follows the current culture, so how a
                                            // stored 50.5 is read depends on the machine's number
                                            // settings.
                                            imageAbsoluteX = float.TryParse(imageAbsoluteXString, out floatValue) ? floatValue : imageAbsoluteX;
                                            imageAbsoluteY = float.TryParse(imageAbsoluteYString, out floatValue) ? floatValue : imageAbsoluteY;
                                            imageRotationDegrees = float.TryParse(imageRotationDegreesString, out floatValue) ? floatValue : imageRotationDegrees;
                                            imageScalePercent = float.TryParse(imageScalePercentString, out floatValue) ? floatValue : imageScalePercent;
                                            // Read on a 0 to 100 scale: a stored 40 becomes fill
                                            // and stroke opacity 0.4 when drawn.
                                            imageTransparency = float.TryParse(imageTransparencyString, out floatValue) ? floatValue : imageTransparency;
                                            // Only 1 and -1 draw; any other watermark_position
                                            // leaves the page unmarked even though the image bytes
                                            // were found.
                                            imagePagePosition = int.TryParse(imagePagePositionString, out intValue) ? intValue : imagePagePosition;
                                            #endregion 初始换水印的各种参数
                                            // Later rows with the same map_code are never read.
                                            break;
                                        }
                                    }
                                    // Called for every page, matched or not; the callee returns at
                                    // once when imageBytes is null.
                                    AddWaterMarkImageToDocument(reader, stamper, myPageIndex, imageBytes, imageIsPutCentered, imageAbsoluteX, imageAbsoluteY, imageRotationDegrees, imageScalePercent, imageTransparency, imagePagePosition);
                                }
                            }
                        }
                        // Reached after the stamper closes and has written the complete PDF into
                        // ms; the file is overwritten only then.
                        File.WriteAllBytes(pdfFileFullPath, ms.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                // The wrapper is a plain Exception, so callers cannot catch the cause by its type.
                throw new Exception("为文档添加水印出错:" + ex.ToString());
            }
        }

        /// <summary>
        /// 为整个PDF文档添加水印
        /// </summary>
        /// <param name="pdfFileFullPath">PDF文档存放的绝对路径</param>
        /// <param name="imageBytes">水印图片的二进制流</param>
        /// <param name="imageIsPutCentered">水印图片设置是否为水平垂直居中 -1为局中 0不是局中</param>
        /// <param name="imageAbsoluteX">水印图片的绝对坐标X，该参数只有在imageIsPutCentered为0不是局中的时候才有用</param>
        /// <param name="imageAbsoluteY">水印图片的绝对坐标Y，该参数只有在imageIsPutCentered为0不是局中的时候才有用</param>
        /// <param name="imageRotationDegrees">水印图片需要旋转的角度，顺时针为正数，逆时针为负数</param>
        /// <param name="imageScalePercent">水印图片的缩放百分比，100为原始大小</param>
        /// <param name="imageTransparency">水印图片的透明度</param>
        /// <param name="imagePagePosition">水印图片的位置图层 1为上图层 -1为下图层</param>
        public static void SetWaterMarkForDocument(string pdfFileFullPath, byte[] imageBytes, int imageIsPutCentered = -1,
            float imageAbsoluteX = 0, float imageAbsoluteY = 0, float imageRotationDegrees = 0, float imageScalePercent = 100,
            float imageTransparency = 100, int imagePagePosition = 1)
        {
            // Uses one caller-given image and one set of settings for all pages, with no database
            // or size lookup. The defaults center the image at original size, fully opaque, over
            // the page content.
            try
            {
                // A missing file is silently skipped; with null imageBytes the file is still
                // rewritten, but no page is marked.
                if (File.Exists(pdfFileFullPath))
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (PdfReader reader = new PdfReader(pdfFileFullPath))
                        {
                            using (PdfStamper stamper = new PdfStamper(reader, ms))
                            {
                                for (int myPageIndex = 1; myPageIndex <= reader.NumberOfPages; myPageIndex++)
                                {

                                    Rectangle pdfRectangle = reader.GetPageSize(myPageIndex);
                                    float pdfWidth = pdfRectangle.Width;
                                    float pdfHeght = pdfRectangle.Height;
                                    // Page size is read again inside the callee, which needs it
                                    // for centering.
                                    AddWaterMarkImageToDocument(reader, stamper, myPageIndex, imageBytes, imageIsPutCentered, imageAbsoluteX, imageAbsoluteY, imageRotationDegrees, imageScalePercent, imageTransparency, imagePagePosition);
                                }
                            }
                        }
                        File.WriteAllBytes(pdfFileFullPath, ms.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("为文档添加水印出错:" + ex.ToString());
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
        /// <param name="imageTransparency">水印图片的透明度</param>
        /// <param name="imagePagePosition">1为上图层 -1为下图层</param>
        private static void AddWaterMarkImageToDocument(iTextSharp.text.pdf.PdfReader pdfReader, iTextSharp.text.pdf.PdfStamper pdfStamper,
            int pageIndex, byte[] imageBytes, int imageIsPutCentered = -1,
            float imageAbsoluteX = 0, float imageAbsoluteY = 0, float imageRotationDegrees = 0, float imageScalePercent = 100,
            float imageTransparency = 100, int imagePagePosition = 1)
        {
            // Only a null array is screened here; any other bytes go straight to GetInstance.
            if (imageBytes != null)
            {
                // GetPageSize does not account for page rotation, so on a rotated page centering
                // uses the unrotated width and height.
                Rectangle pdfRectangle = pdfReader.GetPageSize(pageIndex);
                float pdfWidth = pdfRectangle.Width;
                float pdfHeght = pdfRectangle.Height;

                //得到水印图片
                iTextSharp.text.Image waterMarkImage = iTextSharp.text.Image.GetInstance(imageBytes);

                //设置水印图片的显示属性：比例不变，像素大小
                waterMarkImage.ScalePercent(imageScalePercent);
                //设置水印图片的颜色和透明度
                waterMarkImage.GrayFill = imageTransparency;

                //水印图片的透明度
                PdfGState waterMarkImageGState = new PdfGState();
                // Example: transparency 40 gives fill and stroke opacity 0.4, and 100 gives 1;
                // values above 100 are passed on unchanged.
                waterMarkImageGState.FillOpacity = imageTransparency / 100.0f;
                waterMarkImageGState.StrokeOpacity = imageTransparency / 100.0f;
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
                    // A 200 by 100 image at 0 degrees gives 200; at 90 degrees it gives 100.
                    float distWidth = waterMarkImage.ScaledWidth;
                    float distHeight = waterMarkImage.ScaledHeight;
                    // Example: a 595 by 842 point page with a 200 by 100 extent puts the image's
                    // corner at 197.5, 371, centering it.
                    waterMarkImageAbsoluteX = pdfWidth / 2 - distWidth / 2;
                    waterMarkImageAbsoluteY = pdfHeght / 2 - distHeight / 2;
                }
                else if (imageIsPutCentered == 0)
                {
                    // Absolute mode uses the caller's X and Y as the image's lower-left corner,
                    // with no check that it stays on the page.
                    waterMarkImageAbsoluteX = imageAbsoluteX;
                    waterMarkImageAbsoluteY = imageAbsoluteY;
                }
                // A centering flag other than -1 or 0, such as 1, leaves both coordinates at 0,
                // the page's lower-left corner.
                waterMarkImage.SetAbsolutePosition(waterMarkImageAbsoluteX, waterMarkImageAbsoluteY);
                if (imagePagePosition == 1)
                {
                    //得到要在上层放置的水印图片
                    PdfContentByte pdfContentByAbove = pdfStamper.GetOverContent(pageIndex);
                    // The graphics state is set before AddImage so its opacity applies to the
                    // image drawn after it on this layer.
                    pdfContentByAbove.SetGState(waterMarkImageGState);
                    pdfContentByAbove.AddImage(waterMarkImage);
                }
                else if (imagePagePosition == -1)
                {
                    //得到要在下层放置的水印图片
                    PdfContentByte pdfContentByBelow = pdfStamper.GetUnderContent(pageIndex);
                    // Under content is painted before the page's own drawing, so filled areas of
                    // the page can cover the watermark.
                    pdfContentByBelow.SetGState(waterMarkImageGState);
                    pdfContentByBelow.AddImage(waterMarkImage);
                }
            }
        }
    }
}
