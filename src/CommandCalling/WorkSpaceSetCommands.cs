/*
 * Registers the GZKJSZ command, which shows the workspace settings form modally through the CAD
 * host and disposes it once the dialog returns.
 */
using System;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using ZWCAD;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD;
using System.Windows.Forms;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.WorkSpaceSet;
namespace CommandCalling
{
    public class WorkSpaceSetCommands
    {
        [ZwSoft.ZwCAD.Runtime.CommandMethod("GZKJSZ")]
        public void GZKJSZ()
        {
            WorkSpaceSetForm form = new WorkSpaceSetForm();
            // 以模态方式弹出窗体
            ZwSoft.ZwCAD.ApplicationServices.Application.ShowModalDialog(new IntPtr(0), form, false);
            // ShowModalDialog has returned by this point, so the form and its controls can be
            // released before the command ends.
            form.Dispose();
        }
    }
}
