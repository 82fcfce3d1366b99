/*
 * Gives a task-list DataGridView one fixed look: coloured headers, 35-pixel header and row
 * heights, single full-row selection, and no editing, adding or deleting of rows.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.WorkList
{
    /// <summary>
    /// 任务清单表格的样式
    /// </summary>
    class WorkListDataGridView
    {
        /// <summary>
        /// 初始化表格样式：只读、整行选中、不可增删行
        /// </summary>
        public static void IntializeDataGridView(DataGridView dgv)
        {
            dgv.BackgroundColor = SystemColors.HighlightText;
            // Header colours set below are ignored while visual styles are on, so this must stay
            // false.
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(186, 214, 233);
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(22, 70, 109);
            dgv.ColumnHeadersHeight = 35;
            // The RowTemplate height only affects rows created afterwards; rows already present
            // keep their height.
            dgv.RowTemplate.Height = 35;
            dgv.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(112, 112, 112);
            dgv.MultiSelect = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.ReadOnly = true;
        }
    }
}
