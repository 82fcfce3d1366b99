// Replacement of the company's web service for this repository.
using System.Data;
using MySqlConnector;

namespace WebService.Services
{
    /// <summary>
    /// 登录：从用户表dbo.bridavel_def_user中查找用户
    /// </summary>
    public class Login
    {
        #region 常量
        /// <summary>
        /// 查找用户的SQL，返回匹配用户的行（不含密码和签名）
        /// </summary>
        private const string SelectUserSql = "SELECT USER_ID, LOGIN_NAME, NATIVE_NAME FROM bridavel_def_user WHERE LOGIN_NAME = @login_name";
        #endregion 常量

        #region 服务方法
        /// <summary>
        /// 按用户名查找用户，没有时返回空表
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <returns>匹配用户的行</returns>
        public static DataTable CheckUserName(string userName)
        {
            return DatabaseHelper.Query(SelectUserSql, new MySqlParameter("@login_name", userName));
        }

        /// <summary>
        /// 按用户名和密码查找用户，没有时返回空表
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="passWord">密码</param>
        /// <returns>匹配用户的行</returns>
        public static DataTable CheckUserNameAndPassWord(string userName, string passWord)
        {
            return DatabaseHelper.Query(SelectUserSql + " AND PASS_WORD = @pass_word",
                new MySqlParameter("@login_name", userName), new MySqlParameter("@pass_word", passWord));
        }
        #endregion 服务方法
    }
}
