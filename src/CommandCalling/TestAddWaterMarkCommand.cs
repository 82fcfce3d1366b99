/*
 * Registers a CAD command that loads a fixed PNG and checks that a fixed PDF exists under
 * c:\zwcad-test. It prints each page's width and height to the command line with iTextSharp. It
 * then calls PDFDocWaterMarkHelper.SetWaterMarkForDocument four times with the same image, rotated
 * 0, 90, 180 and 270 degrees, with offsets of 200 for the first two calls and 400 for the last
 * two. A success line is written only when all four calls return. Any exception is shown in a
 * message box instead.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.ApplicationServices;

using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFOperateManager.PDFWaterMark;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace CommandCalling
{
    public class TestAddWaterMarkCommand
    {
        [CommandMethod("CSTJSY")]
        public static void CSTJSY()
        {
            try
            {
                // Get the current document and database
                ZwSoft.ZwCAD.ApplicationServices.Document acDoc = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                Database acCurDb = acDoc.Database;
                Editor ed = acDoc.Editor;

                string baseFolderPath = "c:\\zwcad-test";
                string pdfName = "A3H.pdf";
                string pdfPath = Path.Combine(baseFolderPath,pdfName);
                string pngName = "示例签名.png";
                string pngPath = Path.Combine(baseFolderPath, pngName);

                // The PNG is read before the PDF check. A missing image throws into the catch and
                // shows as a message box, while a missing PDF only prints a line and returns.
                byte[] pngBytes = ImageFileToBytes(pngPath);

                // On a missing PDF nothing is measured and no watermark call runs.
                if (!File.Exists(pdfPath))
                {
                    ed.WriteMessage("\n");
                    ed.WriteMessage("文件不存在，文件路径是：" + pdfPath);
                    return;
                }

                // The reader is disposed at the end of this block, before any watermark call runs.
                using (PdfReader reader = new iTextSharp.text.pdf.PdfReader(pdfPath))
                {
                    // iTextSharp numbers pages from 1, so i runs 1 through NumberOfPages. A
                    // two-page file prints two width/height pairs, in PDF user units (points by
                    // default).
                    for (int i = 1; i <= reader.NumberOfPages; i++)
                    {
                        iTextSharp.text.Rectangle pageRect = reader.GetPageSize(i);
                        float width = pageRect.Width;
                        float height = pageRect.Height;
                        ed.WriteMessage("\n");
                        ed.WriteMessage("PDF Width = " + width);
                        ed.WriteMessage("\n");
                        ed.WriteMessage("PDF Height = " + height);
                    }
                }


                

                //, pdf文件PDF文件路径  水印图像字节流  水印右下角位置相对于左下角位置x，  水印右下角位置相对于左下角位置Y  水印的旋转角度  水印缩放比例  水印左下角页长定义为0时以上数据以世界坐标计算，若不为0则相对于比例缩放前的页面坐标计算 水印左下角页宽定义为0时以上数据以世界坐标计算，若不为0则相对于比例缩放前的页面坐标计算
                byte[] waterMarkBytes = pngBytes;
                // Every argument is reassigned before each call, so each block reads only its own
                // values. Across the four blocks only the rotation (0, 90, 180, 270) and the
                // offsets (200,200 twice, then 400,400 twice) change.
                int pageNumber = 0;
                float positionShiftFromRightBottomX = 200;
                float positionShiftFromRightBottomY = 200;
                float rotationDegree = 0;
                float scalePercentage = 100;
                float pdfOperatorLeftBottomWidth = 30.0f;
                int waterMarkShift = 1;//默认为1
                PDFDocWaterMarkHelper.SetWaterMarkForDocument(pdfPath, waterMarkBytes, pageNumber, positionShiftFromRightBottomX, positionShiftFromRightBottomY, rotationDegree, scalePercentage, pdfOperatorLeftBottomWidth, waterMarkShift);

                // Second call: same as the first but rotated 90 degrees.
                waterMarkBytes = pngBytes;
                pageNumber = 0;
                positionShiftFromRightBottomX = 200;
                positionShiftFromRightBottomY = 200;
                rotationDegree = 90;
                scalePercentage = 100;
                pdfOperatorLeftBottomWidth = 30.0f;
                waterMarkShift = 1;//默认为1
                PDFDocWaterMarkHelper.SetWaterMarkForDocument(pdfPath, waterMarkBytes, pageNumber, positionShiftFromRightBottomX, positionShiftFromRightBottomY, rotationDegree, scalePercentage, pdfOperatorLeftBottomWidth, waterMarkShift);

                // Third call: offsets move to 400,400 and the rotation is 180 degrees.
                waterMarkBytes = pngBytes;
                pageNumber = 0;
                positionShiftFromRightBottomX = 400;
                positionShiftFromRightBottomY = 400;
                rotationDegree = 180;
                scalePercentage = 100;
                pdfOperatorLeftBottomWidth = 30.0f;
                waterMarkShift = 1;//默认为1
                PDFDocWaterMarkHelper.SetWaterMarkForDocument(pdfPath, waterMarkBytes, pageNumber, positionShiftFromRightBottomX, positionShiftFromRightBottomY, rotationDegree, scalePercentage, pdfOperatorLeftBottomWidth, waterMarkShift);

                // Fourth call: offsets stay at 400,400 and the rotation is 270 degrees.
                waterMarkBytes = pngBytes;
                pageNumber = 0;
                positionShiftFromRightBottomX = 400;
                positionShiftFromRightBottomY = 400;
                rotationDegree = 270;
                scalePercentage = 100;
                pdfOperatorLeftBottomWidth = 30.0f;
                waterMarkShift = 1;//默认为1
                PDFDocWaterMarkHelper.SetWaterMarkForDocument(pdfPath, waterMarkBytes, pageNumber, positionShiftFromRightBottomX, positionShiftFromRightBottomY, rotationDegree, scalePercentage, pdfOperatorLeftBottomWidth, waterMarkShift);

                // Reached only if the PDF existed and all four helper calls returned without
                // throwing.
                ed.WriteMessage("\n");
                ed.WriteMessage("OutPut Successfully!");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The source Bitmap is disposed as soon as its bytes are produced, which releases the PNG
        /// file.
        /// </summary>
        private static byte[] ImageFileToBytes(string imageFilePath)
        {
            using (System.Drawing.Image img = new Bitmap(imageFilePath))
            {
                return ImageToBytes(img);
            }
        }
        /// <summary>
        /// Saves a Bitmap copy in the source's RawFormat to memory and rewinds before reading.
        /// Without the rewind, Read would start at the end and fill nothing.
        /// </summary>
        private static byte[] ImageToBytes(System.Drawing.Image image)
        {
            MemoryStream ms = new MemoryStream();
            Bitmap bmp = new Bitmap(image);
            bmp.Save(ms, image.RawFormat);
            bmp.Dispose();
            byte[] bmpBytes = new byte[ms.Length];
            ms.Seek(0, SeekOrigin.Begin);
            ms.Read(bmpBytes, 0, bmpBytes.Length);
            return bmpBytes;
        }
    }
}
