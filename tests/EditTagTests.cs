/*
 * Tests for the BJTQ edit-tag command, its context menu item, and the helpers that split and
 * locate task folders. OpenFrameInTaskFolder resets the DJT1 task row and writes FrameDrawing into
 * the matching task folder, so BJTQ can fill blank attributes from that record. Attribute reads
 * one attribute by handle and is reused by the other test classes. In FrameDrawing, handle 30 is
 * the tagged frame, 31 the same block without the tag, and 32 a line, which covers each rejection
 * case.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.LocalTaskListManager;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;
using ZWCAD.Cylaria.PowerPlugin.SystemFunction.EditTag;

namespace Tests
{
    /// <summary>
    /// 编辑图签（BJTQ）与任务单文件夹
    /// </summary>
    public class EditTagTests
    {
        /// <summary>
        /// The fourth part, 测试-工程, itself contains a dash. The split test expects it to stay whole,
        /// so only the first three dashes divide the name.
        /// </summary>
        internal const string TaskFolder = "DJT1-P01-C01-测试-工程";

        /// <summary>
        /// Only the first frame carries the DrawingFrame xdata and a preset 说明内容 of 原说明. The
        /// untagged frame and the line are there to be rejected.
        /// </summary>
        internal const string FrameDrawing = @"{
  ""layers"": [""0"", ""标准图框""],
  ""blocks"": { ""图框"": [
    { ""type"": ""Polyline"", ""layer"": ""标准图框-外图框"", ""points"": [[0,0],[420,0],[420,297],[0,297]], ""closed"": true },
    { ""type"": ""AttributeDefinition"", ""tag"": ""工程名称"", ""position"": [300,40] },
    { ""type"": ""AttributeDefinition"", ""tag"": ""设计阶段"", ""position"": [300,35] },
    { ""type"": ""AttributeDefinition"", ""tag"": ""比例"", ""position"": [300,30] },
    { ""type"": ""AttributeDefinition"", ""tag"": ""日期"", ""position"": [300,25] },
    { ""type"": ""AttributeDefinition"", ""tag"": ""说明内容"", ""position"": [300,20] },
    { ""type"": ""AttributeDefinition"", ""tag"": ""图号"", ""position"": [300,15] },
    { ""type"": ""AttributeDefinition"", ""tag"": ""版本号"", ""position"": [300,10] } ] },
  ""model"": [
    { ""handle"": ""30"", ""type"": ""BlockReference"", ""layer"": ""标准图框"", ""block"": ""图框"", ""position"": [0,0],
      ""attributes"": { ""说明内容"": ""原说明"" }, ""xdata"": { ""CylariaXData"": [""DrawingFrame""] } },
    { ""handle"": ""31"", ""type"": ""BlockReference"", ""layer"": ""标准图框"", ""block"": ""图框"", ""position"": [500,0] },
    { ""handle"": ""32"", ""type"": ""Line"", ""start"": [0,0], ""end"": [1,1] } ]
}";

        /// <summary>
        /// 任务单文件夹中的图形，及数据库中该任务单的记录
        /// </summary>
        internal static Document OpenFrameInTaskFolder()
        {
            // The old row is deleted before the insert, so repeated runs keep exactly one DJT1
            // record.
            WebServiceSQLQuery.BySQLQueryAndParameters("DELETE FROM bridavel_ps_sj_head WHERE dj_no = 'DJT1'", null);
            // The expected 图号 P01S-A combines project_no P01, the start character S of phase
            // 施工图设计, and specialty_code A. project_version V2 becomes 版本号.
            WebServiceSQLQuery.BySQLQueryAndParameters("INSERT INTO bridavel_ps_sj_head (dj_no, project_no, project_code, project_name, project_version, phase, specialty_code, delegate_unit_name, current_state)"
                + " VALUES ('DJT1', 'P01', 'C01', '测试-工程', 'V2', '施工图设计', 'A', '送达单位', '设计编制')", null);
            // The path goes through WorkSpaceConfig, so the folder is created under whatever root
            // is currently saved.
            string path = Path.Combine(WorkSpaceConfig.ReadWorkSpaceFolderPath(), TaskFolder, "frame.dwg");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, FrameDrawing);
            return ZwCADHost.Host.Open(path);
        }

        /// <summary>
        /// The long handle is turned into an ObjectId of the document's database, and the tag value
        /// is read inside a transaction. Callers write handles as hex literals, so 0x30 matches the
        /// JSON handle "30".
        /// </summary>
        internal static string Attribute(Document document, long handle, string tag)
        {
            using (Transaction trans = document.Database.TransactionManager.StartTransaction())
            {
                return CKB.DotNet.ZwCAD.CSharpLib.Block.AcadBlockWithAttributes.GetTagValue(trans, document.Database.GetObjectId(false, handle, 0), tag);
            }
        }

        [Fact]
        public void EditTagFillsBlanksFromTheTaskAndWritesTheAttributesOnOk()
        {
            Document document = OpenFrameInTaskFolder();
            EditTagForm shown = null;
            string[] seen = null;
            bool fits = false;
            // The "30" input picks the tagged frame.
            Cad.Run("BJTQ", form =>
            {
                shown = (EditTagForm)form;
                // This is true only if the layout panel lies wholly inside the client area,
                // meaning the dialog does not cut off its fields.
                fits = form.ClientRectangle.Contains(form.Controls.Find("tableLayoutPanel10", true).Single().Bounds);
                // The order is: 图号, 日期, 比例, 工程名称, 设计阶段, 版本号, 说明内容. The assertion at 253 follows
                // this order.
                seen = new[] { shown.TuHao, shown.RiQi, shown.BiLi, shown.GongChengMingCheng, shown.SheJiJieDuan, shown.BanBenHao, shown.ShuoMingNeiRong };
                // A 45-character description is entered to check how long text is wrapped.
                shown.ShuoMingNeiRong = new string('说', 45);
                form.AcceptButton.PerformClick();
            }, "30");
            Assert.True(fits);
            // The blanks are filled from the task record and today's year and month. The scale
            // defaults to 1:500, and the existing 原说明 is kept.
            Assert.Equal(new[] { "P01S-A", DateTime.Now.ToString("yyyy-MM"), "1:500", "测试-工程", "施工图设计", "V2", "原说明" }, seen);
            // The 45 characters are written as 40, then a newline, then 5.
            Assert.Equal(new string('说', 40) + "\n" + new string('说', 5), Attribute(document, 0x30, "说明内容"));
            Assert.Equal("P01S-A", Attribute(document, 0x30, "图号"));
            Assert.Equal("1:500", Attribute(document, 0x30, "比例"));

            // Cancel must leave the stored 图号 as it was.
            Cad.Run("BJTQ", form =>
            {
                ((EditTagForm)form).TuHao = "改过";
                form.CancelButton.PerformClick();
            }, "30");
            Assert.Equal("P01S-A", Attribute(document, 0x30, "图号"));

            // 不在任务单文件夹中：没有项目记录，图框中已有的值不变
            Document outside = Cad.Open(FrameDrawing.Replace(@"""说明内容"": ""原说明""", @"""工程名称"": ""原工程"", ""设计阶段"": ""原阶段"", ""版本号"": ""V9"""));
            // OK is clicked without any edits.
            Cad.Run("BJTQ", form => form.AcceptButton.PerformClick(), "30");
            Assert.Equal(new[] { "原工程", "原阶段", "V9" }, new[] { "工程名称", "设计阶段", "版本号" }.Select(tag => Attribute(outside, 0x30, tag)));
        }

        [Fact]
        public void EditTagRejectsSeveralObjectsAndWhatIsNotATaggedFrame()
        {
            OpenFrameInTaskFolder();
            // Picking the frame and the line together gives the several-objects message.
            Assert.Equal(new[] { "不能选择多个图框，请重新选取!" }, Cad.Run("BJTQ", "30 32"));
            // The line is rejected as not being a frame.
            Assert.Equal(new[] { "没有选择到标准图框，请重新选取！" }, Cad.Run("BJTQ", "32"));
            // The frame without the DrawingFrame xdata is rejected the same way.
            Assert.Equal(new[] { "没有选择到标准图框，请重新选取！" }, Cad.Run("BJTQ", "31"));
            // An empty pick gives the selection-error message.
            Assert.Equal(new[] { "选取图框出错，请重新选取!" }, Cad.Run("BJTQ", ""));
        }

        [Fact]
        public void ContextMenuItemRunsEditTagOnThePickedFrame()
        {
            Document document = OpenFrameInTaskFolder();
            // The frame is preselected so the menu item has a picked object.
            Cad.Run("pick 30");
            bool shown = false;
            Cad.Run("menu 编辑图签(Cylaria)", form =>
            {
                shown = form is EditTagForm;
                form.AcceptButton.PerformClick();
            });
            Assert.True(shown);
            Assert.Equal("P01S-A", Attribute(document, 0x30, "图号"));
        }

        [Fact]
        public void TaskFolderNameSplitsIntoFourKeysAndIsFoundAboveSubfolders()
        {
            string danJu = "", bianHao = "", zhangHao = "", mingCheng = "无";
            // mingCheng starts as "无" so the test can see whether the split overwrites it.
            LocalTaskListHelper.SplitTaskListFolderName(TaskFolder, ref danJu, ref bianHao, ref zhangHao, ref mingCheng);
            Assert.Equal(new[] { "DJT1", "P01", "C01", "测试-工程" }, new[] { danJu, bianHao, zhangHao, mingCheng });
            danJu = bianHao = zhangHao = "";
            mingCheng = "无";
            // With only two parts, the later ref arguments keep the values passed in: zhangHao
            // stays "" and mingCheng stays "无".
            LocalTaskListHelper.SplitTaskListFolderName("DJT2-P02", ref danJu, ref bianHao, ref zhangHao, ref mingCheng);
            Assert.Equal(new[] { "DJT2", "P02", "", "无" }, new[] { danJu, bianHao, zhangHao, mingCheng });

            string root = WorkSpaceConfig.ReadWorkSpaceFolderPath();
            // A drawing in a subfolder such as 历史版本 still resolves to the task folder above it.
            Assert.Equal(TaskFolder, LocalTaskListHelper.GetTaskListFolderName(Path.Combine(root, TaskFolder, "历史版本", "a.dwg")));
            Assert.Equal(Path.Combine(root, TaskFolder), LocalTaskListHelper.GetTaskListFolderPath(Path.Combine(root, TaskFolder, "a.dwg")));
            // Outside the workspace root, the name returned is the drawing's own parent folder,
            // 其他.
            Assert.Equal("其他", LocalTaskListHelper.GetTaskListFolderName(Path.Combine(Path.GetTempPath(), "其他", "a.dwg")));
        }

        [Fact]
        public void PhaseStartCharComesFromThePhaseTable()
        {
            Assert.Equal("S", ProjectPhaseConvert.ToStartChar("施工图设计"));
            Assert.Equal("C", ProjectPhaseConvert.ToStartChar("初步设计"));
            // An unknown phase gives an empty string.
            Assert.Equal("", ProjectPhaseConvert.ToStartChar("未知阶段"));
        }
    }
}
