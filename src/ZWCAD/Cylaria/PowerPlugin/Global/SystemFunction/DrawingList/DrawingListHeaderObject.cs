namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.DrawingList
{
    /// <summary>
    /// 图纸目录的表头，保存为任务单文件夹中的DrawingList.json
    /// </summary>
    public class DrawingListHeaderObject
    {
        /// <summary>
        /// 卷册检索号
        /// </summary>
        public string JuanCeJianSuoHao { get; set; }
    }
}
