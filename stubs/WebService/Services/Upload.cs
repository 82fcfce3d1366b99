// Replacement of the company's web service for this repository.
using System;
using MySqlConnector;

namespace WebService.Services
{
    /// <summary>
    /// 上传单据的文件：文件记录存入FS_FILE（instance_guid为单据编号，file_kind为文件种类），内容存入FS_FILECONTENT
    /// Start…方法删除该单据此前上传的同种文件，Upload…方法保存一个文件
    /// </summary>
    public class Upload
    {
        #region 常量
        /// <summary>
        /// 分割的PDF
        /// </summary>
        private const string PDFKind = "PDF";

        /// <summary>
        /// 设计图（总图）DWG
        /// </summary>
        private const string GeneralDWGKind = "GeneralDWG";

        /// <summary>
        /// 分割图DWG
        /// </summary>
        private const string SplitDWGKind = "SplitDWG";
        #endregion 常量

        #region 服务方法
        /// <summary>
        /// 开始上传PDF：删除该单据此前上传的PDF
        /// </summary>
        public static void StartUploadPDF(string danJuBianHao)
        {
            DeleteFiles(danJuBianHao, PDFKind);
        }

        /// <summary>
        /// 上传一个PDF文件
        /// </summary>
        public static void UploadPDFFile(string danJuBianHao, string fileName, string fileExtension, byte[] fileBytes, int folderId)
        {
            SaveFile(danJuBianHao, PDFKind, fileName, fileExtension, fileBytes, folderId);
        }

        /// <summary>
        /// 开始上传设计图：删除该单据此前上传的设计图
        /// </summary>
        public static void StartUploadGeneralDWG(string danJuBianHao)
        {
            DeleteFiles(danJuBianHao, GeneralDWGKind);
        }

        /// <summary>
        /// 上传一个设计图文件
        /// </summary>
        public static void UploadDWGGeneralFile(string danJuBianHao, string fileName, string fileExtension, byte[] fileBytes, int folderId)
        {
            SaveFile(danJuBianHao, GeneralDWGKind, fileName, fileExtension, fileBytes, folderId);
        }

        /// <summary>
        /// 开始上传分割图：删除该单据此前上传的分割图
        /// </summary>
        public static void StartUploadSplitDWG(string danJuBianHao)
        {
            DeleteFiles(danJuBianHao, SplitDWGKind);
        }

        /// <summary>
        /// 上传一个分割图文件
        /// </summary>
        public static void UploadDWGSplitFile(string danJuBianHao, string fileName, string fileExtension, byte[] fileBytes, int folderId)
        {
            SaveFile(danJuBianHao, SplitDWGKind, fileName, fileExtension, fileBytes, folderId);
        }
        #endregion 服务方法

        #region 数据库操作
        /// <summary>
        /// 删除单据的某种文件
        /// </summary>
        private static void DeleteFiles(string danJuBianHao, string fileKind)
        {
            DatabaseHelper.Execute(
                "DELETE FROM FS_FILECONTENT WHERE file_guid IN (SELECT file_guid FROM FS_FILE WHERE instance_guid = @dj_no AND file_kind = @file_kind);" +
                " DELETE FROM FS_FILE WHERE instance_guid = @dj_no AND file_kind = @file_kind;",
                new MySqlParameter("@dj_no", danJuBianHao), new MySqlParameter("@file_kind", fileKind));
        }

        /// <summary>
        /// 保存单据的一个文件
        /// </summary>
        private static void SaveFile(string danJuBianHao, string fileKind, string fileName, string fileExtension, byte[] fileBytes, int folderId)
        {
            DatabaseHelper.Execute(
                "INSERT INTO FS_FILE (file_guid, instance_guid, file_kind, folder_id, file_name, file_extension, file_size, upload_date, delete_flag)" +
                " VALUES (@file_guid, @dj_no, @file_kind, @folder_id, @file_name, @file_extension, @file_size, NOW(), 0);" +
                " INSERT INTO FS_FILECONTENT (file_guid, file_content) VALUES (@file_guid, @file_content);",
                new MySqlParameter("@file_guid", Guid.NewGuid().ToString()),
                new MySqlParameter("@dj_no", danJuBianHao),
                new MySqlParameter("@file_kind", fileKind),
                new MySqlParameter("@folder_id", folderId),
                new MySqlParameter("@file_name", fileName),
                new MySqlParameter("@file_extension", fileExtension),
                new MySqlParameter("@file_size", fileBytes == null ? 0 : fileBytes.Length),
                new MySqlParameter("@file_content", fileBytes));
        }
        #endregion 数据库操作
    }
}
