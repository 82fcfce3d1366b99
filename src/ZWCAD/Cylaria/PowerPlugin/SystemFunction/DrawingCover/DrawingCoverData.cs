/*
 * Looks up the drawing cover data (project name, project code, phase and delegate unit name) in
 * bridavel_ps_sj_head. A row must equal all four given values and also have Current_State '设计编制'
 * and is_specialty_disable '否'. The four values are bound as named parameters through a Parameter
 * table in a DataSet sent to WebServiceSQLQuery.BySQLQueryAndParameters.
 */
using System;
using System.Data;
using System.Text;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;

namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.DrawingCover
{
    class DrawingCoverData
    {
        public static DataTable GetDataTableOfDrawingCover(string danJuNumber,string projectNumber,string projectCode,string projectName)
        {
            try
            {
                #region 初始化封面的数据
                StringBuilder sqlStringBuilder = new StringBuilder();
                sqlStringBuilder.Append("SELECT");
                sqlStringBuilder.Append(" project_name ,");
                sqlStringBuilder.Append(" project_code ,");
                sqlStringBuilder.Append(" phase ,");
                sqlStringBuilder.Append(" delegate_unit_name");
                sqlStringBuilder.Append(" FROM");
                sqlStringBuilder.Append(" bridavel_ps_sj_head");
                sqlStringBuilder.Append(" WHERE");
                sqlStringBuilder.Append(" Current_State = '设计编制'");
                sqlStringBuilder.Append(" AND is_specialty_disable = '否'");
                sqlStringBuilder.Append(" AND dj_no = @my_dj_no");
                sqlStringBuilder.Append(" AND project_no = @my_project_no");
                sqlStringBuilder.Append(" AND project_code = @my_project_code");
                sqlStringBuilder.Append(" AND project_name = @my_project_name");
                string sql = sqlStringBuilder.ToString();

                DataTable parameterBaseTable = new DataTable("Parameter");
                parameterBaseTable.Columns.Add("ParameterName", typeof(string));
                parameterBaseTable.Columns.Add("ParameterValue", typeof(object));
                // Each row's name must match its @ placeholder in the SQL exactly; the value
                // column is typed object, so any value type is accepted.
                parameterBaseTable.Rows.Add("@my_dj_no", danJuNumber);
                parameterBaseTable.Rows.Add("@my_project_no", projectNumber);
                parameterBaseTable.Rows.Add("@my_project_code", projectCode);
                parameterBaseTable.Rows.Add("@my_project_name", projectName);

                DataSet parameterSet = new DataSet();
                parameterSet.Tables.Add(parameterBaseTable);

                DataTable resultTable = new DataTable();
                // A null from the service becomes the empty table created above, so a null return
                // from this method always means an exception was caught here.
                DataTable tmpResultTable = WebServiceSQLQuery.BySQLQueryAndParameters(sql, parameterSet);
                if (tmpResultTable != null)
                {
                    resultTable = tmpResultTable;
                }
                #endregion 初始化封面的数据
                return resultTable;
            }
            catch (Exception)
            {
                // The exception is dropped without any message.
                return null;
            }
        }
    }
}
