/*
 * Checks on the server whether the task-list head table holds a row matching all four task-list
 * keys. It sends a parameterised SQL query through WebServiceSQLQuery and treats any returned row
 * as a match.
 */
using System.Data;
using System.Text;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.LocalTaskListManager
{
    /// <summary>
    /// 本地任务单在数据库中的记录
    /// </summary>
    public class LocalTaskListDatabase
    {
        /// <summary>
        /// 任务单表中是否有四个键都相同的任务单
        /// </summary>
        public static bool GetTaskListFromDatabase(string danJuBianHao, string xiangMuBianHao, string xiangMuZhangHao, string xiangMuMingCheng)
        {
            // Values go in as named parameters rather than into the SQL text, so keys containing
            // quotes need no escaping.
            StringBuilder sqlStringBuilder = new StringBuilder();
            sqlStringBuilder.Append("SELECT dj_no");
            sqlStringBuilder.Append(" FROM bridavel_ps_sj_head");
            sqlStringBuilder.Append(" WHERE dj_no = @my_dj_no");
            sqlStringBuilder.Append(" AND project_no = @my_project_no");
            sqlStringBuilder.Append(" AND project_code = @my_project_code");
            sqlStringBuilder.Append(" AND project_name = @my_project_name");

            // Each row pairs a placeholder name with its value; the names must match the @
            // placeholders in the query exactly.
            DataTable parameterBaseTable = new DataTable("Parameter");
            parameterBaseTable.Columns.Add("ParameterName", typeof(string));
            parameterBaseTable.Columns.Add("ParameterValue", typeof(object));
            parameterBaseTable.Rows.Add("@my_dj_no", danJuBianHao);
            parameterBaseTable.Rows.Add("@my_project_no", xiangMuBianHao);
            parameterBaseTable.Rows.Add("@my_project_code", xiangMuZhangHao);
            parameterBaseTable.Rows.Add("@my_project_name", xiangMuMingCheng);
            DataSet parameterSet = new DataSet();
            parameterSet.Tables.Add(parameterBaseTable);

            // True for one or more rows, so duplicated task lists also count as found.
            return WebServiceSQLQuery.BySQLQueryAndParameters(sqlStringBuilder.ToString(), parameterSet).Rows.Count > 0;
        }
    }
}
