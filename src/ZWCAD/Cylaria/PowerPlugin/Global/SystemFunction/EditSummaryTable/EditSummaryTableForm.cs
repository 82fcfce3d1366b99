/*
 * Lets the user edit the rows of one material summary table in a grid and save them back to the
 * drawing. OnLoad reads the rows through SummaryTable.ReadRows in its own transaction and binds
 * them to the grid. The OK click writes the bound table back through SummaryTable.WriteRows in a
 * second transaction. SummaryTableId must be set before the form is shown, because both steps take
 * the database from it.
 */
using System;
using System.Windows.Forms;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.SummaryMaterialTable;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.EditSummaryTable
{
    /// <summary>
    /// 编辑材料清册窗体：材料汇总表的各行，可改数量与备注；确定时写回
    /// </summary>
    public class EditSummaryTableForm : Form
    {
        #region 控件

        private DataGridView dataGridView_summary;

        private FlowLayoutPanel flowLayoutPanel_buttons;

        private Button button_Ok;

        private Button button_Cancel;

        #endregion

        public EditSummaryTableForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 材料汇总表（块参照）的标识
        /// </summary>
        public ObjectId SummaryTableId { get; set; }

        private void InitializeComponent()
        {
            dataGridView_summary = new DataGridView();
            flowLayoutPanel_buttons = new FlowLayoutPanel();
            button_Ok = new Button();
            button_Cancel = new Button();

            dataGridView_summary.Dock = DockStyle.Fill;
            dataGridView_summary.AllowUserToAddRows = false;
            dataGridView_summary.AllowUserToDeleteRows = false;

            button_Ok.Text = "确定";
            button_Ok.DialogResult = DialogResult.OK;
            button_Ok.Click += button_Ok_Click;
            button_Cancel.Text = "取消";
            button_Cancel.DialogResult = DialogResult.Cancel;
            flowLayoutPanel_buttons.Dock = DockStyle.Bottom;
            flowLayoutPanel_buttons.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanel_buttons.Height = 36;
            flowLayoutPanel_buttons.Controls.Add(button_Cancel);
            flowLayoutPanel_buttons.Controls.Add(button_Ok);

            Controls.Add(dataGridView_summary);
            Controls.Add(flowLayoutPanel_buttons);
            AcceptButton = button_Ok;
            CancelButton = button_Cancel;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new System.Drawing.Size(700, 400);
            Text = "编辑材料清册";
        }

        /// <summary>
        /// 读入材料汇总表的各行；只有数量与备注可改
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            using (Transaction trans = SummaryTableId.Database.TransactionManager.StartTransaction())
            {
                dataGridView_summary.DataSource = SummaryTable.ReadRows(trans, SummaryTableId);
                trans.Commit();
            }
            // Columns are looked up by name only after the DataSource is assigned, because the
            // grid generates its columns from the bound DataTable's columns; ColumnNames[i] gets
            // ColumnHeaders[i].
            for (int i = 0; i < SummaryTable.ColumnNames.Length; i++)
            {
                DataGridViewColumn column = dataGridView_summary.Columns[SummaryTable.ColumnNames[i]];
                column.HeaderText = SummaryTable.ColumnHeaders[i];
                // Every column is read-only except quantity and remark.
                column.ReadOnly = column.Name != "m_quantity" && column.Name != "m_remark";
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// 把各行写回材料汇总表
        /// </summary>
        private void button_Ok_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell that is still being edited into the bound DataTable, so a
            // value typed just before pressing OK is not lost.
            dataGridView_summary.EndEdit();
            using (Transaction trans = SummaryTableId.Database.TransactionManager.StartTransaction())
            {
                // The cast holds because OnLoad bound the System.Data.DataTable returned by
                // ReadRows.
                SummaryTable.WriteRows(trans, SummaryTableId, (System.Data.DataTable)dataGridView_summary.DataSource);
                trans.Commit();
            }
        }
    }
}
