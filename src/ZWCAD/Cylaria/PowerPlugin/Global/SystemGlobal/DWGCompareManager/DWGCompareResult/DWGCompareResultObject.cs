/*
 * Compares each task-list drawing with the same-named drawing of the history version and writes
 * marked copies of both. ToExecute deletes old DWG results and skips designs without a history
 * counterpart. It reads both files into side databases and builds a key string for every
 * model-space entity. Each entity whose key has no partner in the other drawing moves to the
 * difference layer, and both are then saved under the current and history result subfolders. The
 * four constructor keys locate the folders and are handed on to SmartMatchWithDwgCompare, which
 * refills the grid at the end.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CKB.DotNet.CSharpLib.DirectoryHandler;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.CompareResultSmartMatchManager;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.DWGCompareResult
{
    /// <summary>
    /// 图纸比较：任务单的每张设计图与历史版本中的同名图比较，两图中在对方找不到的实体（按类型、图层、几何与文字）移到“比较差异”图层，
    /// 结果图写入比较结果文件夹的当前版本与历史版本子文件夹
    /// </summary>
    public class DWGCompareResultObject
    {
        #region 常量
        /// <summary>
        /// 标出差异实体的图层
        /// </summary>
        public const string DifferenceLayerName = "比较差异";
        #endregion 常量

        private readonly string[] keys;
        private readonly DataGridView compareDataGridView;
        private readonly CompareResultFolder folder;

        public DWGCompareResultObject(string danJuBianHao, string xiangMuBianHao, string xiangMuZhangHao, string xiangMuMingCheng, DataGridView compareDataGridView)
        {
            keys = new string[] { danJuBianHao, xiangMuBianHao, xiangMuZhangHao, xiangMuMingCheng };
            this.compareDataGridView = compareDataGridView;
            folder = new CompareResultFolder(danJuBianHao, xiangMuBianHao, xiangMuZhangHao, xiangMuMingCheng);
        }

        #region 比较
        /// <summary>
        /// 执行比较（先删除此前的比较结果），然后把结果填入图纸比较表
        /// </summary>
        public void ToExecute()
        {
            // Old results are removed first, so a drawing that has lost its history counterpart
            // leaves no earlier result file for the smart match to pick up.
            DirectoryHelper.DeleteDirectory(folder.DWGFolderPath);
            foreach (string designFilePath in CompareResultFolder.GetFiles(folder.TaskListFolderPath, "*.dwg"))
            {
                string fileName = Path.GetFileName(designFilePath);
                string historyFilePath = Path.Combine(folder.HistoryVersionFolderPath, fileName);
                // With no same-named history drawing there is nothing to compare; the design still
                // appears in the grid, because SmartMatchWithDownLoad lists every task-list
                // drawing.
                if (!File.Exists(historyFilePath))
                {
                    continue;
                }
                using (Database currentDatabase = ReadDatabase(designFilePath))
                using (Database historyDatabase = ReadDatabase(historyFilePath))
                {
                    // Both key lists are taken before either drawing is marked. A key includes the
                    // layer, so an entity already moved to the difference layer would get a new
                    // key and stop matching the other drawing.
                    List<string> currentEntityKeys = GetEntityKeys(currentDatabase);
                    List<string> historyEntityKeys = GetEntityKeys(historyDatabase);
                    // Each side is checked against the other's keys, so entities added since the
                    // history version are marked in the current result and removed ones in the
                    // history result.
                    MarkDifferentEntities(currentDatabase, historyEntityKeys);
                    MarkDifferentEntities(historyDatabase, currentEntityKeys);
                    currentDatabase.SaveAs(CompareResultFolder.GetResultFilePath(folder.DWGFolderPath, CompareResultFolder.CurrentFolderName, fileName, ".dwg"), DwgVersion.Current);
                    historyDatabase.SaveAs(CompareResultFolder.GetResultFilePath(folder.DWGFolderPath, CompareResultFolder.HistoryFolderName, fileName, ".dwg"), DwgVersion.Current);
                }
            }

            SmartMatchWithDwgCompare smartMatch = new SmartMatchWithDwgCompare(keys[0], keys[1], keys[2], keys[3]);
            smartMatch.StartMatch(compareDataGridView);
        }

        /// <summary>
        /// 读入图形文件
        /// </summary>
        private static Database ReadDatabase(string filePath)
        {
            // No default drawing is built, since ReadDwgFile fills the database, and the database
            // is not tied to an open document.
            Database database = new Database(false, true);
            database.ReadDwgFile(filePath, FileShare.Read, true, "");
            return database;
        }

        /// <summary>
        /// 模型空间每个实体的比较键
        /// </summary>
        private static List<string> GetEntityKeys(Database database)
        {
            // Keys stay in model-space order and may repeat; MarkDifferentEntities treats the list
            // as a multiset.
            List<string> entityKeys = new List<string>();
            using (Transaction trans = database.TransactionManager.StartTransaction())
            {
                BlockTableRecord modelSpace = (BlockTableRecord)trans.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(database), OpenMode.ForRead);
                foreach (ObjectId entityId in modelSpace)
                {
                    entityKeys.Add(GetEntityKey(trans, (Entity)trans.GetObject(entityId, OpenMode.ForRead)));
                }
                trans.Commit();
            }
            return entityKeys;
        }

        /// <summary>
        /// 模型空间中比较键不在另一图中的实体（按个数一一对应）移到差异图层
        /// </summary>
        private static void MarkDifferentEntities(Database database, List<string> otherEntityKeys)
        {
            // A copy, so removing matches leaves the caller's list intact. Each removal uses up
            // one partner, so duplicates match one to one. Example: current has two identical
            // lines and history has one, so the first current line removes the only history key
            // and the second line finds none and is moved.
            List<string> unmatchedKeys = new List<string>(otherEntityKeys);
            using (Transaction trans = database.TransactionManager.StartTransaction())
            {
                // Opened for write because the difference layer may have to be added; it is
                // created once per drawing and reused when already there.
                LayerTable layerTable = (LayerTable)trans.GetObject(database.LayerTableId, OpenMode.ForWrite);
                if (!layerTable.Has(DifferenceLayerName))
                {
                    LayerTableRecord layer = new LayerTableRecord();
                    layer.Name = DifferenceLayerName;
                    layerTable.Add(layer);
                    trans.AddNewlyCreatedDBObject(layer, true);
                }
                BlockTableRecord modelSpace = (BlockTableRecord)trans.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(database), OpenMode.ForRead);
                foreach (ObjectId entityId in modelSpace)
                {
                    Entity entity = (Entity)trans.GetObject(entityId, OpenMode.ForWrite);
                    // The key is computed while the entity is still on its own layer, so it is
                    // comparable with the other drawing's keys.
                    if (!unmatchedKeys.Remove(GetEntityKey(trans, entity)))
                    {
                        entity.Layer = DifferenceLayerName;
                    }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// 实体的比较键：类型、图层、几何与文字（块参照为块名、插入点、比例、旋转与属性）
        /// </summary>
        private static string GetEntityKey(Transaction trans, Entity entity)
        {
            // Every key starts with the runtime type name and the layer. Types not handled below
            // are compared by these two alone, so two circles on the same layer match whatever
            // their size.
            StringBuilder entityKey = new StringBuilder(entity.GetType().Name + "|" + entity.Layer);
            if (entity is Line)
            {
                Line line = (Line)entity;
                // Direction counts: a line from A to B and one from B to A give different keys.
                entityKey.Append("|" + line.StartPoint + line.EndPoint);
            }
            else if (entity is Polyline)
            {
                Polyline polyline = (Polyline)entity;
                for (int i = 0; i < polyline.NumberOfVertices; i++)
                {
                    // Vertices are appended in order, so the same outline started at another
                    // vertex gives a different key.
                    entityKey.Append("|" + polyline.GetPoint3dAt(i));
                }
                entityKey.Append("|" + polyline.Closed);
            }
            else if (entity is DBText)
            {
                DBText text = (DBText)entity;
                entityKey.Append("|" + text.Position + "|" + text.Height + "|" + text.TextString);
            }
            else if (entity is BlockReference)
            {
                BlockReference reference = (BlockReference)entity;
                // Block references are keyed by block name and placement, then each attribute's
                // tag and value in collection order.
                entityKey.Append("|" + reference.Name + "|" + reference.Position + "|" + reference.ScaleFactor + "|" + reference.Rotation);
                foreach (ObjectId attributeId in reference.AttributeCollection)
                {
                    AttributeReference attribute = (AttributeReference)trans.GetObject(attributeId, OpenMode.ForRead);
                    entityKey.Append("|" + attribute.Tag + "=" + attribute.TextString);
                }
            }
            return entityKey.ToString();
        }
        #endregion 比较
    }
}
