/*
 * Registers the CAD command DL, which opens the WPF login window with ShowDialog and so blocks the
 * command until the user closes that window.
 */
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using ZWCAD;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD;
using System.Windows;
using ZWCAD.Cylaria.PowerPlugin.SystemFunction.WPFLogin;

namespace CommandCalling
{
    public class WPFLoginCommands
    {
        [ZwSoft.ZwCAD.Runtime.CommandMethod("DL")]
        public static void DL()
        {
            //打开登陆界面
            WPFLoginWindow win = new WPFLoginWindow();
            win.ShowDialog();
        }
    }
}
