/*
 * Sets up a read-only grid listing split drawing files, each with its parent sub-task file name,
 * and opens the file of a double-clicked row in the CAD application. The public
 * IntializeDataGridView applies the style, adds four named text columns, then wires a row-number
 * painter and a double-click handler. No rows are added here. The handler reads only the column
 * named my_SplitFilePath, so whatever fills the grid must put the file path there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;
using CKB.DotNet.ZwCAD.CSharpLib.DwgFile;

namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.WorkListDetail
{
    /// <summary>
    /// Holds no fields. The handlers get the grid from sender, so they work for any grid passed to
    /// the initializer.
    /// </summary>
    class DwgSplitFilesDataGridView
    {
        /// <summary>
        /// 初始化DataGridView表
        /// </summary>
        /// <param name="dgv"></param>
        public static void IntializeDataGridView(DataGridView dgv)
        {
            SetDataGridViewStyle(dgv);
            AddColumnsToDataGridView(dgv);
            // Repeated calls on the same grid duplicate the four columns and register each handler
            // again, so one call per grid is expected.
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
            // The columns divide the whole grid width between them rather than sizing to their
            // cell contents.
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
            // With ReadOnly set and adding and deleting disabled, users cannot change the list;
            // they can only select one full row at a time.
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
            DataGridViewTextBoxCell TempCell = new DataGridViewTextBoxCell();

            TempColumnOne.CellTemplate = TempCell;
            TempColumnTwo.CellTemplate = TempCell;
            TempColumnThree.CellTemplate = TempCell;
            TempColumnFour.CellTemplate = TempCell;

            TempColumnOne.HeaderText = "子任务文件名";
            TempColumnTwo.HeaderText = "拆分文件名称";
            TempColumnThree.HeaderText = "创建时间";
            TempColumnFour.HeaderText = "文件路径";

            // This first column's name matches the one used for design files in the sibling grid,
            // while the other three columns use split-specific names.
            TempColumnOne.Name = "my_DesignFileName";
            TempColumnTwo.Name = "my_SplitFileName";
            TempColumnThree.Name = "my_SplitFileCreateTime";
            // The double-click handler looks up the path by this name, so renaming the column here
            // requires the same change there.
            TempColumnFour.Name = "my_SplitFilePath";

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
            // The text box spans the row's height and the header width less 4 pixels, so the
            // number ends slightly inside the header's right edge.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X,
                e.RowBounds.Location.Y,
                dgv.RowHeadersWidth - 4,
                e.RowBounds.Height);

            // Draws RowIndex + 1, so the third row (index 2) shows 3.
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
                // A header double-click gives RowIndex −1. The user is told no row was selected,
                // and nothing opens.
                if (e.RowIndex < 0)
                {
                    InformationForm.Show("没有正确选中行！");
                    return;
                }

                DataGridViewRow TempRow = dgv.Rows[e.RowIndex];
                // A null cell value or a missing column both throw here and are reported by the
                // catch as a failed open.
                string TempSplitFilePath = TempRow.Cells["my_SplitFilePath"].Value.ToString();
                AcadDwgFile.OpenDwgFile(TempSplitFilePath);
            }
            catch (Exception ex)
            {
                WarningForm.Show("打开文档出错!\n" + ex.ToString());
            }
        }
    }
}
