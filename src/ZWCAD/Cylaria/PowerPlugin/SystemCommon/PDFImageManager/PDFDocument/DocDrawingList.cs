/*
 * Wraps one PDF path and offers write-only properties. Setting one stamps the given image onto
 * every page immediately, through SetDrawingListEleSignature or SetDrawingListQRCode, using the
 * offsets defined in DrawingListEleSignatureHelper. Each set rewrites the file, and nothing is
 * stored in the object.
 */
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFEleSignature;
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFQRCode;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFDocument
{
    class DocDrawingList
    {
        //文件路径
        string m_FilePath = string.Empty;
        public DocDrawingList(string myFilePath)
        {
            m_FilePath = myFilePath;
        }
        //批准人
        public byte[] PiZhunRenBytes
        {
            set
            {
                //电子签名的相对坐标
                float relativeX = DrawingListEleSignatureHelper.PI_ZHUN_REN_CAD_DISTANCE_TO_RIGHT;
                // In SetDrawingListEleSignature, the approver slot puts the image's lower-left
                // corner 100.44 × 2.835 = 284.747 in from the right edge and 238.89 × 2.835 =
                // 677.253 up from the bottom, at natural size.
                float relativeY = DrawingListEleSignatureHelper.PI_ZHUN_REN_CAD_DISTANCE_TO_BOTTOM;
                // ForDocument returns "Ok" or an error message; neither is checked, so this setter
                // never reports failure.
                SetDrawingListEleSignature.ForDocument(m_FilePath, value, relativeX, relativeY);
            }
        }
        //审核人
        public byte[] ShenHeRenBytes
        {
            set
            {
                //电子签名的相对坐标
                float relativeX = DrawingListEleSignatureHelper.SHEN_HE_REN_CAD_DISTANCE_TO_RIGHT;
                float relativeY = DrawingListEleSignatureHelper.SHEN_HE_REN_CAD_DISTANCE_TO_BOTTOM;
                SetDrawingListEleSignature.ForDocument(m_FilePath, value, relativeX, relativeY);
            }
        }
        //校核人
        public byte[] JiaoHeRenBytes
        {
            set
            {
                //电子签名的相对坐标
                float relativeX = DrawingListEleSignatureHelper.JIAO_HE_REN_CAD_DISTANCE_TO_RIGHT;
                float relativeY = DrawingListEleSignatureHelper.JIAO_HE_REN_CAD_DISTANCE_TO_BOTTOM;
                SetDrawingListEleSignature.ForDocument(m_FilePath, value, relativeX, relativeY);
            }
        }
        //设计人
        public byte[] SheJiRenBytes
        {
            set
            {
                //电子签名的相对坐标
                float relativeX = DrawingListEleSignatureHelper.SHE_JI_REN_CAD_DISTANCE_TO_RIGHT;
                float relativeY = DrawingListEleSignatureHelper.SHE_JI_REN_CAD_DISTANCE_TO_BOTTOM;
                SetDrawingListEleSignature.ForDocument(m_FilePath, value, relativeX, relativeY);
            }
        }
        //二维码
        public System.Drawing.Image QRCodeImage
        {
            set
            {
                SetDrawingListQRCode.ForDocument(m_FilePath, value);
            }
        }
    }
}
