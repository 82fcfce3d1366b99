/*
 * Collects the IDs of every model-space entity that BlockReferenceType.IsBlockRef accepts for a
 * layer and CylariaXData value, either inside its own short transaction or inside one the caller
 * already holds.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.DatabaseBlockReference;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.Find
{
    /// <summary>
    /// 在数据库中查找块参照
    /// </summary>
    public class FindBlockReferencesInDatabase
    {
        /// <summary>
        /// 模型空间中在给定图层上、扩展数据CylariaXData为给定值的块参照
        /// </summary>
        public static ObjectIdCollection ByDatabase(Database db, string layerName, string xdataValue)
        {
            // The transaction only reads and ends without a commit; the returned IDs stay usable
            // after it is disposed.
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                return ByTransaction(trans, db, layerName, xdataValue);
            }
        }

        /// <summary>
        /// 同上，在已开启的事务中查找
        /// </summary>
        internal static ObjectIdCollection ByTransaction(Transaction trans, Database db, string layerName, string xdataValue)
        {
            ObjectIdCollection ids = new ObjectIdCollection();
            // Only model space is scanned; block references in paper-space layouts are never
            // returned.
            BlockTableRecord modelSpace = (BlockTableRecord)trans.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);
            foreach (ObjectId id in modelSpace)
            {
                if (BlockReferenceType.IsBlockRef(trans, id, layerName, xdataValue))
                {
                    ids.Add(id);
                }
            }
            // The collection is empty when nothing matches.
            return ids;
        }
    }
}
