/*
 * Moves title-block attribute values between a selected block reference and EditTagForm.
 * SelectSetToEditTag fills the form from the first selected block. It fills gaps from a project
 * record, which it looks up by the drawing's folder name, and falls back to defaults for the date
 * and scale. EditTagToSelectSet later writes the edited form back under the same seven attribute
 * tags. Both run in the caller's transaction, which must stay open between the two calls and is
 * committed or discarded by the caller.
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
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.LocalTaskListManager;
using System.Data;
using CKB.DotNet.ZwCAD.CSharpLib.CadTransaction;
using CKB.DotNet.ZwCAD.CSharpLib.Block;
using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;
using CKB.DotNet.CSharpLib.StringHandler;

namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.EditTag
{
    class EditTag
    {
        /// <summary>
        /// 更新帧图块的属性值
        /// </summary>
        /// <param name="tagForm"></param>
        /// <param name="ssTkTag"></param>
        /// <param name="trans"></param>
        public static void EditTagToSelectSet(EditTagForm tagForm, SelectionSet ssTkTag, Transaction trans)
        {
            // Every non-null id receives the same seven values; nothing here limits the set to one
            // block, because ToAutoCad already rejects selections of more than one object.
            ObjectId[] ids = ssTkTag.GetObjectIds();
            foreach (ObjectId id in ids)
            {
                if (!id.IsNull)
                {
                    // Only the project name and the description pass through AutoNewLine(40); the
                    // other five tags take the form text as it is. These values do not depend on
                    // id, so each pass writes the same text.
                    string gongchengmingcheng = tagForm.GongChengMingCheng.AutoNewLine(40);
                    string shuomingneirong = tagForm.ShuoMingNeiRong.AutoNewLine(40);
                    // These tag names must match the ones read in SelectSetToEditTag, or an edited
                    // value would not be shown again the next time the form opens.
                    AcadBlockWithAttributes.SetTagValue(trans, id, "工程名称", gongchengmingcheng);
                    AcadBlockWithAttributes.SetTagValue(trans, id, "设计阶段", tagForm.SheJiJieDuan);
                    AcadBlockWithAttributes.SetTagValue(trans, id, "比例", tagForm.BiLi);
                    AcadBlockWithAttributes.SetTagValue(trans, id, "日期", tagForm.RiQi);
                    AcadBlockWithAttributes.SetTagValue(trans, id, "说明内容", shuomingneirong);
                    AcadBlockWithAttributes.SetTagValue(trans, id, "图号", tagForm.TuHao);
                    AcadBlockWithAttributes.SetTagValue(trans, id, "版本号", tagForm.BanBenHao);
                }
            }
        }

        /// <summary>
        /// 读取图块的属性值，编辑到窗体
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="doc"></param>
        /// <param name="ssTkTag"></param>
        /// <param name="tagForm"></param>
        public static void SelectSetToEditTag(Transaction trans, Document doc, SelectionSet ssTkTag, EditTagForm tagForm)
        {
            #region 用文件夹名称来补充编辑信息
            // The project record is found from the folder name of the open drawing, which is split
            // into the four task keys.
            string taskListFolderName = LocalTaskListHelper.GetTaskListFolderName(doc.Name);
            // The four keys start empty, are filled by reference from the folder name, and then
            // serve as the lookup keys for the project record.
            string danJuBianHao = string.Empty;
            string xiangMuBianHao = string.Empty;
            string xiangMuZhangHao = string.Empty;
            string xiangMuMingCheng = string.Empty;
            LocalTaskListHelper.SplitTaskListFolderName(taskListFolderName,
                ref danJuBianHao, ref xiangMuBianHao, ref xiangMuZhangHao, ref xiangMuMingCheng);
            System.Data.DataTable AutoTagInfo = (TagDatabase.GetTagInfoDataTable(danJuBianHao, xiangMuBianHao, xiangMuZhangHao, xiangMuMingCheng));
            var Project_No = string.Empty;
            var Project_Name = string.Empty;
            var Project_Version = string.Empty;
            var Phase = string.Empty;
            var Specialty_Code = string.Empty;
            var Drawing_Number = string.Empty;
            // With no table or no rows, every project field stays empty, so the form shows the
            // block's own drawing number, project name, phase and version.
            if (AutoTagInfo != null && AutoTagInfo.Rows.Count != 0)
            {
                // Only the first row of the project table is used; any further rows are ignored.
                DataRow rowTagInfo = AutoTagInfo.Rows[0];
                Project_No = (rowTagInfo["project_no"]).ToString();
                Project_Name = (rowTagInfo["project_name"]).ToString();
                Project_Version = (rowTagInfo["project_version"]).ToString();
                Phase = (rowTagInfo["phase"]).ToString();
                Specialty_Code = (rowTagInfo["specialty_code"].ToString());
                string StartChar = ProjectPhaseConvert.ToStartChar(Phase);
                // The drawing number joins the project number, the phase's start character and the
                // specialty code. For example, project number P01, start character S and specialty
                // code E give P01S-E.
                Drawing_Number = Project_No + StartChar + "-" + Specialty_Code;
            }
            // The date default keeps only year and month, so a run on 2024-03-15 offers "2024-03";
            // the day is not used.
            string RiQi = DateTime.Now.ToString("yyyy-MM-dd");
            string[] dateParts = RiQi.Split('-');
            string year = dateParts[0];
            string month = dateParts[1];
            string day = dateParts[2];
            string RiQiTemp = year + '-' + month;
            #endregion
            // Values are read from the first selected object only; with an empty set none of the
            // form's fields are set here.
            ObjectId[] ids = ssTkTag.GetObjectIds();
            if (ids.Length != 0)
            {
                string gongchengmingcheng = AcadBlockWithAttributes.GetTagValue(trans, ids[0], "工程名称");
                string sheji = AcadBlockWithAttributes.GetTagValue(trans, ids[0], "设计阶段");
                string bili = AcadBlockWithAttributes.GetTagValue(trans, ids[0], "比例");
                string riqi = AcadBlockWithAttributes.GetTagValue(trans, ids[0], "日期");
                string shuomingneirong = AcadBlockWithAttributes.GetTagValue(trans, ids[0], "说明内容");
                string tuhao = AcadBlockWithAttributes.GetTagValue(trans, ids[0], "图号");
                string banben = AcadBlockWithAttributes.GetTagValue(trans, ids[0], "版本号");
                // 取出属性值以后编辑到窗体
                if (string.IsNullOrEmpty(tuhao))
                {
                    // When the block has no drawing number, the derived one is used, and with no
                    // project record that is an empty string.
                    tagForm.TuHao = Drawing_Number;
                }
                else
                {
                    tagForm.TuHao = tuhao;
                }
                if (string.IsNullOrEmpty(riqi))
                {
                    tagForm.RiQi = RiQiTemp;
                }
                else
                {
                    tagForm.RiQi = riqi;
                }
                // Project name, phase and version come from the project record; with no record
                // the block's own values stay.
                tagForm.GongChengMingCheng = (string.IsNullOrEmpty(Project_Name)) ? gongchengmingcheng : Project_Name;
                tagForm.SheJiJieDuan = (string.IsNullOrEmpty(Phase)) ? sheji : Phase;
                // Drawing number and date keep the block's value when present, while name, phase
                // and version above prefer the record. Scale falls back to 1:500, and the
                // description is always copied from the block unchanged.
                tagForm.BiLi = (string.IsNullOrEmpty(bili)) ? "1:500" : bili;
                tagForm.ShuoMingNeiRong = shuomingneirong;
                tagForm.BanBenHao = (string.IsNullOrEmpty(Project_Version)) ? banben : Project_Version;
            }
        }

    }
}
