/*
 * Adds the watermark image itself to the placement settings inherited from WaterMarkParameter,
 * either as a file path or as raw bytes. Each constructor runs the base constructor first, so
 * every instance starts with the base defaults for layer, rotation, transparency, scale and
 * centering.
 */
namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFWaterMark
{
    class WaterMarkImageParameter : WaterMarkParameter
    {
        #region Field

        /// <summary>
        /// 水印图片的存放路径
        /// </summary>
        private string mImagePath = string.Empty;

        /// <summary>
        /// 水印图片的二进制数组形式
        /// </summary>
        private byte[] mImageBytes = null;

        /// <summary>
        /// 水印图片的存放路径
        /// </summary>
        public string ImagePath
        {
            get
            {
                return mImagePath;
            }
            set
            {
                mImagePath = value;
            }
        }

        /// <summary>
        /// 水印图片的二进制存储形式
        /// </summary>
        public byte[] ImageBytes
        {
            get
            {
                return mImageBytes;
            }
            set
            {
                mImageBytes = value;
            }
        }

        #endregion Field

        #region Constructor

        public WaterMarkImageParameter()
        {
            mImagePath = string.Empty;
            mImageBytes = null;
        }

        /// <param name="myImagePath">水印图片的存放路径</param>
        public WaterMarkImageParameter(string myImagePath)
        {
            // Only the path is set; mImageBytes keeps its null initializer.
            mImagePath = myImagePath;
        }

        /// <param name="myImageBytes">水印图片的二进制存储形式</param>
        public WaterMarkImageParameter(byte[] myImageBytes)
        {
            // Only the bytes are set; mImagePath stays the empty string, not null.
            mImageBytes = myImageBytes;
        }

        #endregion Constructor
    }
}
