/*
 * Builds SQL text for the view snsj_ps_sj_head_v, runs it through WebServiceSQLQuery and returns
 * the resulting DataTable of tasks waiting to print; a third method fetches participant names
 * through a dynamic web-service call. Both GetPrintTaskListDataTable overloads return the same 21
 * columns: one filters by exact participant name, the other adds optional LIKE filters on five
 * fields. Parameters travel as a DataSet holding one table named Parameter, with ParameterName and
 * ParameterValue columns and one row per @ placeholder in the SQL. Each method catches its own
 * exceptions, shows the full text and returns null, so callers must treat null as failure.
 * PrintTaskListStatusReSet relies on the column names produced here.
 */
using System;
using System.Data;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;

namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.PrintTaskList {
    /// <summary>
    /// 批量任务单信息模型
    /// </summary>
    class PrintTaskListStatusData {
        /// <summary>
        /// 任务单列表
        /// </summary>
        /// <param name="participantName">参与者</param>
        public static DataTable GetPrintTaskListDataTable(string participantName) {
            // On failure this shows the full exception text and then returns
            // null, so callers must check for null.
            try {
                // The SQL is assembled from fragments that each begin with a space, so they join
                // into valid text.
                System.Text.StringBuilder tsqlStringBuilder = new System.Text.StringBuilder();
                tsqlStringBuilder.Append( "SELECT" );
                tsqlStringBuilder.Append( " dj_no ," );
                tsqlStringBuilder.Append( " project_no ," );
                tsqlStringBuilder.Append( " project_code ," );
                tsqlStringBuilder.Append( " project_name ," );
                tsqlStringBuilder.Append( " project_version ," );
                tsqlStringBuilder.Append( " specialty_task_name ," );
                tsqlStringBuilder.Append( " is_specialty_disable ," );
                tsqlStringBuilder.Append( " plan_end_date ," );
                tsqlStringBuilder.Append( " participant_id ," );
                tsqlStringBuilder.Append( " participant_name ," );
                tsqlStringBuilder.Append( " current_state ," );
                // These nine MAX(CASE …) columns pivot activity rows into one row per task: in
                // each group only rows with the matching from_state_id give a value and all others
                // give '', so MAX picks the matching one. For example, a task with activity rows
                // for 1205 and 1203 gets pzr, pzsj, jhr and jhsj filled, while shr and shsj stay
                // ''.
                tsqlStringBuilder.Append( " MAX(  CASE from_state_id WHEN '1205' THEN activity_by ELSE '' END ) AS pzrid ," );
                tsqlStringBuilder.Append( " MAX(  CASE from_state_id WHEN '1205' THEN acitivity_user_name ELSE ''  END ) AS pzr ," );
                tsqlStringBuilder.Append( " MAX(  CASE from_state_id WHEN '1205' THEN activity_date ELSE ''  END ) AS pzsj ," );
                tsqlStringBuilder.Append( " MAX(  CASE from_state_id WHEN '1204' THEN activity_by  ELSE ''  END ) AS shrid ," );
                tsqlStringBuilder.Append( " MAX(  CASE from_state_id WHEN '1204' THEN acitivity_user_name ELSE '' END ) AS shr ," );
                tsqlStringBuilder.Append( " MAX(  CASE from_state_id WHEN '1204' THEN activity_date ELSE '' END ) AS shsj ," );
                tsqlStringBuilder.Append( " MAX(  CASE from_state_id WHEN '1203' THEN activity_by  ELSE '' END ) AS jhrid ," );
                tsqlStringBuilder.Append( " MAX(  CASE from_state_id WHEN '1203' THEN acitivity_user_name   ELSE '' END ) AS jhr ," );
                tsqlStringBuilder.Append( " MAX(  CASE from_state_id WHEN '1203' THEN activity_date   ELSE '' END ) AS jhsj ," );
                // Not aggregated, so wait_print_flag has to appear in the GROUP BY below.
                tsqlStringBuilder.Append( " CASE WHEN wait_print_flag = -1 THEN '待转PDF' ELSE '' END AS dyzt" );
                tsqlStringBuilder.Append( " FROM" );
                tsqlStringBuilder.Append( " snsj_ps_sj_head_v" );
                tsqlStringBuilder.Append( " WHERE" );
                // Fixed filters: only tasks whose is_specialty_disable is 否 and that carry the
                // waiting-to-print flag.
                tsqlStringBuilder.Append( " is_specialty_disable = '否'" );
                tsqlStringBuilder.Append( " AND wait_print_flag = '-1'" );
                // Exact match on participant name, passed as a parameter rather than pasted into
                // the SQL; the placeholder name must match the parameter row added below.
                tsqlStringBuilder.Append( " AND participant_name = @my_participant_name" );
                // GROUP BY lists every non-aggregated SELECT column, which collapses the several
                // activity rows of one task into a single result row.
                tsqlStringBuilder.Append( " GROUP BY" );
                tsqlStringBuilder.Append( " dj_no ," );
                tsqlStringBuilder.Append( " project_no ," );
                tsqlStringBuilder.Append( " project_code ," );
                tsqlStringBuilder.Append( " project_name ," );
                tsqlStringBuilder.Append( " project_version ," );
                tsqlStringBuilder.Append( " specialty_task_name ," );
                tsqlStringBuilder.Append( " is_specialty_disable ," );
                tsqlStringBuilder.Append( " plan_end_date ," );
                tsqlStringBuilder.Append( " participant_id ," );
                tsqlStringBuilder.Append( " participant_name ," );
                tsqlStringBuilder.Append( " current_state ," );
                tsqlStringBuilder.Append( " wait_print_flag" );
                // pzsj is the alias of the approval-time column computed above, so results are
                // ordered by that value, highest first.
                tsqlStringBuilder.Append( " ORDER BY pzsj DESC" );
                //声明SQL执行过程中用到的参数
                DataTable myParameterTable = new DataTable( "Parameter" );
                myParameterTable.Columns.Add( "ParameterName", typeof(string) );
                myParameterTable.Columns.Add( "ParameterValue", typeof(object) );
                //@my_participant_name
                myParameterTable.Rows.Add( "@my_participant_name", participantName );
                //声明parameterset
                DataSet myParameterDataSet = new DataSet();
                myParameterDataSet.Tables.Add( myParameterTable );
                string tsqlString = tsqlStringBuilder.ToString();
                //声明WebService.SQLquery
                return WebServiceSQLQuery.BySQLQueryAndParameters( tsqlString, myParameterDataSet );
            } catch(Exception ex) {
                System.Windows.Forms.MessageBox.Show( ex.ToString() );
                return null;
            }
        }

        /// <summary>
        /// 任务单列表
        /// </summary>
        /// <param name="participantName">参与者</param>
        /// <param name="danJuNumber">单据编号</param>
        /// <param name="projectNumber">项目编号</param>
        /// <param name="projectCode">项目账号</param>
        /// <param name="projectName">项目名称</param>
        public static DataTable GetPrintTaskListDataTable(string participantName , string danJuNumber , string projectNumber , string projectCode , string projectName) {
            // Unlike the first overload, the participant name is optional and matched with LIKE,
            // and four more optional filters may be added; with all five arguments null or empty,
            // the query returns every task passing the two fixed filters.
            try {
                System.Text.StringBuilder tsqlStringBuilder = new System.Text.StringBuilder();
                tsqlStringBuilder.Append( "SELECT" );
                tsqlStringBuilder.Append( " dj_no ," );
                tsqlStringBuilder.Append( " project_no ," );
                tsqlStringBuilder.Append( " project_code ," );
                tsqlStringBuilder.Append( " project_name ," );
                tsqlStringBuilder.Append( " project_version ," );
                tsqlStringBuilder.Append( " specialty_task_name ," );
                tsqlStringBuilder.Append( " is_specialty_disable ," );
                tsqlStringBuilder.Append( " plan_end_date ," );
                tsqlStringBuilder.Append( " participant_id ," );
                tsqlStringBuilder.Append( " participant_name ," );
                tsqlStringBuilder.Append( " current_state ," );
                tsqlStringBuilder.Append( " MAX(  CASE from_state_id WHEN '1205' THEN activity_by ELSE '' END ) AS pzrid ," );
                tsqlStringBuilder.Append( " MAX(  CASE from_state_id WHEN '1205' THEN acitivity_user_name ELSE ''  END ) AS pzr ," );
                tsqlStringBuilder.Append( " MAX(  CASE from_state_id WHEN '1205' THEN activity_date ELSE ''  END ) AS pzsj ," );
                tsqlStringBuilder.Append( " MAX(  CASE from_state_id WHEN '1204' THEN activity_by  ELSE ''  END ) AS shrid ," );
                tsqlStringBuilder.Append( " MAX(  CASE from_state_id WHEN '1204' THEN acitivity_user_name ELSE '' END ) AS shr ," );
                tsqlStringBuilder.Append( " MAX(  CASE from_state_id WHEN '1204' THEN activity_date ELSE '' END ) AS shsj ," );
                tsqlStringBuilder.Append( " MAX(  CASE from_state_id WHEN '1203' THEN activity_by  ELSE '' END ) AS jhrid ," );
                tsqlStringBuilder.Append( " MAX(  CASE from_state_id WHEN '1203' THEN acitivity_user_name   ELSE '' END ) AS jhr ," );
                tsqlStringBuilder.Append( " MAX(  CASE from_state_id WHEN '1203' THEN activity_date   ELSE '' END ) AS jhsj ," );
                tsqlStringBuilder.Append( " CASE WHEN wait_print_flag = -1 THEN '待转PDF' ELSE '' END AS dyzt" );
                tsqlStringBuilder.Append( " FROM" );
                tsqlStringBuilder.Append( " snsj_ps_sj_head_v" );
                tsqlStringBuilder.Append( " WHERE" );
                tsqlStringBuilder.Append( " is_specialty_disable = '否'" );
                tsqlStringBuilder.Append( " AND wait_print_flag = '-1'" );
                //声明SQL执行过程中用到的参数
                DataTable myParameterTable = new DataTable( "Parameter" );
                myParameterTable.Columns.Add( "ParameterName" , typeof( string ) );
                myParameterTable.Columns.Add( "ParameterValue" , typeof( object ) );
                // Each non-empty argument appends one AND … LIKE clause plus a matching parameter
                // row, wrapping the value in % so it matches anywhere in the column; e.g.
                // projectCode A12 becomes %A12%. These clauses extend the WHERE, so they must be
                // appended before GROUP BY.
                if(!string.IsNullOrEmpty( participantName )) {
                    tsqlStringBuilder.Append( " AND participant_name LIKE @my_participant_name" );
                    myParameterTable.Rows.Add( "@my_participant_name" , "%" + participantName + "%" );
                }
                if(!string.IsNullOrEmpty( danJuNumber )) {
                    tsqlStringBuilder.Append( " AND dj_no LIKE @my_dj_no" );
                    myParameterTable.Rows.Add( "@my_dj_no" , "%" + danJuNumber + "%" );
                }
                if(!string.IsNullOrEmpty( projectNumber )) {
                    tsqlStringBuilder.Append( " AND project_no LIKE @my_project_no" );
                    myParameterTable.Rows.Add( "@my_project_no" , "%" + projectNumber + "%" );
                }
                if(!string.IsNullOrEmpty( projectCode )) {
                    tsqlStringBuilder.Append( " AND project_code LIKE @my_project_code" );
                    myParameterTable.Rows.Add( "@my_project_code" , "%" + projectCode + "%" );
                }
                if(!string.IsNullOrEmpty( projectName )) {
                    tsqlStringBuilder.Append( " AND project_name LIKE @my_project_name" );
                    myParameterTable.Rows.Add( "@my_project_name" , "%" + projectName + "%" );
                }
                // From here on the text equals the first overload's, so both return the same
                // columns in the same order.
                tsqlStringBuilder.Append( " GROUP BY" );
                tsqlStringBuilder.Append( " dj_no ," );
                tsqlStringBuilder.Append( " project_no ," );
                tsqlStringBuilder.Append( " project_code ," );
                tsqlStringBuilder.Append( " project_name ," );
                tsqlStringBuilder.Append( " project_version ," );
                tsqlStringBuilder.Append( " specialty_task_name ," );
                tsqlStringBuilder.Append( " is_specialty_disable ," );
                tsqlStringBuilder.Append( " plan_end_date ," );
                tsqlStringBuilder.Append( " participant_id ," );
                tsqlStringBuilder.Append( " participant_name ," );
                tsqlStringBuilder.Append( " current_state ," );
                tsqlStringBuilder.Append( " wait_print_flag" );
                tsqlStringBuilder.Append( " ORDER BY pzsj DESC" );
                //声明parameterset
                DataSet myParameterDataSet = new DataSet();
                myParameterDataSet.Tables.Add( myParameterTable );
                // With no optional filter set, the parameter table is sent with zero rows.
                string tsqlString = tsqlStringBuilder.ToString();
                //声明WebService.SQLquery
                return WebServiceSQLQuery.BySQLQueryAndParameters( tsqlString , myParameterDataSet );
            } catch(Exception ex) {
                System.Windows.Forms.MessageBox.Show( ex.ToString() );
                return null;
            }
        }

        /// <summary>
        /// 取得显示的参与者列表
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="passWord">密码</param>
        public static DataTable GetParticipantNameDataTable(string userName , string passWord) {
            try {
                DataTable myNativeNameDataTable = new DataTable();
                // Login name and password, in that order, become the arguments of
                // GetNativeNameByLoginInfo on the ApproveTaskList service.
                object[] myArgs = new object[] { userName , passWord };
                object myInvokeReturn = WebServcieDynamicInvoke.InvokeWebServiceMethord( "ApproveTaskList" , "GetNativeNameByLoginInfo" , myArgs );
                // A null reply is returned as null. A reply that is not a DataTable throws on the
                // cast; the catch shows that error, like a failed call, and returns null.
                if(myInvokeReturn == null) {
                    return null;
                }
                return (DataTable)myInvokeReturn;
            } catch(Exception ex) {
                // Same failure handling as the query methods: full text shown, null returned.
                System.Windows.Forms.MessageBox.Show( ex.ToString() );
                return null;
            }
        }
    }
}
