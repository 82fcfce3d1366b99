
namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFOperateManager.PDFQRCode
{
    /// <summary>
    /// Has no members yet. Only the QR library namespace is imported.
    /// </summary>
    class PDFQRCodeHelper
    {
    }
}
