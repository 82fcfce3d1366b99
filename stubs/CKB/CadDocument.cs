// Replacement of the maker's helper library CKB.DotNet.ZwCAD.CSharpLib.CadDocument.
using ZwSoft.ZwCAD.ApplicationServices;

namespace CKB.DotNet.ZwCAD.CSharpLib.CadDocument
{
    /// <summary>
    /// 文档操作
    /// </summary>
    public class AcadDocument
    {
        /// <summary>
        /// 保存并关闭文档
        /// </summary>
        public static void SaveAndCloseDocument(Document doc)
        {
            doc.CloseAndSave(doc.Name);
        }

        /// <summary>
        /// 保存并关闭全部文档
        /// </summary>
        public static void SaveAndCloseDocuments()
        {
            foreach (Document doc in Application.DocumentManager)
            {
                SaveAndCloseDocument(doc);
            }
        }
    }
}
