using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.LocalTaskListManager;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.ProfessionalCommand;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.DrawingList;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.Resource.Jpg;
using CKB.DotNet.ZwCAD.CSharpLib.DictionaryObject;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Windows;
using CKB.DotNet.CSharpLib.Debuger;
using System;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.DatabaseServices.Filters;
using System.Windows;
using System.Windows.Controls;
using ZwSoft.ZwCAD.Internal;
using Newtonsoft.Json;
using CKB.DotNet.ZwCAD.CSharpLib.Report;
using RD = ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.Resource.Dwg.ReportingService;
using CKB.DotNet.ZwCAD.CSharpLib.Dimension;
using CKB.DotNet.ZwCAD.CSharpLib.BlockReference;
using ZwSoft.ZwCAD.Runtime;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.Find;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.Helper;
using System.Windows.Forms;
using CylariaGlobal = ZWCAD.Cylaria.PowerPlugin.Global;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem.Configuration;
using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace CommandCalling
{
    /// <summary>
    /// Holds the command that opens the drawing list dialog.
    /// </summary>
    public class DrawingListCommands
    {
        //开启图纸目录对话框
        [CommandMethod("TZML")]
        public void TZML()
        {
            DrawingListForm form = new DrawingListForm();

            // A modal dialog blocks the command until the form closes, so disposing it afterwards
            // is safe from reuse.
            Application.ShowModalDialog(System.IntPtr.Zero, form, false);

            form.Dispose();
        }
    }
}
