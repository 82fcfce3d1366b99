/*
 * Registers a CAD command that reads a sample PNG signature from the test config folder and turns
 * it into bytes. It then calls DrawingFrameEleSignatureHelper.SetEleSignatureForDocument four
 * times on one PDF path. The four calls share the same byte array and differ only in the x/y pair,
 * taken from four pairs of distance constants on the helper. Any exception ends the remaining
 * calls and is shown in a message box.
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

using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFEleSignature;

namespace CommandCalling
{
    public class TestAddEleSignatureCommand
    {
        [CommandMethod("CSTJDZQM")]
        public static void CSTJDZQM()
        {
            try
            {
                string curFolderPath = TestConfig.GetTestConfigFolderPath();
                
                string pdfPath = Path.Combine(curFolderPath, "A3H.pdf");
                string pngPath = Path.Combine(curFolderPath, "示例签名.png");
                // The image is read once, and the same array is handed to all four calls.
                byte[] pngBytes = ImageFileToBytes(pngPath);

               
                // Each pair is an x and a y distance constant; the suffixes 1 to 3 on the
                // following variables hold the other three positions.
                float scaleBottomLeft_x = DrawingFrameEleSignatureHelper.PI_ZHUN_REN_CAD_DISTANCE_TO_RIGHT;
                float scaleBottomLeft_y = DrawingFrameEleSignatureHelper.PI_ZHUN_REN_CAD_DISTANCE_TO_BOTTOM;

                float scaleBottomLeft1_x = DrawingFrameEleSignatureHelper.SHEN_HE_REN_CAD_DISTANCE_TO_RIGHT;
                float scaleBottomLeft1_y = DrawingFrameEleSignatureHelper.SHEN_HE_REN_CAD_DISTANCE_TO_BOTTOM;


                float scaleBottomLeft2_x = DrawingFrameEleSignatureHelper.JIAO_HE_REN_CAD_DISTANCE_TO_RIGHT;
                float scaleBottomLeft2_y = DrawingFrameEleSignatureHelper.JIAO_HE_REN_CAD_DISTANCE_TO_BOTTOM;


                float scaleBottomLeft3_x = DrawingFrameEleSignatureHelper.SHE_JI_REN_CAD_DISTANCE_TO_RIGHT;
                float scaleBottomLeft3_y = DrawingFrameEleSignatureHelper.SHE_JI_REN_CAD_DISTANCE_TO_BOTTOM;

                //, pdf文件PDF文件路径  签名图像字节流  缩放后左下角 x  缩放后左下角 y
                DrawingFrameEleSignatureHelper.SetEleSignatureForDocument(pdfPath, pngBytes, scaleBottomLeft_x, scaleBottomLeft_y);

                //, pdf文件PDF文件路径  签名图像字节流  缩放后左下角 x  缩放后左下角 y
                DrawingFrameEleSignatureHelper.SetEleSignatureForDocument(pdfPath, pngBytes, scaleBottomLeft1_x, scaleBottomLeft1_y);

                //, pdf文件PDF文件路径  签名图像字节流  缩放后左下角 x  缩放后左下角 y
                DrawingFrameEleSignatureHelper.SetEleSignatureForDocument(pdfPath, pngBytes, scaleBottomLeft2_x, scaleBottomLeft2_y);

                //, pdf文件PDF文件路径  签名图像字节流  缩放后左下角 x  缩放后左下角 y
                DrawingFrameEleSignatureHelper.SetEleSignatureForDocument(pdfPath, pngBytes, scaleBottomLeft3_x, scaleBottomLeft3_y);
                
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private static byte[] ImageFileToBytes(string imageFilePath)
        {
            // The Bitmap is disposed once its bytes are read, which releases the image file.
            using (Image img = new Bitmap(imageFilePath))
            {
                return ImageToBytes(img);
            }
        }
        /// <summary>
        /// Copies the image into a new Bitmap and saves that copy to memory in the source image's
        /// RawFormat, so a PNG file comes back as PNG-encoded bytes.
        /// </summary>
        private static byte[] ImageToBytes(Image image)
        {
            MemoryStream ms = new MemoryStream();
            Bitmap bmp = new Bitmap(image);
            bmp.Save(ms, image.RawFormat);
            bmp.Dispose();
            // The array is sized to the whole stream, so it holds exactly the encoded image.
            byte[] bmpBytes = new byte[ms.Length];
            // Save leaves the position at the end of the stream; without rewinding, Read would
            // return nothing and the array would stay all zero.
            ms.Seek(0, SeekOrigin.Begin);
            ms.Read(bmpBytes, 0, bmpBytes.Length);
            return bmpBytes;
        }
    }
}
