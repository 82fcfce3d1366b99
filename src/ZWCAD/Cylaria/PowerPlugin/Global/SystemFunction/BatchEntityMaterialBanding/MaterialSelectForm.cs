/*
 * Modal dialog that shows all materials in a read-only, single-selection grid and exposes the
 * current row for the caller to read after OK.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.BatchEntityMaterialBanding
{
    /// <summary>
    /// 选择材料窗体：材料表中的材料，选中一行后确定
    /// </summary>
    public class MaterialSelectForm : Form
    {
        #region 控件

        private DataGridView dataGridView_material;

        private FlowLayoutPanel flowLayoutPanel_buttons;

        private Button button_Ok;

        private Button button_Cancel;

        #endregion

        public MaterialSelectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 选中的材料；没有材料时为空
        /// </summary>
        public DataRow SelectedMaterial
        {
            // The grid is bound to a DataTable, so each row's bound item is a DataRowView; with no
            // rows CurrentRow is null and so is the result.
            get { return dataGridView_material.CurrentRow == null ? null : ((DataRowView)dataGridView_material.CurrentRow.DataBoundItem).Row; }
        }

        private void InitializeComponent()
        {
            dataGridView_material = new DataGridView();
            flowLayoutPanel_buttons = new FlowLayoutPanel();
            button_Ok = new Button();
            button_Cancel = new Button();

            dataGridView_material.Dock = DockStyle.Fill;
            dataGridView_material.ReadOnly = true;
            dataGridView_material.AllowUserToAddRows = false;
            dataGridView_material.MultiSelect = false;
            dataGridView_material.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            button_Ok.Text = "确定";
            button_Ok.DialogResult = DialogResult.OK;
            button_Cancel.Text = "取消";
            button_Cancel.DialogResult = DialogResult.Cancel;
            flowLayoutPanel_buttons.Dock = DockStyle.Bottom;
            flowLayoutPanel_buttons.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanel_buttons.Height = 36;
            flowLayoutPanel_buttons.Controls.Add(button_Cancel);
            flowLayoutPanel_buttons.Controls.Add(button_Ok);

            Controls.Add(dataGridView_material);
            Controls.Add(flowLayoutPanel_buttons);
            AcceptButton = button_Ok;
            CancelButton = button_Cancel;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new System.Drawing.Size(900, 400);
            Text = "选择材料";
        }

        /// <summary>
        /// 载入材料表
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The query runs when the form loads, not in the constructor, so each showing fetches
            // the table again.
            dataGridView_material.DataSource = MaterialData.GetMaterialDataTable();
            for (int i = 0; i < MaterialData.ColumnNames.Length; i++)
            {
                // Headers are matched by index to ColumnNames; a column missing from the result
                // makes this line throw.
                dataGridView_material.Columns[MaterialData.ColumnNames[i]].HeaderText = MaterialData.ColumnHeaders[i];
            }
            base.OnLoad(e);
        }
    }
}
