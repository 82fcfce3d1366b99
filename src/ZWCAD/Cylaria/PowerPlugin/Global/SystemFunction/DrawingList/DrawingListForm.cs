/*
 * Dialog that builds a drawing list block from the drawing frames in the active drawing. On load
 * it reads the number, title and version attributes of each frame, sorts the rows by number into
 * the grid and restores the header text from DrawingList.json. On Generate it asks for a point
 * and, in one transaction, erases earlier lists, redefines the list block from the grid and
 * inserts a reference to it; then it closes and writes the header text back to the JSON file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CKB.DotNet.ZwCAD.CSharpLib.Block;
using CKB.DotNet.ZwCAD.CSharpLib.CadEntity;
using CKB.DotNet.ZwCAD.CSharpLib.Extention;
using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;
using CKB.DotNet.ZwCAD.CSharpLib.Symbol;
using Newtonsoft.Json;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.Find;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.LocalTaskListManager;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.DrawingList
{
    /// <summary>
    /// 图纸目录窗体：按图号列出图形中的标准图框及其图签属性，表头为卷册检索号；
    /// 生成时把目录放到指定点（替换原有的目录），并把表头保存为任务单文件夹中的DrawingList.json
    /// </summary>
    public partial class DrawingListForm : Form
    {
        #region 常量

        /// <summary>
        /// 图纸目录所在的图层，也是目录的块名
        /// </summary>
        private const string DrawingListLayerName = "图纸目录";

        /// <summary>
        /// 图纸目录的扩展数据CylariaXData的值
        /// </summary>
        private const string DrawingListXDataValue = "DrawingList";

        /// <summary>
        /// 目录各列的标题与宽度
        /// </summary>
        private static readonly string[] ColumnTitles = { "序号", "图号", "图名", "版本号" };
        /// <summary>
        /// The widths add up to 170, the full table width; element j of each row array is drawn in
        /// column j.
        /// </summary>
        private static readonly double[] ColumnWidths = { 15, 45, 90, 20 };

        /// <summary>
        /// 目录的行高与文字高度
        /// </summary>
        private const double RowHeight = 8;
        private const double TextHeight = 3.5;

        #endregion

        public DrawingListForm()
        {
            InitializeComponent();

            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
        }

        #region 窗体

        /// <summary>
        /// 列出标准图框（按图号排序），读入已保存的卷册检索号
        /// </summary>
        private void DrawingListForm_Load(object sender, EventArgs e)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;

            ObjectIdCollection drawingFrameIds = FindBlockReferencesInDatabase.ByDatabase(db, "标准图框", "DrawingFrame");
            List<string[]> rows = new List<string[]>();
            // The transaction only reads attributes and is never committed, so disposing it ends
            // it with nothing changed.
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                foreach (ObjectId id in drawingFrameIds)
                {
                    // Line breaks are stripped from the title so each frame fits one text line in
                    // the grid and in the block.
                    rows.Add(new[]
                    {
                        AcadBlockWithAttributes.GetTagValue(trans, id, "图号"),
                        AcadBlockWithAttributes.GetTagValue(trans, id, "说明内容").Replace("\n", ""),
                        AcadBlockWithAttributes.GetTagValue(trans, id, "版本号")
                    });
                }
            }
            // Ordinal order compares character codes, so A-10 sorts before A-2; the sequence
            // numbers in the block follow this order.
            foreach (string[] row in rows.OrderBy(row => row[0], StringComparer.Ordinal))
            {
                this.dataGridView_drawingList.Rows.Add(row);
            }

            string drawingListFilePath = Path.Combine(LocalTaskListHelper.GetTaskListFolderPath(doc), "DrawingList.json");
            if (File.Exists(drawingListFilePath))
            {
                DrawingListHeaderObject dataObject = JsonConvert.DeserializeObject<DrawingListHeaderObject>(File.ReadAllText(drawingListFilePath));
                this.textBox_jcjsh.Text = dataObject.JuanCeJianSuoHao;
            }
        }

        /// <summary>
        /// 指定插入点，在一个事务中删除原有的目录并放入新的目录，然后保存表头
        /// </summary>
        private void button_generate_Click(object sender, EventArgs e)
        {
            try
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Editor ed = doc.Editor;
                Database db = doc.Database;

                PromptPointResult ppr = ed.GetPoint("\n请指定图纸目录的插入点");
                // A cancelled point prompt stops here with nothing changed.
                if (ppr.Status != PromptStatus.OK)
                {
                    InformationForm.Show("获取插入点出错!");
                    return;
                }

                // Erasing the old list and inserting the new one share one transaction, so an
                // error in between leaves the drawing as it was.
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    //先删除原有的图纸目录
                    ObjectIdCollection drawingListIds = FindEntitys.FilterBlockReferenceIdsInDatabase(trans, ed, DrawingListLayerName, DrawingListXDataValue);
                    AcadDelete.DeleteEntitysInDatabase(trans, db, drawingListIds);

                    //插入新的图纸目录
                    ObjectId drawingListBlockId = DefineDrawingListBlock(trans, db);
                    AcadLayer.CreateNewLayer(trans, db, DrawingListLayerName);

                    BlockReference blockReference = new BlockReference(ppr.Value, drawingListBlockId);
                    blockReference.Layer = DrawingListLayerName;
                    // This xdata value marks the reference so the next Generate finds and erases
                    // it.
                    AcadXData.SetXData(trans, db, blockReference, "CylariaXData", DrawingListXDataValue);
                    AcadAddEntity.ToCurrentSpace(trans, db, blockReference);

                    trans.Commit();
                }

                // The form closes before the file is written; if writing fails, the warning
                // appears after the dialog is gone and the drawing change is kept.
                this.Close();

                DrawingListHeaderObject dataObject = new DrawingListHeaderObject();
                dataObject.JuanCeJianSuoHao = this.textBox_jcjsh.Text;

                string drawingListFilePath = Path.Combine(LocalTaskListHelper.GetTaskListFolderPath(doc), "DrawingList.json");
                // WriteAllText replaces any earlier file with the current text box value.
                File.WriteAllText(drawingListFilePath, JsonConvert.SerializeObject(dataObject, Formatting.Indented));
            }
            catch (System.Exception ex)
            {
                WarningForm.Show("生成图纸目录出错!\n" + ex.ToString());
            }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region 目录的块定义

        /// <summary>
        /// 定义（或重新定义）图纸目录块：标题、卷册检索号，以及表头与每个图框一行的表格
        /// </summary>
        private ObjectId DefineDrawingListBlock(Transaction trans, Database db)
        {
            BlockTable blockTable = (BlockTable)trans.GetObject(db.BlockTableId, OpenMode.ForWrite);
            BlockTableRecord btr;
            // An existing definition is emptied and refilled rather than replaced, so references
            // already pointing at it show the new contents.
            if (blockTable.Has(DrawingListLayerName))
            {
                btr = (BlockTableRecord)trans.GetObject(blockTable[DrawingListLayerName], OpenMode.ForWrite);
                foreach (ObjectId id in btr)
                {
                    trans.GetObject(id, OpenMode.ForWrite).Erase();
                }
            }
            else
            {
                btr = new BlockTableRecord { Name = DrawingListLayerName };
                blockTable.Add(btr);
                trans.AddNewlyCreatedDBObject(btr, true);
            }

            // The title sits at Y 14 with height 5 and the header line at Y 4, both above the
            // table, whose top edge is Y 0.
            AppendText(trans, btr, 0, 14, 5, "图纸目录");
            AppendText(trans, btr, 0, 4, TextHeight, "卷册检索号：" + this.textBox_jcjsh.Text);

            List<string[]> lines = new List<string[]> { ColumnTitles };
            foreach (DataGridViewRow row in this.dataGridView_drawingList.Rows)
            {
                lines.Add(new[] { (row.Index + 1).ToString(), Convert.ToString(row.Cells[0].Value), Convert.ToString(row.Cells[1].Value), Convert.ToString(row.Cells[2].Value) });
            }

            double width = ColumnWidths.Sum();
            // Example: three frames give four lines, so the table runs from Y 0 down to Y -32.
            double bottom = -RowHeight * lines.Count;
            for (int i = 0; i < lines.Count; i++)
            {
                double x = 0;
                for (int j = 0; j < ColumnWidths.Length; j++)
                {
                    AppendText(trans, btr, x + 2, -RowHeight * (i + 1) + 2.25, TextHeight, lines[i][j]);
                    x += ColumnWidths[j];
                }
            }
            // Count plus one horizontal rules close both the top of the first line and the bottom
            // of the last.
            for (int i = 0; i <= lines.Count; i++)
            {
                AppendEntity(trans, btr, new Line(new Point3d(0, -RowHeight * i, 0), new Point3d(width, -RowHeight * i, 0)));
            }
            double columnX = 0;
            // The left edge first, then one vertical line at each column's right edge, five in all
            // for four columns.
            AppendEntity(trans, btr, new Line(new Point3d(0, 0, 0), new Point3d(0, bottom, 0)));
            foreach (double columnWidth in ColumnWidths)
            {
                columnX += columnWidth;
                AppendEntity(trans, btr, new Line(new Point3d(columnX, 0, 0), new Point3d(columnX, bottom, 0)));
            }

            return btr.ObjectId;
        }

        private static void AppendText(Transaction trans, BlockTableRecord btr, double x, double y, double height, string text)
        {
            DBText dbText = new DBText();
            dbText.Position = new Point3d(x, y, 0);
            dbText.Height = height;
            dbText.TextString = text;
            AppendEntity(trans, btr, dbText);
        }

        /// <summary>
        /// The entity is appended to the block record and then registered with the transaction, so
        /// it is committed or discarded together with the rest.
        /// </summary>
        private static void AppendEntity(Transaction trans, BlockTableRecord btr, Entity entity)
        {
            btr.AppendEntity(entity);
            trans.AddNewlyCreatedDBObject(entity, true);
        }

        #endregion
    }
}
