/*
 * Decides whether an entity is a block reference of a given kind by requiring both a layer name
 * and a value in its CylariaXData extended data; the two wrappers fix that pair for standard
 * drawing frames and material summary tables.
 */
using System.Linq;
using ZwSoft.ZwCAD.DatabaseServices;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.DatabaseBlockReference
{
    /// <summary>
    /// 块参照的类型：图层与扩展数据 CylariaXData 的值
    /// </summary>
    public class BlockReferenceType
    {
        /// <summary>
        /// 是否标准图框
        /// </summary>
        public static bool IsDrawingFrameBlockRef(Transaction trans, ObjectId id)
        {
            return IsBlockRef(trans, id, "标准图框", "DrawingFrame");
        }

        /// <summary>
        /// 是否材料汇总表
        /// </summary>
        public static bool IsSummaryTableBlockRef(Transaction trans, ObjectId id)
        {
            return IsBlockRef(trans, id, "材料汇总表", "SummaryTable");
        }

        /// <summary>
        /// 块参照在给定图层上，且扩展数据 CylariaXData 为给定值
        /// </summary>
        public static bool IsBlockRef(Transaction trans, ObjectId id, string layerName, string xdataValue)
        {
            // Any entity that is not a block reference comes back null from the as cast and is
            // rejected.
            BlockReference blockReference = trans.GetObject(id, OpenMode.ForRead) as BlockReference;
            if (blockReference == null || blockReference.Layer != layerName)
            {
                return false;
            }
            ResultBuffer xdata = blockReference.GetXDataForApplication("CylariaXData");
            // Skip(1) drops the buffer's first entry, the registered application name, so only the
            // data values are compared, exactly and case-sensitively.
            return xdata != null && xdata.AsArray().Skip(1).Any(value => (string)value.Value == xdataValue);
        }
    }
}
