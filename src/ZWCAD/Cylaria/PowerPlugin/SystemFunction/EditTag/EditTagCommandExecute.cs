/*
 * Runs the title-block edit. It asks for a selection and accepts exactly one object, which must be
 * a drawing-frame or summary-table block reference. It then fills EditTagForm from that block and
 * shows the form modally. One transaction spans the check, the form and the write-back; OK writes
 * and commits, and any other result discards. Exceptions are shown in a warning dialog with the
 * full exception text.
 */
using System;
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
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.EditTag
{
    class EditTagCommandExecute
    {
        /// <summary>
        /// 执行命令
        /// </summary>
        public static void ToAutoCad()
        {
            try
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                Editor ed = doc.Editor;
                PromptSelectionResult selRes = ed.GetSelection();
                if (selRes.Status != PromptStatus.OK)
                {
                    InformationForm.Show("选取图框出错，请重新选取!");
                    return;
                }
                // A selection of several objects is refused rather than editing the first one, so
                // each run changes at most one title block.
                if (selRes.Value.Count > 1)
                {
                    InformationForm.Show("不能选择多个图框，请重新选取!");
                    return;
                }
                ObjectId[] ids = selRes.Value.GetObjectIds();
                Transaction trans = db.TransactionManager.StartTransaction();
                bool flagDrawingFrame = Global.SystemCommon.DatabaseBlockReference.BlockReferenceType.IsDrawingFrameBlockRef(trans, ids[0]);
                bool flagSummaryTable = Global.SystemCommon.DatabaseBlockReference.BlockReferenceType.IsSummaryTableBlockRef(trans, ids[0]);
                if (!flagDrawingFrame && !flagSummaryTable)
                {
                    InformationForm.Show("没有选择到标准图框，请重新选取！");
                    trans.CommitAndDisposed();
                    return;
                }
                Form form = new EditTagForm();
                ZWCAD.Cylaria.PowerPlugin.SystemFunction.EditTag.EditTag.SelectSetToEditTag(trans, doc, selRes.Value, form as EditTagForm);
                // ShowModalDialog blocks until the form closes, and its result decides whether the
                // edits are kept.
                DialogResult res = Application.ShowModalDialog(IntPtr.Zero, form, false);
                if (res == DialogResult.OK)
                {
                    ZWCAD.Cylaria.PowerPlugin.SystemFunction.EditTag.EditTag.EditTagToSelectSet((form as EditTagForm), selRes.Value, trans);
                    trans.CommitAndDisposed();
                }
                else
                {
                    // Disposing without a commit aborts the transaction, so Cancel leaves the
                    // block attributes as they were.
                    trans.Dispose();
                }
                form.Dispose();
            }
            catch (System.Exception ex)
            {
                WarningForm.Show("编辑图签出错：\n" + ex.ToString());
            }

        }
    }
}
