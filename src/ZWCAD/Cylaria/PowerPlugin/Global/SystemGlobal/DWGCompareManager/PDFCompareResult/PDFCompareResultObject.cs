/*
 * Prints the marked comparison drawings listed in the drawing comparison grid to PDF. ToExecute
 * deletes the old PDF results and, for each row that has both a current and a history result
 * drawing, calls ToPDF twice, once into each subfolder. ToPDF opens the drawing in the editor and
 * uses the union of all model-space entity extents as the plot window. It prints that window from
 * the model layout under the drawing's own name, so SmartMatchWithPdfCompare can pair the two PDFs
 * by file name.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CKB.DotNet.CSharpLib.DirectoryHandler;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PDFPlotManager.PDFPlotWindow;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.PDFCompareResult
{
    /// <summary>
    /// 比较结果转PDF：图纸比较表中每行的当前版本与历史版本比较结果图，按模型空间范围各打印成一页PDF，
    /// 写入比较结果PDF文件夹的当前版本与历史版本子文件夹
    /// </summary>
    public class PDFCompareResultObject
    {
        private readonly DataGridView compareDataGridView;
        private readonly CompareResultFolder folder;

        public PDFCompareResultObject(string danJuBianHao, string xiangMuBianHao, string xiangMuZhangHao, string xiangMuMingCheng, DataGridView compareDataGridView)
        {
            this.compareDataGridView = compareDataGridView;
            folder = new CompareResultFolder(danJuBianHao, xiangMuBianHao, xiangMuZhangHao, xiangMuMingCheng);
        }

        #region 转换
        /// <summary>
        /// 执行转换（先删除此前的PDF）
        /// </summary>
        public void ToExecute()
        {
            DirectoryHelper.DeleteDirectory(folder.PDFFolderPath);
            foreach (DataGridViewRow row in compareDataGridView.Rows)
            {
                string currentResultFilePath = row.Cells["DWGCurrentResultCompareFilePath"].Value.ToString();
                string historyResultFilePath = row.Cells["DWGHistoryResultCompareFilePath"].Value.ToString();
                // Rows are skipped unless both results exist, so every current-version PDF made
                // here has a history PDF of the same name.
                if (string.IsNullOrEmpty(currentResultFilePath) || string.IsNullOrEmpty(historyResultFilePath))
                {
                    continue;
                }
                ToPDF(currentResultFilePath, Path.Combine(folder.PDFFolderPath, CompareResultFolder.CurrentFolderName));
                ToPDF(historyResultFilePath, Path.Combine(folder.PDFFolderPath, CompareResultFolder.HistoryFolderName));
            }
        }

        /// <summary>
        /// 打开图形，把模型空间范围打印成与图形同名的PDF，再关闭图形
        /// </summary>
        private static void ToPDF(string dwgFilePath, string outFolderPath)
        {
            // Recreated here because ToExecute deleted the whole PDF folder.
            Directory.CreateDirectory(outFolderPath);
            // Opened as an editor document, not a side database, because PlotWindow.ToPDF takes a
            // Document.
            Document document = Application.DocumentManager.Open(dwgFilePath, false);
            Database database = document.Database;
            using (Transaction trans = database.TransactionManager.StartTransaction())
            {
                BlockTableRecord modelSpace = (BlockTableRecord)trans.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(database), OpenMode.ForRead);
                // The start values are extremes, so the first entity sets the bounds. Example:
                // extents (0,0)-(10,5) and (-2,3)-(4,8) give the window (-2,0)-(10,8).
                double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
                foreach (ObjectId entityId in modelSpace)
                {
                    Extents3d extents = ((Entity)trans.GetObject(entityId, OpenMode.ForRead)).GeometricExtents;
                    minX = Math.Min(minX, extents.MinPoint.X);
                    minY = Math.Min(minY, extents.MinPoint.Y);
                    maxX = Math.Max(maxX, extents.MaxPoint.X);
                    maxY = Math.Max(maxY, extents.MaxPoint.Y);
                }

                PlotWindowInfo plotWindowInfo = new PlotWindowInfo();
                // Z is set to 0, so the window is the plan outline of the extents.
                plotWindowInfo.LeftBottomPoint3d = new Point3d(minX, minY, 0);
                plotWindowInfo.RightTopPoint3d = new Point3d(maxX, maxY, 0);
                plotWindowInfo.OutPutFolderPath = outFolderPath;
                plotWindowInfo.OutPutName = Path.GetFileNameWithoutExtension(dwgFilePath);

                // The model-space layout, so the plot covers the same space the extents were
                // measured in.
                Layout layout = (Layout)trans.GetObject(modelSpace.LayoutId, OpenMode.ForRead);
                PlotWindow.ToPDF(document, layout, plotWindowInfo);
                trans.Commit();
            }
            // Closed without saving, so opening for write leaves the result drawing on disk
            // unchanged.
            document.CloseAndDiscard();
        }
        #endregion 转换
    }
}
