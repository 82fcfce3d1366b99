// Replacement of the company's web service for this repository.
using System.Data;
using MySqlConnector;

namespace WebService.Services
{
    /// <summary>
    /// 任务单：按登录信息得到用户的姓名
    /// </summary>
    public class ApproveTaskList
    {
        #region 服务方法
        /// <summary>
        /// 按用户名和密码得到用户的姓名（即任务单的参与者participant_name），没有时返回空表
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="passWord">密码</param>
        /// <returns>列NATIVE_NAME</returns>
        public static DataTable GetNativeNameByLoginInfo(string userName, string passWord)
        {
            return DatabaseHelper.Query("SELECT NATIVE_NAME FROM bridavel_def_user WHERE LOGIN_NAME = @login_name AND PASS_WORD = @pass_word",
                new MySqlParameter("@login_name", userName), new MySqlParameter("@pass_word", passWord));
        }
        #endregion 服务方法
    }
}
