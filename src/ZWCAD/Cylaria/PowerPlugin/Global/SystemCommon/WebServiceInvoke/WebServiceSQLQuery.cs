/*
 * Thin wrappers that send SQL text, and optionally a data set of parameters, to the remote
 * SQLQuery class and cast the reply to a DataTable.
 */
using System.Data;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke
{
    /// <summary>
    /// 通过WebService执行SQL查询
    /// </summary>
    public class WebServiceSQLQuery
    {
        #region 常量
        /// <summary>
        /// WebService中执行SQL的类名
        /// </summary>
        private const string SQLQueryClassName = "SQLQuery";
        #endregion 常量

        #region SQL查询
        /// <summary>
        /// 执行没有参数的SQL
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>查询结果</returns>
        public static DataTable BySQLQuery(string sql)
        {
            object[] args = { sql };
            // The string passed is the remote method's name; a reply that is not a DataTable makes
            // the cast throw, while null passes through as null.
            return (DataTable)WebServcieDynamicInvoke.InvokeWebServiceMethord(SQLQueryClassName, "BySQLQuery", args);
        }

        /// <summary>
        /// 执行带参数的SQL
        /// </summary>
        /// <param name="sql">SQL语句，参数写成@xxx</param>
        /// <param name="parameterSet">参数：名为Parameter的DataTable，列ParameterName和ParameterValue</param>
        /// <returns>查询结果</returns>
        public static DataTable BySQLQueryAndParameters(string sql, DataSet parameterSet)
        {
            object[] args = { sql, parameterSet };
            // The parameter data set travels as the second argument, after the SQL text.
            return (DataTable)WebServcieDynamicInvoke.InvokeWebServiceMethord(SQLQueryClassName, "BySQLQueryAndParameters", args);
        }
        #endregion SQL查询
    }
}
