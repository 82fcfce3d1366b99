/*
 * Queries one user's name, mobile, site phone, extension, fax and personal email from
 * dbo.bridavel_def_user through WebServiceSQLQuery.BySQLQueryAndParameters. The query's
 * placeholders are bound by a DataSet holding one table named Parameter, with a ParameterName and
 * a ParameterValue column and one row per placeholder.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFOperateManager.PDFQRCode
{
    /// <summary>
    /// 获取二维码数据库操作类
    /// </summary>
    class PDFQRCodeDatabaseHelper
    {
        /// <summary>
        /// 获取二维码信息的方法：姓名+手机号+办公电话+分机号+传真+邮箱
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns>DataTable</returns>
        public static DataTable  GetQRCodeDataTable(string userId)
        {
            try
            {
                StringBuilder sqlStringBuilder = new StringBuilder();
                sqlStringBuilder.Append("SELECT ");
                sqlStringBuilder.Append(" NATIVE_NAME ,");
                sqlStringBuilder.Append(" v_OFFICE_MOBILE ,");
                sqlStringBuilder.Append(" site_phone ,");
                sqlStringBuilder.Append(" V_PHONE_EXT ,");
                sqlStringBuilder.Append(" FAX ,");
                sqlStringBuilder.Append(" PERSONAL_EMAIL");
                sqlStringBuilder.Append(" FROM");
                sqlStringBuilder.Append(" dbo.bridavel_def_user");
                sqlStringBuilder.Append(" WHERE");
                sqlStringBuilder.Append(" USER_ID = @MY_USER_ID");
                string sql = sqlStringBuilder.ToString();

                DataTable parameterBaseTable = new DataTable("Parameter");
                parameterBaseTable.Columns.Add("ParameterName", typeof(string));
                parameterBaseTable.Columns.Add("ParameterValue", typeof(object));
                // The row's name must match the @MY_USER_ID placeholder exactly; the id travels as
                // a bound value, not as part of the SQL text.
                parameterBaseTable.Rows.Add("@MY_USER_ID", userId);

                DataSet parameterSet = new DataSet();
                parameterSet.Tables.Add(parameterBaseTable);
                DataTable resultTable = WebServiceSQLQuery.BySQLQueryAndParameters(sql, parameterSet);
                return resultTable;
            }
            catch (Exception )
            {
                // The exception is dropped without a message, so a failure reaches callers only as
                // a null table.
                return null;
            }
        }
    }
}
