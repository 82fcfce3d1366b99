/*
 * Searches the model space of the editor's document for block references on a layer with a given
 * CylariaXData value, reusing the caller's open transaction.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.Find
{
    /// <summary>
    /// 按条件过滤图形中的实体
    /// </summary>
    public class FindEntitys
    {
        /// <summary>
        /// 编辑器所在文档中，在给定图层上、扩展数据CylariaXData为给定值的块参照
        /// </summary>
        public static ObjectIdCollection FilterBlockReferenceIdsInDatabase(Transaction trans, Editor editor, string layerName, string xdataValue)
        {
            return FindBlockReferencesInDatabase.ByTransaction(trans, editor.Document.Database, layerName, xdataValue);
        }
    }
}
