/*
 * Locates the company logo drawings in the Settings folder and reads or writes the chosen logo's
 * name in CompanyLogoConfig.xml, loading the file anew on every call.
 */
using System.IO;
using System.Xml;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem
{
    /// <summary>
    /// 公司LOGO的配置：Settings文件夹中的CompanyLogo文件夹每个公司一个LOGO图形，
    /// CompanyLogoConfig.xml记下选用的公司
    /// </summary>
    public static class CompanyLogoConfig
    {
        #region 文件夹与设置文件

        /// <summary>
        /// 公司LOGO图形所在的文件夹
        /// </summary>
        public static string GetCompanyLogoFolderPath()
        {
            return Path.Combine(PowerSystemFolder.GetSettingsFolderPath(), "CompanyLogo");
        }

        /// <summary>
        /// 设置文件的路径
        /// </summary>
        private static string GetCompanyLogoConfigFilePath()
        {
            return Path.Combine(PowerSystemFolder.GetSettingsFolderPath(), "CompanyLogoConfig.xml");
        }

        #endregion

        #region 选用的公司

        /// <summary>
        /// 读取选用的公司（LOGO图形的文件名，不含扩展名）
        /// </summary>
        public static string ReadActiveCompanyLogo()
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(GetCompanyLogoConfigFilePath());
            // The file and the node must both exist: Load throws for a missing file, and a missing
            // node gives null, so reading InnerText throws.
            return xmlDocument.SelectSingleNode("/CompanyLogoConfig/ActiveCompanyLogo").InnerText;
        }

        /// <summary>
        /// 保存选用的公司
        /// </summary>
        public static void WriteActiveCompanyLogo(string companyLogoName)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(GetCompanyLogoConfigFilePath());
            xmlDocument.SelectSingleNode("/CompanyLogoConfig/ActiveCompanyLogo").InnerText = companyLogoName;
            // The whole loaded document is saved back, so other nodes in the file are kept as they
            // were.
            xmlDocument.Save(GetCompanyLogoConfigFilePath());
        }

        #endregion
    }
}
