// Replacement of the maker's helper library CKB.DotNet.ZwCAD.CSharpLib.Extention: extended data.
using ZwSoft.ZwCAD.DatabaseServices;

namespace CKB.DotNet.ZwCAD.CSharpLib.Extention
{
    /// <summary>
    /// 扩展数据
    /// </summary>
    public class AcadXData
    {
        /// <summary>
        /// 把实体在应用名下的扩展数据设为一个字符串
        /// </summary>
        public static void SetXData(Transaction trans, Database db, Entity entity, string applicationName, string value)
        {
            entity.XData = new ResultBuffer(
                new TypedValue((int)DxfCode.ExtendedDataRegAppName, applicationName),
                new TypedValue((int)DxfCode.ExtendedDataAsciiString, value));
        }
    }
}
