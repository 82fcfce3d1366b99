/*
 * Registers the TZFM command, which shows a DrawingCoverForm modally and disposes it afterwards.
 */
using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;
using System;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Runtime;
using ZWCAD.Cylaria.PowerPlugin.SystemFunction.DrawingCover;

namespace CommandCalling
{
    public class DrawingCoverCommands
    {
        [CommandMethod("TZFM")]
        public void TZFM()
        {
            //弹出图纸封面的窗体
            DrawingCoverForm batchAddDrawingCoverForm = new DrawingCoverForm();
            // Blocks until the user closes the form, so Dispose below runs only after the dialog
            // is finished.
            Application.ShowModalDialog(System.IntPtr.Zero, batchAddDrawingCoverForm, false);
            batchAddDrawingCoverForm.Dispose();
        }
    }
}
