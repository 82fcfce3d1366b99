/*
 * Gives the paths of the login form's images and reads or writes LoginConfig.xml, which holds the
 * encrypted user name and password and the key for them. Every method loads the file anew. A
 * caller that reads the credentials and then the key twice, as the work list command does, loads
 * the file three times.
 */
using System.IO;
using System.Xml;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem
{
    /// <summary>
    /// 登录窗体的配置：Settings文件夹中的Login文件夹放背景图和图标，
    /// LoginConfig.xml保存加密后的用户名和密码，及加密用的密钥
    /// </summary>
    public static class LoginConfig
    {
        #region 图片

        /// <summary>
        /// 登录窗体背景图的路径
        /// </summary>
        public static string GetLoginBackGroundImagePath()
        {
            // Both images sit in a Login subfolder of Settings.
            return Path.Combine(PowerSystemFolder.GetSettingsFolderPath(), "Login", "LoginBackGround.png");
        }

        /// <summary>
        /// 登录窗体CAD图标的路径
        /// </summary>
        public static string GetLoginCadIcoPath()
        {
            return Path.Combine(PowerSystemFolder.GetSettingsFolderPath(), "Login", "LoginCadIco.png");
        }

        #endregion

        #region 登录信息

        /// <summary>
        /// 设置文件的路径
        /// </summary>
        private static string GetLoginConfigFilePath()
        {
            return Path.Combine(PowerSystemFolder.GetSettingsFolderPath(), "LoginConfig.xml");
        }

        /// <summary>
        /// 读取保存的用户名和密码（加密后的，没有登录过时为空）
        /// </summary>
        /// <param name="userName">加密后的用户名</param>
        /// <param name="passWord">加密后的密码</param>
        public static void ReadLoginXml(ref string userName, ref string passWord)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(GetLoginConfigFilePath());
            // Values come back exactly as stored, still encrypted, and the incoming values of the
            // ref arguments are overwritten. An empty element gives an empty string, which the
            // work list command takes as not logged in.
            userName = xmlDocument.SelectSingleNode("/LoginConfig/UserName").InnerText;
            passWord = xmlDocument.SelectSingleNode("/LoginConfig/PassWord").InnerText;
        }

        /// <summary>
        /// 保存用户名和密码（加密后的）
        /// </summary>
        /// <param name="userName">加密后的用户名</param>
        /// <param name="passWord">加密后的密码</param>
        public static void WriteLoginXml(string userName, string passWord)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(GetLoginConfigFilePath());
            // Nothing is encrypted here; callers must pass already-encrypted text.
            xmlDocument.SelectSingleNode("/LoginConfig/UserName").InnerText = userName;
            xmlDocument.SelectSingleNode("/LoginConfig/PassWord").InnerText = passWord;
            xmlDocument.Save(GetLoginConfigFilePath());
        }

        /// <summary>
        /// 加密用户名和密码的密钥（8个字符）
        /// </summary>
        public static string GetCryptKey()
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(GetLoginConfigFilePath());
            // The key is stored as plain text in the same file as the values it encrypts.
            return xmlDocument.SelectSingleNode("/LoginConfig/CryptKey").InnerText;
        }

        #endregion
    }
}
