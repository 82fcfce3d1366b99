using ZwSoft.ZwCAD.Geometry;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PDFPlotManager.PDFPlotWindow
{
    /// <summary>
    /// 窗口打印的参数：模型空间中窗口的两个角点，及输出PDF的文件夹和文件名
    /// </summary>
    public class PlotWindowInfo
    {
        /// <summary>
        /// 窗口左下角点
        /// </summary>
        public Point3d LeftBottomPoint3d { get; set; }

        /// <summary>
        /// 窗口右上角点
        /// </summary>
        public Point3d RightTopPoint3d { get; set; }

        /// <summary>
        /// 输出PDF的文件夹
        /// </summary>
        public string OutPutFolderPath { get; set; }

        /// <summary>
        /// 输出PDF的文件名，不含扩展名
        /// </summary>
        public string OutPutName { get; set; }
    }
}
