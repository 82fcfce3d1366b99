/*
 * Finds and downloads the history version of a task sheet through SQL run by a web service.
 * GetDataTableOfHistoryVersion finds earlier sheets of the same project that have GeneralDWG
 * files, newest version first. ConfirmHasHistoryVersion tests whether any exist, and
 * GetHistoryVersion takes the first row. SaveTheWholeDwgFilesInLocalFolder then writes every
 * uploaded drawing of the chosen sheet to disk. Both queries take the sheet number as the single
 * parameter @my_dj_no, built by CreateParameterSet.
 */
using System.Data;
using System.IO;
using System.Text;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.HistoryVersionFileManager
{
    /// <summary>
    /// 历史版本：同一项目（项目编号、项目账号、项目名称相同）中项目版本更早、且已上传设计图的任务单
    /// </summary>
    public class HistoryVersionDatabaseHelper
    {
        #region 历史版本
        /// <summary>
        /// 任务单是否有历史版本
        /// </summary>
        /// <param name="danJuBianHao">单据编号</param>
        public static bool ConfirmHasHistoryVersion(string danJuBianHao)
        {
            // Runs the full query; only the row count is used.
            return GetDataTableOfHistoryVersion(danJuBianHao).Rows.Count > 0;
        }

        /// <summary>
        /// 任务单的历史版本（版本最近的一个）：单据编号与项目版本；没有历史版本时不改变两个值
        /// </summary>
        /// <param name="danJuBianHao">单据编号</param>
        /// <param name="historyDanJuBianHao">历史版本的单据编号</param>
        /// <param name="historyXiangMuBanBen">历史版本的项目版本</param>
        public static void GetHistoryVersion(string danJuBianHao, ref string historyDanJuBianHao, ref string historyXiangMuBanBen)
        {
            // Callers should set defaults first, because both ref values keep their input when no
            // history row is found.
            DataTable historyTable = GetDataTableOfHistoryVersion(danJuBianHao);
            if (historyTable.Rows.Count > 0)
            {
                // Row 0 is the latest earlier version because of the descending ORDER BY. Example:
                // the project has sheets at versions 1, 2 and 3, and this sheet is at 3; rows come
                // back as 2 then 1, and 2 is taken.
                historyDanJuBianHao = historyTable.Rows[0]["dj_no"].ToString();
                historyXiangMuBanBen = historyTable.Rows[0]["project_version"].ToString();
            }
        }

        /// <summary>
        /// 历史版本的任务单，项目版本从新到旧
        /// </summary>
        private static DataTable GetDataTableOfHistoryVersion(string danJuBianHao)
        {
            StringBuilder sqlStringBuilder = new StringBuilder();
            sqlStringBuilder.Append("SELECT");
            sqlStringBuilder.Append(" h.dj_no ,");
            sqlStringBuilder.Append(" h.project_version");
            sqlStringBuilder.Append(" FROM");
            // c is the given sheet and h the candidate history sheets; the join on project number,
            // code and name keeps only sheets of the same project.
            sqlStringBuilder.Append(" bridavel_ps_sj_head c");
            sqlStringBuilder.Append(" INNER JOIN bridavel_ps_sj_head h");
            sqlStringBuilder.Append(" ON h.project_no = c.project_no");
            sqlStringBuilder.Append(" AND h.project_code = c.project_code");
            sqlStringBuilder.Append(" AND h.project_name = c.project_name");
            sqlStringBuilder.Append(" WHERE");
            sqlStringBuilder.Append(" c.dj_no = @my_dj_no");
            sqlStringBuilder.Append(" AND h.project_version < c.project_version");
            // Only sheets with at least one GeneralDWG file record count as history versions.
            sqlStringBuilder.Append(" AND EXISTS (SELECT f.file_guid FROM FS_FILE f WHERE f.instance_guid = h.dj_no AND f.file_kind = 'GeneralDWG')");
            sqlStringBuilder.Append(" ORDER BY h.project_version DESC");

            // The sheet number goes in as a parameter value, not spliced into the SQL text.
            return WebServiceSQLQuery.BySQLQueryAndParameters(sqlStringBuilder.ToString(), CreateParameterSet(danJuBianHao));
        }
        #endregion 历史版本

        #region 下载
        /// <summary>
        /// 把单据上传的设计图全部写入文件夹，文件名为上传时的文件名
        /// </summary>
        /// <param name="historyDanJuBianHao">历史版本的单据编号</param>
        /// <param name="folderPath">文件夹</param>
        public static void SaveTheWholeDwgFilesInLocalFolder(string historyDanJuBianHao, string folderPath)
        {
            StringBuilder sqlStringBuilder = new StringBuilder();
            sqlStringBuilder.Append("SELECT");
            sqlStringBuilder.Append(" f.file_name ,");
            sqlStringBuilder.Append(" fc.file_content");
            sqlStringBuilder.Append(" FROM");
            sqlStringBuilder.Append(" FS_FILE f");
            sqlStringBuilder.Append(" INNER JOIN FS_FILECONTENT fc ON fc.file_guid = f.file_guid");
            sqlStringBuilder.Append(" WHERE");
            sqlStringBuilder.Append(" f.instance_guid = @my_dj_no");
            sqlStringBuilder.Append(" AND f.file_kind = 'GeneralDWG'");

            DataTable fileTable = WebServiceSQLQuery.BySQLQueryAndParameters(sqlStringBuilder.ToString(), CreateParameterSet(historyDanJuBianHao));
            // The folder must already exist. When two uploads share a file name,
            // File.WriteAllBytes overwrites, so the later row wins.
            foreach (DataRow fileRow in fileTable.Rows)
            {
                File.WriteAllBytes(Path.Combine(folderPath, fileRow["file_name"].ToString()), (byte[])fileRow["file_content"]);
            }
        }
        #endregion 下载

        /// <summary>
        /// 参数：单据编号
        /// </summary>
        private static DataSet CreateParameterSet(string danJuBianHao)
        {
            // One row per parameter, holding its name and its value; the name is the placeholder
            // used in both queries.
            DataTable parameterBaseTable = new DataTable("Parameter");
            parameterBaseTable.Columns.Add("ParameterName", typeof(string));
            parameterBaseTable.Columns.Add("ParameterValue", typeof(object));
            parameterBaseTable.Rows.Add("@my_dj_no", danJuBianHao);
            DataSet parameterSet = new DataSet();
            parameterSet.Tables.Add(parameterBaseTable);
            return parameterSet;
        }
    }
}
