/*
 * Places a QR code on a drawing-list PDF through the shared PDFQRCodeHelper, passing this layout's
 * fixed offsets and size and forwarding the image unchanged.
 */
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFOperateManager.PDFQRCode;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFQRCode
{
    /// <summary>
    /// 图纸目录PDF的二维码
    /// </summary>
    class SetDrawingListQRCode
    {
        /// <summary>
        /// 二维码盖在距右边30毫米、距下边250毫米处，边长20毫米
        /// </summary>
        public static void ForDocument(string filePath, System.Drawing.Image qrCodeImage)
        {
            PDFQRCodeHelper.SetQRCodeForDocument(filePath, qrCodeImage, 30.0f, 250.0f, 20.0f);
        }
    }
}
