/*
 * Defines the BJCLQC command, which takes a selection of exactly one object and checks in a short
 * transaction that it is a summary-table block reference. If it is, the command opens
 * EditSummaryTableForm on that object's id as a modal dialog. Each rejected case shows a message
 * and returns without opening the form, and any exception is shown as a warning.
 */
using System;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.DatabaseBlockReference;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.EditSummaryTable;
using GlobalSystem=ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;

namespace ContextMenuApplication
{
    public class EditSummaryTableCommand                                                //定义关联菜单中的图元命令
    {
        /// <summary>
        /// UsePickSet lets GetSelection take objects that were already selected before the command
        /// started instead of prompting again.
        /// </summary>
        [CommandMethod("BJCLQC", CommandFlags.UsePickSet)]                             //编辑材料清册
        public static void EditSummaryTableCommandExecuteToAutoCad()
        {
            try
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                Editor ed = doc.Editor;

                //  选择实体.
                PromptSelectionResult prSelRes = ed.GetSelection();
                if (prSelRes.Status != PromptStatus.OK)
                {
                    InformationForm.Show("选取材料清册出错，请重新选取！");
                    return;
                }

                // More than one object is rejected here, so ids[0] below is the single selected
                // object.
                if (prSelRes.Value.Count > 1)
                {
                    InformationForm.Show("不能选择多个材料清册，请重新选取！");
                    return;
                }

                ObjectId[] ids = prSelRes.Value.GetObjectIds();

                Boolean isSummaryTable = false;

                // The transaction is used only to read the object for the check; the result is
                // copied out so the form opens after the transaction has ended.
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    if (BlockReferenceType.IsSummaryTableBlockRef(trans, ids[0]))
                    {
                        isSummaryTable = true;
                    }

                    trans.Commit();
                }

                if (!isSummaryTable)
                {
                    InformationForm.Show("选择的不是标准材料清册，请重新选取!");
                    return;
                }

                EditSummaryTableForm form = new EditSummaryTableForm();
                // The form receives only the ObjectId and must open the table itself.
                form.SummaryTableId = ids[0];

                Application.ShowModalDialog(System.IntPtr.Zero, form, false);

                form.Dispose();
            }
            catch (System.Exception ex)
            {
                WarningForm.Show("编辑材料清册出!\n" + ex.ToString());
            }
        }
    }
}
