/*
 * Uploads a list of local drawing files to the web service under one danJuBianHao and reports
 * progress to a ProgressForm. UploadBackground first calls DeleteUploadedFile, which invokes the
 * Upload service's StartUploadGeneralDWG method for that number, and only then sends the files. If
 * that order were swapped, the call would run after the new files were already sent. Each file
 * that exists goes up through UploadDWGGeneralFile as its name, extension and full byte content,
 * with folder id 10. Both methods turn any failure into a new Exception that keeps only a Chinese
 * prefix and the inner message.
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
    class LocalFileUploadOfDwgDesign
    {
        //文件夹id
        private const int myFileUploadFolderId = 10;
        //正在上传文件提示
        private const string myFileUploadMessageInfo = "总图文件正在上传:";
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
                    // Cancellation is checked before each file. Files already sent stay on the
                    // server, and no file is stopped halfway. Setting e.Cancel marks the run as
                    // stopped early.
                    if (sender.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // The count rises even for files that are skipped as missing, so it follows
                    // the position in the list plus countStart. For example, countStart 3 with two
                    // files reports 4 and then 5.
                    UploadedFileCount++; //已经上传文件数+1
                    //进度条显示文字
                    string aProgressInfoText = string.Empty;
                    //检查文件是否存在
                    if (File.Exists(aFileName))
                    {
                        // A path that no longer exists gets no web call and no progress update.
                        string tempFileName = Path.GetFileName(aFileName);
                        string tempFileNameWithoutEx = Path.GetFileNameWithoutExtension(aFileName);
                        string tempFileExtension = Path.GetExtension(aFileName);
                        byte[] tempFileData = FileConvert.FileToBytes(aFileName);

                        //上传文件到后台
                        object[] parameters = { danJuBianHao, tempFileName, tempFileExtension, tempFileData, myFileUploadFolderId };
                        WebServcieDynamicInvoke.InvokeWebServiceMethord("Upload", "UploadDWGGeneralFile", parameters);
                        
                        //上传成功
                        aProgressInfoText = myFileUploadMessageInfo + tempFileName;
                        sender.SetProgress(UploadedFileCount, aProgressInfoText);
                    }
                }//foreach
            }
            catch (Exception ex)
            {
                // A failure inside DeleteUploadedFile is wrapped twice, so its message starts with
                // both prefixes.
                throw new Exception("上传设计图文件出错:" + ex.Message);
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
                WebServcieDynamicInvoke.InvokeWebServiceMethord("Upload", "StartUploadGeneralDWG", parameters);
            }
            catch (Exception ex)
            {
                throw new Exception("删除已经上传的设计图文件出错:" + ex.Message);
            }
        }//删除已经上传的文件
    }
}
