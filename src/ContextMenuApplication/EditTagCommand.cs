/*
 * Registers the BJTQ command, which accepts a pick-first selection, and passes all work to
 * EditTagCommandExecute.ToAutoCad, so the typed command and the block context menu share one path.
 */
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Windows;
using ZwSoft.ZwCAD.ApplicationServices;
using System.Windows.Forms;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon;
using CKB.DotNet.ZwCAD.CSharpLib.CadTransaction;
using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;

namespace ContextMenuApplication
{
    public class EditTagCommand
    {
        [CommandMethod("BJTQ", CommandFlags.UsePickSet)]
        public static void EditTagCommandExecuteToAutoCad()
        {
            ZWCAD.Cylaria.PowerPlugin.SystemFunction.EditTag.EditTagCommandExecute.ToAutoCad();
        }
    }
}
