/*
 * Registers the CKSYSJ command. It opens the watermark table test form as a modal dialog over the
 * CAD window and disposes of the form once the user closes it. Any exception is shown as full text
 * in a message box.
 */
using System;
using System.Windows.Forms;

using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.EditorInput;

using ZWCAD.Cylaria.PowerPlugin.SystemFunction.Test;

namespace CommandCalling
{
    /// <summary>
    /// 测试数据库水印信息窗体类 
    /// </summary>
    public class TestDatabaseWaterMarkFormCommand
    {

        /// <summary>
        /// 测试数据库水印信息窗体
        /// </summary>
        [CommandMethod("CKSYSJ")]
        public static void CKSYSJ()
        {
            try
            {
                TestDatabaseWaterMarkForm TestForm = new TestDatabaseWaterMarkForm();
                // Blocks until the user closes the form, so the Dispose call below runs only after
                // the dialog is gone.
                ZwSoft.ZwCAD.ApplicationServices.Application.ShowModalDialog(IntPtr.Zero, TestForm, false);
                TestForm.Dispose();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
