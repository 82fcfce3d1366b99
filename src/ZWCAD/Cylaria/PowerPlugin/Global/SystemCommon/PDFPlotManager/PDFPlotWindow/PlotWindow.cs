/*
 * Plots one window of model space to a one-page PDF on A3 paper through a fixed PC5 device, scaled
 * to fit and centred. Settings are copied from the layout and overridden through
 * PlotSettingsValidator, then handed over in a validated PlotInfo, so the layout itself stays
 * unchanged. The plot runs in the foreground after waiting for any foreground plot to finish. The
 * engine's plot, document, page and graphics phases are each opened and closed in nested order
 * alongside a progress dialog. If another kind of plot is still running, the method returns
 * without writing a file.
 */
using System.IO;
using System.Threading;

using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.PlottingServices;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PDFPlotManager.PDFPlotWindow
{
    /// <summary>
    /// 把模型空间的一个窗口打印成A3的PDF
    /// </summary>
    public class PlotWindow
    {
        #region 常量
        /// <summary>
        /// 打印设备
        /// </summary>
        private const string PlotDeviceName = "DWG to PDF POWER.pc5";

        /// <summary>
        /// 纸张
        /// </summary>
        private const string PaperName = "ISO_A3_(420.00_x_297.00_MM)";
        #endregion 常量

        #region 打印
        /// <summary>
        /// 把两个角点之间的窗口按布满图纸、居中打印到 输出文件夹\输出文件名.pdf
        /// </summary>
        /// <param name="document">图形文档</param>
        /// <param name="layout">模型空间的布局</param>
        /// <param name="plotWindowInfo">窗口与输出文件</param>
        public static void ToPDF(Document document, Layout layout, PlotWindowInfo plotWindowInfo)
        {
            Point3d leftBottomPoint3d = plotWindowInfo.LeftBottomPoint3d;
            Point3d rightTopPoint3d = plotWindowInfo.RightTopPoint3d;
            // Only X and Y of the corners are used, taken in the order left-bottom then right-top.
            Extents2d printArea = new Extents2d(leftBottomPoint3d.X, leftBottomPoint3d.Y, rightTopPoint3d.X, rightTopPoint3d.Y);
            // The extension is appended here, so folder out and name S-01 give out\S-01.pdf.
            string outFilePath = Path.Combine(plotWindowInfo.OutPutFolderPath, plotWindowInfo.OutPutName + ".pdf");

            #region 打印设置
            // Settings start as a copy of the layout's own, so anything not overridden below keeps
            // the layout's value.
            PlotSettings ps = new PlotSettings(layout.ModelType);
            ps.CopyFrom(layout);
            PlotSettingsValidator psv = PlotSettingsValidator.Current;
            // 先设打印设备，它会把纸张、范围、比例恢复为设备的默认值
            psv.SetPlotConfigurationName(ps, PlotDeviceName, PaperName);
            psv.SetPlotWindowArea(ps, printArea);
            psv.SetPlotCentered(ps, true);
            psv.SetPlotPaperUnits(ps, PlotPaperUnit.Millimeters);
            psv.SetPlotRotation(ps, PlotRotation.Degrees000);
            psv.SetUseStandardScale(ps, true);
            // Scale to fit makes a window of any size fill the A3 sheet, so the drawing scale is
            // not fixed.
            psv.SetStdScaleType(ps, StdScaleType.ScaleToFit);
            psv.SetZoomToPaperOnUpdate(ps, true);
            // The plot type switches to Window only after the window area is already in the
            // settings.
            psv.SetPlotType(ps, ZwSoft.ZwCAD.DatabaseServices.PlotType.Window);

            PlotInfo pi = new PlotInfo();
            pi.Layout = layout.ObjectId;
            pi.OverrideSettings = ps;
            PlotInfoValidator piv = new PlotInfoValidator();
            piv.MediaMatchingPolicy = MatchingPolicy.MatchEnabled;
            // The engine is given the PlotInfo only after it has been validated against the chosen
            // device and paper.
            piv.Validate(pi);
            #endregion 打印设置

            #region 打印
            // 前台打印
            ZwSoft.ZwCAD.ApplicationServices.Application.SetSystemVariable("BACKGROUNDPLOT", 0);
            // Polls every 10 ms while another foreground plot is in progress.
            while (PlotFactory.ProcessPlotState == ProcessPlotState.ForegroundPlotInProgress)
            {
                Thread.Sleep(10);
            }
            // Any state other than NotPlotting here, such as a background plot, skips the plot
            // without output or message.
            if (PlotFactory.ProcessPlotState == ProcessPlotState.NotPlotting)
            {
                using (PlotEngine pe = PlotFactory.CreatePublishEngine())
                {
                    // Not a preview, and one sheet.
                    using (PlotProgressDialog ppd = new PlotProgressDialog(false, 1, true))
                    {
                        ppd.set_PlotMsgString(PlotMessageIndex.DialogTitle, "打印进度");
                        ppd.set_PlotMsgString(PlotMessageIndex.CancelJobButtonMessage, "取消打印");
                        ppd.set_PlotMsgString(PlotMessageIndex.CancelSheetButtonMessage, "打印进度");
                        ppd.LowerPlotProgressRange = 0;
                        ppd.UpperPlotProgressRange = 100;
                        ppd.PlotProgressPos = 0;
                        ppd.OnBeginPlot();
                        ppd.IsVisible = true;
                        pe.BeginPlot(ppd, null);
                        // One copy, plotted to outFilePath rather than to a device.
                        pe.BeginDocument(pi, document.Name, null, 1, true, outFilePath);

                        ppd.set_PlotMsgString(PlotMessageIndex.Status, "正在打印 " + document.Name + " - " + layout.LayoutName);
                        ppd.OnBeginSheet();
                        ppd.LowerPlotProgressRange = 0;
                        ppd.UpperPlotProgressRange = 100;
                        ppd.PlotProgressPos = 0;
                        PlotPageInfo ppInfo = new PlotPageInfo();
                        // True marks this page as the last, matching the one-sheet dialog.
                        pe.BeginPage(ppInfo, pi, true, null);
                        pe.BeginGenerateGraphics(null);
                        pe.EndGenerateGraphics(null);
                        pe.EndPage(null);
                        ppd.PlotProgressPos = 100;
                        ppd.OnEndSheet();

                        // The document and the plot are then closed in the reverse order of
                        // opening.
                        pe.EndDocument(null);
                        ppd.PlotProgressPos = 100;
                        ppd.OnEndPlot();
                        pe.EndPlot(null);
                    }
                }
            }
            #endregion 打印
        }
        #endregion 打印
    }
}
