/*
 * Builds a drawing-cover block in the active drawing from a template DWG and the values in this
 * dialog. On load, the read-only project boxes are filled from a query keyed by parts of the
 * drawing's task-list folder name. The date boxes are set to today, and the volume search number
 * is read from DrawingList.json in that folder. Generate imports the template as a block
 * definition, asks for an insertion point, replaces any existing cover in one transaction and
 * fills its attributes by tag. It then closes the dialog and saves the volume search number to
 * DrawingCover.json.
 */
using System;
using CKB.DotNet.ZwCAD.CSharpLib.CadEntity;
using CKB.DotNet.ZwCAD.CSharpLib.DwgFile;
using CKB.DotNet.CSharpLib.StringHandler;
using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.EditorInput;
using CKB.DotNet.ZwCAD.CSharpLib.Extention;
using CKB.DotNet.ZwCAD.CSharpLib.Symbol;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.DrawingList;
using System.Data;
using System.IO;
using Newtonsoft.Json;
using System.Text;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.LocalTaskListManager;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DrawingCover;
using CKB.DotNet.ZwCAD.CSharpLib.Block;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.Find;
using System.Windows.Forms;
using CylariaGlobal = ZWCAD.Cylaria.PowerPlugin.Global;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.DrawingCover
{
    public partial class DrawingCoverForm : Form
    {
        public DrawingCoverForm()
        {
            InitializeComponent();

            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            // These five boxes are disabled because they are filled only from the project query at
            // load; the volume number, sign-off names and date stay editable.
            this.textBox_gcmc1.Enabled = false;
            this.textBox_gcmc2.Enabled = false;
            this.textBox_gczh.Enabled = false;
            this.textBox_sjjd.Enabled = false;
            this.textBox_sddw.Enabled = false;
        }

        private void DrawingCoverForm_Load(object sender, EventArgs e)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;

            string taskListFolderName = LocalTaskListHelper.GetTaskListFolderName(doc.Name);
            string taskListFolderPath = LocalTaskListHelper.GetTaskListFolderPath(doc.Name);

            string danJuBianHao = string.Empty;
            string xiangMuBianHao = string.Empty;
            string xiangMuZhangHao = string.Empty;
            string xiangMuMingCheng = string.Empty;

            // The four locals start empty, receive the parts of the folder name by ref, and then
            // serve as the keys of the cover-data query.
            LocalTaskListHelper.SplitTaskListFolderName(taskListFolderName, ref danJuBianHao, ref xiangMuBianHao, ref xiangMuZhangHao, ref xiangMuMingCheng);

            System.Data.DataTable dt = DrawingCoverData.GetDataTableOfDrawingCover(danJuBianHao,xiangMuBianHao,xiangMuZhangHao,xiangMuMingCheng);
            // Only the first row is used; with no table or no rows the five read-only boxes stay
            // empty and the dialog still opens.
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dataRow = dt.Rows[0];

                string project_name = dataRow["project_name"].ToString();
                string project_code = dataRow["project_code"].ToString();
                string phase = dataRow["phase"].ToString();
                string delegate_unit_name = dataRow["delegate_unit_name"].ToString();

                this.textBox_gczh.Text = project_code;
                this.textBox_sjjd.Text = phase;
                this.textBox_sddw.Text = delegate_unit_name;

                string gcmc1 = string.Empty;
                string gcmc2 = string.Empty;
                // The project name is split by StringOneLineToTwoLine with argument 24 into the
                // two name boxes, which feed the separate 工程名称1 and 工程名称2 attribute tags.
                StringHelper.StringOneLineToTwoLine(project_name, 24, ref gcmc1, ref gcmc2);

                this.textBox_gcmc1.Text = gcmc1;
                this.textBox_gcmc2.Text = gcmc2;
            }

            // The yyyy-MM-dd format split on '-' gives three parts: a four-digit year and a
            // zero-padded two-digit month and day.
            string date = DateTime.Now.ToString("yyyy-MM-dd");
            string[] arr = date.Split('-');

            this.textBox_nian.Text = arr[0];
            this.textBox_yue.Text = arr[1];
            this.textBox_ri.Text = arr[2];

            string drawingListFilePath = Path.Combine(taskListFolderPath, "DrawingList.json");
            if (File.Exists(drawingListFilePath))
            {
                // The file is read into a buffer of its full length and decoded as UTF-8; only
                // JuanCeJianSuoHao of the deserialized header is used, and a null result leaves
                // the box empty.
                using (FileStream fileStream = new FileStream(drawingListFilePath, FileMode.Open))
                {
                    int fileLength = (int)fileStream.Length;
                    byte[] bytes = new byte[fileLength];
                    int readSize = fileStream.Read(bytes, 0, bytes.Length);
                    string text = Encoding.UTF8.GetString(bytes);

                    string juanCeJianSuoHao = string.Empty;

                    DrawingListHeaderObject dataObject = JsonConvert.DeserializeObject<DrawingListHeaderObject>(text);
                    if (dataObject != null)
                    {
                        juanCeJianSuoHao = dataObject.JuanCeJianSuoHao;
                    }

                    this.textBox_jcjsh.Text = juanCeJianSuoHao;
                }
            }
        }

        private void button_generate_Click(object sender, EventArgs e)
        {
            try
            {

                Document doc = Application.DocumentManager.MdiActiveDocument;
                Editor ed = doc.Editor;
                Database db = doc.Database;

                // Each check below shows a message and returns before the transaction starts, so
                // no cover reference is deleted or added when the template is missing, the import
                // gives a null id or the point prompt is not OK.
                string drawingCoverDwgFilePath = DrawingCoverConfig.GetDrawingCoverDwgFilePath();
                if (!File.Exists(drawingCoverDwgFilePath))
                {
                    InformationForm.Show("图纸封面模板文件不存在!");
                    return;
                }

                ObjectId drawingCoverBlockId = AcadDwgFile.InsertDwgFileAsBlock(drawingCoverDwgFilePath, db);
                if (drawingCoverBlockId.IsNull)
                {
                    InformationForm.Show("插入图纸封面模板出错!");
                    return;
                }

                PromptPointResult ppr = ed.GetPoint("\n请指定图纸封面的插入点");
                if (ppr.Status != PromptStatus.OK)
                {
                    InformationForm.Show("获取插入点出错!");
                    return;
                }

                // Deletion, insertion and attribute filling share one transaction, so an exception
                // before Commit aborts it and leaves the existing cover in place.
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    //先删除原有的图纸封面
                    ObjectIdCollection drawingCoverIds = FindEntitys.FilterBlockReferenceIdsInDatabase(trans,ed,"图纸封面", "DrawingCover");

                    // The layer name 图纸封面 and the value DrawingCover used to find old covers are
                    // the same strings that ToCurrentSpace writes, so running Generate again
                    // replaces the cover instead of adding a second one; changing one side
                    // requires changing the other.
                    AcadDelete.DeleteEntitysInDatabase(trans, db, drawingCoverIds);

                    //  插入新的图纸封面
                    ObjectId blockReferenceId = ToCurrentSpace(trans, db, drawingCoverBlockId, ppr.Value);

                    //  设置新的图纸封面的文字值
                    SetValuesForBlockReference(trans, db, blockReferenceId);

                    trans.Commit();
                }

                // The text boxes are still read after Close. The cover has already been committed
                // at this point, so a failure while writing the JSON is reported by the catch
                // below with the new cover left in the drawing.
                this.Close();

                DrawingCoverObject dataObject = new DrawingCoverObject();
                dataObject.JuanCeJianSuoHao = this.textBox_jcjsh.Text;

                string json = JsonConvert.SerializeObject(dataObject, Formatting.Indented);

                string taskListFolderPath = LocalTaskListHelper.GetTaskListFolderPath(doc);
                string drawingCoverFilePath = Path.Combine(taskListFolderPath, "DrawingCover.json");

                // FileMode.Create overwrites any earlier DrawingCover.json, so the file holds only
                // the value from the latest Generate.
                using (FileStream fileStream = new FileStream(drawingCoverFilePath, FileMode.Create))
                {
                    using (StreamWriter streamWriter = new StreamWriter(fileStream))
                    {
                        streamWriter.WriteLine(json);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // ex.ToString() puts the exception type, message and stack trace into the warning.
                WarningForm.Show("生成图纸封面出错!\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Creates the cover layer and builds a reference to the imported definition at the picked
        /// point. It tags the reference with XData, adds it to the current space and then adds its
        /// attribute references. It returns the id given by AcadAddEntity.ToCurrentSpace, or
        /// ObjectId.Null when any argument is missing.
        /// </summary>
        private ObjectId ToCurrentSpace(Transaction trans, Database db, ObjectId blockWithAttributesId, Point3d insertPosition)
        {
            ObjectId ownerId = ObjectId.Null;

            AcadLayer.CreateNewLayer(trans, db, "图纸封面");

            if (trans != null && db != null && !blockWithAttributesId.IsNull)
            {
                BlockReference blockReference = new BlockReference(insertPosition, blockWithAttributesId);

                // The layer is created first so that this assignment names a layer that already
                // exists in the database.
                blockReference.Layer = "图纸封面";

                AcadXData.SetXData(trans, db, blockReference, "CylariaXData", "DrawingCover");

                ownerId = AcadAddEntity.ToCurrentSpace(trans, db, blockReference);

                // Attributes are appended only after the reference belongs to the current space;
                // the definition is opened for read only so its attribute definitions can be
                // copied onto the reference.
                BlockTableRecord btr = trans.GetObject(blockWithAttributesId, OpenMode.ForRead) as BlockTableRecord;

                AcadBlockWithAttributes.AppendAttributeDefinitionToBlockReference(trans, btr, blockReference);
            }

            return ownerId;
        }

        /// <summary>
        /// Opens the new reference for read and each of its attribute references for write, passing
        /// each to SetValueForAttributeReference. Null attribute ids are skipped, and an id that is
        /// not a BlockReference does nothing.
        /// </summary>
        private void SetValuesForBlockReference(Transaction trans, Database db, ObjectId blockReferenceId)
        {
            if (trans != null && db != null && !blockReferenceId.IsNull)
            {
                BlockReference blockReference = trans.GetObject(blockReferenceId, OpenMode.ForRead) as BlockReference;
                if (blockReference != null)
                {
                    foreach (ObjectId id in blockReference.AttributeCollection)
                    {
                        if (!id.IsNull)
                        {
                            AttributeReference attributeRef = trans.GetObject(id, OpenMode.ForWrite) as AttributeReference;

                            SetValueForAttributeReference(attributeRef);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets one attribute's text from the box whose tag matches; tags not listed in the switch
        /// keep the template's text. Upper-casing leaves these Chinese tags unchanged, so the
        /// template tags must match them exactly.
        /// </summary>
        private void SetValueForAttributeReference(AttributeReference attributeRef)
        {
            string 送达单位 = this.textBox_sddw.Text;
            string 工程名称1 = this.textBox_gcmc1.Text;
            string 工程名称2 = this.textBox_gcmc2.Text;
            string 工程账号 = this.textBox_gczh.Text;
            string 卷册检索号 = this.textBox_jcjsh.Text;
            string 设计阶段 = this.textBox_sjjd.Text;
            string 批准 = this.textBox_pz.Text;
            string 审核 = this.textBox_sh.Text;
            string 校对 = this.textBox_jd.Text;
            string 设计 = this.textBox_sj.Text;
            // The date text joins the three boxes with 年, 月 and 日 after each part, using whatever
            // the user typed, not a parsed date.
            string 年月日 = this.textBox_nian.Text + "年" + this.textBox_yue.Text + "月" + this.textBox_ri.Text + "日";

            if (attributeRef != null)
            {
                string tag = attributeRef.Tag.ToUpper();

                switch (tag)
                {
                    case "送达单位":
                        attributeRef.TextString = 送达单位;
                        break;
                    case "工程名称1":
                        attributeRef.TextString = 工程名称1;
                        break;
                    case "工程名称2":
                        attributeRef.TextString = 工程名称2;
                        break;
                    case "工程账号":
                        attributeRef.TextString = 工程账号;
                        break;
                    case "卷册检索号":
                        attributeRef.TextString = 卷册检索号;
                        break;
                    case "设计阶段":
                        attributeRef.TextString = 设计阶段;
                        break;
                    case "批准":
                        attributeRef.TextString = 批准;
                        break;
                    case "审核":
                        attributeRef.TextString = 审核;
                        break;
                    case "校对":
                        attributeRef.TextString = 校对;
                        break;
                    case "设计":
                        attributeRef.TextString = 设计;
                        break;
                    case "年月日":
                        attributeRef.TextString = 年月日;
                        break;
                    default:
                        break;
                }
            }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            // Closing here leaves the drawing and DrawingCover.json untouched.
            this.Close();
        }
    }
}
