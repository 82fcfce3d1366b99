// Replacement of the maker's helper library CKB.DotNet.CSharpLib.DesignPattern: one live instance per type.
using System.Windows.Forms;

namespace CKB.DotNet.CSharpLib.DesignPattern
{
    /// <summary>
    /// 泛型单例：窗体释放后再取时新建一个
    /// </summary>
    public class GenericSingleton<T> where T : new()
    {
        private static T instance;

        public static T CreateInstrance()
        {
            Control control = instance as Control;
            if (instance == null || (control != null && control.IsDisposed))
            {
                instance = new T();
            }
            return instance;
        }
    }
}
