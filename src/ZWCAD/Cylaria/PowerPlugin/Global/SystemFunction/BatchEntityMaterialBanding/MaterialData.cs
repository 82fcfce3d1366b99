/*
 * Holds the material column list shared by the selection grid and the bound data, loads the whole
 * material table through the web service, and copies one material row into a CAD data table.
 * ColumnNames and ColumnHeaders are paired by index, so they must keep the same length and order.
 */
using System;
using System.Text;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.BatchEntityMaterialBanding
{
    /// <summary>
    /// 材料：数据库的材料表，及绑定在实体扩展字典中的材料数据表
    /// </summary>
    public class MaterialData
    {
        #region 常量

        /// <summary>
        /// 实体扩展字典中材料数据表的键
        /// </summary>
        public const string DataTableKey = "CylariaMaterial";

        /// <summary>
        /// 材料表的列，也是材料数据表的列
        /// </summary>
        public static readonly string[] ColumnNames = { "m_id", "m_code", "m_name", "m_desc", "m_extend_code", "m_extend_desc", "m_unit_name", "m_remark", "m_category" };

        /// <summary>
        /// 各列的标题
        /// </summary>
        public static readonly string[] ColumnHeaders = { "编号", "材料编码", "材料名称", "规格型号", "扩展编码", "扩展描述", "单位", "备注", "类别" };

        #endregion

        #region 材料表

        /// <summary>
        /// 数据库中的全部材料
        /// </summary>
        public static System.Data.DataTable GetMaterialDataTable()
        {
            StringBuilder sqlStringBuilder = new StringBuilder();
            sqlStringBuilder.Append("SELECT ");
            // The select list is built from ColumnNames, so the result columns carry exactly the
            // names used for grid headers and for the CAD table.
            sqlStringBuilder.Append(string.Join(", ", ColumnNames));
            sqlStringBuilder.Append(" FROM bridavel_def_material");
            sqlStringBuilder.Append(" ORDER BY m_id");
            return WebServiceSQLQuery.BySQLQuery(sqlStringBuilder.ToString());
        }

        #endregion

        #region 材料数据表

        /// <summary>
        /// 一种材料的材料数据表：九列一行
        /// </summary>
        public static DataTable ToCadDataTable(System.Data.DataRow material)
        {
            // Each name in ColumnNames becomes one text column and one cell; the row must have all
            // of those columns, or the indexer throws.
            DataTable cadDataTable = new DataTable();
            DataCellCollection cells = new DataCellCollection();
            foreach (string columnName in ColumnNames)
            {
                cadDataTable.AppendColumn(CellType.TextString, columnName);
                DataCell cell = new DataCell();
                // Convert.ToString turns a DBNull field into an empty string, so missing database
                // values bind as empty text.
                cell.SetString(Convert.ToString(material[columnName]));
                cells.Add(cell);
            }
            cadDataTable.AppendRow(cells, true);
            return cadDataTable;
        }

        #endregion
    }
}
