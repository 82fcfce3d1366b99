// Replacement of the company's web service for this repository.
using System.Data;
using MySqlConnector;

namespace WebService
{
    /// <summary>
    /// 访问MariaDB中dbo数据库的帮助类
    /// </summary>
    internal static class DatabaseHelper
    {
        #region 连接
        /// <summary>
        /// 数据库连接字符串，由Program设置
        /// </summary>
        public static string ConnectionString { get; set; }
        #endregion 连接

        #region 执行SQL
        /// <summary>
        /// 执行SQL并返回结果，列的类型按数据库的列类型（BLOB为byte[]）
        /// </summary>
        /// <param name="sql">SQL语句，参数写成@xxx</param>
        /// <param name="parameters">SQL的参数</param>
        /// <returns>查询结果，没有结果集时为空表</returns>
        public static DataTable Query(string sql, params MySqlParameter[] parameters)
        {
            DataTable resultTable = new DataTable("Table");
            using (MySqlConnection connection = new MySqlConnection(ConnectionString))
            using (MySqlCommand command = new MySqlCommand(sql, connection))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
            {
                command.Parameters.AddRange(parameters);
                adapter.Fill(resultTable);
            }
            return resultTable;
        }

        /// <summary>
        /// 执行不返回结果的SQL
        /// </summary>
        /// <param name="sql">SQL语句，参数写成@xxx</param>
        /// <param name="parameters">SQL的参数</param>
        public static void Execute(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection connection = new MySqlConnection(ConnectionString))
            using (MySqlCommand command = new MySqlCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
        #endregion 执行SQL
    }
}
