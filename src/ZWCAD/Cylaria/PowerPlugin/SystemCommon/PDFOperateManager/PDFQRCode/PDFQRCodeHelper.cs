
/*
 * Turns text into a QR bitmap with QRCoder and stamps it onto a PDF file in place. The bitmap is
 * saved once as PNG bytes, and each page gets its own iTextSharp image from those bytes. The
 * stamped PDF is collected in memory and written over the source after the stamper closes.
 * Millimetres become points through the factor 2.835, about 72 points per 25.4 mm.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using iTextSharp.text.pdf;
using QRCoder;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFOperateManager.PDFQRCode
{
    /// <summary>
    /// Makes the QR image and stamps it on every page of a PDF, at a right and bottom offset in mm.
    /// </summary>
    class PDFQRCodeHelper
    {
        /// <summary>
        /// 生成文字的二维码图片
        /// </summary>
        public static System.Drawing.Image CreateQRCodeImage(string text)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.Q))
            {
                // ECC level Q keeps the code readable with about a quarter of it damaged, and
                // GetGraphic(2) draws 2 pixels per module; the caller owns the returned bitmap.
                return new QRCode(data).GetGraphic(2);
            }
        }

        /// <summary>
        /// 把二维码图片盖到PDF每一页上，图片左下角距页面右边relativeX毫米、距下边relativeY毫米，宽高sizeMillimeter毫米
        /// </summary>
        public static void SetQRCodeForDocument(string filePath, System.Drawing.Image qrCodeImage, float relativeX, float relativeY, float sizeMillimeter)
        {
            byte[] imageBytes;
            using (MemoryStream imageStream = new MemoryStream())
            {
                qrCodeImage.Save(imageStream, ImageFormat.Png);
                imageBytes = imageStream.ToArray();
            }
            using (MemoryStream ms = new MemoryStream())
            {
                using (PdfReader reader = new PdfReader(filePath))
                using (PdfStamper stamper = new PdfStamper(reader, ms))
                {
                    for (int pageIndex = 1; pageIndex <= reader.NumberOfPages; pageIndex++)
                    {
                        iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(imageBytes);
                        // Example: sizeMillimeter 20 gives a 56.7 by 56.7 point square, whatever
                        // the bitmap's pixel size.
                        image.ScaleAbsolute(sizeMillimeter * 2.835f, sizeMillimeter * 2.835f);
                        // X counts back from the right edge: a 595 point wide page with relativeX
                        // 30 gives 595 - 85.05 = 509.95. The image extends rightward from there,
                        // so a relativeX below sizeMillimeter puts part of it past the edge.
                        image.SetAbsolutePosition(reader.GetPageSize(pageIndex).Width - relativeX * 2.835f, relativeY * 2.835f);
                        stamper.GetOverContent(pageIndex).AddImage(image);
                    }
                }
                File.WriteAllBytes(filePath, ms.ToArray());
            }
        }
    }
}
