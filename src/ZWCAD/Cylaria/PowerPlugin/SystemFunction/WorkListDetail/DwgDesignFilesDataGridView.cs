/*
 * Turns a plain DataGridView into a read-only list of design drawing files and opens a file in the
 * CAD application when its row is double-clicked. IntializeDataGridView is the only public entry:
 * it styles the grid, adds four named text columns, then attaches the paint and double-click
 * handlers. No rows are added here. The handler finds the file through the column named
 * my_DesignFilePath, so whatever fills the grid must put the path there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;
using CKB.DotNet.ZwCAD.CSharpLib.DwgFile;

namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.WorkListDetail
{
    /// <summary>
    /// Stateless static helper. Each handler reads everything it needs from the sender grid, so one
    /// set of handlers serves any number of grids.
    /// </summary>
    class DwgDesignFilesDataGridView
    {
        /// <summary>
        /// 初始化DataGridView表
        /// </summary>
        /// <param name="dgv"></param>
        public static void IntializeDataGridView(DataGridView dgv)
        {
            SetDataGridViewStyle(dgv);
            AddColumnsToDataGridView(dgv);
            // Call this once per grid. A second call would add four more columns and attach each
            // handler again, so row numbers would be drawn twice and each double-click would open
            // the file twice.
            BandingDataGridViewEvent(dgv);
        }


        private static void SetDataGridViewStyle(DataGridView dgv)
        {
            dgv.BackgroundColor = SystemColors.HighlightText;                    //设置背景色       
            dgv.EnableHeadersVisualStyles = false;                               //恢复DataGridView表头样式的默认值
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(186, 214, 233); //修改表头样式
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(22, 70, 109);
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 10, FontStyle.Bold);
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dgv.ColumnHeadersHeight = 35;
            // Fill mode stretches the columns to share the grid's full width instead of sizing
            // them to their content.
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;                          //设置列的大小自动调整
            dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            dgv.RowTemplate.Height = 35;                                         //设置行高
            dgv.RowTemplate.MinimumHeight = 35;                                  //设置最小行高
            dgv.RowHeadersDefaultCellStyle.SelectionBackColor = Color.FromArgb(112, 112, 112);       //设置复选框选中时颜色
            dgv.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(112, 112, 112);             //设置行选中时颜色
            dgv.MultiSelect = false;                                             //不可多选
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;         //单击整行时选中整行
            dgv.AllowUserToAddRows = false;                                      //不允许显示新添加的行
            dgv.AllowUserToDeleteRows = false;                                   //不允许删除已有的行
            dgv.ReadOnly = true;
        }

        /// <summary>
        /// 添加列
        /// </summary>
        /// <param name="dgv"></param>
        static private void AddColumnsToDataGridView(DataGridView dgv)
        {
            DataGridViewTextBoxColumn TempColumnOne = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn TempColumnTwo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn TempColumnThree = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn TempColumnFour = new DataGridViewTextBoxColumn();
            // The same cell object is set as the template for all four columns; it serves only as
            // the pattern that new cells are made from.
            DataGridViewTextBoxCell TempCell = new DataGridViewTextBoxCell();

            TempColumnOne.CellTemplate = TempCell;
            TempColumnTwo.CellTemplate = TempCell;
            TempColumnThree.CellTemplate = TempCell;
            TempColumnFour.CellTemplate = TempCell;

            TempColumnOne.HeaderText = "文件名称";
            TempColumnTwo.HeaderText = "创建时间";
            TempColumnThree.HeaderText = "更改时间";
            TempColumnFour.HeaderText = "文件路径";

            // Names, not header texts, are the lookup keys; the double-click handler reads the
            // cell under my_DesignFilePath.
            TempColumnOne.Name = "my_DesignFileName";
            TempColumnTwo.Name = "my_DesignFileCreateTime";
            TempColumnThree.Name = "my_DesignFileLastWriteTime";
            TempColumnFour.Name = "my_DesignFilePath";

            dgv.Columns.Add(TempColumnOne);
            dgv.Columns.Add(TempColumnTwo);
            dgv.Columns.Add(TempColumnThree);
            dgv.Columns.Add(TempColumnFour);
        }

        /// <summary>
        /// 绑定DataGridView事件
        /// </summary>
        /// <param name="dgv"></param>
        static private void BandingDataGridViewEvent(DataGridView dgv)
        {
            dgv.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dgv_RowPostPaint);
            dgv.CellDoubleClick += new DataGridViewCellEventHandler(dgv_CellDoubleClick);
        }


        /// <summary>
        /// 动态设置行首标头栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static private void dgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            // The number area covers the row header minus 4 pixels, which keeps right-aligned text
            // off the first cell's edge.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X,
                e.RowBounds.Location.Y,
                dgv.RowHeadersWidth - 4,
                e.RowBounds.Height);

            // Row index 0 is drawn as 1, so the numbering follows each row's current display
            // position.
            TextRenderer.DrawText(e.Graphics,
                (e.RowIndex + 1).ToString(),
                dgv.RowHeadersDefaultCellStyle.Font,
                rectangle,
                dgv.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        /// <summary>
        /// 双击表得到作业中的图纸文档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView dgv = sender as DataGridView;
                // Double-clicking a column header raises the event with RowIndex −1, which has no
                // row to read.
                if (e.RowIndex < 0)
                {
                    InformationForm.Show("没有正确选中行！");
                    return;
                }

                DataGridViewRow TempRow = dgv.Rows[e.RowIndex];
                // A missing column name throws, and an empty cell has a null Value, so ToString
                // throws. Both cases land in the catch below.
                string TempDesignFilePath = TempRow.Cells["my_DesignFilePath"].Value.ToString();
                AcadDwgFile.OpenDwgFile(TempDesignFilePath);
            }
            catch (Exception ex)
            {
                // Any failure, including one raised while opening the drawing, is shown to the
                // user instead of escaping the event handler.
                WarningForm.Show("打开文档出错!\n" + ex.ToString());
            }
        }
    }
}
