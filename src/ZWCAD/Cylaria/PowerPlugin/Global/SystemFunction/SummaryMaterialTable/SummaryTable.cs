/*
 * Builds, reads and rewrites the material summary table. The table is a block reference whose
 * block and layer are both named LayerName. The CAD DataTable in its extension dictionary holds
 * the rows, and its block definition holds DBText drawn from those rows. GetBoundMaterials counts
 * entities per material, reading each material from the MaterialData table the entity carries.
 * Insert removes earlier summary tables, makes sure the layer and block definition exist, adds a
 * new reference and hands the rows to WriteRows. ReadRows and WriteRows convert between the CAD
 * table and a string-typed System.Data.DataTable whose columns follow ColumnNames. Every method
 * works inside a transaction supplied by the caller, who must commit it.
 */
using System;
using System.Linq;
using CKB.DotNet.ZwCAD.CSharpLib.CadEntity;
using CKB.DotNet.ZwCAD.CSharpLib.Extention;
using CKB.DotNet.ZwCAD.CSharpLib.Symbol;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.DatabaseBlockReference;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.BatchEntityMaterialBanding;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.SummaryMaterialTable
{
    /// <summary>
    /// 材料汇总表：图层“材料汇总表”上的块参照，扩展数据CylariaXData为SummaryTable；
    /// 各行存在它扩展字典的数据表中，并写成块中的文字
    /// </summary>
    public class SummaryTable
    {
        #region 常量

        /// <summary>
        /// 图层名，也是块名
        /// </summary>
        public const string LayerName = "材料汇总表";

        /// <summary>
        /// 扩展字典中数据表的键
        /// </summary>
        public const string DataTableKey = "SummaryTable";

        /// <summary>
        /// 汇总表的列
        /// </summary>
        public static readonly string[] ColumnNames = { "m_code", "m_name", "m_desc", "m_unit_name", "m_quantity", "m_remark" };

        /// <summary>
        /// 各列的标题
        /// </summary>
        public static readonly string[] ColumnHeaders = { "材料编码", "材料名称", "规格型号", "单位", "数量", "备注" };

        /// <summary>
        /// 各列文字的宽度
        /// </summary>
        private static readonly double[] ColumnWidths = { 30, 40, 50, 15, 15, 40 };

        /// <summary>
        /// 文字高度与行高
        /// </summary>
        private const double TextHeight = 3.5;
        /// <summary>
        /// Rows are drawn downward from the block origin at multiples of RowHeight: the title at y
        /// 0, headers at -7, and data row r at -7 × (r + 2), so row 0 sits at -14.
        /// </summary>
        private const double RowHeight = 7;

        #endregion

        #region 图中绑定的材料

        /// <summary>
        /// 当前空间中绑定了材料的实体按材料汇总：每种材料一行，数量为绑定它的实体数
        /// </summary>
        public static System.Data.DataTable GetBoundMaterials(Transaction trans, Database db)
        {
            System.Data.DataTable rows = NewRows();
            BlockTableRecord space = (BlockTableRecord)trans.GetObject(db.CurrentSpaceId, OpenMode.ForRead);
            // Entities with no extension dictionary, or with no MaterialData entry in it, are
            // skipped. The rest are grouped by the m_id in row 0 of their material table, so
            // entities that share an m_id count as one material even if their other cells differ.
            var materials = space.Cast<ObjectId>()
                .Select(id => trans.GetObject(id, OpenMode.ForRead))
                .Where(entity => !entity.ExtensionDictionary.IsNull)
                .Select(entity => (DBDictionary)trans.GetObject(entity.ExtensionDictionary, OpenMode.ForRead))
                .Where(dictionary => dictionary.Contains(MaterialData.DataTableKey))
                .Select(dictionary => (DataTable)trans.GetObject(dictionary.GetAt(MaterialData.DataTableKey), OpenMode.ForRead))
                .GroupBy(material => Cell(material, "m_id"));
            foreach (var material in materials)
            {
                // The first entity in each group supplies the code, name, spec, unit and remark
                // for the row.
                DataTable first = material.First();
                // Rows.Add fills cells by position, so the arguments must follow ColumnNames
                // order. The count is stored as text; three entities sharing one m_id give "3".
                rows.Rows.Add(Cell(first, "m_code"), Cell(first, "m_name"), Cell(first, "m_desc"), Cell(first, "m_unit_name"), material.Count().ToString(), Cell(first, "m_remark"));
            }
            // A space with no bound materials gives a table that has all its columns but no rows.
            return rows;
        }

        /// <summary>
        /// 材料数据表第一行中某列的值
        /// </summary>
        private static string Cell(DataTable material, string columnName)
        {
            // Only row 0 of the material table is read, and the column index comes from the name's
            // position in MaterialData.ColumnNames.
            return Convert.ToString(material.GetCellAt(0, Array.IndexOf(MaterialData.ColumnNames, columnName)).Value);
        }

        #endregion

        #region 插入与读写

        /// <summary>
        /// 删除原有的材料汇总表，在插入点插入新的，返回它的标识
        /// </summary>
        public static ObjectId Insert(Transaction trans, Database db, Point3d position, System.Data.DataTable rows)
        {
            BlockTableRecord space = (BlockTableRecord)trans.GetObject(db.CurrentSpaceId, OpenMode.ForRead);
            // The ids are gathered into an array before anything is deleted, so the space is not
            // being enumerated while entities are erased.
            ObjectIdCollection oldIds = new ObjectIdCollection(space.Cast<ObjectId>().Where(id => BlockReferenceType.IsSummaryTableBlockRef(trans, id)).ToArray());
            AcadDelete.DeleteEntitysInDatabase(trans, db, oldIds);

            AcadLayer.CreateNewLayer(trans, db, LayerName);
            // The block table is opened for write because a block definition may have to be added
            // to it.
            BlockTable blockTable = (BlockTable)trans.GetObject(db.BlockTableId, OpenMode.ForWrite);
            // The block definition is created empty only once and then reused; WriteRows replaces
            // its contents each time.
            if (!blockTable.Has(LayerName))
            {
                BlockTableRecord blockTableRecord = new BlockTableRecord { Name = LayerName };
                blockTable.Add(blockTableRecord);
                trans.AddNewlyCreatedDBObject(blockTableRecord, true);
            }

            BlockReference blockReference = new BlockReference(position, blockTable[LayerName]);
            blockReference.Layer = LayerName;
            // The XData marks this reference as a summary table, in the same way the earlier
            // lookup identifies old ones.
            AcadXData.SetXData(trans, db, blockReference, "CylariaXData", "SummaryTable");
            ObjectId summaryTableId = AcadAddEntity.ToCurrentSpace(trans, db, blockReference);
            // The extension dictionary is created after ToCurrentSpace, once the reference belongs
            // to the database, and before WriteRows, which opens that dictionary to store the
            // rows.
            blockReference.CreateExtensionDictionary();
            WriteRows(trans, summaryTableId, rows);
            return summaryTableId;
        }

        /// <summary>
        /// 材料汇总表的各行
        /// </summary>
        public static System.Data.DataTable ReadRows(Transaction trans, ObjectId summaryTableId)
        {
            DBObject summaryTable = trans.GetObject(summaryTableId, OpenMode.ForRead);
            DBDictionary dictionary = (DBDictionary)trans.GetObject(summaryTable.ExtensionDictionary, OpenMode.ForRead);
            // Expects the extension dictionary and its DataTableKey entry that Insert and
            // WriteRows create; a reference without them cannot be read here.
            DataTable cadDataTable = (DataTable)trans.GetObject(dictionary.GetAt(DataTableKey), OpenMode.ForRead);
            System.Data.DataTable rows = NewRows();
            for (int row = 0; row < cadDataTable.NumRows; row++)
            {
                // Each CAD cell becomes a string, taken by position; the CAD columns match NewRows
                // because WriteRows appends them in ColumnNames order.
                rows.Rows.Add(Enumerable.Range(0, cadDataTable.NumColumns).Select(column => (object)Convert.ToString(cadDataTable.GetCellAt(row, column).Value)).ToArray());
            }
            return rows;
        }

        /// <summary>
        /// 把各行写入材料汇总表的数据表，并重写块中的文字
        /// </summary>
        public static void WriteRows(Transaction trans, ObjectId summaryTableId, System.Data.DataTable rows)
        {
            BlockReference summaryTable = (BlockReference)trans.GetObject(summaryTableId, OpenMode.ForWrite);

            // A fresh CAD table is built on every write, and SetAt below puts it in place of any
            // earlier one under the same key.
            DataTable cadDataTable = new DataTable();
            foreach (string columnName in ColumnNames)
            {
                cadDataTable.AppendColumn(CellType.TextString, columnName);
            }
            foreach (System.Data.DataRow row in rows.Rows)
            {
                DataCellCollection cells = new DataCellCollection();
                foreach (string columnName in ColumnNames)
                {
                    DataCell cell = new DataCell();
                    // Cells are read by column name, so the input rows must contain every name in
                    // ColumnNames, whatever other columns they carry.
                    cell.SetString(Convert.ToString(row[columnName]));
                    cells.Add(cell);
                }
                cadDataTable.AppendRow(cells, true);
            }
            DBDictionary dictionary = (DBDictionary)trans.GetObject(summaryTable.ExtensionDictionary, OpenMode.ForWrite);
            dictionary.SetAt(DataTableKey, cadDataTable);
            // The new table is registered with the transaction after SetAt so that the transaction
            // takes ownership of it.
            trans.AddNewlyCreatedDBObject(cadDataTable, true);

            //  重写块中的文字：标题、表头、各行
            BlockTableRecord blockTableRecord = (BlockTableRecord)trans.GetObject(summaryTable.BlockTableRecord, OpenMode.ForWrite);
            // Every entity in the block definition is erased first so that old text does not pile
            // up. The definition is shared by name, so any other reference to it shows the new
            // text too.
            foreach (ObjectId id in blockTableRecord)
            {
                trans.GetObject(id, OpenMode.ForWrite).Erase();
            }
            AppendText(trans, blockTableRecord, 0, 0, "材料清册");
            for (int column = 0; column < ColumnNames.Length; column++)
            {
                // x is the sum of the widths of the preceding columns: column 0 starts at 0,
                // column 2 at 30 + 40 = 70, and column 5 at 150.
                double x = ColumnWidths.Take(column).Sum();
                AppendText(trans, blockTableRecord, x, -RowHeight, ColumnHeaders[column]);
                for (int row = 0; row < rows.Rows.Count; row++)
                {
                    AppendText(trans, blockTableRecord, x, -RowHeight * (row + 2), Convert.ToString(rows.Rows[row][ColumnNames[column]]));
                }
            }
        }

        #endregion

        /// <summary>
        /// 空的汇总行表：各列为字符串
        /// </summary>
        private static System.Data.DataTable NewRows()
        {
            // Every column is a string, so the grids show and edit plain text and WriteRows can
            // copy values without conversion.
            System.Data.DataTable rows = new System.Data.DataTable(DataTableKey);
            foreach (string columnName in ColumnNames)
            {
                rows.Columns.Add(columnName, typeof(string));
            }
            return rows;
        }

        /// <summary>
        /// 在块定义中加一行文字
        /// </summary>
        private static void AppendText(Transaction trans, BlockTableRecord blockTableRecord, double x, double y, string text)
        {
            DBText dbText = new DBText();
            // The position is relative to the block origin, which Insert places at the picked
            // point.
            dbText.Position = new Point3d(x, y, 0);
            dbText.Height = TextHeight;
            dbText.TextString = text;
            dbText.Layer = LayerName;
            blockTableRecord.AppendEntity(dbText);
            trans.AddNewlyCreatedDBObject(dbText, true);
        }
    }
}
