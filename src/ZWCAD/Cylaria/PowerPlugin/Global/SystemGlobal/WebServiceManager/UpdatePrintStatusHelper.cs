/*
 * Sets wait_print_flag to 0 on the bridavel_ps_sj_head row whose dj_no equals the given number,
 * and sends the statement with its parameters through WebServiceSQLQuery.BySQLQueryAndParameters.
 */
using System.Data;
using System.Text;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.WebServiceManager
{
    /// <summary>
    /// 任务单的打印状态
    /// </summary>
    public class UpdatePrintStatusHelper
    {
        /// <summary>
        /// 把任务单标为已打印（不再是待转PDF：wait_print_flag = -1）
        /// </summary>
        public static void UpdatePrintStatus(string danJuBianHao)
        {
            StringBuilder sqlStringBuilder = new StringBuilder();
            sqlStringBuilder.Append("UPDATE bridavel_ps_sj_head");
            sqlStringBuilder.Append(" SET wait_print_flag = 0");
            sqlStringBuilder.Append(" WHERE dj_no = @my_dj_no");

            // Parameters go in a DataSet holding a table named Parameter, one name/value row per
            // parameter; the name @my_dj_no must match the placeholder in the WHERE clause.
            DataTable parameterBaseTable = new DataTable("Parameter");
            parameterBaseTable.Columns.Add("ParameterName", typeof(string));
            parameterBaseTable.Columns.Add("ParameterValue", typeof(object));
            parameterBaseTable.Rows.Add("@my_dj_no", danJuBianHao);
            DataSet parameterSet = new DataSet();
            parameterSet.Tables.Add(parameterBaseTable);

            WebServiceSQLQuery.BySQLQueryAndParameters(sqlStringBuilder.ToString(), parameterSet);
        }
    }
}
