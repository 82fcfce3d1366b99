// Plain stand-in of the ZWCAD host API (ZwSoft.ZwCAD.PlottingServices): a renderer that plots a
// window of model space to a PDF of one page per sheet, entities drawn as lines and text.
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace ZwSoft.ZwCAD.PlottingServices
{
    public enum MatchingPolicy
    {
        MatchDisabled = 0,
        MatchEnabled = 1
    }

    public enum ProcessPlotState
    {
        NotPlotting = 0,
        ForegroundPlotInProgress = 2
    }

    public enum PlotMessageIndex
    {
        DialogTitle = 0,
        CancelJobButtonMessage = 1,
        CancelSheetButtonMessage = 2,
        Status = 5
    }

    public class PlotInfo
    {
        public ObjectId Layout { get; set; }
        public PlotSettings OverrideSettings { get; set; }
    }

    public class PlotInfoValidator
    {
        public MatchingPolicy MediaMatchingPolicy { get; set; }

        public void Validate(PlotInfo info)
        {
            if (info.Layout.IsNull)
            {
                throw new Runtime.Exception("eInvalidInput");
            }
        }
    }

    public class PlotPageInfo
    {
    }

    /// <summary>
    /// 打印进度对话框（替身不显示窗口，只保存进度）
    /// </summary>
    public class PlotProgressDialog : IDisposable
    {
        public PlotProgressDialog(bool isPreview, int sheetCount, bool showCancelSheetButton)
        {
        }

        public bool IsVisible { get; set; }
        public int LowerPlotProgressRange { get; set; }
        public int UpperPlotProgressRange { get; set; }
        public int PlotProgressPos { get; set; }

        public void set_PlotMsgString(PlotMessageIndex index, string message)
        {
        }

        public void OnBeginPlot()
        {
        }

        public void OnBeginSheet()
        {
        }

        public void OnEndSheet()
        {
        }

        public void OnEndPlot()
        {
        }

        public void Dispose()
        {
        }
    }

    public static class PlotFactory
    {
        public static ProcessPlotState ProcessPlotState { get; internal set; }

        public static PlotEngine CreatePublishEngine()
        {
            return new PlotEngine();
        }
    }

    /// <summary>
    /// 打印引擎：把打印窗口内的模型空间实体写入PDF
    /// </summary>
    public class PlotEngine : IDisposable, IEntityCanvas
    {
        private string fileName;
        private Document document;
        private PdfWriter writer;
        private FileStream stream;
        private PlotInfo pageInfo;
        private PdfContentByte content;
        private double scale;
        private double offsetX;
        private double offsetY;
        private Extents2d window;

        public void BeginPlot(PlotProgressDialog dialog, object parameters)
        {
            PlotFactory.ProcessPlotState = ProcessPlotState.ForegroundPlotInProgress;
        }

        public void BeginDocument(PlotInfo info, string documentName, object parameters, int copies, bool plotToFile, string fileName)
        {
            // 反斜杠路径（如 c:\DesignTest\x.pdf）在这里也当作文件夹分隔
            this.fileName = fileName.Replace('\\', '/');
        }

        public void BeginPage(PlotPageInfo page, PlotInfo info, bool lastPage, object parameters)
        {
            pageInfo = info;
        }

        public void BeginGenerateGraphics(object parameters)
        {
        }

        public void EndGenerateGraphics(object parameters)
        {
        }

        /// <summary>
        /// 按打印设置的纸张与窗口画一页
        /// </summary>
        public void EndPage(object parameters)
        {
            Layout layout = (Layout)pageInfo.Layout.Database.Find(pageInfo.Layout);
            PlotSettings settings = pageInfo.OverrideSettings ?? layout;
            Rectangle paper = PaperSize(settings);
            if (document == null)
            {
                string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
                Directory.CreateDirectory(folder);
                document = new Document(paper, 0, 0, 0, 0);
                stream = new FileStream(fileName, FileMode.Create);
                writer = PdfWriter.GetInstance(document, stream);
                document.Open();
            }
            else
            {
                document.SetPageSize(paper);
                document.NewPage();
            }
            content = writer.DirectContent;
            window = settings.PlotWindowArea;
            double width = window.MaxPoint.X - window.MinPoint.X;
            double height = window.MaxPoint.Y - window.MinPoint.Y;
            scale = width > 0 && height > 0 ? Math.Min(paper.Width / width, paper.Height / height) : 1;
            offsetX = settings.PlotCentered ? (paper.Width - width * scale) / 2 : 0;
            offsetY = settings.PlotCentered ? (paper.Height - height * scale) / 2 : 0;
            content.SetLineWidth(0.5f);
            BlockTableRecord space = (BlockTableRecord)layout.Database.Find(layout.BlockTableRecordId);
            foreach (ObjectId id in space)
            {
                ((Entity)layout.Database.Find(id)).Draw(point => point, this);
            }
        }

        public void EndDocument(object parameters)
        {
            if (document != null)
            {
                document.Close();
                stream.Dispose();
                document = null;
            }
        }

        public void EndPlot(object parameters)
        {
            PlotFactory.ProcessPlotState = ProcessPlotState.NotPlotting;
        }

        public void Dispose()
        {
            EndDocument(null);
            PlotFactory.ProcessPlotState = ProcessPlotState.NotPlotting;
        }

        /// <summary>
        /// 纸张名称如 ISO_A3_(420.00_x_297.00_MM)，单位毫米
        /// </summary>
        private static Rectangle PaperSize(PlotSettings settings)
        {
            Match match = Regex.Match(settings.CanonicalMediaName ?? "", @"([\d.]+)_x_([\d.]+)_MM", RegexOptions.IgnoreCase);
            double width = match.Success ? double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture) : 420;
            double height = match.Success ? double.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture) : 297;
            if (settings.PlotRotation == PlotRotation.Degrees090)
            {
                double swap = width;
                width = height;
                height = swap;
            }
            return new Rectangle((float)(width * 72 / 25.4), (float)(height * 72 / 25.4));
        }

        void IEntityCanvas.Line(Point3d start, Point3d end)
        {
            content.MoveTo(X(start), Y(start));
            content.LineTo(X(end), Y(end));
            content.Stroke();
        }

        void IEntityCanvas.Text(Point3d position, double height, string text)
        {
            BaseFont font = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, false);
            content.BeginText();
            content.SetFontAndSize(font, (float)Math.Max(1, height * scale));
            content.SetTextMatrix(X(position), Y(position));
            content.ShowText(text ?? "");
            content.EndText();
        }

        private float X(Point3d point)
        {
            return (float)(offsetX + (point.X - window.MinPoint.X) * scale);
        }

        private float Y(Point3d point)
        {
            return (float)(offsetY + (point.Y - window.MinPoint.Y) * scale);
        }
    }
}
