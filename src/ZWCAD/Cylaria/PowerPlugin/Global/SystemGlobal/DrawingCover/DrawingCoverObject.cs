namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DrawingCover
{
    /// <summary>
    /// 图纸封面的数据，保存为任务单文件夹中的DrawingCover.json
    /// </summary>
    public class DrawingCoverObject
    {
        /// <summary>
        /// 卷册检索号
        /// </summary>
        public string JuanCeJianSuoHao { get; set; }
    }
}
