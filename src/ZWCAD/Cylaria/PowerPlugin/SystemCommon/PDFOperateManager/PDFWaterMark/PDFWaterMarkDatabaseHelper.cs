/*
 * Loads all watermark settings in one query. Each DWG_WATERMARK_PARAMETER row is joined to its
 * FS_FILE record by row_guid = instance_guid and to that file's bytes in FS_FILECONTENT, keeping
 * only files whose delete_flag is 0. The selected column names are the ones both PDF watermark
 * helpers read, with map_code as the page size key.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFOperateManager.PDFWaterMark
{
    class PDFWaterMarkDatabaseHelper
    {
        /// <summary>
        /// 从数据库得到水印参数配置
        /// </summary>
        /// <returns>从数据库中得到水印配置的参数Table</returns>
        public static DataTable GetWaterMarkParameterDataTable()
        {
            try
            {
                StringBuilder selectStringBuilder = new StringBuilder();
                selectStringBuilder.Append("SELECT ");
                selectStringBuilder.Append(" wm.rotate_range ,");
                selectStringBuilder.Append(" wm.transparent_degree , ");
                selectStringBuilder.Append(" wm.zoom_scale ,");
                selectStringBuilder.Append(" wm.watermark_position ,");
                selectStringBuilder.Append(" wm.center_flag , ");
                selectStringBuilder.Append(" wm.x_coor ,");
                selectStringBuilder.Append(" wm.y_coor , ");
                selectStringBuilder.Append(" wm.map_code , ");
                selectStringBuilder.Append(" f.file_guid , ");
                selectStringBuilder.Append(" f.file_name ,");
                selectStringBuilder.Append(" fc.file_content ");
                selectStringBuilder.Append(" FROM");
                selectStringBuilder.Append(" DWG_WATERMARK_PARAMETER wm ,");
                selectStringBuilder.Append(" FS_FILE f ,");
                selectStringBuilder.Append(" FS_FILECONTENT fc");
                selectStringBuilder.Append(" WHERE");
                selectStringBuilder.Append(" wm.row_guid = f.instance_guid");
                selectStringBuilder.Append(" AND f.file_guid = fc.file_guid");
                // The comma joins act as inner joins: a settings row with no live file or content
                // is dropped, and one with several live files appears once per file.
                selectStringBuilder.Append(" AND f.delete_flag = 0");
                string sql = selectStringBuilder.ToString();

                // There is no ORDER BY, so when rows share a map_code, which one the helpers take
                // first depends on the order the service returns.
                DataTable returnTable = WebServiceSQLQuery.BySQLQuery(sql);
                return returnTable;
            }
            catch (Exception ex)
            {
                // Unlike the signature and QR lookups, a failure here is rethrown, keeping only
                // the message.
                throw new Exception("得到数据库中配置的水印参数出错:" + ex.Message);
            }
        }
    }
}
