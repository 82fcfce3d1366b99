/*
 * A test form with one docked DataGridView, filled on Load with ten sample drawing rows across
 * four read-only text columns. The rows can be reordered by dragging. MouseDown records the
 * pressed row index and a drag-threshold box around the press point. MouseMove starts DoDragDrop
 * with that row once the pointer leaves the box, and DragOver accepts only a DataGridViewRow.
 * DragDrop removes the row at the recorded index and inserts it at the row under the pointer. A
 * RowPostPaint handler draws 1-based numbers in the row headers, so they follow the new order.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.Test
{
    public class DragAndDropRowRecorderForm : Form
    {
        private IContainer components = null;

        public DragAndDropRowRecorderForm()
        {
            // Must run first, since it creates dataGridView1, which every following call
            // dereferences.
            InitializeComponent();

            DataGridView dgv = this.dataGridView1;

            this.SetDataGridViewStyle(dgv);
            // The columns exist before Load fires, and Load looks up cells by these column names.
            this.AddColumnsToDataGridView(dgv);
            this.BandingDataGridViewEvent(dgv);

            this.Load += DragAndDropRowRecorderForm_Load;

            // Without AllowDrop, DragOver and DragDrop never fire on the grid.
            this.dataGridView1.AllowDrop = true;
            this.dataGridView1.MouseMove += dataGridView1_MouseMove;
            this.dataGridView1.MouseDown += dataGridView1_MouseDown;
            this.dataGridView1.DragOver += dataGridView1_DragOver;
            this.dataGridView1.DragDrop += dataGridView1_DragDrop;
        }

        /// <summary>
        /// Set on every MouseDown, to -1 when the press is not on a row. It is read by MouseMove
        /// and DragDrop as the source index.
        /// </summary>
        private int rowIndexFromMouseDown;
        private int rowIndexOfItemUnderMouseToDrop;
        /// <summary>
        /// Rectangle.Empty means no drag is armed; otherwise it is the box the pointer must leave
        /// before a drag starts.
        /// </summary>
        private Rectangle dragBoxFromMouseDown;
        private DataGridView dataGridView1;

        private void dataGridView1_MouseMove(object sender, MouseEventArgs e)
        {   
            // A bitwise test, so the left button counts even when other buttons are held too.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // If DragSize is 4x4, a press at (100,50) gives a box from (98,48) of size 4x4.
                // Moving to (103,50) leaves it and starts the drag.
                if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    // DoDragDrop runs its own loop until the drop ends, so DragOver and DragDrop
                    // run while this call is still on the stack.
                    DragDropEffects dropEffect = this.dataGridView1.DoDragDrop(this.dataGridView1.Rows[rowIndexFromMouseDown], DragDropEffects.Move);
                }
            }
        }

        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        { 
            // HitTest gives -1 for the column header or empty grid area, which disarms dragging.
            rowIndexFromMouseDown = this.dataGridView1.HitTest(e.X, e.Y).RowIndex;
            if (rowIndexFromMouseDown != -1)
            {
                // The box is centred on the press point.
                Size dragSize = SystemInformation.DragSize;
                dragBoxFromMouseDown = new Rectangle(
                    new Point(
                        e.X - (dragSize.Width / 2), 
                        e.Y - (dragSize.Height / 2)
                        ), 
                    dragSize
                    );
            }
            else
            {
                dragBoxFromMouseDown = Rectangle.Empty;
            }
            
        }

        private void dataGridView1_DragOver(object sender, DragEventArgs e)
        {
            // Only a dragged row is accepted as Move; anything else dropped from outside is refused.
            e.Effect = e.Data.GetDataPresent(typeof(DataGridViewRow)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void dataGridView1_DragDrop(object sender, DragEventArgs e)
        {
            // DragEventArgs gives screen coordinates, so they are converted to grid client
            // coordinates before HitTest.
            Point clientPoint = this.dataGridView1.PointToClient(new Point(e.X, e.Y));

            rowIndexOfItemUnderMouseToDrop = this.dataGridView1.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

            // A drop below the last row (index -1) or of anything other than a row is ignored.
            if (e.Effect == DragDropEffects.Move && rowIndexOfItemUnderMouseToDrop != -1)
            {
                DataGridViewRow rowToMove = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;
                // Removing first detaches the row from the grid, so the same row object can be
                // inserted again. Dragging row 2 onto row 5 gives 0,1,3,4,5,2, so the moved row
                // always ends at the index it was dropped on.
                this.dataGridView1.Rows.RemoveAt(rowIndexFromMouseDown);
                this.dataGridView1.Rows.Insert(rowIndexOfItemUnderMouseToDrop, rowToMove);
                // With MultiSelect off, this leaves only the moved row selected, at its new index.
                this.dataGridView1.Rows[rowIndexOfItemUnderMouseToDrop].Selected = true;
            }

        }

        private void DragAndDropRowRecorderForm_Load(object sender, System.EventArgs e)
        {
            // Adds ten rows with values such as "图号0" through "图号9"; n is the index Add returns
            // for the new row.
            for (int i = 0; i < 10; i++)
            {
                DataGridViewRow dr = new DataGridViewRow();
                int n = this.dataGridView1.Rows.Add(dr);
                this.dataGridView1.Rows[n].Cells["my_drawinglist_tuhao"].Value = "图号" + i.ToString();
                this.dataGridView1.Rows[n].Cells["my_drawinglist_tuming"].Value = "图名" + i.ToString();
                this.dataGridView1.Rows[n].Cells["my_drawinglist_zhangshu"].Value = "张数" + i.ToString();
                this.dataGridView1.Rows[n].Cells["my_drawinglist_banbenhao"].Value = "版本号" + i.ToString();
            }
        }


        /// <summary>
        /// 设置DataGridView样式
        /// </summary>
        /// <param name="dgv">数据表格对象</param>
        private void SetDataGridViewStyle(DataGridView dgv)
        {
            // Turning header visual styles off is what lets the custom header colours below take
            // effect.
            dgv.BackgroundColor = SystemColors.HighlightText;
            dgv.EnableHeadersVisualStyles = false;
            //设置表头样式
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(186, 214, 233);
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(22, 70, 109);
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 10, FontStyle.Bold);

            // EnableResizing and the height of 35 override the AutoSize mode set earlier in
            // InitializeComponent, because this method runs after it.
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dgv.ColumnHeadersHeight = 35;  //列标题高度

            // Fill spreads the four columns across the grid's whole width.
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            

            //设置行样式
            dgv.RowTemplate.Height = 35;
            dgv.RowTemplate.MinimumHeight = 35;
            //选中行时的背景色
            dgv.RowHeadersDefaultCellStyle.SelectionBackColor = Color.FromArgb(112, 112, 112);
            dgv.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(112, 112, 112);

            // Single full-row selection matches dragging one whole row at a time.
            dgv.MultiSelect = false; //不可多选
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;  //选中整行

            // No blank new-row line is shown, so every row index HitTest returns refers to a data
            // row.
            dgv.AllowUserToAddRows = false;  //不允许用户在DataGridView添加行
            dgv.AllowUserToDeleteRows = false ;  //不允许用户在控件中删除行
            // The grid itself allows editing, but every column is set ReadOnly below, so the cells
            // still cannot be edited.
            dgv.ReadOnly = false;
        }

        /// <summary>
        /// 设置DataGridView的列
        /// </summary>
        /// <param name="dgv">数据表格对象</param>

        private void AddColumnsToDataGridView(DataGridView dgv)
        {
            DataGridViewTextBoxColumn tu_hao_column = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn tu_ming_column = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn zhangshu_column = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn banbenhao_column = new DataGridViewTextBoxColumn();

            // New cells are cloned from the template, so one instance serves all four columns.
            DataGridViewTextBoxCell col = new DataGridViewTextBoxCell();
            tu_hao_column.CellTemplate = col;
            tu_ming_column.CellTemplate = col;
            zhangshu_column.CellTemplate = col;
            banbenhao_column.CellTemplate = col;

            tu_hao_column.HeaderText = "图号";
            tu_ming_column.HeaderText = "图名";
            zhangshu_column.HeaderText = "张数";
            banbenhao_column.HeaderText = "版本号";

            // These names are the keys Load uses in Cells[...]; renaming one here breaks Load.
            tu_hao_column.Name = "my_drawinglist_tuhao";
            tu_ming_column.Name = "my_drawinglist_tuming";
            zhangshu_column.Name = "my_drawinglist_zhangshu";
            banbenhao_column.Name = "my_drawinglist_banbenhao";

            tu_hao_column.ValueType = typeof(string);
            tu_ming_column.ValueType = typeof(string);
            zhangshu_column.ValueType = typeof(string);
            banbenhao_column.ValueType = typeof(string);

            tu_hao_column.ReadOnly = true;
            tu_ming_column.ReadOnly = true;
            zhangshu_column.ReadOnly = true;
            banbenhao_column.ReadOnly = true;

            // Programmatic mode means clicking a header does not sort, so the order set by
            // dragging is kept.
            tu_hao_column.SortMode = DataGridViewColumnSortMode.Programmatic;
            tu_ming_column.SortMode = DataGridViewColumnSortMode.Programmatic;
            zhangshu_column.SortMode = DataGridViewColumnSortMode.Programmatic;
            banbenhao_column.SortMode = DataGridViewColumnSortMode.Programmatic;


            dgv.Columns.Add(tu_hao_column);
            dgv.Columns.Add(tu_ming_column);
            dgv.Columns.Add(zhangshu_column);
            dgv.Columns.Add(banbenhao_column);

        }

        private void BandingDataGridViewEvent(DataGridView dgv)
        {
            dgv.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dgv_RowPostPaint);
        }

        /// <summary>
        /// Draws RowIndex + 1 right-aligned and vertically centred in the row header, inset 4 px
        /// from its right edge, so row index 0 shows "1". The index is read at paint time, so the
        /// numbers stay sequential after a drag.
        /// </summary>
        private static void dgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X,
                e.RowBounds.Location.Y,
                dgv.RowHeadersWidth - 4, e.RowBounds.Height);

            TextRenderer.DrawText(e.Graphics,
                (e.RowIndex + 1).ToString(),
                dgv.RowHeadersDefaultCellStyle.Font,
                rectangle,
                dgv.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called from Dispose() and when it has been
            // assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(2337, 1227);
            this.dataGridView1.TabIndex = 0;
            // 
            // DragAndDropRowRecorderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(2337, 1227);
            this.Controls.Add(this.dataGridView1);
            this.Name = "DragAndDropRowRecorderForm";
            this.Text = "DragAndDropRowRecorderForm";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
