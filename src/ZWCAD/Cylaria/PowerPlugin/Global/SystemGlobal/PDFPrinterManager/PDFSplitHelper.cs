/*
 * Splits a drawing into PDFs by walking model space in order. It plots each drawing cover, drawing
 * list and standard drawing frame block reference by its own extents from the model layout, and
 * skips other entities.
 */
using CKB.DotNet.ZwCAD.CSharpLib.Block;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.DatabaseBlockReference;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PDFPlotManager.PDFPlotWindow;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.PDFPrinterManager
{
    /// <summary>
    /// 把设计图分割成PDF：每个图纸封面、图纸目录与标准图框各打印成一个PDF
    /// </summary>
    public class PDFSplitHelper
    {
        /// <summary>
        /// 按模型空间中的顺序打印到文件夹：图纸封面-序号.pdf、图纸目录-序号.pdf、图号-序号.pdf
        /// </summary>
        public static void ToFolder(Document doc, string outFolderPath)
        {
            Database db = doc.Database;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                BlockTableRecord modelSpace = (BlockTableRecord)trans.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);
                Layout layout = (Layout)trans.GetObject(modelSpace.LayoutId, OpenMode.ForRead);
                int index = 0;
                foreach (ObjectId id in modelSpace)
                {
                    string name;
                    // The checks run in this order and the first match wins, so an entity that
                    // counts as a cover is never also printed as a frame.
                    if (BlockReferenceType.IsBlockRef(trans, id, "图纸封面", "DrawingCover"))
                    {
                        name = "图纸封面";
                    }
                    else if (BlockReferenceType.IsBlockRef(trans, id, "图纸目录", "DrawingList"))
                    {
                        name = "图纸目录";
                    }
                    else if (BlockReferenceType.IsDrawingFrameBlockRef(trans, id))
                    {
                        // Frames are named by the value of their 图号 attribute.
                        name = AcadBlockWithAttributes.GetTagValue(trans, id, "图号");
                    }
                    else
                    {
                        continue;
                    }
                    // The counter is shared by all three kinds and rises only for printed
                    // entities. Example: a cover, a line, a list, then a frame with 图号 S-1 give
                    // 图纸封面-1, 图纸目录-2 and S-1-3.
                    index++;
                    Extents3d extents = ((Entity)trans.GetObject(id, OpenMode.ForRead)).GeometricExtents;
                    PlotWindowInfo info = new PlotWindowInfo();
                    info.LeftBottomPoint3d = extents.MinPoint;
                    info.RightTopPoint3d = extents.MaxPoint;
                    info.OutPutFolderPath = outFolderPath;
                    info.OutPutName = name + "-" + index;
                    PlotWindow.ToPDF(doc, layout, info);
                }
                trans.Commit();
            }
        }
    }
}
