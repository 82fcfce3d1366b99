/*
 * Registers the TZML command, which shows DrawingListForm as a modal dialog over the ZWCAD main
 * window and disposes it once the dialog returns.
 */
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.LocalTaskListManager;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.DrawingList;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Windows;
using System;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;
using ZwSoft.ZwCAD.Runtime;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.Find;
using System.Windows.Forms;
using CylariaGlobal = ZWCAD.Cylaria.PowerPlugin.Global;
using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace CommandCalling
{
    public class DrawingListCommands
    {
        //开启图纸目录对话框
        [CommandMethod("TZML")]
        public void TZML()
        {
            DrawingListForm form = new DrawingListForm();

            Application.ShowModalDialog(System.IntPtr.Zero, form, false);

            // ShowModalDialog blocks until the user closes the form, so Dispose runs only after
            // the dialog is finished, and the command keeps no reference to it.
            form.Dispose();
        }
    }
}
