namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFWaterMark
{
    /// <summary>
    /// 水印所在的页面图层，数值与水印参数watermark_position一致
    /// </summary>
    enum WaterMarkPagePosition
    {
        /// <summary>
        /// 上图层，盖在页面内容之上
        /// </summary>
        Over = 1,

        /// <summary>
        /// 下图层，垫在页面内容之下
        /// </summary>
        Under = -1
    }
}
