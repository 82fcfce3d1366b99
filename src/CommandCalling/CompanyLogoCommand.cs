/*
 * Registers the PLTJLOGO command for the active drawing. It reads the chosen logo name and the
 * logo folder from CompanyLogoConfig. It then collects the block references that
 * FindBlockReferencesInDatabase.ByDatabase finds for the frame names and for the summary table
 * names. Finally it builds a CompanyLogo from the folder and name and passes the database and both
 * collections to its AddLogoToDatabase.
 */
using System;
using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.Find;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.CompanyLogo;

/// <summary>
/// 批量添加公司LOGO的命令，带调用代码
/// </summary>
namespace CommandCalling
{
    /// <summary>
    /// 批量添加公司LOGO的命令
    /// </summary>
    public class CompanyLogoCommand
    {
        /// <summary>
        /// 批量添加公司LOGO的命令
        /// </summary>
        [CommandMethod("PLTJLOGO")]
        public void PLTJLOGO()
        {
            //活动的文档
            Document docActive = Application.DocumentManager.MdiActiveDocument;
            Database db = docActive.Database;
            Editor editor = docActive.Editor;
            // Only the steps inside this block are reported through the warning form; the document
            // and database lookups above it are not covered.
            try
            {
                //公司选择的Logo名称
                string companyLogoName = CompanyLogoConfig.ReadActiveCompanyLogo();
                //公司Logo所在的文件夹路径
                string companyLogoFolderPath = CompanyLogoConfig.GetCompanyLogoFolderPath();
                //查找标准图框的位置
                ObjectIdCollection DRAWING_FRAME_ObjectIdCollectionByTAG = FindBlockReferencesInDatabase.ByDatabase(db, "标准图框", "DrawingFrame");
                //查找材料汇总表的块引用位置
                ObjectIdCollection SUMMARY_TABLE_ObjectIdCollectionByTAG = FindBlockReferencesInDatabase.ByDatabase(db, "材料汇总表", "SummaryTable");
                //得到添加CompanyLogo的类对象
                CompanyLogo myCompyLogo = new CompanyLogo(companyLogoFolderPath, companyLogoName);
                //为批量的添加公司LOGO
                myCompyLogo.AddLogoToDatabase(db, DRAWING_FRAME_ObjectIdCollectionByTAG, SUMMARY_TABLE_ObjectIdCollectionByTAG);
            }
            catch (System.Exception ex)
            {
                // ToString shows the exception type and stack trace along with the message.
                WarningForm.Show("批量添加公司LOGO出错！\n" + ex.ToString());
            }
        }
    }
}
