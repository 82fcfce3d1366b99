/*
 * Registers the TDHCS command. It shows the drag-and-drop row reordering test form modally inside
 * the CAD application and releases the form after the dialog closes. The text of any exception is
 * reported in a message box.
 */
using System;
using System.Windows.Forms;

using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.EditorInput;

using  ZWCAD.Cylaria.PowerPlugin.SystemFunction.Test;

namespace CommandCalling
{
    /// <summary>
    /// 测试 拖拽排序列表窗体
    /// </summary>
    public class TestDragAndDropRowRecorderCommand
    {
        /// <summary>
        /// 测试 拖拽排序列表案例  
        /// </summary>
        [CommandMethod("TDHCS")]
        static public void Test()
        {
            try
            {
                DragAndDropRowRecorderForm TestForm = new DragAndDropRowRecorderForm();
                // Returns only when the form is closed, so the form is disposed after use rather
                // than while it is still shown.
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
