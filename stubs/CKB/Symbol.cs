// Replacement of the maker's helper library CKB.DotNet.ZwCAD.CSharpLib.Symbol: symbol tables.
using ZwSoft.ZwCAD.DatabaseServices;

namespace CKB.DotNet.ZwCAD.CSharpLib.Symbol
{
    /// <summary>
    /// 图层
    /// </summary>
    public class AcadLayer
    {
        /// <summary>
        /// 新建图层；已有该图层时不变
        /// </summary>
        public static void CreateNewLayer(Transaction trans, Database db, string layerName)
        {
            LayerTable layerTable = (LayerTable)trans.GetObject(db.LayerTableId, OpenMode.ForWrite);
            if (!layerTable.Has(layerName))
            {
                LayerTableRecord layer = new LayerTableRecord { Name = layerName };
                layerTable.Add(layer);
                trans.AddNewlyCreatedDBObject(layer, true);
            }
        }
    }
}
