/*
 * Holds the settings for placing one watermark image on a PDF page. These are the layer above or
 * below the content, the rotation in degrees, the transparency, the scale percent, a centering
 * switch, and an absolute X and Y used when the image is not centered. Every property is a plain
 * getter and setter with no range check, so any value a caller sets is kept as given.
 */
namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFWaterMark
{
    class WaterMarkParameter
    {
        /// <summary>
        /// 水印页面位置，默认上层
        /// </summary>
        private WaterMarkPagePosition mPagePosition = WaterMarkPagePosition.Over;

        /// <summary>
        /// 水印旋转角度，顺时针和逆时针都是这个数字，顺时针是正数，逆时针是负数
        /// </summary>
        private float mRotationDegrees = 0;

        /// <summary>
        /// 水印的透明度,0-1之间的数字
        /// </summary>
        private float mTransparency = 1;

        /// <summary>
        /// 水印缩放大小
        /// </summary>
        private float mScalePercent = 100;

        /// <summary>
        /// 图片是否是页面水平和垂直方向上的中心
        /// </summary>
        private bool mIsPutCentered = true;

        /// <summary>
        /// 水印图片的绝对X坐标
        /// </summary>
        private float mAbsoluteX = 0;

        /// <summary>
        /// 水印图片的绝对Y坐标
        /// </summary>
        private float mAbsoluteY = 0;
        #region Constructor

        public WaterMarkParameter()
        {
            // Each default is set twice, once by the field initializer and again here; the
            // constructor runs last, so if the two ever differ this value wins.
            mPagePosition = WaterMarkPagePosition.Over;
            mRotationDegrees = 0;
            // 1 is fully opaque on a 0 to 1 scale, the scale PDFWaterMarkHelper uses directly.
            // PDFDocWaterMarkHelper expects 0 to 100 and divides by 100, so the same number means
            // different opacities in the two.
            mTransparency = 1;
            // 100 means original size once the value reaches iTextSharp's Image.ScalePercent,
            // which is where both PDF watermark helpers send their scale.
            mScalePercent = 100;
            // The PDF helpers express this choice as an int instead: -1 for centered, 0 for
            // absolute placement.
            mIsPutCentered = true;
            // With iTextSharp's SetAbsolutePosition these are points measured from the page's
            // lower-left corner to the image's lower-left corner.
            mAbsoluteX = 0;
            mAbsoluteY = 0;

        }

        #endregion Constructor

        #region Getter and Setter

        /// <summary>
        /// 水印页面位置
        /// </summary>
        public WaterMarkPagePosition PagePosition
        {
            get
            {
                return mPagePosition;
            }
            set
            {
                mPagePosition = value;
            }
        }

        /// <summary>
        /// 水印旋转角度，顺时针和逆时针都是这个数字，顺时针是正数，逆时针是负数
        /// </summary>
        public float RotationDegrees
        {
            get
            {
                return mRotationDegrees;
            }
            set
            {
                mRotationDegrees = value;
            }
        }

        /// <summary>
        /// 水印透明度
        /// </summary>
        public float Transparency
        {
            get
            {
                return mTransparency;
            }
            set
            {
                mTransparency = value;
            }
        }

        /// <summary>
        /// 水印缩放大小
        /// </summary>
        public float ScalePercent
        {
            get
            {
                return mScalePercent;
            }
            set
            {
                mScalePercent = value;
            }
        }

        /// <summary>
        /// 图片是否是页面水平和垂直方向上的中心
        /// </summary>
        public bool IsPutCentered
        {
            get
            {
                return mIsPutCentered;
            }
            set
            {
                mIsPutCentered = value;
            }
        }

        /// <summary>
        /// 水印图片的绝对X坐标
        /// </summary>
        public float AbsoluteX
        {
            get
            {
                return mAbsoluteX;
            }
            set
            {
                mAbsoluteX = value;
            }
        }

        /// <summary>
        /// 水印图片的绝对Y坐标
        /// </summary>
        public float AbsoluteY
        {
            get
            {
                return mAbsoluteY;
            }
            set
            {
                mAbsoluteY = value;
            }
        }


        #endregion Getter and Setter
    }
}
