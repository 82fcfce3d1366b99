// Replacement of the maker's helper library CKB.DotNet.ZwCAD.CSharpLib.MessageForm: message dialogs.
using System.Windows.Forms;

namespace CKB.DotNet.ZwCAD.CSharpLib.MessageForm
{
    /// <summary>
    /// 信息提示框
    /// </summary>
    public class InformationForm
    {
        public static void Show(string message)
        {
            MessageBox.Show(message, "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// 警告提示框
    /// </summary>
    public class WarningForm
    {
        public static void Show(string message)
        {
            MessageBox.Show(message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// 错误提示框
    /// </summary>
    public class ErrorForm
    {
        public static void Show(string message)
        {
            MessageBox.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
