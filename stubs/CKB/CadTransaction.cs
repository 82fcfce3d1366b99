// Replacement of the maker's helper library CKB.DotNet.ZwCAD.CSharpLib.CadTransaction: transaction helpers.
using ZwSoft.ZwCAD.DatabaseServices;

namespace CKB.DotNet.ZwCAD.CSharpLib.CadTransaction
{
    /// <summary>
    /// 事务扩展方法
    /// </summary>
    public static class TransactionExtension
    {
        /// <summary>
        /// 提交并释放事务
        /// </summary>
        public static void CommitAndDisposed(this Transaction trans)
        {
            trans.Commit();
            trans.Dispose();
        }
    }
}
