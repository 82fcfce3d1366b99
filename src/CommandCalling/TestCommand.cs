/*
 * Registers the Test command, which opens TestForm modally through the host's ShowModalDialog. The
 * command is blocked until the form closes, after which the form is disposed.
 */
using System;
using System.Windows.Forms;

using Newtonsoft.Json;

using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;

using ZWCAD.Cylaria.PowerPlugin.SystemFunction.Test;



namespace CommandCalling
{
    public class TestCommand
    {
        [CommandMethod("Test")]
        public static void Test()
        {
            TestForm tesForm = new TestForm();

            ZwSoft.ZwCAD.ApplicationServices.Application.ShowModalDialog(System.IntPtr.Zero, tesForm,false);
			// In WinForms a form shown modally is only hidden when closed, not disposed, so it is
			// disposed explicitly here.
			tesForm.Dispose();
            
            try
            {
               
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
