/*
 * Reads the web service base address from WebServiceConfig.xml in the Settings folder, loading the
 * file on every call.
 */
using System.IO;
using System.Xml;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem
{
    /// <summary>
    /// WebService的配置，读取Settings文件夹中的WebServiceConfig.xml
    /// </summary>
    public class WebServiceConfig
    {
        #region 配置文件
        /// <summary>
        /// 配置文件的名称
        /// </summary>
        private const string ConfigFileName = "WebServiceConfig.xml";
        #endregion 配置文件

        #region 读取配置
        /// <summary>
        /// 得到WebService的地址，例如 http://127.0.0.1:8731/
        /// </summary>
        /// <returns>WebService的地址</returns>
        public static string GetWebServiceUrl()
        {
            string configFilePath = Path.Combine(PowerSystemFolder.GetSettingsFolderPath(), ConfigFileName);
            XmlDocument configDocument = new XmlDocument();
            configDocument.Load(configFilePath);
            XmlNode urlNode = configDocument.SelectSingleNode("/WebServiceConfig/Url");
            // A missing node raises an XmlException that names the file, instead of a null
            // reference error.
            if (urlNode == null)
            {
                throw new XmlException("配置文件缺少节点 /WebServiceConfig/Url:" + configFilePath);
            }
            // Surrounding whitespace is trimmed; a trailing slash is kept and is handled by the
            // caller that appends the class and method names.
            return urlNode.InnerText.Trim();
        }
        #endregion 读取配置
    }
}
