/*
 * Registers the PLBDWL command and forwards it to
 * BatchEntityMaterialBandingCommandExecute.ToAutoCad, which does all the work.
 * CommandFlags.UsePickSet keeps any objects the user selected before starting the command
 * available as the pick-first selection.
 */
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Windows;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.BatchEntityMaterialBanding;
using MsgForm = CKB.DotNet.ZwCAD.CSharpLib.MessageForm.WarningForm;

namespace ContextMenuApplication
{
    public class BatchEntityMaterialBandingCommand
    {
        [CommandMethod("PLBDWL", CommandFlags.UsePickSet)]
        public static void BatchEntityMaterialBandingCommandExecuteToAutoCad()
        {
            ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.BatchEntityMaterialBanding.BatchEntityMaterialBandingCommandExecute.ToAutoCad();
        }
    }

}
