/*
 * Drives the work-list command and its print task detail form end to end. MakeTasks seeds a signed
 * user, two versions of one project's task, their activity rows, an A3 watermark and a saved
 * encrypted login. PutDesignDrawing writes a drawing with a given number of frames into a task's
 * workspace folder. OpenDetail runs the command, searches by document number and opens the detail
 * form for the first row. Click presses a button and returns the messages a DialogWatcher records,
 * optionally cancelling the progress form. Count and Column read the results back from the
 * database and the grids. Each test calls MakeTasks first so that rows from earlier runs are
 * cleared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CKB.CSharpLib.ProgressHandler;
using CKB.DotNet.CSharpLib.CryptionHandler;
using iTextSharp.text.pdf;
using Xunit;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;
using ZWCAD.Cylaria.PowerPlugin.SystemFunction.PrintTaskListDetail;
using ZWCAD.Cylaria.PowerPlugin.SystemFunction.WorkList;
using CadApplication = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace Tests
{
    /// <summary>
    /// 工作清单（GZQD）与打印清单明细：分割PDF、盖章上传、历史版本与图纸比较
    /// </summary>
    public class WorkListTests
    {
        /// <summary>
        /// Returns object, so callers cast the result to DataTable, as Count does.
        /// </summary>
        private static object Sql(string sql)
        {
            return WebServiceSQLQuery.BySQLQuery(sql);
        }

        /// <summary>
        /// 用户王五（带签名）、同一项目V1、V2两个任务单与A3水印，登录文件保存该用户
        /// </summary>
        private static void MakeTasks()
        {
            // The signature image is turned into hex so it can be written as a 0x literal into
            // both the user's signature and the watermark content.
            string png = BitConverter.ToString(File.ReadAllBytes(Path.Combine(TestConfig.GetTestConfigFolderPath(), "示例签名.png"))).Replace("-", "");
            Sql("REPLACE INTO bridavel_def_user (USER_ID, LOGIN_NAME, PASS_WORD, NATIVE_NAME, v_OFFICE_MOBILE, SIGNATURE_CONTENT) VALUES (9201, 'wl', 'pw', '王五', '13800000000', 0x" + png + ")");
            // Old DJW rows and their files are removed before the fresh inserts, so file counts in
            // the tests start from zero.
            Sql("DELETE FROM bridavel_ps_sj_head WHERE dj_no LIKE 'DJW%'");
            Sql("DELETE FROM bridavel_ps_sj_activity WHERE dj_no LIKE 'DJW%'");
            Sql("DELETE FROM FS_FILE WHERE instance_guid LIKE 'DJW%'");
            // Both tasks share project WP/WC and differ only in version (V1, V2), which is what
            // lets DJW2 find DJW1 as its history version. Both start with wait_print_flag -1, and
            // the tests expect 0 after an upload.
            Sql("INSERT INTO bridavel_ps_sj_head (dj_no, project_no, project_code, project_name, project_version, phase, specialty_task_name, participant_id, participant_name, current_state, wait_print_flag)"
                + " VALUES ('DJW1', 'WP', 'WC', '清单工程', 'V1', '施工图设计', '电气', '9201', '王五', '设计编制', -1), ('DJW2', 'WP', 'WC', '清单工程', 'V2', '施工图设计', '电气', '9201', '王五', '设计编制', -1)");
            // DJW1 gets three activity rows by user 9201 and DJW2 gets one. The detail test
            // expects all four role ids on DJW1 to be 9201.
            Sql("INSERT INTO bridavel_ps_sj_activity (dj_no, from_state_id, activity_by, acitivity_user_name, activity_date) VALUES"
                + " ('DJW1', '1203', '9201', '王五', NOW()), ('DJW1', '1204', '9201', '王五', NOW()), ('DJW1', '1205', '9201', '王五', NOW()), ('DJW2', '1205', '9201', '王五', NOW())");
            // rotate_range 45 is the angle the watermark centring check depends on.
            Sql("REPLACE INTO DWG_WATERMARK_PARAMETER (row_guid, map_code, rotate_range) VALUES ('w-wm-a3', 'A3', 45)");
            Sql("REPLACE INTO FS_FILE (file_guid, instance_guid, file_name, delete_flag) VALUES ('w-f-a3', 'w-wm-a3', 'a3.png', 0)");
            Sql("REPLACE INTO FS_FILECONTENT (file_guid, file_content) VALUES ('w-f-a3', 0x" + png + ")");
            // The login is encrypted with the key the settings file holds; the work-list test
            // shows the key is read from that file.
            LoginConfig.WriteLoginXml(DESCryption.Encrypt("wl", "CHANGEME"), DESCryption.Encrypt("pw", "CHANGEME"));
        }

        /// <summary>
        /// 任务单文件夹中放入设计图（frames个图框），并清掉上次留下的文件
        /// </summary>
        private static string PutDesignDrawing(string taskFolder, int frames)
        {
            string folder = Path.Combine(WorkSpaceConfig.ReadWorkSpaceFolderPath(), taskFolder);
            if (Directory.Exists(folder))
            {
                // The whole folder is deleted and recreated so files from an earlier split or run
                // do not show up in the grids.
                Directory.Delete(folder, true);
            }
            Directory.CreateDirectory(folder);
            // Frame i sits at x = i*500 with drawing number WP-i. For frames = 2 that gives WP-0
            // at 0 and WP-1 at 500, which the split test expects as WP-0-1.pdf and WP-1-2.pdf.
            string model = string.Join(",", Enumerable.Range(0, frames).Select(i => "{ \"type\": \"BlockReference\", \"layer\": \"标准图框\", \"block\": \"图框\", \"position\": [" + i * 500
                + ",0], \"attributes\": { \"图号\": \"WP-" + i + "\" }, \"xdata\": { \"CylariaXData\": [\"DrawingFrame\"] } }"));
            string path = Path.Combine(folder, "设计图.dwg");
            // Everything from the "model" key onward in FrameDrawing is replaced, and the appended
            // text closes the JSON object, so the model must be the final part written.
            File.WriteAllText(path, EditTagTests.FrameDrawing.Substring(0, EditTagTests.FrameDrawing.IndexOf("\"model\"")) + "\"model\": [" + model + "] }");
            return path;
        }

        /// <summary>
        /// 运行GZQD，按单据编号查询，双击第一行打开明细窗体，关闭清单窗体
        /// </summary>
        private static PrintTaskListDetailForm OpenDetail(string danJuBianHao)
        {
            Assert.Empty(Cad.Run("GZQD"));
            WorkListForm list = System.Windows.Forms.Application.OpenForms.OfType<WorkListForm>().Single();
            Control<TextBox>(list, "textBox_DanJuNumber").Text = danJuBianHao;
            Control<Button>(list, "button_Search").PerformClick();
            // The grid's private double-click handler is called directly for row 0 with a null
            // sender, so the search must have left the wanted task in the first row.
            Invoke(list, "dataGridView_TaskList_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
            list.Close();
            // Single requires exactly one open detail form, so opening a second task while one is
            // open must not leave two forms open.
            return System.Windows.Forms.Application.OpenForms.OfType<PrintTaskListDetailForm>().Single();
        }

        /// <summary>
        /// 点击明细窗体的按钮；进度窗体由它自己结束（cancel为真时立即取消）；返回显示的消息
        /// </summary>
        private static List<string> Click(Form form, string button, bool cancel = false)
        {
            List<string> messages = new List<string>();
            // The watcher collects the text of each dialog shown while it is alive. Disposing it
            // after the click ends the recording, so only messages from this click are returned.
            using (new DialogWatcher(messages, shown =>
            {
                if (cancel)
                {
                    // When cancel is set, the single button on the shown progress form is clicked
                    // right away.
                    shown.Controls.OfType<Button>().Single().PerformClick();
                }
            }))
            {
                Control<Button>(form, button).PerformClick();
            }
            return messages;
        }

        private static T Control<T>(Form form, string name) where T : Control
        {
            // Find searches nested controls too, and Single fails unless exactly one control has
            // that name.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static string[] Column(Form form, string grid, string column)
        {
            // Every cell in the column must have a value, because ToString is called on it
            // directly.
            return Control<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Select(row => row.Cells[column].Value.ToString()).ToArray();
        }

        private static void Invoke(Form form, string handler, params object[] args)
        {
            // Event handlers on the forms are private instance methods, so they are looked up with
            // NonPublic | Instance.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        private static int Count(string sql)
        {
            // Reads the first cell of the first row, so the query must return at least one row.
            return Convert.ToInt32(((System.Data.DataTable)Sql(sql)).Rows[0][0]);
        }

        [Fact]
        public void WorkListShowsTheSavedUsersTasksFiltersAndOpensTheDetail()
        {
            MakeTasks();
            Assert.Empty(Cad.Run("GZQD"));
            WorkListForm list = System.Windows.Forms.Application.OpenForms.OfType<WorkListForm>().Single();
            // The list shows the native name of the user from the saved login.
            Assert.Equal("王五", list.NativeName);
            Assert.Equal(new[] { "DJW1", "DJW2" }, Column(list, "dataGridView_TaskList", "dj_no").OrderBy(d => d));
            Control<TextBox>(list, "textBox_DanJuNumber").Text = "DJW2";
            Control<Button>(list, "button_Search").PerformClick();
            Assert.Equal(new[] { "DJW2" }, Column(list, "dataGridView_TaskList", "dj_no"));
            list.Close();

            PrintTaskListDetailForm detail = OpenDetail("DJW1");
            Assert.Equal(new[] { "DJW1", "V1", "9201", "9201", "9201", "9201" }, new[] { detail.DanJuBianHao, detail.XiangMuBanBen, detail.ZhiXingRenId, detail.PiZhunRenId, detail.ShenHeRenId, detail.JiaoHeRenId });
            // DJW1 is the first version and has no history version, so comparing is disabled.
            Assert.False(Control<Button>(detail, "button_Compare").Enabled);
            detail.Close();

            // 密钥在设置文件中：换了密钥后，用它加密的登录照样打开清单
            string file = Path.Combine(PowerSystemFolder.GetSettingsFolderPath(), "LoginConfig.xml");
            string saved = File.ReadAllText(file);
            try
            {
                // Only the key element in the settings file is changed, and the login is
                // re-encrypted with the new key. An empty result then shows the command decrypts
                // with the key from the file, not a fixed one.
                File.WriteAllText(file, saved.Replace(">CHANGEME<", ">NEWKEY12<"));
                LoginConfig.WriteLoginXml(DESCryption.Encrypt("wl", "NEWKEY12"), DESCryption.Encrypt("pw", "NEWKEY12"));
                Assert.Empty(Cad.Run("GZQD"));
                System.Windows.Forms.Application.OpenForms.OfType<WorkListForm>().Single().Close();
            }
            finally
            {
                // The settings file is restored so the original key is used by later tests.
                File.WriteAllText(file, saved);
            }

            // An empty saved login makes the command stop with the login prompt instead of opening
            // the list.
            LoginConfig.WriteLoginXml("", "");
            Assert.Equal(new[] { "没有登录，请先登录（DL）！" }, Cad.Run("GZQD"));
        }

        [Fact]
        public void SplitUploadsStampedPdfsMarksThePrintedTaskAndCancelRemovesThem()
        {
            MakeTasks();
            string folder = Path.GetDirectoryName(PutDesignDrawing("DJW1-WP-WC-清单工程", 2));
            // The task folder exists but has no drawing, which must block printing with a message.
            File.Delete(Path.Combine(folder, "设计图.dwg"));
            PrintTaskListDetailForm detail = OpenDetail("DJW1");
            Assert.Equal(new[] { "没有设计图，不能打印！" }, Click(detail, "button_SplitPdf"));
            detail.Close();

            string design = PutDesignDrawing("DJW1-WP-WC-清单工程", 2);
            detail = OpenDetail("DJW1");
            Assert.Equal(new[] { design }, Column(detail, "dataGridView_DesignFiles", "my_DesignFilePath"));
            Assert.Equal(new[] { "打印完成！" }, Click(detail, "button_SplitPdf"));
            string[] pdfs = Column(detail, "dataGridView_SplitPdfFiles", "my_SplitFilePath");
            // One PDF per frame, named after the drawing number plus a running index; the names
            // are sorted because the grid order is not asserted.
            Assert.Equal(new[] { "WP-0-1.pdf", "WP-1-2.pdf" }, pdfs.Select(Path.GetFileName).OrderBy(n => n));

            Assert.Equal(new[] { "上传完成！" }, Click(detail, "button_UploadTheSplitPdf"));
            // The upload stores both split PDFs and one general DWG for the task, and clears its
            // wait flag.
            Assert.Equal(2, Count("SELECT COUNT(*) FROM FS_FILE WHERE instance_guid = 'DJW1' AND file_kind = 'PDF'"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM FS_FILE WHERE instance_guid = 'DJW1' AND file_kind = 'GeneralDWG'"));
            Assert.Equal(0, Count("SELECT wait_print_flag FROM bridavel_ps_sj_head WHERE dj_no = 'DJW1'"));
            using (PdfReader reader = new PdfReader(pdfs[0]))
            {
                // 四个签名、一个二维码与水印
                Assert.Equal(6, Regex.Matches(Encoding.ASCII.GetString(reader.GetPageContent(1)), @"/\w+\s+Do").Count);
            }
            // 旋转45度的水印居中：图片中心在页面中心
            double[] waterMark = PdfTestCommandTests.Images(pdfs[0]).Last();
            // The watermark is drawn last. For a rotated image the centre is e + (a+c)/2, f +
            // (b+d)/2, which must be half the landscape A3 page: 595.3, 420.9.
            Assert.Equal("595.3,420.9", Math.Round(waterMark[4] + (waterMark[0] + waterMark[2]) / 2, 1) + "," + Math.Round(waterMark[5] + (waterMark[1] + waterMark[3]) / 2, 1));

            // 图多时上传要一段时间，取消在它结束之前
            PutDesignDrawing("DJW1-WP-WC-清单工程", 20);
            Assert.Equal(new[] { "打印完成！" }, Click(detail, "button_SplitPdf"));
            Assert.Equal(new[] { "上传取消！" }, Click(detail, "button_UploadTheSplitPdf", true));
            // After the cancel, no live PDF or DWG rows remain for DJW1, including those from the
            // earlier completed upload.
            Assert.Equal(0, Count("SELECT COUNT(*) FROM FS_FILE WHERE instance_guid = 'DJW1' AND file_kind IN ('PDF', 'GeneralDWG') AND delete_flag = 0"));
            detail.Close();
        }

        [Fact]
        public void HistoryVersionIsDownloadedComparedConvertedAndUploaded()
        {
            MakeTasks();
            PutDesignDrawing("DJW1-WP-WC-清单工程", 1);
            PutDesignDrawing("DJW2-WP-WC-清单工程", 2);
            PrintTaskListDetailForm detail = OpenDetail("DJW1");
            Assert.Equal(new[] { "打印完成！" }, Click(detail, "button_SplitPdf"));
            Assert.Equal(new[] { "上传完成！" }, Click(detail, "button_UploadTheSplitPdf"));
            detail.Close();
            detail = OpenDetail("DJW2");
            // After DJW1's upload, the DJW2 detail form picks DJW1 / V1 as its history version.
            Assert.Equal(new[] { "DJW1", "V1" }, new[] { detail.HistoryDanJuBianHao, detail.HistoryXiangMuBanBen });
            Assert.Equal(new[] { "下载历史版本文件完成！" }, Click(detail, "button_DownLoadHistoryVersion"));
            Assert.Equal(new[] { "图纸比较完成！" }, Click(detail, "button_Compare"));
            // Every compare row must point to a result file that exists on disk.
            Assert.All(Column(detail, "dataGridView_Compare", "DWGCurrentResultCompareFilePath"), path => Assert.True(File.Exists(path)));
            Assert.Equal(new[] { "图纸比较结果PDF生成完成！" }, Click(detail, "button_CompareConvertPDF"));
            Assert.Equal(new[] { "打印完成！" }, Click(detail, "button_SplitPdf"));
            // This upload is expected to finish without any message.
            Assert.Empty(Click(detail, "button_UploadTheSplitPdf"));
            Assert.Equal(2 + 2, Count("SELECT COUNT(*) FROM FS_FILE WHERE instance_guid = 'DJW2' AND file_kind = 'PDF'"));
            Assert.Equal(0, Count("SELECT wait_print_flag FROM bridavel_ps_sj_head WHERE dj_no = 'DJW2'"));

            // 双击设计图行在主程序中打开该图
            DataGridView designs = Control<DataGridView>(detail, "dataGridView_DesignFiles");
            // The protected OnCellDoubleClick is called so the grid raises its event as a real
            // double-click would.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(designs, new object[] { new DataGridViewCellEventArgs(0, 0) });
            // The design drawing from the first row must become the active document in the CAD
            // application.
            Assert.Equal(designs.Rows[0].Cells["my_DesignFilePath"].Value, CadApplication.DocumentManager.MdiActiveDocument.Name);
            detail.Close();
        }

        [Fact]
        public void DetailOpenedWhileAnotherIsOpenShowsItsOwnTask()
        {
            MakeTasks();
            string history = PutDesignDrawing("DJW1-WP-WC-清单工程", 1);
            // DJW1's drawing is uploaded directly through the web service, so DJW1 becomes DJW2's
            // history version without a print run.
            WebServcieDynamicInvoke.InvokeWebServiceMethord("Upload", "UploadDWGGeneralFile", new object[] { "DJW1", "设计图.dwg", ".dwg", File.ReadAllBytes(history), 10 });
            string design = PutDesignDrawing("DJW2-WP-WC-清单工程", 2);
            OpenDetail("DJW1");
            PrintTaskListDetailForm detail = OpenDetail("DJW2");
            // With DJW1's detail form still open, opening DJW2 must show DJW2's own design file
            // and enable comparing against its history.
            Assert.Equal(new[] { design }, Column(detail, "dataGridView_DesignFiles", "my_DesignFilePath"));
            Assert.True(Control<Button>(detail, "button_Compare").Enabled);
            detail = OpenDetail("DJW1");
            Assert.Equal(new[] { history }, Column(detail, "dataGridView_DesignFiles", "my_DesignFilePath"));
            // Going back to DJW1 must show DJW1's file again with comparing disabled, so no state
            // carries over from DJW2.
            Assert.False(Control<Button>(detail, "button_Compare").Enabled);
            detail.Close();
        }
    }
}
