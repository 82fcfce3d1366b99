namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFOperateManager.PDFWaterMark
{
    /// <summary>
    /// Column names of the watermark query. The helpers repeat these strings as literals, so a
    /// rename must be made in both places.
    /// </summary>
    class DatabaseWaterMarkColumn
    {
        /// <summary>
        /// 水印的图幅代号
        /// </summary>
        public const string IMAGE_CODE = "map_code";

        /// <summary>
        /// 水印图片的二进制流文件
        /// </summary>
        public const string IMAGE_BYTES = "file_content";

        /// <summary>
        /// 水印是否位于页面的中心
        /// </summary>
        public const string IMAGE_IS_PUT_CENTERED = "center_flag";

        /// <summary>
        /// 如果水印在页面坐标，那么存储的就是相对X轴原点的绝对坐标
        /// 如果水印局中，那么这个参数就没有实际意义
        /// </summary>
        public const string IMAGE_ABSOLUTE_X = "x_coor";

        /// <summary>
        /// 如果水印在页面坐标，那么存储的就是相对Y轴原点的绝对坐标
        /// 如果水印局中，那么这个参数就没有实际意义
        /// </summary>
        public const string IMAGE_ABSOLUTE_Y = "y_coor";

        /// <summary>
        /// 水印图片顺时针旋转的角度，顺时针为正数，逆时针为负数
        /// </summary>
        public const string IMAGE_ROTATION_DEGREES = "rotate_range";

        /// <summary>
        /// 水印图片的透明度
        /// </summary>
        public const string IMAGE_TRANSPARENCY = "transparent_degree";

        /// <summary>
        /// 水印图片的缩放百分比
        /// </summary>
        public const string IMAGE_SCALE_PERCENT = "zoom_scale";

        /// <summary>
        /// 水印所在的图层。1上层，-1下层
        /// </summary>
        public const string IMAGE_PAGE_POSITION = "watermark_position";
    }
}
