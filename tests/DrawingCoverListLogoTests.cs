/*
 * Tests for the drawing cover (TZFM), drawing list (TZML), company logo (PLTJLOGO) and workspace
 * settings (GZKJSZ) commands. Each test runs its command through Cad.Run and may pass a callback
 * that receives the command's dialog, plus point text as further input. The list Cad.Run returns
 * is compared with the expected messages, and an empty list counts as success. Tests that need a
 * task first reset the DJT6 row in bridavel_ps_sj_head and write the drawing into a folder named
 * from that row under the workspace root. Placed blocks are found by layer with OnLayer, and
 * attributes are read back through EditTagTests.Attribute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.LocalTaskListManager;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;

namespace Tests
{
    /// <summary>
    /// 图纸封面（TZFM）、图纸目录（TZML）、公司LOGO（PLTJLOGO）与工作空间设置（GZKJSZ）
    /// </summary>
    public class DrawingCoverListLogoTests
    {
        /// <summary>
        /// The name is 27 characters long. The cover is expected to split it into its first 24
        /// characters (gcmc1, 工程名称1) and the remaining 3 (gcmc2, 工程名称2).
        /// </summary>
        private const string ProjectName = "一二三四五六七八九十一二三四五六七八九十一二三四变电站";

        /// <summary>
        /// There are two tagged frames: B-02 at (1000,500) with scale 2, listed first, and A-01 at
        /// the origin. Listing B-02 first lets the list test see a sort by drawing number. The 190
        /// by 60 summary table hangs below its insertion point at (0,1000). The logo test works its
        /// positions out from these figures.
        /// </summary>
        private const string Drawing = @"{
  ""layers"": [""0"", ""标准图框"", ""材料汇总表""],
  ""blocks"": { ""汇总表"": [ { ""type"": ""Polyline"", ""points"": [[0,0], [190,0], [190,-60], [0,-60]], ""closed"": true } ], ""图框"": [
    { ""type"": ""Polyline"", ""points"": [[0,0], [420,0], [420,297], [0,297]], ""closed"": true },
    { ""type"": ""AttributeDefinition"", ""tag"": ""图号"", ""position"": [300,15] },
    { ""type"": ""AttributeDefinition"", ""tag"": ""说明内容"", ""position"": [300,20] },
    { ""type"": ""AttributeDefinition"", ""tag"": ""版本号"", ""position"": [300,10] } ] },
  ""model"": [
    { ""handle"": ""30"", ""type"": ""BlockReference"", ""layer"": ""标准图框"", ""block"": ""图框"", ""position"": [1000,500], ""scale"": 2,
      ""attributes"": { ""图号"": ""B-02"", ""说明内容"": ""平面图"", ""版本号"": ""V2"" }, ""xdata"": { ""CylariaXData"": [""DrawingFrame""] } },
    { ""handle"": ""31"", ""type"": ""BlockReference"", ""layer"": ""标准图框"", ""block"": ""图框"", ""position"": [0,0],
      ""attributes"": { ""图号"": ""A-01"", ""说明内容"": ""系统图"", ""版本号"": ""V1"" }, ""xdata"": { ""CylariaXData"": [""DrawingFrame""] } },
    { ""handle"": ""32"", ""type"": ""BlockReference"", ""layer"": ""材料汇总表"", ""block"": ""汇总表"", ""position"": [0,1000], ""xdata"": { ""CylariaXData"": [""SummaryTable""] } } ]
}";

        /// <summary>
        /// 任务单文件夹中的图形，及数据库中该任务单的记录
        /// </summary>
        private static Document OpenInTaskFolder(out string folder)
        {
            // The old row is deleted before the insert, so repeated runs keep exactly one DJT6
            // record.
            WebServiceSQLQuery.BySQLQueryAndParameters("DELETE FROM bridavel_ps_sj_head WHERE dj_no = 'DJT6'", null);
            WebServiceSQLQuery.BySQLQueryAndParameters("INSERT INTO bridavel_ps_sj_head (dj_no, project_no, project_code, project_name, phase, delegate_unit_name, current_state)"
                + " VALUES ('DJT6', 'P06', 'C06', '" + ProjectName + "', '初步设计', '送达单位六', '设计编制')", null);
            // The folder name follows the dj_no-project_no-project_code-name pattern that
            // LocalTaskListHelper splits. This is how the commands find the task from the
            // drawing's path.
            folder = Path.Combine(WorkSpaceConfig.ReadWorkSpaceFolderPath(), "DJT6-P06-C06-" + ProjectName);
            Directory.CreateDirectory(folder);
            // Any list saved by an earlier run is removed, so a header like JC-7 can only come
            // from the current test. File.Delete does not throw when the file is absent.
            File.Delete(Path.Combine(folder, "DrawingList.json"));
            // The .dwg file holds the JSON description above, which ZwCADHost.Host.Open loads as
            // the drawing.
            File.WriteAllText(Path.Combine(folder, "d.dwg"), Drawing);
            return ZwCADHost.Host.Open(Path.Combine(folder, "d.dwg"));
        }

        /// <summary>
        /// This opens the current space read-only and keeps only the block references whose layer
        /// matches exactly.
        /// </summary>
        private static List<BlockReference> OnLayer(Document document, string layer)
        {
            using (Transaction trans = document.Database.TransactionManager.StartTransaction())
            {
                BlockTableRecord model = (BlockTableRecord)trans.GetObject(document.Database.CurrentSpaceId, OpenMode.ForRead);
                return model.Select(id => trans.GetObject(id, OpenMode.ForRead)).OfType<BlockReference>().Where(r => r.Layer == layer).ToList();
            }
        }

        /// <summary>
        /// The search includes nested containers. Single throws on zero or on several matches, so a
        /// renamed or duplicated control fails the test at once.
        /// </summary>
        private static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void CoverShowsTheTaskRecordAndIsPlacedOnceWithItsAttributesFilled()
        {
            string folder;
            Document document = OpenInTaskFolder(out folder);
            // A saved list with a volume index is written first. The cover is expected to pick it
            // up as jcjsh and as the 卷册检索号 attribute.
            File.WriteAllText(Path.Combine(folder, "DrawingList.json"), "{ \"JuanCeJianSuoHao\": \"JC-6\" }");
            string[] shown = null;
            bool signable = false;
            // The command runs twice, and the Single at the layer check then proves that the
            // second run replaced the cover instead of adding another. The captured values come
            // from the second run.
            for (int run = 0; run < 2; run++)
            {
                Assert.Empty(Cad.Run("TZFM", form =>
                {
                    // The order is: both name halves, project code, design phase, delivery unit,
                    // volume index and year. The assertion that follows matches these positions.
                    shown = new[] { "gcmc1", "gcmc2", "gczh", "sjjd", "sddw", "jcjsh", "nian" }.Select(n => Find(form, "textBox_" + n).Text).ToArray();
                    // This is true only if all four signature boxes (pz, sh, jd, sj) can be
                    // edited.
                    signable = new[] { "pz", "sh", "jd", "sj" }.All(n => Find(form, "textBox_" + n).Enabled);
                    Find(form, "textBox_pz").Text = "批准人";
                    ((Button)Find(form, "button_generate")).PerformClick();
                }, "100,100"));
            }
            // The expected project code is C06, taken from project_code, not project_no P06. The
            // dialog shows only the year, while the date attribute holds the full date.
            Assert.Equal(new[] { ProjectName.Substring(0, 24), ProjectName.Substring(24), "C06", "初步设计", "送达单位六", "JC-6", DateTime.Now.ToString("yyyy") }, shown);
            // The X of 100 comes from the "100,100" point given to each run.
            BlockReference cover = OnLayer(document, "图纸封面").Single();
            Assert.Equal(100, cover.Position.X);
            // The handle lets Attribute reopen the cover in a fresh transaction for each tag.
            long handle = cover.ObjectId.Handle;
            Assert.Equal(ProjectName.Substring(24), EditTagTests.Attribute(document, handle, "工程名称2"));
            Assert.Equal("JC-6", EditTagTests.Attribute(document, handle, "卷册检索号"));
            Assert.Equal(DateTime.Now.ToString("yyyy年MM月dd日"), EditTagTests.Attribute(document, handle, "年月日"));
            Assert.True(signable);
            Assert.Equal("批准人", EditTagTests.Attribute(document, handle, "批准"));
            // Generating also saves DrawingCover.json in the task folder, and the file carries the
            // volume index.
            Assert.Contains("JC-6", File.ReadAllText(Path.Combine(folder, "DrawingCover.json")));
        }

        [Fact]
        public void DrawingListShowsTheFramesByNumberAndIsPlacedOnceWithItsHeaderSaved()
        {
            string folder;
            Document document = OpenInTaskFolder(out folder);
            string[] rows = null;
            // The rows are captured before generating, so they show what the dialog built from the
            // frames in the drawing.
            Cad.Run("TZML", form =>
            {
                // Each row becomes its cell values joined with "|", for example "A-01|系统图|V1".
                rows = ((DataGridView)Find(form, "dataGridView_drawingList")).Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
                Find(form, "textBox_jcjsh").Text = "JC-7";
                ((Button)Find(form, "button_generate")).PerformClick();
            }, "0,-100");
            // A-01 comes first even though B-02 appears first in the model. The columns are 图号,
            // 说明内容 and 版本号.
            Assert.Equal(new[] { "A-01|系统图|V1", "B-02|平面图|V2" }, rows);
            string header = null;
            // The second run types nothing, so the header it shows must have been reloaded from
            // the DrawingList.json saved by the first run.
            Cad.Run("TZML", form =>
            {
                header = Find(form, "textBox_jcjsh").Text;
                ((Button)Find(form, "button_generate")).PerformClick();
            }, "0,-200");
            Assert.Equal("JC-7", header);
            // Only the table from the second point (0,-200) remains, so placing the list again
            // replaces the earlier one at (0,-100).
            Assert.Equal(-200, OnLayer(document, "图纸目录").Single().Position.Y);
            Assert.Contains("JC-7", File.ReadAllText(Path.Combine(folder, "DrawingList.json")));
        }

        [Fact]
        public void LogoIsAddedOnceToEveryFrameAndSummaryTable()
        {
            // The drawing is opened outside any task folder, because placing logos needs no task
            // record.
            Document document = Cad.Open(Drawing);
            Assert.Empty(Cad.Run("PLTJLOGO"));
            // The second run must add nothing, as the count check that follows shows.
            Assert.Empty(Cad.Run("PLTJLOGO"));
            List<BlockReference> logos = OnLayer(document, "公司LOGO");
            // There are three logos: one for each of the two frames and one for the summary table.
            Assert.Equal(3, logos.Count);
            Assert.All(logos, logo => Assert.Equal(CompanyLogoConfig.ReadActiveCompanyLogo(), logo.Name));
            // The frame at (1000,500) with scale 2 gets its logo at offset (385,10) times 2, which
            // is (1770,520), with the same scale 2.
            Assert.Contains(logos, logo => logo.Position.X == 1000 + 385 * 2 && logo.Position.Y == 500 + 10 * 2 && logo.ScaleFactor == 2);
            // The table's lower right corner is at (190, 1000-60). The logo sits 35 to the left
            // and 10 up from it, at (155,950).
            Assert.Contains(logos, logo => logo.Position.X == 190 - 35 && logo.Position.Y == 1000 - 60 + 10);
        }

        [Fact]
        public void WorkSpaceSettingsAreSavedOnOkKeptOnCancelOrEmptyRootAndUsedByLaterCommands()
        {
            string workSpaceFile = WorkSpaceConfig.GetWorkSpaceConfigFilePath();
            string logoFile = Path.Combine(PowerSystemFolder.GetSettingsFolderPath(), "CompanyLogoConfig.xml");
            // Both config files are shared with other tests, so their text is kept here and
            // written back in finally.
            string workSpace = File.ReadAllText(workSpaceFile), logo = File.ReadAllText(logoFile);
            try
            {
                // OK saves the workspace root as Cad.Folder and the selected logo company.
                Cad.Run("GZKJSZ", form =>
                {
                    Find(form, "textBox_workSpace").Text = Cad.Folder;
                    ((ComboBox)Find(form, "comboBox_company")).SelectedItem = "示例工程公司";
                    ((Button)Find(form, "button_ok")).PerformClick();
                });
                // Cancel must discard the typed root "其他". The folder lookup that follows still
                // resolves under Cad.Folder.
                Cad.Run("GZKJSZ", form =>
                {
                    Find(form, "textBox_workSpace").Text = "其他";
                    ((Button)Find(form, "button_cancel")).PerformClick();
                });
                // The clicks are queued with BeginInvoke so they run from the dialog's message
                // loop. OK with a root of only a space yields the one message, and Cancel then
                // closes the dialog without saving.
                Assert.Equal(new[] { "工作空间不能为空！" }, Cad.Run("GZKJSZ", form => form.BeginInvoke((Action)(() =>
                {
                    Find(form, "textBox_workSpace").Text = " ";
                    ((Button)Find(form, "button_ok")).PerformClick();
                    ((Button)Find(form, "button_cancel")).PerformClick();
                }))));
                // A path under Cad.Folder\T resolves to that task folder, which shows that the
                // root saved by OK is the one later commands read.
                Assert.Equal(Path.Combine(Cad.Folder, "T"), LocalTaskListHelper.GetTaskListFolderPath(Path.Combine(Cad.Folder, "T", "a.dwg")));
                Document document = Cad.Open(Drawing);
                Cad.Run("PLTJLOGO");
                // The logo blocks take the name of the company chosen in the dialog.
                Assert.All(OnLayer(document, "公司LOGO"), l => Assert.Equal("示例工程公司", l.Name));
            }
            finally
            {
                // Restoring the saved text undoes both settings whether or not the assertions
                // passed.
                File.WriteAllText(workSpaceFile, workSpace);
                File.WriteAllText(logoFile, logo);
            }
        }
    }
}
