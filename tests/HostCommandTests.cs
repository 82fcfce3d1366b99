using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;
using ZwCADHost;
using ZwSoft.ZwCAD.ApplicationServices;
using ZWCAD.Cylaria.PowerPlugin.SystemFunction.Test;
using CadApplication = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace Tests
{
    /// <summary>
    /// 主程序替身上的插件启动与测试命令
    /// </summary>
    public class HostCommandTests
    {
        internal const string FrameDrawing = @"{
  ""layers"": [""0"", ""标准图框"", ""标准图框-外图框""],
  ""blocks"": { ""A3图框"": [
    { ""type"": ""Polyline"", ""layer"": ""标准图框-外图框"", ""points"": [[0,0],[420,0],[420,297],[0,297]], ""closed"": true } ] },
  ""model"": [
    { ""handle"": ""30"", ""type"": ""BlockReference"", ""layer"": ""标准图框"", ""block"": ""A3图框"", ""position"": [1000,500], ""scale"": 2 },
    { ""handle"": ""31"", ""type"": ""Line"", ""start"": [1000,500], ""end"": [1840,1094] } ]
}";

        [Fact]
        public void PathInvalidCharCommandListsInvalidCharsThenThoseInTheSample()
        {
            // There are two messages: the first lists the invalid path characters, and the second
            // lists those found in the sample, five "/" each ending in a newline.
            var messages = Cad.Run("CSWJFFZF");
            Assert.Equal(2, messages.Count);
            Assert.Contains("/", messages[0]);
            Assert.Equal("/\n/\n/\n/\n/\n", messages[1]);
        }

        [Fact]
        public void DataTableIsStoredOnThePickedEntityAndReadBack()
        {
            Document document = Cad.Open(FrameDrawing);
            // DTCS stores a table on the picked line and reports its size as 3×9. DTCS1 reads the
            // same size back.
            Assert.Equal(new[] { "3×9" }, Cad.Run("DTCS", "31"));
            Assert.Equal(new[] { "3×9" }, Cad.Run("DTCS1", "31"));
            // 保存后重新读入，表仍在实体的扩展字典中
            string copy = Path.Combine(Cad.Folder, "dtcs-copy.dwg");
            document.Database.SaveAs(copy, ZwSoft.ZwCAD.DatabaseServices.DwgVersion.Current);
            Host.Open(copy);
            Assert.Equal(new[] { "3×9" }, Cad.Run("DTCS1", "31"));
        }

        [Fact]
        public void DataTableCommandsReportCancelledPickAndMissingTable()
        {
            Cad.Open(FrameDrawing);
            // With an empty pick, 3×9 is still reported before the pick error.
            Assert.Equal(new[] { "3×9", "选取实体出错！" }, Cad.Run("DTCS", ""));
            // Frame 30 never had a table stored on it.
            Assert.Equal(new[] { "所选实体上没有DataTableTest表！" }, Cad.Run("DTCS1", "30"));
        }

        [Fact]
        public void PlotTestFindsTheOuterFrameAndPlotsItToAnA3Pdf()
        {
            Cad.Open(FrameDrawing);
            // The output path is fixed, and the old file is deleted so the reader can only open
            // the PDF written by this run.
            string pdf = Path.GetFullPath("c:/DesignTest/DesignTestZwCAD.pdf");
            File.Delete(pdf);
            var messages = Cad.Run("DYCS");
            // The corners are those of the scaled outer polyline, found through its layer
            // 标准图框-外图框.
            Assert.Equal(new[] { "左下角点坐标:(1000,500,0)右上角点坐标:(1840,1094,0)" }, messages);
            using (PdfReader reader = new PdfReader(pdf))
            {
                Assert.Equal(1, reader.NumberOfPages);
                // A3 landscape is 420 by 297 mm, which at 72/25.4 points per mm is 1190.55 by
                // 841.89. Rounded, that is 1191 by 842.
                Assert.Equal(1191, Math.Round(reader.GetPageSize(1).Width));
                Assert.Equal(842, Math.Round(reader.GetPageSize(1).Height));
            }
        }

        [Fact]
        public void DragAndDropMovesTheDraggedRowToTheDropRow()
        {
            string[] order = null;
            Cad.Run("TDHCS", form =>
            {
                DataGridView grid = form.Controls.OfType<DataGridView>().Single();
                // A left mouse down at the middle of row 1 starts the drag. The private handler is
                // called directly, because no real mouse is present.
                Invoke(form, "dataGridView1_MouseDown", grid, new MouseEventArgs(MouseButtons.Left, 1, 10, RowCenterY(grid, 1), 0));
                // DragEventArgs carries screen coordinates, so the middle of row 4 is converted
                // with PointToScreen.
                System.Drawing.Point drop = grid.PointToScreen(new System.Drawing.Point(10, RowCenterY(grid, 4)));
                DragEventArgs args = new DragEventArgs(new DataObject(grid.Rows[1]), 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move);
                Invoke(form, "dataGridView1_DragDrop", grid, args);
                // 从外面拖来的文件不是行：不接受，顺序不变
                DragEventArgs file = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { "a.txt" }), 0, drop.X, drop.Y, DragDropEffects.All, DragDropEffects.None);
                Invoke(form, "dataGridView1_DragOver", grid, file);
                Invoke(form, "dataGridView1_DragDrop", grid, file);
                order = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
                form.Close();
            });
            // Row 1 is removed and inserted at index 4, giving 0,2,3,4,1,5. Only the first six
            // rows are compared.
            Assert.Equal(new[] { "图号0", "图号2", "图号3", "图号4", "图号1", "图号5" }, order.Take(6));
        }

        [Fact]
        public void StartClassAttachesTheEditTagMenuThatSendsBJTQ()
        {
            Document document = Cad.Open(FrameDrawing);
            // This opens frame 30 by its handle to ask which context menu items it offers.
            var frame = document.Database.TransactionManager.StartTransaction().GetObject(document.Database.GetObjectId(false, 0x30, 0), ZwSoft.ZwCAD.DatabaseServices.OpenMode.ForRead);
            var item = CadApplication.GetContextMenuItems(frame).Single();
            Assert.Equal("编辑图签(Cylaria)", item.Text);
            item.PerformClick();
            // The trailing space in the queued string ends the BJTQ command input, as Enter would.
            Assert.Equal("_.BJTQ ", CadApplication.PendingCommands.Dequeue());
        }

        /// <summary>
        /// This returns the middle of the row's display rectangle: a row with top 22 and height 22
        /// gives 33.
        /// </summary>
        private static int RowCenterY(DataGridView grid, int row)
        {
            System.Drawing.Rectangle bounds = grid.GetRowDisplayRectangle(row, false);
            return bounds.Top + bounds.Height / 2;
        }

        /// <summary>
        /// This finds a non-public instance method by name and calls it on the form. A renamed
        /// handler makes GetMethod return null, and the test then fails with an exception.
        /// </summary>
        private static void Invoke(Form form, string handler, params object[] args)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }
    }
}
