/*
 * Wraps one PDF path and offers only write-only properties. Setting a property stamps that image
 * onto every page of the file at once, through SetDrawingCoverEleSignature or
 * SetDrawingCoverQRCode. Nothing is kept in the object. Every set rewrites the file, so setting
 * the same property twice stamps the image twice.
 */
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFEleSignature;
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFQRCode;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFDocument
{
    class DocDrawingCover
    {
        //文件路径
        string m_FilePath = string.Empty;
        public DocDrawingCover(string myFilePath)
        {
            m_FilePath = myFilePath;
        }
        //批准人
        public byte[] PiZhunRenBytes
        {
            set
            {
                // These constants are centre points. ForDocument multiplies them by 2.835 and
                // subtracts half the image size, so 105 becomes 297.675 before the half-width is
                // taken off.
                float zhongxinCadX = DrawingCoverEleSignatureHelper.PI_ZHUN_REN_CAD_DISTANCE_TO_LEFT;
                float zhongxinCadY = DrawingCoverEleSignatureHelper.PI_ZHUN_REN_CAD_DISTANCE_TO_BOTTOM;
                // The status string returned by ForDocument is not read here, so an error that it
                // catches never reaches whoever sets this property.
                SetDrawingCoverEleSignature.ForDocument(m_FilePath, value, zhongxinCadX, zhongxinCadY);
            }
        }
        //审核人
        public byte[] ShenHeRenBytes
        {
            set
            {
                float zhongxinCadX = DrawingCoverEleSignatureHelper.SHEN_HE_REN_CAD_DISTANCE_TO_LEFT;
                float zhongxinCadY = DrawingCoverEleSignatureHelper.SHEN_HE_REN_CAD_DISTANCE_TO_BOTTOM;
                SetDrawingCoverEleSignature.ForDocument(m_FilePath, value, zhongxinCadX, zhongxinCadY);
            }
        }
        //校核人
        public byte[] JiaoHeRenBytes
        {
            set
            {
                float zhongxinCadX = DrawingCoverEleSignatureHelper.JIAO_HE_REN_CAD_DISTANCE_TO_LEFT;
                float zhongxinCadY = DrawingCoverEleSignatureHelper.JIAO_HE_REN_CAD_DISTANCE_TO_BOTTOM;
                SetDrawingCoverEleSignature.ForDocument(m_FilePath, value, zhongxinCadX, zhongxinCadY);
            }
        }
        //设计人
        public byte[] SheJiRenBytes
        {
            set
            {
                float zhongxinCadX = DrawingCoverEleSignatureHelper.SHE_JI_REN_CAD_DISTANCE_TO_LEFT;
                float zhongxinCadY = DrawingCoverEleSignatureHelper.SHE_JI_REN_CAD_DISTANCE_TO_BOTTOM;
                SetDrawingCoverEleSignature.ForDocument(m_FilePath, value, zhongxinCadX, zhongxinCadY);
            }
        }
        //二维码
        public System.Drawing.Image QRCodeImage
        {
            set
            {
                SetDrawingCoverQRCode.ForDocument(m_FilePath, value);
            }
        }
    }
}
