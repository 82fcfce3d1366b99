/*
 * Calls a server method by POSTing its arguments to the base address followed by the class and
 * method names. The arguments are serialised by WebServiceProtocol under an Arguments root, and
 * the reply is read back with the same protocol. A reply whose root is Error becomes an exception;
 * otherwise the first value is returned.
 */
using System;
using System.IO;
using System.Net;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke
{
    /// <summary>
    /// 动态调用WebService的方法：向 WebService地址/类名/方法名 POST参数，返回带类型的结果
    /// </summary>
    public class WebServcieDynamicInvoke
    {
        #region 调用WebService
        /// <summary>
        /// 调用WebService的方法
        /// </summary>
        /// <param name="className">WebService的类名，例如Login</param>
        /// <param name="methodName">方法名，例如CheckUserName</param>
        /// <param name="args">方法的参数，按方法参数的顺序</param>
        /// <returns>方法的返回值：null、string、int、bool、byte[]或DataTable等</returns>
        public static object InvokeWebServiceMethord(string className, string methodName, object[] args)
        {
            // Any trailing slash on the base address is removed so exactly one slash separates it
            // from the class name, as in base/Login/CheckUserName.
            string methodUrl = WebServiceConfig.GetWebServiceUrl().TrimEnd('/') + "/" + className + "/" + methodName;
            // Null arguments are sent as an empty list.
            byte[] requestData = WebServiceProtocol.Write("Arguments", args ?? new object[0]);
            byte[] responseData;
            using (WebClient client = new WebClient())
            {
                // 直接连接WebService，不经过代理
                client.Proxy = null;
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                try
                {
                    // Synchronous: the call blocks until the server replies.
                    responseData = client.UploadData(methodUrl, "POST", requestData);
                }
                catch (WebException ex) when (ex.Response != null)
                {
                    // 服务端出错时应答中带有Error节点
                    using (Stream errorStream = ex.Response.GetResponseStream())
                    using (MemoryStream errorData = new MemoryStream())
                    {
                        // An HTTP error that carries a body is read like a normal reply, so the
                        // server's Error message surfaces. Failures with no response, such as a
                        // refused connection, propagate unchanged.
                        errorStream.CopyTo(errorData);
                        responseData = errorData.ToArray();
                    }
                }
            }

            string rootName;
            object[] results = WebServiceProtocol.Read(responseData, out rootName);
            if (rootName == "Error")
            {
                throw new Exception("WebService调用" + className + "." + methodName + "出错:" + results[0]);
            }
            // A reply with no values gives null; values after the first are ignored.
            return results.Length > 0 ? results[0] : null;
        }
        #endregion 调用WebService
    }
}
