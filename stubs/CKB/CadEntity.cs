// Replacement of the maker's helper library CKB.DotNet.ZwCAD.CSharpLib.CadEntity: adding and deleting entities.
using ZwSoft.ZwCAD.DatabaseServices;

namespace CKB.DotNet.ZwCAD.CSharpLib.CadEntity
{
    /// <summary>
    /// 添加实体
    /// </summary>
    public class AcadAddEntity
    {
        /// <summary>
        /// 把实体加入当前空间，返回它的标识
        /// </summary>
        public static ObjectId ToCurrentSpace(Transaction trans, Database db, Entity entity)
        {
            BlockTableRecord space = (BlockTableRecord)trans.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
            ObjectId id = space.AppendEntity(entity);
            trans.AddNewlyCreatedDBObject(entity, true);
            return id;
        }
    }

    /// <summary>
    /// 删除实体
    /// </summary>
    public class AcadDelete
    {
        /// <summary>
        /// 删除数据库中的这些实体
        /// </summary>
        public static void DeleteEntitysInDatabase(Transaction trans, Database db, ObjectIdCollection ids)
        {
            foreach (ObjectId id in ids)
            {
                trans.GetObject(id, OpenMode.ForWrite).Erase();
            }
        }
    }
}
