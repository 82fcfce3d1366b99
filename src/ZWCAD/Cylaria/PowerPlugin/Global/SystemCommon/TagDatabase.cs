/*
 * Fetches a task list's title-block fields from the server's head table, filtered on the same four
 * keys as LocalTaskListDatabase. The query is sent with named parameters through
 * WebServiceSQLQuery.
 */
using System.Data;
using System.Text;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon
{
    /// <summary>
    /// 图签信息的数据库查询
    /// </summary>
    public class TagDatabase
    {
        /// <summary>
        /// 任务单的项目编号、项目名称、版本、设计阶段与专业代码
        /// </summary>
        public static DataTable GetTagInfoDataTable(string danJuBianHao, string xiangMuBianHao, string xiangMuZhangHao, string xiangMuMingCheng)
        {
            StringBuilder sqlStringBuilder = new StringBuilder();
            sqlStringBuilder.Append("SELECT project_no, project_name, project_version, phase, specialty_code");
            sqlStringBuilder.Append(" FROM bridavel_ps_sj_head");
            sqlStringBuilder.Append(" WHERE dj_no = @my_dj_no");
            sqlStringBuilder.Append(" AND project_no = @my_project_no");
            sqlStringBuilder.Append(" AND project_code = @my_project_code");
            sqlStringBuilder.Append(" AND project_name = @my_project_name");

            // The parameter names must match the @ placeholders in the query text exactly.
            DataTable parameterBaseTable = new DataTable("Parameter");
            parameterBaseTable.Columns.Add("ParameterName", typeof(string));
            parameterBaseTable.Columns.Add("ParameterValue", typeof(object));
            parameterBaseTable.Rows.Add("@my_dj_no", danJuBianHao);
            parameterBaseTable.Rows.Add("@my_project_no", xiangMuBianHao);
            parameterBaseTable.Rows.Add("@my_project_code", xiangMuZhangHao);
            parameterBaseTable.Rows.Add("@my_project_name", xiangMuMingCheng);
            DataSet parameterSet = new DataSet();
            parameterSet.Tables.Add(parameterBaseTable);

            // The table is returned as received: no rows when nothing matches, and more than one
            // if the keys are duplicated.
            return WebServiceSQLQuery.BySQLQueryAndParameters(sqlStringBuilder.ToString(), parameterSet);
        }
    }
}
