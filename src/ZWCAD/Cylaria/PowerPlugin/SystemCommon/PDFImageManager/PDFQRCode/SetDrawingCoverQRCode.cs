/*
 * Places a QR code image on a cover PDF through the shared PDFQRCodeHelper; the frame and list
 * variants differ from this one only in the three fixed numbers.
 */
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFOperateManager.PDFQRCode;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFQRCode
{
    /// <summary>
    /// 图纸封面PDF的二维码
    /// </summary>
    class SetDrawingCoverQRCode
    {
        /// <summary>
        /// 二维码盖在距右边40毫米、距下边20毫米处，边长20毫米
        /// </summary>
        public static void ForDocument(string filePath, System.Drawing.Image qrCodeImage)
        {
            PDFQRCodeHelper.SetQRCodeForDocument(filePath, qrCodeImage, 40.0f, 20.0f, 20.0f);
        }
    }
}
