/*
 * Runs two remote login checks. Each method passes the "Login" class name, a method name and a
 * parameter array to the shared dynamic web-service invoker, then casts the returned object to a
 * DataTable. Any exception, from the call or from the cast, is caught and turned into a null
 * return. Callers must therefore test for null before reading rows.
 */
using System;
using System.Windows;
using System.Data;
using System.Windows.Interop;

namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.WPFLogin
{
    internal class LoginData
    {
        /// <summary>
        /// 通过ＷebService远程调用，判断用户名是否存在,NULL表示没有结果，详情看存储
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public static DataTable GetDataTableByUserName(string userName)
        {
            DataTable resultTable = new DataTable();
            try
            {
                string webSericeClassName = "Login";
                string methordName = "CheckUserName";
                object[] methordParas = { userName };

                object tempResult = Global.SystemCommon.WebServiceInvoke.WebServcieDynamicInvoke.InvokeWebServiceMethord(webSericeClassName, methordName, methordParas);

                // A null result from the invoker casts to null without throwing, so null also
                // comes back when the service returns nothing. A result that is not a DataTable
                // throws InvalidCastException, which the catch turns into null.
                resultTable = (DataTable)tempResult;
                return resultTable;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// 通过ＷebService远程调用，判断用户名密码是否存在,NULL表示没有结果，详情看存储
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <returns></returns>
        public static DataTable GetDataTableByUserNameAndPassWord(string userName, string passWord)
        {
            DataTable resultTable = new DataTable();
            try
            {
                string webSericeClassName = "Login";
                string methordName = "CheckUserNameAndPassWord";
                object[] methordParas = { userName, passWord };

                object tempResult = Global.SystemCommon.WebServiceInvoke.WebServcieDynamicInvoke.InvokeWebServiceMethord(webSericeClassName, methordName, methordParas);

                resultTable = (DataTable)tempResult;
                return resultTable;
            }
            catch (Exception)
            {
                return null;
            }
        }

    }
}
