using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.LocalTaskListManager;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.CompareResultSmartMatchManager;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.DataGridViewManager;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.DWGCompareResult;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.HistoryVersionFileManager;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.PDFCompareResult;

namespace Tests
{
    /// <summary>
    /// 历史版本与图纸比较
    /// </summary>
    public class DrawingCompareTests
    {
        /// <summary>
        /// Against Current, 30 is unchanged, 31 ends at (0,100) instead of (0,120), and 32 exists
        /// only here. So the history result marks 31 and 32.
        /// </summary>
        private const string History = @"{ ""model"": [
    { ""handle"": ""30"", ""type"": ""Line"", ""start"": [0,0], ""end"": [100,0] },
    { ""handle"": ""31"", ""type"": ""Line"", ""start"": [0,0], ""end"": [0,100] },
    { ""handle"": ""32"", ""type"": ""Polyline"", ""points"": [[0,0],[10,0],[10,10]], ""closed"": true } ] }";

        /// <summary>
        /// 33 exists only here, so the current result marks 31 and 33.
        /// </summary>
        private const string Current = @"{ ""model"": [
    { ""handle"": ""30"", ""type"": ""Line"", ""start"": [0,0], ""end"": [100,0] },
    { ""handle"": ""31"", ""type"": ""Line"", ""start"": [0,0], ""end"": [0,120] },
    { ""handle"": ""33"", ""type"": ""Text"", ""position"": [5,5], ""text"": ""added"" } ] }";

        /// <summary>
        /// 任务单文件夹中两张设计图（a有改动，b相同）及其历史版本，执行比较，返回图纸比较表
        /// </summary>
        private static DataGridView CompareTask(string[] keys)
        {
            // Keys are in the order dj_no, project number, project code, project name.
            LocalTaskListFolder folder = new LocalTaskListFolder(keys[0], keys[1], keys[2], keys[3]);
            Directory.CreateDirectory(folder.GetHistoryVersionFolderPath());
            File.WriteAllText(Path.Combine(folder.GetTaskListFolderPath(), "a.dwg"), Current);
            File.WriteAllText(Path.Combine(folder.GetHistoryVersionFolderPath(), "a.dwg"), History);
            // b is identical in both folders, so neither of its results may mark anything.
            File.WriteAllText(Path.Combine(folder.GetTaskListFolderPath(), "b.dwg"), History);
            File.WriteAllText(Path.Combine(folder.GetHistoryVersionFolderPath(), "b.dwg"), History);
            DataGridView grid = new DataGridView();
            DWGCompareDataGridView.InitializeDataGridView(grid);
            new DWGCompareResultObject(keys[0], keys[1], keys[2], keys[3], grid).ToExecute();
            return grid;
        }

        private static List<string> MarkedHandles(string path)
        {
            // Reads the result file into a database without a document and without a default
            // drawing.
            Database database = new Database(false, true);
            database.ReadDwgFile(path, FileShare.Read, true, "");
            using (Transaction trans = database.TransactionManager.StartTransaction())
            {
                BlockTableRecord model = (BlockTableRecord)trans.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(database), OpenMode.ForRead);
                // Handles are printed in hex to match the JSON, e.g. handle 0x31 gives "31".
                return model.Cast<ObjectId>().Where(id => ((Entity)trans.GetObject(id, OpenMode.ForRead)).Layer == DWGCompareResultObject.DifferenceLayerName)
                    .Select(id => id.Handle.ToString("X")).ToList();
            }
        }

        private static string Cell(DataGridView grid, int row, string column)
        {
            return grid.Rows[row].Cells[column].Value.ToString();
        }

        [Fact]
        public void CompareMarksChangedAddedAndRemovedEntitiesAndNothingInIdenticalDrawings()
        {
            DataGridView grid = CompareTask(new[] { "DJC1", "P02", "C02", "比较工程" });
            // Row order is not fixed, so names are sorted before comparing.
            Assert.Equal(new[] { "a.dwg", "b.dwg" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["DWGCompareFileName"].Value.ToString()).OrderBy(n => n));
            // The grid has two rows, so the row that is not a is 1 - a.
            int a = Cell(grid, 0, "DWGCompareFileName") == "a.dwg" ? 0 : 1;
            Assert.Equal(new[] { "31", "33" }, MarkedHandles(Cell(grid, a, "DWGCurrentResultCompareFilePath")));
            Assert.Equal(new[] { "31", "32" }, MarkedHandles(Cell(grid, a, "DWGHistoryResultCompareFilePath")));
            Assert.Empty(MarkedHandles(Cell(grid, 1 - a, "DWGCurrentResultCompareFilePath")));
            Assert.Empty(MarkedHandles(Cell(grid, 1 - a, "DWGHistoryResultCompareFilePath")));
        }

        [Fact]
        public void HistoryVersionIsAnEarlierVersionWithUploadedDrawingsAndDownloads()
        {
            // Deleting first lets the test run again. DJH0, DJH1 and DJH2 are versions V0 to V2 of
            // one project, and only DJH1 gets an uploaded drawing.
            WebServiceSQLQuery.BySQLQueryAndParameters("DELETE FROM bridavel_ps_sj_head WHERE dj_no IN ('DJH0', 'DJH1', 'DJH2')", null);
            foreach (string row in new[] { "'DJH0', 'V0'", "'DJH1', 'V1'", "'DJH2', 'V2'" })
            {
                WebServiceSQLQuery.BySQLQueryAndParameters("INSERT INTO bridavel_ps_sj_head (dj_no, project_version, project_no, project_code, project_name) VALUES (" + row + ", 'P03', 'C03', '历史工程')", null);
            }
            // The upload is started before the file is sent.
            WebServcieDynamicInvoke.InvokeWebServiceMethord("Upload", "StartUploadGeneralDWG", new object[] { "DJH1" });
            byte[] drawing = System.Text.Encoding.UTF8.GetBytes(History);
            WebServcieDynamicInvoke.InvokeWebServiceMethord("Upload", "UploadDWGGeneralFile", new object[] { "DJH1", "a.dwg", ".dwg", drawing, 10 });

            // DJH2 falls back to DJH1, the latest earlier version with uploaded drawings. DJH1 has
            // none, because DJH0 has no uploads.
            Assert.True(HistoryVersionDatabaseHelper.ConfirmHasHistoryVersion("DJH2"));
            Assert.False(HistoryVersionDatabaseHelper.ConfirmHasHistoryVersion("DJH1"));
            string historyDanJuBianHao = "", historyXiangMuBanBen = "";
            HistoryVersionDatabaseHelper.GetHistoryVersion("DJH2", ref historyDanJuBianHao, ref historyXiangMuBanBen);
            Assert.Equal(new[] { "DJH1", "V1" }, new[] { historyDanJuBianHao, historyXiangMuBanBen });

            LocalTaskListFolder folder = new LocalTaskListFolder("DJH2", "P03", "C03", "历史工程");
            Directory.CreateDirectory(folder.GetHistoryVersionFolderPath());
            File.WriteAllText(Path.Combine(folder.GetTaskListFolderPath(), "a.dwg"), Current);
            HistoryVersionDatabaseHelper.SaveTheWholeDwgFilesInLocalFolder("DJH1", folder.GetHistoryVersionFolderPath());
            // The downloaded file must equal the uploaded bytes.
            Assert.Equal(drawing, File.ReadAllBytes(Path.Combine(folder.GetHistoryVersionFolderPath(), "a.dwg")));

            DataGridView grid = new DataGridView();
            DWGCompareDataGridView.InitializeDataGridView(grid);
            new SmartMatchWithDownLoad("DJH2", "P03", "C03", "历史工程").StartMatch(grid);
            Assert.Equal(Path.Combine(folder.GetHistoryVersionFolderPath(), "a.dwg"), Cell(grid, 0, "DWGHistoryVersionFilePath"));
            // Matching only pairs files; no compare has run yet, so the result column is empty.
            Assert.Equal("", Cell(grid, 0, "DWGCurrentResultCompareFilePath"));
        }

        [Fact]
        public void CompareResultsArePlottedToPdfAndUploaded()
        {
            string[] keys = { "DJP1", "P04", "C04", "转换工程" };
            DataGridView grid = CompareTask(keys);
            new PDFCompareResultObject(keys[0], keys[1], keys[2], keys[3], grid).ToExecute();
            DataGridView pdfGrid = new DataGridView();
            PDFCompareDataGridView.InitializeDataGridView(pdfGrid);
            new SmartMatchWithPdfCompare(keys[0], keys[1], keys[2], keys[3]).StartMatch(pdfGrid);
            // One row each for a.dwg and b.dwg.
            Assert.Equal(2, pdfGrid.Rows.Count);
            foreach (DataGridViewRow row in pdfGrid.Rows)
            {
                Assert.Equal(1, new iTextSharp.text.pdf.PdfReader(row.Cells["PDFHistoryResultCompareFilePath"].Value.ToString()).NumberOfPages);
            }

            WebServcieDynamicInvoke.InvokeWebServiceMethord("Upload", "StartUploadPDF", new object[] { "DJP1" });
            new PDFCompareResultUploadObject(1, "DJP1", "V2", "V1", pdfGrid).StartUploadCompareBackGroundWithProgressForm();
            System.Data.DataTable files = WebServiceSQLQuery.BySQLQueryAndParameters("SELECT file_name FROM FS_FILE WHERE instance_guid = 'DJP1' AND file_kind = 'PDF' AND folder_id = 119 ORDER BY file_name", null);
            // Names are sorted by the query. That gives one PDF per drawing and per version, with
            // V2 as current and V1 as history.
            Assert.Equal(new[] { "比较-a-V1.pdf", "比较-a-V2.pdf", "比较-b-V1.pdf", "比较-b-V2.pdf" }, files.Rows.Cast<DataRow>().Select(r => r["file_name"].ToString()));
        }
    }
}
