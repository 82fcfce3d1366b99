/*
 * Sets up the drawing comparison grid. SetDataGridViewStyle gives it a read-only look with single
 * full-row selection, and AddColumnsToDataGridView adds text columns by header and name. Both are
 * internal and reused by PDFCompareDataGridView. The column names are the keys the smart-match and
 * PDF classes use in row.Cells, and their order is the order in which SmartMatchWithDownLoad
 * passes values to Rows.Add, so names and order must stay as they are.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.DataGridViewManager
{
    /// <summary>
    /// 图纸比较表：每张设计图一行，列出其历史版本图与两张比较结果图
    /// </summary>
    public class DWGCompareDataGridView
    {
        /// <summary>
        /// 初始化DataGridView表
        /// </summary>
        /// <param name="dgv"></param>
        public static void InitializeDataGridView(DataGridView dgv)
        {
            SetDataGridViewStyle(dgv);
            AddColumnsToDataGridView(dgv, new string[] { "图纸名称", "当前版本图纸", "历史版本图纸", "当前版本比较结果", "历史版本比较结果" },
                new string[] { "DWGCompareFileName", "DWGDesignFilePath", "DWGHistoryVersionFilePath", "DWGCurrentResultCompareFilePath", "DWGHistoryResultCompareFilePath" });
        }

        /// <summary>
        /// 设置表的样式
        /// </summary>
        /// <param name="dgv"></param>
        internal static void SetDataGridViewStyle(DataGridView dgv)
        {
            dgv.BackgroundColor = SystemColors.HighlightText;                    //设置背景色
            // Needed so the header colours set below are used instead of the system visual style.
            dgv.EnableHeadersVisualStyles = false;                               //恢复DataGridView表头样式的默认值
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(186, 214, 233); //修改表头样式
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(22, 70, 109);
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 10, FontStyle.Bold);
            dgv.ColumnHeadersHeight = 35;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;      //设置列的大小自动调整
            dgv.RowTemplate.Height = 35;                                         //设置行高
            dgv.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(112, 112, 112); //设置行选中时颜色
            dgv.MultiSelect = false;                                             //不可多选
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;         //单击整行时选中整行
            dgv.AllowUserToAddRows = false;                                      //不允许显示新添加的行
            dgv.AllowUserToDeleteRows = false;                                   //不允许删除已有的行
            // Read-only, and no adding or deleting rows by the user: the grid is filled only by
            // code.
            dgv.ReadOnly = true;
        }

        /// <summary>
        /// 添加列：标题与列名一一对应
        /// </summary>
        /// <param name="dgv"></param>
        internal static void AddColumnsToDataGridView(DataGridView dgv, string[] headerTexts, string[] names)
        {
            // Loops over names, so headerTexts must have at least as many entries; the two arrays
            // pair by index.
            for (int i = 0; i < names.Length; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = headerTexts[i];
                column.Name = names[i];
                dgv.Columns.Add(column);
            }
        }
    }
}
