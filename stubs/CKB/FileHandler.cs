// Replacement of the maker's helper library CKB.DotNet.CSharpLib.FileHandler.
using System.IO;

namespace CKB.DotNet.CSharpLib.FileHandler
{
    /// <summary>
    /// 文件转换
    /// </summary>
    public class FileConvert
    {
        /// <summary>
        /// 读出文件的全部字节
        /// </summary>
        public static byte[] FileToBytes(string filePath)
        {
            return File.ReadAllBytes(filePath);
        }
    }
}
