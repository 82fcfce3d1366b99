/*
 * Wraps one PDF path and offers write-only properties that stamp an image onto every page as soon
 * as they are set, through SetDrawingFrameEleSignature or SetDrawingFrameQRCode. The signature
 * slots use fixed offsets: four at 165 from the right, with heights 26, 19, 12 and 5, and two at
 * 120, with heights 26 and 19. Each set rewrites the file in place.
 */
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFEleSignature;
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFQRCode;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFDocument
{
    class DocDrawingFrame
    {
        //文件路径
        string m_FilePath = string.Empty;
        public DocDrawingFrame(string myFilePath)
        {
            m_FilePath = myFilePath;
        }
        //批准人
        public byte[] PiZhunRenBytes
        {
            set
            {
                // SetDrawingFrameEleSignature reads these offsets as distances from the right and
                // bottom edges to the image's lower-left corner. For example, 165 × 2.835 =
                // 467.775, which gives x = 722.225 on a page 1190 wide, and 26 × 2.835 = 73.71
                // gives y.
                float relativeX = 165.0f;
                float relativeY = 26.0f;
                // The returned status string is dropped, so failures caught inside ForDocument do
                // not reach the caller.
                SetDrawingFrameEleSignature.ForDocument(m_FilePath, value, relativeX, relativeY);
            }
        }
        //审核人
        public byte[] ShenHeRen1Bytes
        {
            set
            {
                float relativeX = 165.0f;
                float relativeY = 19.0f;
                SetDrawingFrameEleSignature.ForDocument(m_FilePath, value, relativeX, relativeY);
            }
        }
        //审核人2
        public byte[] ShenHeRen2Bytes
        {
            set
            {
                float relativeX = 165.0f;
                float relativeY = 12.0f;
                SetDrawingFrameEleSignature.ForDocument(m_FilePath, value, relativeX, relativeY);
            }
        }
        //校核人
        public byte[] JiaoHeRenBytes
        {
            set
            {
                float relativeX = 165.0f;
                float relativeY = 5.0f;
                SetDrawingFrameEleSignature.ForDocument(m_FilePath, value, relativeX, relativeY);
            }
        }
        //设计人
        public byte[] SheJiRenBytes
        {
            set
            {
                float relativeX = 120.0f;
                float relativeY = 26.0f;
                SetDrawingFrameEleSignature.ForDocument(m_FilePath, value, relativeX, relativeY);
            }
        }
        //CAD制图
        public byte[] CadZhiTuRenBytes
        {
            set
            {
                float relativeX = 120.0f;
                float relativeY = 19.0f;
                SetDrawingFrameEleSignature.ForDocument(m_FilePath, value, relativeX, relativeY);
            }
        }
        //二维码
        public System.Drawing.Image QRCodeImage
        {
            set
            {
                SetDrawingFrameQRCode.ForDocument(m_FilePath, value);
            }
        }
    }
}
