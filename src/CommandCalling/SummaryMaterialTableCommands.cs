/*
 * Defines the CLQC command, which opens a material summary dialog for the task list tied to the
 * active drawing. It takes the task-list folder name from the document, splits it into four
 * fields, and asks LocalTaskListDatabase to fetch that task list. Only when the fetch succeeds
 * does it copy the four fields onto the dialog and show it modeless. A failed fetch shows an
 * information message, and any exception shows a warning with only the exception message.
 */
using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;
using System;
using System.Windows.Forms;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.LocalTaskListManager;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.SummaryMaterialTable;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace CommandCalling {
    /// <summary>
    /// 材料清册命令
    /// </summary>
    public class SummaryMaterialTableCommands {
        /// <summary>
        /// Unlike the DTCS commands, this handler is an instance method.
        /// </summary>
        [ CommandMethod( "CLQC" ) ]
        public void CLQC() {
            try {
                // 获取当前文档
                Document doc = Application.DocumentManager.MdiActiveDocument;
                // 文档数据库
                ZwSoft.ZwCAD.DatabaseServices.Database docDB = doc.Database;
                // 编辑器
                Editor edit = doc.Editor;

                //获取任务单所在文件夹名
                string taskListFileFolder = LocalTaskListHelper.GetTaskListFolderName( doc );

                //声明变量用于记录任务单信息
                string danJuBianHao = string.Empty;
                // All four start empty and are filled only through the ref arguments below; any
                // that the split leaves unset reach the database call as empty strings.
                string xiangMuBianHao = string.Empty;
                string xiangMuZhangHao = string.Empty;
                string xiangMuMingCheng = string.Empty;

                LocalTaskListHelper.SplitTaskListFolderName(
                                            taskListFileFolder ,
                                            ref danJuBianHao ,
                                            ref xiangMuBianHao ,
                                            ref xiangMuZhangHao ,
                                            ref xiangMuMingCheng );

                // The four fields go in the same order they were split; the dialog appears only
                // when this returns true.
                bool success = LocalTaskListDatabase.GetTaskListFromDatabase( danJuBianHao , xiangMuBianHao , xiangMuZhangHao , xiangMuMingCheng );

                if(success) {
                    // The form comes from GenericSingleton's CreateInstrance rather than new, and
                    // its four properties are set on every run before it is shown.
                    SummaryMaterialTableForm myDialog = CKB.DotNet.CSharpLib.DesignPattern.GenericSingleton<SummaryMaterialTableForm>.CreateInstrance();
                    myDialog.StartPosition = FormStartPosition.CenterScreen;
                    myDialog.DanJuBianHao = danJuBianHao;
                    myDialog.XiangMuBianHao = xiangMuBianHao;
                    myDialog.XiangMuZhangHao = xiangMuZhangHao;
                    myDialog.XiangMuMingCheng = xiangMuMingCheng;
                    // Shown modeless with a zero owner handle, so the command returns while the
                    // dialog stays open.
                    Application.ShowModelessDialog( System.IntPtr.Zero , myDialog , false );
                    // Activate and a Normal window state bring the dialog forward and undo a
                    // minimized state.
                    myDialog.Activate();
                    myDialog.WindowState = FormWindowState.Normal;
                } else {
                    InformationForm.Show( "不能获取任务单信息！请检查文档后重试！" );
                }
            } catch(System.Exception ex) {
                // Only ex.Message is shown here, not the stack trace.
                WarningForm.Show( "材料清册出错!\n" + ex.Message );
            }
        }
    }
}
