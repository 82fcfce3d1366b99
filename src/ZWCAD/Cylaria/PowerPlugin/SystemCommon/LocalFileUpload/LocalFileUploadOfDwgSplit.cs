/*
 * Uploads a list of local split-drawing files to the web service under one danJuBianHao and
 * reports progress to a ProgressForm. UploadBackground first calls DeleteUploadedFile, which
 * invokes the Upload service's StartUploadSplitDWG method for that number, and then sends the
 * files. Each file that exists goes through UploadDWGSplitFile as its name, extension and full
 * byte content, with folder id 10. Both methods replace any failure with a new Exception that
 * holds only a Chinese prefix and the inner message.
 */
using CKB.CSharpLib.ProgressHandler;
using CKB.DotNet.CSharpLib.FileHandler;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.LocalFileUpload
{
    class LocalFileUploadOfDwgSplit
    {
        //文件夹id
        private const int myFileUploadFolderId = 10;
        //正在上传文件提示
        private const string myFileUploadMessageInfo = "DWG分割图文件正在上传:";
        /// <summary>
        /// 上传文件到后台
        /// </summary>
        /// <param name="danJuBianHao"></param>
        /// <param name="filePathList"></param>
        public static void UploadBackground(string danJuBianHao, List<string> filePathList, ProgressForm sender, DoWorkEventArgs e, int countStart = 0)
        {
            try
            {
                //删除已经上传的文件
                DeleteUploadedFile(danJuBianHao);
                //上传文件
                int UploadedFileCount = countStart;
                foreach (string aFileName in filePathList)
                {
                    // The cancel check runs between files, never during one, so files already
                    // uploaded remain. Setting e.Cancel tells the worker that the run ended early.
                    if (sender.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // The count is raised before the existence check, so a missing file still uses
                    // up a step. With countStart 5 and three files, the progress values are 6, 7
                    // and 8.
                    UploadedFileCount++; //已经上传文件数+1
                    //进度条显示文字
                    string aProgressInfoText = string.Empty;
                    //检查文件是否存在
                    if (File.Exists(aFileName))
                    {
                        // Only files that still exist reach this point; any other path is passed
                        // over without a message.
                        string tempFileName = Path.GetFileName(aFileName);
                        string tempFileNameWithoutEx = Path.GetFileNameWithoutExtension(aFileName);
                        string tempFileExtension = Path.GetExtension(aFileName);
                        byte[] tempFileData = FileConvert.FileToBytes(aFileName);

                        //上传文件到后台
                        object[] parameters = { danJuBianHao, tempFileName, tempFileExtension, tempFileData, myFileUploadFolderId };
                        WebServcieDynamicInvoke.InvokeWebServiceMethord("Upload", "UploadDWGSplitFile", parameters);
                        
                        //上传成功
                        aProgressInfoText = myFileUploadMessageInfo + tempFileName;
                        sender.SetProgress(UploadedFileCount, aProgressInfoText);
                    }
                }//foreach
            }
            catch (Exception ex)
            {
                // A failure in DeleteUploadedFile arrives here already wrapped, so the message
                // carries both prefixes.
                throw new Exception("上传DWG分割图文件出错:" + ex.Message);
            }
        }//上传文件到后台

        /// <summary>
        /// 删除已经上传的文件
        /// </summary>
        /// <param name="danJuBianHao"></param>
        public static void DeleteUploadedFile(string danJuBianHao)
        {
            try
            {
                //删除已经上传的文件
                object[] parameters = { danJuBianHao };
                WebServcieDynamicInvoke.InvokeWebServiceMethord("Upload", "StartUploadSplitDWG", parameters);
            }
            catch (Exception ex)
            {
                throw new Exception("删除已经上传的DWG分割图文件出错:" + ex.Message);
            }
        }//删除已经上传的文件
    }
}
