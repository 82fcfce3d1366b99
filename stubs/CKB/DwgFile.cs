// Replacement of the maker's helper library CKB.DotNet.ZwCAD.CSharpLib.DwgFile: drawing files.
using System.IO;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;

namespace CKB.DotNet.ZwCAD.CSharpLib.DwgFile
{
    /// <summary>
    /// 图形文件
    /// </summary>
    public class AcadDwgFile
    {
        /// <summary>
        /// 把图形文件作为块定义插入数据库（块名为文件名，已有同名块时重新定义），返回块表记录
        /// </summary>
        public static ObjectId InsertDwgFileAsBlock(string dwgFilePath, Database db)
        {
            using (Database source = new Database(false, true))
            {
                source.ReadDwgFile(dwgFilePath, FileShare.Read, true, "");
                return db.Insert(Path.GetFileNameWithoutExtension(dwgFilePath), source, true);
            }
        }

        /// <summary>
        /// 打开文件：图形文件在主程序中打开，成为当前文档；其他文件（如PDF）用系统默认的程序打开
        /// </summary>
        public static void OpenDwgFile(string dwgFilePath)
        {
            if (string.Equals(Path.GetExtension(dwgFilePath), ".dwg", System.StringComparison.OrdinalIgnoreCase))
            {
                Application.DocumentManager.Open(dwgFilePath, false);
            }
            else
            {
                System.Diagnostics.Process.Start(dwgFilePath);
            }
        }
    }
}
