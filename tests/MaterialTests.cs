/*
 * Tests for binding materials to entities (PLBDWL), building the material summary (CLQC) and
 * editing it (BJCLQC). OpenWithMaterials seeds two materials and reopens a fresh copy of the task
 * folder frame drawing. Bind preselects the given handles and chooses a material by code. Place
 * runs CLQC, records the rows its form shows, inserts a table at each point and collects the
 * summary tables in the drawing. Rows then reads a DataTable from an entity's extension
 * dictionary, and Texts reads the DBText strings in a block. Type edits a grid cell the way a user
 * would.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZwCADHost;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.DatabaseBlockReference;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.SummaryMaterialTable;
using CadApplication = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace Tests
{
    /// <summary>
    /// 批量绑定材料（PLBDWL）、材料清册（CLQC）、编辑材料清册（BJCLQC）
    /// </summary>
    public class MaterialTests
    {
        /// <summary>
        /// 任务单文件夹中的图框图形；数据库中有两种测试材料
        /// </summary>
        private static Document OpenWithMaterials()
        {
            // REPLACE INTO on m_id 9001 and 9002 overwrites the rows on every run. The empty
            // m_extend_desc and m_remark later appear as double spaces in the joined rows.
            WebServiceSQLQuery.BySQLQueryAndParameters("REPLACE INTO bridavel_def_material (m_id, m_code, m_name, m_desc, m_extend_code, m_extend_desc, m_unit_name, m_remark, m_category)"
                + " VALUES (9001, 'T-01', '测试电缆', 'YJV-3x70', 'X1', '', 'm', '原备注', '电缆'), (9002, 'T-02', '测试绝缘子', 'ZS-10', 'X2', '', '只', '', '绝缘子')", null);
            // 已打开的同名图形先关闭，重新读入未改过的图形
            EditTagTests.OpenFrameInTaskFolder().CloseAndDiscard();
            // This second open reads the unchanged drawing file, after the copy left open by an
            // earlier test was discarded.
            return EditTagTests.OpenFrameInTaskFolder();
        }

        /// <summary>
        /// 先选实体，运行PLBDWL，在选择材料窗体中选给定编码的材料并确定
        /// </summary>
        private static List<string> Bind(string handles, string code)
        {
            // The pick sets the preselection that PLBDWL then uses as its entities.
            Cad.Run("pick " + handles);
            return Cad.Run("PLBDWL", form =>
            {
                DataGridView grid = form.Controls.OfType<DataGridView>().Single();
                // Making a cell of the row with that m_code current selects that material. Single
                // fails if the code is missing or repeated.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(row => (string)row.Cells["m_code"].Value == code).Cells["m_name"];
                form.AcceptButton.PerformClick();
            });
        }

        /// <summary>
        /// 运行CLQC，在各点依次插入材料汇总表，关闭窗体；返回窗体显示的行与图中的材料汇总表
        /// </summary>
        private static string[] Place(Document document, out ObjectId[] tables, params string[] points)
        {
            // CLQC prints nothing and leaves its form open, so the form is taken from OpenForms.
            Assert.Empty(Cad.Run("CLQC"));
            SummaryMaterialTableForm form = System.Windows.Forms.Application.OpenForms.OfType<SummaryMaterialTableForm>().Single();
            string[] shown = form.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                .Select(row => string.Join(" ", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value))).ToArray();
            foreach (string point in points)
            {
                // Each point is queued before OK is clicked, so the insertion prompt takes that
                // point.
                CadApplication.Input.Add(point);
                form.AcceptButton.PerformClick();
            }
            form.Close();
            using (Transaction trans = document.Database.TransactionManager.StartTransaction())
            {
                // The summary tables are collected from the current space with
                // IsSummaryTableBlockRef, so the caller can count them.
                tables = ((BlockTableRecord)trans.GetObject(document.Database.CurrentSpaceId, OpenMode.ForRead))
                    .Where(id => BlockReferenceType.IsSummaryTableBlockRef(trans, id)).ToArray();
            }
            return shown;
        }

        /// <summary>
        /// 实体扩展字典中某数据表的各行（单元格以空格连接）
        /// </summary>
        private static string[] Rows(ObjectId id, string key)
        {
            using (Transaction trans = id.Database.TransactionManager.StartTransaction())
            {
                // The extension dictionary holds the data table under the given key, for example
                // CylariaMaterial or SummaryTable.
                DBDictionary dictionary = (DBDictionary)trans.GetObject(trans.GetObject(id, OpenMode.ForRead).ExtensionDictionary, OpenMode.ForRead);
                DataTable table = (DataTable)trans.GetObject(dictionary.GetAt(key), OpenMode.ForRead);
                // Cells are joined with single spaces, so an empty cell shows as a double space.
                return Enumerable.Range(0, table.NumRows)
                    .Select(row => string.Join(" ", Enumerable.Range(0, table.NumColumns).Select(column => table.GetCellAt(row, column)))).ToArray();
            }
        }

        /// <summary>
        /// 块参照的块中的文字
        /// </summary>
        private static string[] Texts(ObjectId id)
        {
            using (Transaction trans = id.Database.TransactionManager.StartTransaction())
            {
                BlockReference reference = (BlockReference)trans.GetObject(id, OpenMode.ForRead);
                // Every entity in the block must be DBText, or the cast throws.
                return ((BlockTableRecord)trans.GetObject(reference.BlockTableRecord, OpenMode.ForRead))
                    .Select(text => ((DBText)trans.GetObject(text, OpenMode.ForRead)).TextString).ToArray();
            }
        }

        /// <summary>
        /// 像用户一样在表格的单元格中输入
        /// </summary>
        private static void Type(DataGridView grid, int row, string column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // BeginEdit(true) selects the cell's text so the assignment replaces it. EndEdit then
            // commits the value to the cell, as typing and leaving the cell would.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        [Fact]
        public void BindingStoresTheChosenMaterialOnEverySelectedEntity()
        {
            Document document = OpenWithMaterials();
            Assert.Empty(Bind("31 32", "T-02"));
            foreach (long handle in new long[] { 0x31, 0x32 })
            {
                // The columns are: m_id, code, name, description, extend code, extend description,
                // unit, remark and category. The empty ones leave double spaces.
                Assert.Equal(new[] { "9002 T-02 测试绝缘子 ZS-10 X2  只  绝缘子" }, Rows(document.Database.GetObjectId(false, handle, 0), "CylariaMaterial"));
            }
            // An empty pick gives the no-selection message.
            Assert.Equal(new[] { "没有选择实体，请重新选取！" }, Cad.Run("PLBDWL", ""));
            // Cancelling the material dialog gives the no-material message.
            Assert.Equal(new[] { "没有选择材料！" }, Cad.Run("PLBDWL", form => form.CancelButton.PerformClick(), "30"));
        }

        [Fact]
        public void SummaryCountsBoundMaterialsAndPlacingAgainReplacesTheTable()
        {
            Document document = OpenWithMaterials();
            Bind("31 32", "T-01");
            // T-01 is bound to two entities and T-02 to one.
            Bind("30", "T-02");
            ObjectId[] tables;
            // Placing at two points tests whether the second placement adds a table or replaces
            // the first.
            string[] shown = Place(document, out tables, "100,100", "200,200");
            // Each row reads: code, name, description, unit, count and remark. T-01 counts 2 and
            // carries 原备注. T-02 counts 1 and ends in a space, because its remark is empty.
            Assert.Equal(new[] { "T-02 测试绝缘子 ZS-10 只 1 ", "T-01 测试电缆 YJV-3x70 m 2 原备注" }, shown);
            // Only one table remains after two placements.
            Assert.Single(tables);
            // The stored table matches the rows shown in the form.
            Assert.Equal(shown, Rows(tables[0], "SummaryTable"));
            Assert.Contains("测试电缆", Texts(tables[0]));

            Cad.Open(HostCommandTests.FrameDrawing);
            // The host frame drawing is not in a task folder, so CLQC cannot read a task.
            Assert.Equal(new[] { "不能获取任务单信息！请检查文档后重试！" }, Cad.Run("CLQC"));
        }

        [Fact]
        public void EditingTheSummaryTableWritesQuantityAndRemarkOnOkOnly()
        {
            Document document = OpenWithMaterials();
            Bind("31 32", "T-01");
            ObjectId[] tables;
            Place(document, out tables, "0,0");
            // The handle is written as hex text, the form the command input uses for picks.
            string handle = tables[0].Handle.ToString("X");

            Assert.Empty(Cad.Run("BJCLQC", form =>
            {
                DataGridView grid = form.Controls.OfType<DataGridView>().Single();
                // The grid cells are edited the way a user would type, so the form's own cell
                // handling runs.
                Type(grid, 0, "m_quantity", "5");
                Type(grid, 0, "m_remark", "加长");
                form.AcceptButton.PerformClick();
            }, handle));
            // The new quantity and remark are stored in the table and also appear in the block
            // text.
            Assert.Equal(new[] { "T-01 测试电缆 YJV-3x70 m 5 加长" }, Rows(tables[0], "SummaryTable"));
            Assert.Contains("加长", Texts(tables[0]));

            // A change followed by Cancel must leave the stored quantity at 5.
            Cad.Run("BJCLQC", form =>
            {
                Type(form.Controls.OfType<DataGridView>().Single(), 0, "m_quantity", "9");
                form.CancelButton.PerformClick();
            }, handle);
            Assert.Equal(new[] { "T-01 测试电缆 YJV-3x70 m 5 加长" }, Rows(tables[0], "SummaryTable"));

            // Picking the table and the line together gives the several-tables message.
            Assert.Equal(new[] { "不能选择多个材料清册，请重新选取！" }, Cad.Run("BJCLQC", handle + " 32"));
            // The line is rejected as not being a summary table.
            Assert.Equal(new[] { "选择的不是标准材料清册，请重新选取!" }, Cad.Run("BJCLQC", "32"));
        }
    }
}
