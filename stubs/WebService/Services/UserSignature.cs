// Replacement of the company's web service for this repository.
using System;
using System.Data;
using MySqlConnector;

namespace WebService.Services
{
    /// <summary>
    /// 用户的电子签名
    /// </summary>
    public class UserSignature
    {
        #region 服务方法
        /// <summary>
        /// 得到用户的电子签名图片
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns>签名图片的二进制流，没有时为null</returns>
        public static byte[] GetFileBytes(int userId)
        {
            DataTable signatureTable = DatabaseHelper.Query("SELECT SIGNATURE_CONTENT FROM bridavel_def_user WHERE USER_ID = @user_id",
                new MySqlParameter("@user_id", userId));
            if (signatureTable.Rows.Count == 0 || signatureTable.Rows[0][0] is DBNull)
            {
                return null;
            }
            return (byte[])signatureTable.Rows[0][0];
        }
        #endregion 服务方法
    }
}
