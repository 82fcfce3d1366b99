// Replacement of the maker's helper library CKB.DotNet.CSharpLib.DirectoryHandler.
using System.IO;

namespace CKB.DotNet.CSharpLib.DirectoryHandler
{
    /// <summary>
    /// 文件夹操作
    /// </summary>
    public class DirectoryHelper
    {
        /// <summary>
        /// 删除文件夹及其中的全部文件；文件夹不存在时不做任何事
        /// </summary>
        public static void DeleteDirectory(string folderPath)
        {
            if (Directory.Exists(folderPath))
            {
                Directory.Delete(folderPath, true);
            }
        }
    }
}
