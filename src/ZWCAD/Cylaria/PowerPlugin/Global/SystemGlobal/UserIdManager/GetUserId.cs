/*
 * Gets the current user's ID. It reads the saved login from the local login file, decrypts the
 * user name and password with the login key, and asks the Login web service to check them. Zero
 * means there is no saved login or no user matched.
 */
using System.Data;
using CKB.DotNet.CSharpLib.CryptionHandler;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.UserIdManager
{
    /// <summary>
    /// 当前用户的ID
    /// </summary>
    public class GetUserId
    {
        /// <summary>
        /// 本地登录文件中保存的用户的ID；没有登录或用户无效时为0
        /// </summary>
        public static int ByLocalLoginFile()
        {
            string userName = string.Empty;
            string passWord = string.Empty;
            LoginConfig.ReadLoginXml(ref userName, ref passWord);
            if (string.IsNullOrEmpty(userName))
            {
                return 0;
            }
            object[] parameters = { DESCryption.Decrypt(userName, LoginConfig.GetCryptKey()), DESCryption.Decrypt(passWord, LoginConfig.GetCryptKey()) };
            DataTable userTable = (DataTable)WebServcieDynamicInvoke.InvokeWebServiceMethord("Login", "CheckUserNameAndPassWord", parameters);
            // Only the first row's USER_ID is used.
            return userTable == null || userTable.Rows.Count == 0 ? 0 : System.Convert.ToInt32(userTable.Rows[0]["USER_ID"]);
        }
    }
}
