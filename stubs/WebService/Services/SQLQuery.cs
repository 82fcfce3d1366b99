// Replacement of the company's web service for this repository.
using System.Collections.Generic;
using System.Data;
using MySqlConnector;

namespace WebService.Services
{
    /// <summary>
    /// 执行插件送来的SQL，SQL原样执行
    /// </summary>
    public class SQLQuery
    {
        #region 服务方法
        /// <summary>
        /// 执行没有参数的SQL
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>查询结果</returns>
        public static DataTable BySQLQuery(string sql)
        {
            return DatabaseHelper.Query(sql);
        }

        /// <summary>
        /// 执行带参数的SQL
        /// </summary>
        /// <param name="sql">SQL语句，参数写成@xxx</param>
        /// <param name="parameterSet">参数：名为Parameter的DataTable，列ParameterName和ParameterValue</param>
        /// <returns>查询结果</returns>
        public static DataTable BySQLQueryAndParameters(string sql, DataSet parameterSet)
        {
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            DataTable parameterTable = parameterSet == null ? null : parameterSet.Tables["Parameter"];
            if (parameterTable != null)
            {
                foreach (DataRow parameterRow in parameterTable.Rows)
                {
                    parameters.Add(new MySqlParameter(parameterRow["ParameterName"].ToString(), parameterRow["ParameterValue"]));
                }
            }
            return DatabaseHelper.Query(sql, parameters.ToArray());
        }
        #endregion 服务方法
    }
}
