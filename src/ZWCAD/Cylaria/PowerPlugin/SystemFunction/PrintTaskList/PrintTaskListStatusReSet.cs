/*
 * Sets Chinese header text and visibility on a DataGridView that shows the task-list table from
 * PrintTaskListStatusData, using the 21 column names its queries return. All headers are assigned
 * first, then the visibility flags. Every column is addressed by name, so the grid must already
 * contain each of them when ForColumns runs.
 */
using System.Windows.Forms;

namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.PrintTaskList {
    /// <summary>
    /// Reset列
    /// </summary>
    class PrintTaskListStatusReSet {
        /// <summary>
        /// A column name missing from the grid makes its lookup fail here, so these names and the
        /// SQL column aliases must stay in step.
        /// </summary>
        public static void ForColumns(DataGridView dgv) {
            dgv.Columns[ "dj_no" ].HeaderText = "单据编号";
            dgv.Columns[ "project_no" ].HeaderText = "项目编号";
            dgv.Columns[ "project_code" ].HeaderText = "项目账号";
            dgv.Columns[ "project_name" ].HeaderText = "项目名称";
            dgv.Columns[ "project_version" ].HeaderText = "项目版本";
            dgv.Columns[ "specialty_task_name" ].HeaderText = "子账号名称";
            dgv.Columns[ "is_specialty_disable" ].HeaderText = "子账号终止";
            dgv.Columns[ "plan_end_date" ].HeaderText = "计划完成时间";
            dgv.Columns[ "participant_id" ].HeaderText = "执行人ID";
            dgv.Columns[ "participant_name" ].HeaderText = "执行人";
            dgv.Columns[ "current_state" ].HeaderText = "当前状态";
            dgv.Columns[ "pzrid" ].HeaderText = "批准人ID";
            dgv.Columns[ "pzr" ].HeaderText = "批准人";
            dgv.Columns[ "pzsj" ].HeaderText = "批准时间";
            dgv.Columns[ "shrid" ].HeaderText = "审核人ID";
            dgv.Columns[ "shr" ].HeaderText = "审核人";
            dgv.Columns[ "shsj" ].HeaderText = "审核时间";
            dgv.Columns[ "jhrid" ].HeaderText = "校核人ID";
            dgv.Columns[ "jhr" ].HeaderText = "校核人";
            dgv.Columns[ "jhsj" ].HeaderText = "校核时间";
            dgv.Columns[ "dyzt" ].HeaderText = "打印状态";
            // Fifteen columns stay visible; the four ID columns participant_id, pzrid, shrid and
            // jhrid are hidden, as are the times shsj and jhsj, while pzsj stays shown.
            dgv.Columns[ "dj_no" ].Visible = true;
            dgv.Columns[ "project_no" ].Visible = true;
            dgv.Columns[ "project_code" ].Visible = true;
            dgv.Columns[ "project_name" ].Visible = true;
            dgv.Columns[ "project_version" ].Visible = true;
            dgv.Columns[ "specialty_task_name" ].Visible = true;
            dgv.Columns[ "is_specialty_disable" ].Visible = true;
            dgv.Columns[ "plan_end_date" ].Visible = true;
            dgv.Columns[ "participant_id" ].Visible = false;
            dgv.Columns[ "participant_name" ].Visible = true;
            dgv.Columns[ "current_state" ].Visible = true;
            dgv.Columns[ "pzrid" ].Visible = false;
            dgv.Columns[ "pzr" ].Visible = true;
            dgv.Columns[ "pzsj" ].Visible = true;
            dgv.Columns[ "shrid" ].Visible = false;
            dgv.Columns[ "shr" ].Visible = true;
            dgv.Columns[ "shsj" ].Visible = false;
            dgv.Columns[ "jhrid" ].Visible = false;
            dgv.Columns[ "jhr" ].Visible = true;
            dgv.Columns[ "jhsj" ].Visible = false;
            dgv.Columns[ "dyzt" ].Visible = true;
        }
    }
}
