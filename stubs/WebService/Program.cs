// Replacement of the company's web service for this repository.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;

namespace WebService
{
    /// <summary>
    /// WebService的替代程序：在127.0.0.1上用HttpListener接收 POST /类名/方法名，
    /// 调用WebService.Services命名空间中同名类的同名公共静态方法
    /// 用法：mono WebService.exe [端口，默认8731] [数据库连接字符串，默认取环境变量WEBSERVICE_CONNECTION_STRING]
    /// </summary>
    internal class Program
    {
        #region 常量
        /// <summary>
        /// 默认端口
        /// </summary>
        private const int DefaultPort = 8731;

        /// <summary>
        /// 默认的数据库连接字符串，与start-services.sh一致
        /// </summary>
        private const string DefaultConnectionString = "Server=127.0.0.1;Port=3307;User ID=root;Database=dbo;GuidFormat=None";

        /// <summary>
        /// 服务类所在的命名空间
        /// </summary>
        private const string ServiceNamespace = "WebService.Services";
        #endregion 常量

        #region 主程序
        /// <summary>
        /// 启动监听，逐个处理请求
        /// </summary>
        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : DefaultPort;
            DatabaseHelper.ConnectionString = args.Length > 1 ? args[1]
                : Environment.GetEnvironmentVariable("WEBSERVICE_CONNECTION_STRING") ?? DefaultConnectionString;

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("WebService listening on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HandleRequest(listener.GetContext());
            }
        }
        #endregion 主程序

        #region 处理请求
        /// <summary>
        /// 处理一个请求：读参数，调用方法，写结果；出错时以500应答Error节点
        /// </summary>
        private static void HandleRequest(HttpListenerContext context)
        {
            string rootName = "Result";
            object result;
            try
            {
                string[] pathParts = context.Request.Url.AbsolutePath.Trim('/').Split('/');
                if (context.Request.HttpMethod != "POST" || pathParts.Length != 2)
                {
                    throw new ArgumentException("应为 POST /类名/方法名:" + context.Request.Url.AbsolutePath);
                }
                byte[] requestData;
                using (MemoryStream requestStream = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(requestStream);
                    requestData = requestStream.ToArray();
                }
                string requestRootName;
                object[] args = WebServiceProtocol.Read(requestData, out requestRootName);
                result = Invoke(pathParts[0], pathParts[1], args);
            }
            catch (Exception ex)
            {
                Exception error = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                Console.Error.WriteLine(context.Request.Url.AbsolutePath + ": " + error);
                rootName = "Error";
                result = error.Message;
                context.Response.StatusCode = 500;
            }

            try
            {
                byte[] responseData = WebServiceProtocol.Write(rootName, new object[] { result });
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = responseData.Length;
                context.Response.OutputStream.Write(responseData, 0, responseData.Length);
                context.Response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(context.Request.Url.AbsolutePath + ": " + ex);
                context.Response.Abort();
            }
        }

        /// <summary>
        /// 调用服务类的方法，参数按方法参数的类型转换
        /// </summary>
        private static object Invoke(string className, string methodName, object[] args)
        {
            Type serviceType = typeof(Program).Assembly.GetType(ServiceNamespace + "." + className);
            MethodInfo method = serviceType == null ? null : serviceType.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            if (method == null || !serviceType.IsPublic)
            {
                throw new MissingMethodException("没有方法 " + className + "." + methodName + "(" + args.Length + "个参数)");
            }
            ParameterInfo[] parameters = method.GetParameters();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] != null && !parameters[i].ParameterType.IsInstanceOfType(args[i]))
                {
                    args[i] = Convert.ChangeType(args[i], parameters[i].ParameterType, CultureInfo.InvariantCulture);
                }
            }
            return method.Invoke(null, args);
        }
        #endregion 处理请求
    }
}
