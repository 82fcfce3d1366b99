/*
 * Fetches a user's electronic signature image by invoking GetFileBytes on the UserSignature web
 * service, with the user id as its one argument. Any exception, including a result that is not a
 * byte array, shows a message box and returns null.
 */
using System;
using System.Windows.Forms;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFOperateManager.PDFEleSignature
{
    /// <summary>
    /// 工程师电子签字数据库操作类
    /// </summary>
    class PDFEleSignatureDatabaseHelper
    {
        /// <summary>
        /// 通过USERID 获取电子签章的里面的内容
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns>电子签名图片二进制流</returns>
        public static byte[] GetUserEleSignatureImageBytes(int userId)
        {
            try
            {
                object[] parameters = { userId };
                object result = ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke.WebServcieDynamicInvoke.InvokeWebServiceMethord("UserSignature", "GetFileBytes", parameters);
                // A null result casts to null without throwing, so it is returned with no message.
                byte[] myEleSignatureImageByte = (byte[])result;
                return myEleSignatureImageByte;
            }
            catch (Exception ex)
            {
                MessageBox.Show("WebService获取电子签名出错!\n" + ex.ToString());
                return null;
            }
        }
    }
}
