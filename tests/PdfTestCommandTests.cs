/*
 * Runs the PDF-related CAD commands and checks what they leave behind. Most tests run a command
 * through Cad.Run and then either read the resulting PDF with iTextSharp or query the database
 * through Sql. PageSizes gives each page's rounded size. Images parses the first page's content
 * stream for image placement matrices, and WorkListTests reuses it. Tests that change a shared
 * file, such as the sample PDF or the login settings file, read its contents first and write them
 * back in finally. Database rows use test-specific ids and are removed in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CKB.DotNet.CSharpLib.CryptionHandler;
using iTextSharp.text.pdf;
using Xunit;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;

namespace Tests
{
    /// <summary>
    /// PDF测试命令（CSTJDZQM、CSTJSY、Test）、数据库水印参数窗体（CKSYSJ）与登录（DL）
    /// </summary>
    public class PdfTestCommandTests
    {
        /// <summary>
        /// Hex text used two ways: as a SQL 0x literal for file content, and as the expected hex
        /// string read back from the grid, so the comparison works without interpreting the bytes.
        /// </summary>
        private const string Png = "89504E470D0A1A0A0000000D4948445200000004000000040802000000269309290000001049444154789C6338C1C000470CC4710051C30C81ED184E820000000049454E44AE426082";

        [Fact]
        public void SignatureTestStampsTheSignatureAtTheFourTitleBlockPoints()
        {
            string pdf = Path.Combine(TestConfig.GetTestConfigFolderPath(), "A3H.pdf");
            // The command rewrites A3H.pdf in place, so the untouched bytes are kept for the
            // restore in finally and for the numbered copy below.
            byte[] original = File.ReadAllBytes(pdf);
            try
            {
                // An empty result means the command showed no messages; the page must still
                // measure 1191x842 points afterwards.
                Assert.Empty(Cad.Run("CSTJDZQM"));
                Assert.Equal(new[] { "1191x842" }, PageSizes(pdf));
                // 签名中心：距右边x毫米、距下边y毫米（1毫米按2.835点）
                var expected = new[] { new[] { 152.25, 29.5 }, new[] { 152.25, 19 }, new[] { 152.25, 8.5 }, new[] { 107.25, 29.5 } }
                    .Select(p => Math.Round(1191 - p[0] * 2.835) + "," + Math.Round(p[1] * 2.835));
                // For an unrotated image, a is its width and d its height, so e + a/2 and f + d/2
                // give its centre. For the first point, 1191 - 152.25*2.835 = 759.37 rounds to 759
                // and 29.5*2.835 = 83.63 rounds to 84, giving "759,84". The order must match the
                // order in which the images are drawn in the content stream.
                Assert.Equal(expected, Images(pdf).Select(m => Math.Round(m[4] + m[0] / 2) + "," + Math.Round(m[5] + m[3] / 2)));

                // 文件名最后一段是序号（A3H-2）而不是旋转角度：签名不旋转
                string numbered = Path.Combine(Cad.Folder, "A3H-2.pdf");
                // A copy whose last hyphen-separated name segment is a number, used to check that
                // such a segment is not read as an angle.
                File.WriteAllBytes(numbered, original);
                // The helper type is loaded by name from the plugin assembly. It is called with
                // the PDF path, the signature image bytes and the same millimetre offsets as the
                // first expected point.
                typeof(ZWCAD.Cylaria.PowerPlugin.PowerPluginApplication).Assembly.GetType("ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFEleSignature.DrawingFrameEleSignatureHelper")
                    .GetMethod("SetEleSignatureForDocument").Invoke(null, new object[] { numbered, File.ReadAllBytes(Path.Combine(TestConfig.GetTestConfigFolderPath(), "示例签名.png")), 152.25f, 29.5f });
                double[] signature = Images(numbered).Single();
                // Zero b and c matrix entries mean the image is drawn without rotation.
                Assert.Equal(new[] { 0.0, 0.0 }, new[] { signature[1], signature[2] });
                Assert.Equal(expected.First(), Math.Round(signature[4] + signature[0] / 2) + "," + Math.Round(signature[5] + signature[3] / 2));
            }
            finally
            {
                // Puts the sample PDF back even when an assertion above failed, so other tests see
                // the original file.
                File.WriteAllBytes(pdf, original);
            }
        }

        [Fact]
        public void WaterMarkTestNamesTheMissingPdfThenStampsTheImageAtFourRotations()
        {
            // An empty drawing is opened first so the command runs against an open document.
            Cad.Open(@"{ ""model"": [] }");
            // 文件在c:/zwcad-test；File.Exists和GDI+不按MONO_IOMAP映射反斜杠，所以用同名链接指向它
            string folder = Path.GetFullPath("c:/zwcad-test");
            Directory.CreateDirectory(folder);
            // ln -sfn creates or replaces a link whose name literally contains a backslash, so
            // paths the command builds with a backslash resolve to the real folder.
            Process.Start("ln", "-sfn c:/zwcad-test 'c:\\zwcad-test'").WaitForExit();
            File.Copy(Path.Combine(TestConfig.GetTestConfigFolderPath(), "示例签名.png"), Path.Combine(folder, "示例签名.png"), true);
            string pdf = Path.Combine(folder, "A3H.pdf");
            // Without the PDF, the command must report the missing file and include the folder
            // path in its output.
            File.Delete(pdf);
            Assert.Contains("文件不存在，文件路径是：c:\\zwcad-test", EditorOutput("CSTJSY"));

            File.Copy(Path.Combine(TestConfig.GetTestConfigFolderPath(), "A3H.pdf"), pdf, true);
            string output = EditorOutput("CSTJSY");
            // The output lines are joined by \n, so this checks their order as well as their text.
            Assert.Contains("PDF Width = 1191\nPDF Height = 842\nOutPut Successfully!", output);
            Assert.Equal(new[] { "1191x842" }, PageSizes(pdf));
            // atan2(b, a) gives each image's rotation. Adding 360 and taking the remainder maps
            // -90 to 270, so the four stamps must appear in the order 0, 90, 180, 270.
            Assert.Equal(new double[] { 0, 90, 180, 270 }, Images(pdf).Select(m => (Math.Round(Math.Atan2(m[1], m[0]) * 180 / Math.PI) + 360) % 360));
        }

        [Fact]
        public void TestWindowPlotsTheFixedWindowToAnA3PdfAndShowsTheHeaderAsJson()
        {
            Cad.Open(@"{ ""layers"": [""0""], ""blocks"": {}, ""model"": [
  { ""handle"": ""40"", ""type"": ""Line"", ""start"": [2240.011,624.366], ""end"": [2660.011,921.366] } ] }");
            string pdf = Path.GetFullPath("C:/Test/test.pdf");
            // Deleting the target first proves that the page-size check below reads a file written
            // by this run.
            File.Delete(pdf);
            // 在计时器处理之外点击，使按钮2的消息框能被记下
            var messages = Cad.Run("Test", form => form.BeginInvoke((Action)(() =>
            {
                // button1 must be clicked before button2. Only button2 is expected to show a
                // message, the JSON text asserted below, and the PDF check depends on the earlier
                // click having produced the file.
                form.Controls.OfType<Button>().Single(b => b.Name == "button1").PerformClick();
                form.Controls.OfType<Button>().Single(b => b.Name == "button2").PerformClick();
                form.Close();
            })));
            Assert.Equal(new[] { "{\"JuanCeJianSuoHao\":\"123456789\"}" }, messages);
            Assert.Equal(new[] { "1191x842" }, PageSizes(pdf));
        }

        [Fact]
        public void WaterMarkWindowListsEveryParameterRowWithALiveFile()
        {
            Sql("REPLACE INTO DWG_WATERMARK_PARAMETER (row_guid, map_code) VALUES ('t-wm-1', 'T1'), ('t-wm-2', 'T2')");
            Sql("REPLACE INTO FS_FILE (file_guid, instance_guid, file_name, delete_flag) VALUES ('t-f-1', 't-wm-1', 'a.png', 0), ('t-f-2', 't-wm-2', 'b.png', 1)");
            // t-f-2 has delete_flag 1, so its parameter row T2 should be left out of the grid even
            // though its content row exists.
            Sql("REPLACE INTO FS_FILECONTENT (file_guid, file_content) VALUES ('t-f-1', 0x" + Png + "), ('t-f-2', 0x" + Png + ")");
            try
            {
                // 每行：图幅、图片的十六进制
                List<string> rows = null;
                Cad.Run("CKSYSJ", form =>
                {
                    // Each grid row becomes "map_code hex"; the hyphens that BitConverter inserts
                    // between bytes are removed so the text can be compared with Png directly.
                    rows = form.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells["map_code"].Value + " " + BitConverter.ToString((byte[])r.Cells["file_content"].Value).Replace("-", "")).ToList();
                    form.Close();
                });
                // The expected count comes from the same three-table join, so rows left in the
                // table by other runs do not break the comparison.
                DataTable live = Sql("SELECT wm.row_guid FROM DWG_WATERMARK_PARAMETER wm JOIN FS_FILE f ON f.instance_guid = wm.row_guid AND f.delete_flag = 0 JOIN FS_FILECONTENT fc ON fc.file_guid = f.file_guid");
                Assert.Equal(live.Rows.Count, rows.Count);
                Assert.Contains("T1 " + Png, rows);
                Assert.DoesNotContain(rows, r => r.StartsWith("T2 "));
            }
            finally
            {
                // Cleanup matches the test ids by prefix, so it also removes rows left over from
                // an earlier failed run.
                Sql("DELETE FROM DWG_WATERMARK_PARAMETER WHERE row_guid LIKE 't-wm-%'");
                Sql("DELETE FROM FS_FILE WHERE file_guid LIKE 't-f-%'");
                Sql("DELETE FROM FS_FILECONTENT WHERE file_guid LIKE 't-f-%'");
            }
        }

        [Fact]
        public void LoginChecksTheUserAndPasswordAndKeepsTheLoginEncryptedInTheSettings()
        {
            Sql("REPLACE INTO bridavel_def_user (USER_ID, LOGIN_NAME, PASS_WORD, NATIVE_NAME) VALUES (9101, 'dltest', 'pw9101', '测试')");
            Type loginData = typeof(ZWCAD.Cylaria.PowerPlugin.PowerPluginApplication).Assembly.GetType("ZWCAD.Cylaria.PowerPlugin.SystemFunction.WPFLogin.LoginData");
            // Invokes the named static method on the reflected type and returns the row count of
            // the DataTable it gives back.
            Func<string, object[], int> rows = (method, args) => ((DataTable)loginData.GetMethod(method).Invoke(null, args)).Rows.Count;
            Assert.Equal(1, rows("GetDataTableByUserName", new object[] { "dltest" }));
            Assert.Equal(0, rows("GetDataTableByUserName", new object[] { "nobody9101" }));
            // A known user with a wrong password must match no rows, just like an unknown user
            // name.
            Assert.Equal(0, rows("GetDataTableByUserNameAndPassWord", new object[] { "dltest", "wrong" }));
            Assert.Equal(1, rows("GetDataTableByUserNameAndPassWord", new object[] { "dltest", "pw9101" }));

            // 窗体载入时读出并解密；登录成功后加密写入
            const string key = "CHANGEME";
            string file = Path.Combine(PowerSystemFolder.GetSettingsFolderPath(), "LoginConfig.xml");
            // The settings file is kept verbatim and written back in finally, because writing the
            // login replaces the saved user.
            string saved = File.ReadAllText(file);
            try
            {
                LoginConfig.WriteLoginXml(DESCryption.Encrypt("dltest", key), DESCryption.Encrypt("pw9101", key));
                // Only ciphertext may reach the file, so the plain password must not appear in it.
                Assert.DoesNotContain("pw9101", File.ReadAllText(file));
                string userName = null;
                string passWord = null;
                // ReadLoginXml fills both ref arguments with the stored ciphertext, which must
                // decrypt with the same key back to the original pair.
                LoginConfig.ReadLoginXml(ref userName, ref passWord);
                Assert.Equal("dltest/pw9101", DESCryption.Decrypt(userName, key) + "/" + DESCryption.Decrypt(passWord, key));
            }
            finally
            {
                File.WriteAllText(file, saved);
            }
        }

        [Fact]
        public void PageSizeNamesTheSheetInEitherOrientation()
        {
            // 1190.55 x 841.89 is a landscape sheet and 595.28 x 841.89 a portrait one; both are
            // named, so orientation does not affect the match.
            Assert.Equal("A3", PDFReaderConfig.ReadPDFPageSizeNameFromXmlFile(1190.55f, 841.89f, 0));
            Assert.Equal("A4", PDFReaderConfig.ReadPDFPageSizeNameFromXmlFile(595.28f, 841.89f, 0));
            Assert.Equal("A0", PDFReaderConfig.ReadPDFPageSizeNameFromXmlFile(3370.39f, 2383.94f, 0));
            // A size that matches no sheet gives an empty name rather than an exception.
            Assert.Equal("", PDFReaderConfig.ReadPDFPageSizeNameFromXmlFile(500, 500, 0));
        }

        private static DataTable Sql(string sql)
        {
            return WebServiceSQLQuery.BySQLQuery(sql);
        }

        /// <summary>
        /// 运行命令，返回命令行上写出的文字
        /// </summary>
        private static string EditorOutput(string command)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // Console output is captured so text the command writes can be asserted; the original
            // writer is restored in finally even if the command shows a message and the assertion
            // fails.
            Console.SetOut(output);
            try
            {
                Assert.Empty(Cad.Run(command));
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        private static IEnumerable<string> PageSizes(string pdf)
        {
            using (PdfReader reader = new PdfReader(pdf))
            {
                // ToList forces the pages to be read before the using block disposes the reader; a
                // lazy query would run after disposal.
                return Enumerable.Range(1, reader.NumberOfPages).Select(i => Math.Round(reader.GetPageSize(i).Width) + "x" + Math.Round(reader.GetPageSize(i).Height)).ToList();
            }
        }

        /// <summary>
        /// 第一页上每个图片的变换矩阵 a b c d e f
        /// </summary>
        internal static List<double[]> Images(string pdf)
        {
            using (PdfReader reader = new PdfReader(pdf))
            {
                // The page content is decoded as ASCII text. The regex keeps only six numbers
                // followed by cm and then directly by a /Name Do, so each result is the a b c d e
                // f matrix of one drawn image in stream order. An image placed any other way is
                // not found.
                string content = Encoding.ASCII.GetString(reader.GetPageContent(1));
                return Regex.Matches(content, @"((?:-?[\d.]+\s+){6})cm\s*/\w+\s+Do").Cast<Match>()
                    .Select(m => m.Groups[1].Value.Split(new[] { ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray())
                    .ToList();
            }
        }
    }
}
