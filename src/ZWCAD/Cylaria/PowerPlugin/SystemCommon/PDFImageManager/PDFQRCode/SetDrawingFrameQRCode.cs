/*
 * Places a QR code on a drawing-frame PDF through the shared PDFQRCodeHelper; only the three fixed
 * numbers set it apart from the cover and list variants.
 */
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFOperateManager.PDFQRCode;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFQRCode
{
    /// <summary>
    /// 图框PDF的二维码
    /// </summary>
    class SetDrawingFrameQRCode
    {
        /// <summary>
        /// 二维码盖在距右边25毫米、距下边40毫米处，边长20毫米
        /// </summary>
        public static void ForDocument(string filePath, System.Drawing.Image qrCodeImage)
        {
            PDFQRCodeHelper.SetQRCodeForDocument(filePath, qrCodeImage, 25.0f, 40.0f, 20.0f);
        }
    }
}
