/*
 * Modeless window that shows the materials bound to entities in the active drawing's current
 * space, with one counted row per material. It also inserts those rows as a summary table at a
 * point the user picks. The rows are rebuilt by LoadSummaryRows on load and again on every
 * activation, so returning to the window after editing the drawing or switching documents shows
 * fresh counts. The four project properties only feed the window title. The insert button uses
 * whatever DataTable is bound to the grid at that moment.
 */
using System;
using System.Windows.Forms;
using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.SummaryMaterialTable
{
    /// <summary>
    /// 材料清册窗体（非模态）：当前图中绑定的材料及数量，在指定点插入材料汇总表
    /// </summary>
    public class SummaryMaterialTableForm : Form
    {
        #region 控件

        private DataGridView dataGridView_summary;

        private FlowLayoutPanel flowLayoutPanel_buttons;

        private Button button_insert;

        #endregion

        public SummaryMaterialTableForm()
        {
            InitializeComponent();
        }

        #region 属性

        /// <summary>
        /// 单据编号
        /// </summary>
        public string DanJuBianHao { get; set; }

        /// <summary>
        /// 项目编号
        /// </summary>
        public string XiangMuBianHao { get; set; }

        /// <summary>
        /// 项目账号
        /// </summary>
        public string XiangMuZhangHao { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string XiangMuMingCheng { get; set; }

        #endregion

        private void InitializeComponent()
        {
            dataGridView_summary = new DataGridView();
            flowLayoutPanel_buttons = new FlowLayoutPanel();
            button_insert = new Button();

            dataGridView_summary.Dock = DockStyle.Fill;
            dataGridView_summary.ReadOnly = true;
            dataGridView_summary.AllowUserToAddRows = false;

            button_insert.Text = "插入材料清册";
            button_insert.AutoSize = true;
            button_insert.Click += button_insert_Click;
            flowLayoutPanel_buttons.Dock = DockStyle.Bottom;
            flowLayoutPanel_buttons.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanel_buttons.Height = 36;
            flowLayoutPanel_buttons.Controls.Add(button_insert);

            Controls.Add(dataGridView_summary);
            Controls.Add(flowLayoutPanel_buttons);
            AcceptButton = button_insert;
            Size = new System.Drawing.Size(700, 400);
        }

        /// <summary>
        /// 每次激活时重新汇总当前图中绑定的材料
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            // Refreshing on activation keeps the grid in step with changes made in the drawing
            // while the window was in the background.
            LoadSummaryRows();
            base.OnActivated(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            LoadSummaryRows();
            base.OnLoad(e);
        }

        private void LoadSummaryRows()
        {
            // The title joins the four properties with "-"; a property left null adds nothing,
            // because string concatenation treats null as empty.
            Text = "材料清册 - " + DanJuBianHao + "-" + XiangMuBianHao + "-" + XiangMuZhangHao + "-" + XiangMuMingCheng;
            // Uses the document that is active now, which may differ from the one that was active
            // when the form was created.
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                dataGridView_summary.DataSource = SummaryTable.GetBoundMaterials(trans, db);
                trans.Commit();
            }
            // Headers are matched by position, so ColumnNames and ColumnHeaders must stay the same
            // length and order.
            for (int i = 0; i < SummaryTable.ColumnNames.Length; i++)
            {
                dataGridView_summary.Columns[SummaryTable.ColumnNames[i]].HeaderText = SummaryTable.ColumnHeaders[i];
            }
        }

        /// <summary>
        /// 指定插入点，插入材料汇总表（替换原有的）
        /// </summary>
        private void button_insert_Click(object sender, EventArgs e)
        {
            try
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                Editor ed = doc.Editor;

                // If the user cancels the point prompt or it fails for any other reason, a message
                // is shown and the drawing is left untouched.
                PromptPointResult ppr = ed.GetPoint("\n请指定材料清册的插入点");
                if (ppr.Status != PromptStatus.OK)
                {
                    InformationForm.Show("获取插入点出错!");
                    return;
                }

                //  非模态窗体修改图形前先锁定文档.
                using (doc.LockDocument())
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    // Insert first deletes any existing summary tables in the current space, then
                    // builds the new one from the grid's rows.
                    SummaryTable.Insert(trans, db, ppr.Value, (System.Data.DataTable)dataGridView_summary.DataSource);
                    trans.Commit();
                }
            }
            catch (System.Exception ex)
            {
                // When an exception escapes the using blocks, the transaction is disposed without
                // Commit, so none of the deletions or insertions are kept.
                WarningForm.Show("插入材料清册出错!\n" + ex.Message);
            }
        }
    }
}
