/*
 * Implements the GZQD command, which opens the work list for the user saved by the login command.
 * It reads the encrypted name and password, decrypts both with the stored key, and asks the server
 * for that user's participant name. Only when a row comes back does it open the work list form,
 * modeless, with that name set. Any exception is caught and shown with its full text in a warning
 * form.
 */
using System;
using System.Data;
using ZwSoft.ZwCAD.Runtime;
using CKB.DotNet.CSharpLib.CryptionHandler;
using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;
using ZWCAD.Cylaria.PowerPlugin.SystemFunction.PrintTaskList;
using ZWCAD.Cylaria.PowerPlugin.SystemFunction.WorkList;

namespace CommandCalling
{
    /// <summary>
    /// 工作清单
    /// </summary>
    public class WorkListCommands
    {
        /// <summary>
        /// 打开登录用户（DL保存的用户）的工作清单
        /// </summary>
        [CommandMethod("GZQD")]
        public static void GZQD()
        {
            try
            {
                string userName = string.Empty;
                string passWord = string.Empty;
                LoginConfig.ReadLoginXml(ref userName, ref passWord);
                // An empty stored user name means nobody has logged in, so the command stops
                // before any decryption or server call.
                if (string.IsNullOrEmpty(userName))
                {
                    InformationForm.Show("没有登录，请先登录（DL）！");
                    return;
                }
                userName = DESCryption.Decrypt(userName, LoginConfig.GetCryptKey());
                passWord = DESCryption.Decrypt(passWord, LoginConfig.GetCryptKey());
                DataTable nativeNameTable = PrintTaskListStatusData.GetParticipantNameDataTable(userName, passWord);
                // A null or empty table means the server knows no participant for these
                // credentials.
                if (nativeNameTable == null || nativeNameTable.Rows.Count == 0)
                {
                    InformationForm.Show("登录信息无效，请重新登录（DL）！");
                    return;
                }
                WorkListForm form = new WorkListForm();
                // Only the first row's NATIVE_NAME is used if more rows come back.
                form.NativeName = nativeNameTable.Rows[0]["NATIVE_NAME"].ToString();
                ZwSoft.ZwCAD.ApplicationServices.Application.ShowModelessDialog(IntPtr.Zero, form, false);
            }
            catch (System.Exception ex)
            {
                WarningForm.Show("打开工作清单出错！\n" + ex.ToString());
            }
        }
    }
}
