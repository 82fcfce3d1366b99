/*
 * Names a standard sheet from a PDF page's width and height by comparing them, rounded, with each
 * PageSize entry in PDFPageSize.xml in either orientation.
 */
using System;
using System.IO;
using System.Xml;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem
{
    /// <summary>
    /// PDF页面尺寸的配置：Settings文件夹中的PDFPageSize.xml列出各图幅（A0～A4）以点为单位的宽和高，
    /// 图幅名称即水印参数的map_code
    /// </summary>
    public static class PDFReaderConfig
    {
        /// <summary>
        /// 页面尺寸文件的路径
        /// </summary>
        public static string GetPDFPageSizeXmlFilePath()
        {
            return Path.Combine(PowerSystemFolder.GetSettingsFolderPath(), "PDFPageSize.xml");
        }

        /// <summary>
        /// 按页面的宽和高得到图幅名称，横放竖放都可；没有对应的图幅时为空字符串
        /// </summary>
        /// <param name="pageWidth">页面宽度（点）</param>
        /// <param name="pageHeight">页面高度（点）</param>
        /// <param name="decimals">比较前宽和高保留的小数位数</param>
        /// <returns>图幅名称，例如A3</returns>
        public static string ReadPDFPageSizeNameFromXmlFile(float pageWidth, float pageHeight, int decimals)
        {
            // Math.Round rounds a midpoint to the even digit, so with decimals 0 both 841.5 and
            // 842.5 become 842.
            double width = Math.Round(pageWidth, decimals);
            double height = Math.Round(pageHeight, decimals);
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(GetPDFPageSizeXmlFilePath());
            foreach (XmlElement pageSizeElement in xmlDocument.SelectNodes("/PDFPageSize/PageSize"))
            {
                // Values are parsed with the current culture's number format and must equal the
                // rounded page sizes exactly to match.
                double sizeWidth = double.Parse(pageSizeElement.GetAttribute("Width"));
                double sizeHeight = double.Parse(pageSizeElement.GetAttribute("Height"));
                // The first matching entry wins, and a page with swapped sides, landscape or
                // portrait, matches the same entry.
                if ((width == sizeWidth && height == sizeHeight) || (width == sizeHeight && height == sizeWidth))
                {
                    return pageSizeElement.GetAttribute("Name");
                }
            }
            // A page with no match, such as a custom size, gives an empty string.
            return string.Empty;
        }
    }
}
