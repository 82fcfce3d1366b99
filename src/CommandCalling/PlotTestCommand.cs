using System;
using System.Windows.Forms;
using System.Threading;

using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.PlottingServices;

namespace CommandCalling
{
    /// <summary>
    /// Finds the outer frame of the standard title block in the drawing and plots that window to
    /// one A3 PDF.
    /// </summary>
    public class PlotTestCommand
    {
        [CommandMethod("DYCS")]
        public static void DYCS()
        {
            try
            {
                // Get the current document and database
                Document acDoc = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                Database acCurDb = acDoc.Database;
                Editor ed = acDoc.Editor;
                Layout acLyt = null;
                // Get the model space layout
                ObjectId blockId = SymbolUtilityServices.GetBlockModelSpaceId(acCurDb);
                // The first transaction only finds the model-space layout; its id in acLyt is later
                // used as the plot source.
                Transaction tr = acCurDb.TransactionManager.StartTransaction();
                using (tr)
                {
                    BlockTableRecord blockDef =
                      tr.GetObject(blockId, OpenMode.ForRead, false)
                        as BlockTableRecord;
                    if (blockDef != null)
                    {
                        acLyt =
                          tr.GetObject(blockDef.LayoutId, OpenMode.ForRead, false) as Layout;
                    }
                    tr.Commit();
                }

                Point3d minPoint = new Point3d();
                Point3d maxPoint = new Point3d();

                tr = acCurDb.TransactionManager.StartTransaction();
                using (tr)
                {
                    BlockTable acBlkTbl;
                    acBlkTbl = tr.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;

                    foreach (ObjectId btrId in acBlkTbl)
                    {
                        // Open the block table record
                        BlockTableRecord btr =
                          tr.GetObject(btrId, OpenMode.ForRead) as BlockTableRecord;
                        // Only model space, the layout that is plotted

                        if (btrId == blockId)
                        {
                            // Loop through the entities in the layout
                            foreach (ObjectId entId in btr)
                            {
                                // Open the entity
                                Entity ent =
                                  tr.GetObject(entId, OpenMode.ForRead) as Entity;

                                // Only block references on the standard title-block layer are
                                // searched, and inside them only polylines on the outer-frame
                                // layer.
                                if (String.Equals(ent.Layer, "标准图框"))
                                {
                                    if (ent.GetType() == typeof(BlockReference))
                                    {
                                        BlockReference br = tr.GetObject(entId, OpenMode.ForRead) as BlockReference;
                                        if (br != null)
                                        {
                                            BlockTableRecord brRecord = tr.GetObject(br.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                                            if (brRecord != null)
                                            {
                                                foreach (ObjectId brEntId in brRecord)
                                                {
                                                    Entity brEnt = tr.GetObject(brEntId, OpenMode.ForRead) as Entity;
                                                    if (String.Equals(brEnt.Layer, "标准图框-外图框"))
                                                    {
                                                        if (brEnt.GetType() == typeof(Polyline))
                                                        {
                                                            Polyline pl = tr.GetObject(brEntId, OpenMode.ForRead) as Polyline;
                                                            if (pl != null)
                                                            {
                                                                // Vertices 0 and 2 are taken as opposite corners of
                                                                // the rectangle, then moved from block space to
                                                                // drawing space by the reference transform. If
                                                                // several frames match, the last one found wins; if
                                                                // none match, both points stay at the origin.
                                                                minPoint = pl.GetPoint3dAt(0).TransformBy(br.BlockTransform);

                                                                maxPoint = pl.GetPoint3dAt(2).TransformBy(br.BlockTransform);
                                                            }
                                                            
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        

                                    }
                                }
                            }
                        }
                    }

                    tr.Commit();
                }

                MessageBox.Show(String.Concat("左下角点坐标:", minPoint.ToString(), "右上角点坐标:", maxPoint.ToString()));

                String outFolderPath = "c:\\DesignTest";
                String outFileName = "DesignTestZwCAD.pdf";
                // The window is built from the two corners as found, so the frame is expected to
                // start at its lower-left corner.
                Extents2d printArea = new Extents2d(minPoint.X, minPoint.Y, maxPoint.X,maxPoint.Y);

                String plotDeviceName = "DWG to PDF POWER.pc5";
                String paperName = "ISO_A3_(420.00_x_297.00_MM)";

                // Fill in the contents of the PlotSettings object, starting by
                // cloning the layout pagesetup
                PlotSettings ps;
                string layoutName;
                // The layout closed with the first transaction, so it is opened again to be read.
                using (Transaction layoutTr = acCurDb.TransactionManager.StartTransaction())
                {
                    acLyt = layoutTr.GetObject(acLyt.ObjectId, OpenMode.ForRead) as Layout;
                    ps = new PlotSettings(acLyt.ModelType);
                    // The layout settings are copied first, so anything not set below keeps the
                    // layout values.
                    ps.CopyFrom(acLyt);
                    layoutName = acLyt.LayoutName;
                    layoutTr.Commit();
                }

                // Update the PlotConfigurationName property of the PlotSettings
                // object.  This must be done first, because it resets other
                // plot setting values (paper size, plot area, scale, and others)
                // to the defaults for the specified printer.

                PlotSettingsValidator psv = PlotSettingsValidator.Current;

                // The device must be set before the other settings, because setting it resets
                // paper, area and scale to that device's defaults.
                psv.SetPlotConfigurationName(ps, plotDeviceName, paperName);

                // Set the plot area on the PlotSettings object
                psv.SetPlotWindowArea(ps, printArea);
                // Scale to fit on a centred window puts the whole frame on the A3 sheet whatever
                // the drawing units are.
                psv.SetPlotCentered(ps, true);
                psv.SetPlotPaperUnits(ps, PlotPaperUnit.Millimeters);
                psv.SetPlotRotation(ps, PlotRotation.Degrees000);
                psv.SetUseStandardScale(ps, true);
                psv.SetStdScaleType(ps, StdScaleType.ScaleToFit);
                psv.SetZoomToPaperOnUpdate(ps, true);

                // Set the plot type
                psv.SetPlotType(ps, ZwSoft.ZwCAD.DatabaseServices.PlotType.Window);

                // Create the arguments to the StartChart method
                PlotInfo pi = new PlotInfo();
                pi.Layout = acLyt.ObjectId;
                pi.OverrideSettings = ps;

                PlotInfoValidator piv = new ZwSoft.ZwCAD.PlottingServices.PlotInfoValidator();
                piv.MediaMatchingPolicy = ZwSoft.ZwCAD.PlottingServices.MatchingPolicy.MatchEnabled;
                piv.Validate(pi);

                // Set the current background plotting system variable to 0
                ZwSoft.ZwCAD.ApplicationServices.Application.SetSystemVariable("BACKGROUNDPLOT", 0);

                // Wait for any plotting in progress to finish
                while (PlotFactory.ProcessPlotState == ProcessPlotState.ForegroundPlotInProgress)
                {
                    Thread.Sleep(10);
                }

                // Make sure the state is idle before trying to plot
                if (PlotFactory.ProcessPlotState == ProcessPlotState.NotPlotting)
                {
                    PlotEngine pe = PlotFactory.CreatePublishEngine();
                    using (pe)
                    {
                        // Create a Progress Dialog to provide info and allow the user to cancel
                        PlotProgressDialog ppd = new PlotProgressDialog(false, 1, true);
                        using (ppd)
                        {
                            ppd.set_PlotMsgString(ZwSoft.ZwCAD.PlottingServices.PlotMessageIndex.DialogTitle, "打印进度");
                            ppd.set_PlotMsgString(ZwSoft.ZwCAD.PlottingServices.PlotMessageIndex.CancelJobButtonMessage, "取消打印");
                            ppd.set_PlotMsgString(ZwSoft.ZwCAD.PlottingServices.PlotMessageIndex.CancelSheetButtonMessage, "打印进度");

                            ppd.LowerPlotProgressRange = 0;
                            ppd.UpperPlotProgressRange = 100;
                            ppd.PlotProgressPos = 0;

                            // Display the Progress Dialog
                            ppd.OnBeginPlot();

                            ppd.IsVisible = true;
                            // The engine calls must keep the order Plot, Document, Page, Graphics,
                            // and close in reverse; the dialog events follow the same nesting.
                            pe.BeginPlot(ppd, null);

                            // Start the plot process using our PlotInfo object (created earlier)

                            pe.BeginDocument(pi, acDoc.Name, null, 1, true, outFolderPath + "\\" + outFileName);

                            // Plot single sheet.

                            ppd.set_PlotMsgString(ZwSoft.ZwCAD.PlottingServices.PlotMessageIndex.Status, "正在打印 " + acDoc.Name + " - " + layoutName);
                            ppd.OnBeginSheet();

                            ppd.LowerPlotProgressRange = 0;
                            ppd.UpperPlotProgressRange = 100;
                            ppd.PlotProgressPos = 0;

                            PlotPageInfo ppInfo = new PlotPageInfo();
                            pe.BeginPage(ppInfo, pi, true, null);
                            pe.BeginGenerateGraphics(null);
                            pe.EndGenerateGraphics(null);
                            // Finish the sheet
                            pe.EndPage(null);
                            ppd.PlotProgressPos = 100;
                            ppd.OnEndSheet();

                            // Finish the document

                            pe.EndDocument(null);

                            // End Plot

                            ppd.PlotProgressPos = 100;
                            ppd.OnEndPlot();

                            pe.EndPlot(null);

                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
