/*
 * Shows a task list for one executor and opens a detail form for a chosen task. The constructor
 * runs InitializeComponent first, because grid setup and all handler wiring use the controls it
 * creates. On Load the grid is filled by a query keyed only on NativeName, so callers set that
 * property before showing the form. The search button reruns the query with all five filter boxes.
 * Double-clicking a row copies its cells into the private fields and, with extra ids, names and
 * history values, onto the shared detail form, which opens modelessly through the CAD host.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZWCAD.Cylaria.PowerPlugin.SystemFunction;

namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.WorkList
{
    public class WorkListForm : Form
    {
        /// <summary>
        /// Backing fields for the public row properties below. They are overwritten from the grid
        /// columns each time a row is double-clicked, then copied onto the detail form.
        /// </summary>
        private string mDanJuBianHao;

        private string mXiangMuBianHao;

        private string mXiangMuZhangHao;

        private string mXiangMuMingCheng;

        private string mXiangMuBanBen;

        private string mZiZhangHaoMingCheng;

        private string mZiZhangHaoZhongZhi;

        private string mJiHuaWanChengShiJian;

        private string mZhiXingRen;

        private string mDangQianZhuangTai;

        /// <summary>
        /// Designer controls, created and placed in InitializeComponent; each is null until the
        /// constructor has called it.
        /// </summary>
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_XiangMuMingCheng;
        private System.Windows.Forms.TextBox textBox_ProjectName;
        private System.Windows.Forms.TextBox textBox_ProjectCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_SearchInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ZhiXingRen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_participantName;
        private System.Windows.Forms.TextBox textBox_DanJuNumber;
        private System.Windows.Forms.TextBox textBox_ProjectNumber;
        private System.Windows.Forms.Button button_Search;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ButtonSearch;
        private System.Windows.Forms.DataGridView dataGridView_TaskList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Base;

        /// <summary>
        /// 执行人名
        /// </summary>
        public string NativeName
        {
            get
            {
                return this.textBox_participantName.Text;
            }
            set
            {
                this.textBox_participantName.Text = value;
                // Disabling the box after filling it keeps later searches on this name, because
                // the user can no longer type a different executor there.
                this.textBox_participantName.Enabled = false;
            }
        }
        /// <summary>
        /// 单据编号
        /// </summary>
        public string DanJuBianHao
        {
            get
            {
                return mDanJuBianHao;
            }
            // A value set here lasts only until the next row double-click overwrites the field.
            set
            {
                mDanJuBianHao = value;
            }
        }

        /// <summary>
        /// 项目编号
        /// </summary>
        public string XiangMuBianHao
        {
            get
            {
                return this.mXiangMuBianHao;
            }
            set
            {
                this.mXiangMuBianHao = value;
            }
        }

        /// <summary>
        /// 项目账号
        /// </summary>
        public string XiangMuZhangHao
        {
            get
            {
                return this.mXiangMuZhangHao;
            }
            set
            {
                this.mXiangMuZhangHao = value;
            }
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string XiangMuMingCheng
        {
            get
            {
                return this.mXiangMuMingCheng;
            }
            set
            {
                this.mXiangMuMingCheng = value;
            }
        }

        /// <summary>
        /// 项目版本
        /// </summary>
        public string XiangMuBanBen
        {
            get
            {
                return this.mXiangMuBanBen;
            }
            set
            {
                this.mXiangMuBanBen = value;
            }
        }

        /// <summary>
        /// 子账号名称
        /// </summary>
        public string ZiZhangHaoMingCheng
        {
            get
            {
                return this.mZiZhangHaoMingCheng;
            }
            set
            {
                this.mZiZhangHaoMingCheng = value;
            }
        }

        /// <summary>
        /// 子账号终止
        /// </summary>
        public string ZiZhangHaoZhongZhi
        {
            get
            {
                return this.mZiZhangHaoZhongZhi;
            }
            set
            {
                this.mZiZhangHaoZhongZhi = value;
            }
        }

        /// <summary>
        /// 计划完成时间
        /// </summary>
        public string JiHuaWanChengShiJian
        {
            get
            {
                return this.mJiHuaWanChengShiJian;
            }
            set
            {
                this.mJiHuaWanChengShiJian = value;
            }
        }

        /// <summary>
        /// 执行人
        /// </summary>
        public string ZhiXingRen
        {
            get
            {
                return this.mZhiXingRen;
            }
            set
            {
                this.mZhiXingRen = value;
            }
        }

        /// <summary>
        /// 当前状态
        /// </summary>
        public string DangQianZhuangTai
        {
            get
            {
                return this.mDangQianZhuangTai;
            }
            set
            {
                this.mDangQianZhuangTai = value;
            }
        }

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose goes
        /// straight to base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public WorkListForm()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            // Prepares the grid through a helper before the Load event binds any data to it.
            WorkListDataGridView.IntializeDataGridView(this.dataGridView_TaskList);
            //绑定窗体事件
            this.Load += new EventHandler(WorkListForm_Load);
            //绑定dataGridView_TaskList双击事件
            this.dataGridView_TaskList.CellDoubleClick+=new DataGridViewCellEventHandler(dataGridView_TaskList_CellDoubleClick);
            //行号
            this.dataGridView_TaskList.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dataGridView_TaskList_RowPostPaint);
            //查询按钮
            this.button_Search.Click += new EventHandler(button_Search_Click);
            
        }



        /// <summary>
        /// Runs when the form is first shown. The text box content at that moment is the only
        /// filter passed to the query; it is empty if the caller never set NativeName.
        /// </summary>
        private void WorkListForm_Load(object sender,EventArgs e)
        {
            //窗体加载时，查询并绑定数据
            DataTable dtTaskList = PrintTaskList.PrintTaskListStatusData.GetPrintTaskListDataTable(this.NativeName);
            // A null or zero-row result leaves the grid unbound. ForColumns runs only after rows
            // are bound, so it adjusts columns that came from the table.
            if (dtTaskList != null&&dtTaskList.Rows.Count!=0)
            {
                this.dataGridView_TaskList.DataSource = dtTaskList;
                PrintTaskList.PrintTaskListStatusReSet.ForColumns(dataGridView_TaskList);
            }
        }

        /// <summary>
        /// 第一列行号赋值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_TaskList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The box spans the row header minus 4 pixels, so the right-aligned number sits just
            // inside the header edge. For example, a 60-pixel header gives a 56-pixel box.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dataGridView_TaskList.RowHeadersWidth - 4, e.RowBounds.Height);
            // RowIndex is zero-based, so the first row is labelled 1. The number is only drawn
            // after the row paints and never enters the cell data.
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dataGridView_TaskList.RowHeadersDefaultCellStyle.Font, rectangle, dataGridView_TaskList.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
        /// <summary>
        /// 双击单行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_TaskList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the column header report RowIndex -1 and are ignored.
                if (e.RowIndex >= 0)
                {
                    DataGridViewRow tempRow = this.dataGridView_TaskList.Rows[e.RowIndex];
                    // Each lookup needs that column in the bound table, or it throws. A DBNull
                    // value gives an empty string, while a null Value throws; the catch below
                    // turns either failure into a warning.
                    this.mDanJuBianHao = tempRow.Cells["dj_no"].Value.ToString();
                    this.mXiangMuBianHao = tempRow.Cells["project_no"].Value.ToString();
                    this.mXiangMuZhangHao = tempRow.Cells["project_code"].Value.ToString();
                    this.mXiangMuMingCheng = tempRow.Cells["project_name"].Value.ToString();
                    this.mXiangMuBanBen = tempRow.Cells["project_version"].Value.ToString();
                    this.mZiZhangHaoMingCheng = tempRow.Cells["specialty_task_name"].Value.ToString();
                    this.mZiZhangHaoZhongZhi = tempRow.Cells["is_specialty_disable"].Value.ToString();
                    this.mJiHuaWanChengShiJian = tempRow.Cells["plan_end_date"].Value.ToString();
                    this.mZhiXingRen = tempRow.Cells["participant_name"].Value.ToString();
                    this.mDangQianZhuangTai = tempRow.Cells["current_state"].Value.ToString();

                    // A single shared detail form is used; one already open for an earlier row is
                    // closed first, so the new one loads this row's files and buttons.
                    PrintTaskListDetail.PrintTaskListDetailForm form = CKB.DotNet.CSharpLib.DesignPattern.GenericSingleton<PrintTaskListDetail.PrintTaskListDetailForm>.CreateInstrance();
                    if (form.Visible)
                    {
                        form.Close();
                        // Called again after Close, so the reference used below is whatever the
                        // singleton now returns instead of the closed window.
                        form = CKB.DotNet.CSharpLib.DesignPattern.GenericSingleton<PrintTaskListDetail.PrintTaskListDetailForm>.CreateInstrance();
                    }
                    form.DanJuBianHao = this.mDanJuBianHao;
                    form.XiangMuBianHao = this.mXiangMuBianHao;
                    form.XiangMuZhangHao = this.mXiangMuZhangHao;
                    form.XiangMuMingCheng = this.mXiangMuMingCheng;
                    form.XiangMuBanBen = this.mXiangMuBanBen;
                    form.ZiZhangHaoMingCheng = this.mZiZhangHaoMingCheng;
                    form.ZiZhangHaoZhongZhi = this.mZiZhangHaoZhongZhi;
                    form.JiHuaWanChengShiJian = this.mJiHuaWanChengShiJian;
                    form.ZhiXingRen = this.mZhiXingRen;
                    form.DangQianZhuangTai = this.mDangQianZhuangTai;
                    // The remaining ids and names are read straight from the row and handed only
                    // to the detail form; this form keeps no copy of them.
                    form.ZhiXingRenId = tempRow.Cells["participant_id"].Value.ToString();
                    form.PiZhunRenId = tempRow.Cells["pzrid"].Value.ToString();
                    form.PiZhunRen = tempRow.Cells["pzr"].Value.ToString();
                    form.ShenHeRenId = tempRow.Cells["shrid"].Value.ToString();
                    form.ShenHeRen = tempRow.Cells["shr"].Value.ToString();
                    form.JiaoHeRenId = tempRow.Cells["jhrid"].Value.ToString();
                    form.JiaoHeRen = tempRow.Cells["jhr"].Value.ToString();
                    // Both are assigned before the call because ref arguments must be definitely
                    // assigned. The history lookup keyed on mDanJuBianHao can then write both
                    // values back.
                    string historyDanJuBianHao = string.Empty;
                    string historyXiangMuBanBen = string.Empty;
                    Global.SystemGlobal.DWGCompareManager.HistoryVersionFileManager.HistoryVersionDatabaseHelper.GetHistoryVersion(this.mDanJuBianHao, ref historyDanJuBianHao, ref historyXiangMuBanBen);
                    form.HistoryDanJuBianHao = historyDanJuBianHao;
                    form.HistoryXiangMuBanBen = historyXiangMuBanBen;
                    // Builds a name prefix that ends in a hyphen; for example, a sub-account name
                    // of A1 gives "A1-".
                    form.CreateFileNameWithoutExtention = this.mZiZhangHaoMingCheng + "-";
                    // 以非模态方式弹出窗体
                    ZwSoft.ZwCAD.ApplicationServices.Application.ShowModelessDialog(new IntPtr(0), form,false);
                    // Activate gives the modeless form focus, and setting Normal restores it if
                    // the shared window had been minimised.
                    form.Activate();
                    form.WindowState = FormWindowState.Normal;
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading cells, querying history or showing the form ends here,
                // with only the exception message in the warning.
                CKB.DotNet.ZwCAD.CSharpLib.MessageForm.WarningForm.Show("弹出明细页出错!\n" + ex.Message);
                return;
            }
           
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Search_Click(object sender, EventArgs e)
        {
            try
            {
                // Unbinding first means a failed or empty query leaves the grid blank instead of
                // showing the previous results.
                this.dataGridView_TaskList.DataSource = null;
                string userName = this.textBox_participantName.Text;
                string danJuBianHao  = this.textBox_DanJuNumber.Text;
                string xiangMuBianHao = this.textBox_ProjectNumber.Text;
                string xiangMuZhangHao = this.textBox_ProjectCode.Text;
                string xiangMuMingCheng = this.textBox_ProjectName.Text;
                // This overload takes all five boxes as filters, unlike the single-name query used
                // on Load; empty boxes are passed as given.
                DataTable dt = PrintTaskList.PrintTaskListStatusData.GetPrintTaskListDataTable(userName, danJuBianHao, xiangMuBianHao, xiangMuZhangHao, xiangMuMingCheng);
                if (dt != null && dt.Rows.Count != 0)
                {
                    this.dataGridView_TaskList.DataSource = dt;
                    PrintTaskList.PrintTaskListStatusReSet.ForColumns(dataGridView_TaskList);
                }
            }
            catch (Exception ex)
            {
                // Unlike the detail-form warning, this one shows ex.ToString(), so the stack trace
                // is included.
                CKB.DotNet.ZwCAD.CSharpLib.MessageForm.WarningForm.Show("查询出错！\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Managed components are released only on an explicit Dispose; the base form then disposes
        /// its child controls and handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds nested layouts. The base panel puts a fixed 155-pixel search row above a grid
        /// that fills the rest. The search row splits into the filter panels and a 130-pixel button
        /// column. The executor row places four label and text-box pairs in eight columns, with
        /// each text column at 25%, and the project-name row gives its text box all the remaining
        /// width.
        /// </summary>
        private void InitializeComponent()
        {
            this.label4 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_XiangMuMingCheng = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_ProjectName = new System.Windows.Forms.TextBox();
            this.textBox_ProjectCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_SearchInfo = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_ZhiXingRen = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_participantName = new System.Windows.Forms.TextBox();
            this.textBox_DanJuNumber = new System.Windows.Forms.TextBox();
            this.textBox_ProjectNumber = new System.Windows.Forms.TextBox();
            this.button_Search = new System.Windows.Forms.Button();
            this.tableLayoutPanel_ButtonSearch = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridView_TaskList = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel_Base = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_XiangMuMingCheng.SuspendLayout();
            this.tableLayoutPanel_SearchInfo.SuspendLayout();
            this.tableLayoutPanel_ZhiXingRen.SuspendLayout();
            this.tableLayoutPanel_ButtonSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_TaskList)).BeginInit();
            this.tableLayoutPanel_Base.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 24);
            this.label4.TabIndex = 0;
            this.label4.Text = "项目名称";
            // 
            // tableLayoutPanel_XiangMuMingCheng
            // 
            this.tableLayoutPanel_XiangMuMingCheng.ColumnCount = 2;
            this.tableLayoutPanel_XiangMuMingCheng.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_XiangMuMingCheng.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_XiangMuMingCheng.Controls.Add(this.textBox_ProjectName, 1, 0);
            this.tableLayoutPanel_XiangMuMingCheng.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel_XiangMuMingCheng.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_XiangMuMingCheng.Location = new System.Drawing.Point(3, 78);
            this.tableLayoutPanel_XiangMuMingCheng.Name = "tableLayoutPanel_XiangMuMingCheng";
            this.tableLayoutPanel_XiangMuMingCheng.RowCount = 1;
            this.tableLayoutPanel_XiangMuMingCheng.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_XiangMuMingCheng.Size = new System.Drawing.Size(2196, 62);
            this.tableLayoutPanel_XiangMuMingCheng.TabIndex = 3;
            // 
            // textBox_ProjectName
            // 
            this.textBox_ProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_ProjectName.Location = new System.Drawing.Point(115, 13);
            this.textBox_ProjectName.Name = "textBox_ProjectName";
            this.textBox_ProjectName.Size = new System.Drawing.Size(2078, 35);
            this.textBox_ProjectName.TabIndex = 1;
            // 
            // textBox_ProjectCode
            // 
            this.textBox_ProjectCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_ProjectCode.Location = new System.Drawing.Point(1762, 17);
            this.textBox_ProjectCode.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_ProjectCode.Name = "textBox_ProjectCode";
            this.textBox_ProjectCode.Size = new System.Drawing.Size(430, 35);
            this.textBox_ProjectCode.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "执行人名";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(1648, 22);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(106, 24);
            this.label5.TabIndex = 8;
            this.label5.Text = "项目账号";
            // 
            // tableLayoutPanel_SearchInfo
            // 
            this.tableLayoutPanel_SearchInfo.ColumnCount = 1;
            this.tableLayoutPanel_SearchInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_SearchInfo.Controls.Add(this.tableLayoutPanel_XiangMuMingCheng, 0, 1);
            this.tableLayoutPanel_SearchInfo.Controls.Add(this.tableLayoutPanel_ZhiXingRen, 0, 0);
            this.tableLayoutPanel_SearchInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_SearchInfo.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel_SearchInfo.Name = "tableLayoutPanel_SearchInfo";
            this.tableLayoutPanel_SearchInfo.RowCount = 2;
            this.tableLayoutPanel_SearchInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel_SearchInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel_SearchInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_SearchInfo.Size = new System.Drawing.Size(2202, 143);
            this.tableLayoutPanel_SearchInfo.TabIndex = 8;
            // 
            // tableLayoutPanel_ZhiXingRen
            // 
            this.tableLayoutPanel_ZhiXingRen.ColumnCount = 8;
            this.tableLayoutPanel_ZhiXingRen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_ZhiXingRen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel_ZhiXingRen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_ZhiXingRen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel_ZhiXingRen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_ZhiXingRen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel_ZhiXingRen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_ZhiXingRen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel_ZhiXingRen.Controls.Add(this.textBox_ProjectCode, 7, 0);
            this.tableLayoutPanel_ZhiXingRen.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel_ZhiXingRen.Controls.Add(this.label5, 6, 0);
            this.tableLayoutPanel_ZhiXingRen.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel_ZhiXingRen.Controls.Add(this.label3, 4, 0);
            this.tableLayoutPanel_ZhiXingRen.Controls.Add(this.textBox_participantName, 1, 0);
            this.tableLayoutPanel_ZhiXingRen.Controls.Add(this.textBox_DanJuNumber, 3, 0);
            this.tableLayoutPanel_ZhiXingRen.Controls.Add(this.textBox_ProjectNumber, 5, 0);
            this.tableLayoutPanel_ZhiXingRen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_ZhiXingRen.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel_ZhiXingRen.Name = "tableLayoutPanel_ZhiXingRen";
            this.tableLayoutPanel_ZhiXingRen.RowCount = 1;
            this.tableLayoutPanel_ZhiXingRen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_ZhiXingRen.Size = new System.Drawing.Size(2196, 69);
            this.tableLayoutPanel_ZhiXingRen.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(551, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "单据编号";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1099, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 24);
            this.label3.TabIndex = 0;
            this.label3.Text = "项目编号";
            // 
            // textBox_participantName
            // 
            this.textBox_participantName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_participantName.Location = new System.Drawing.Point(115, 17);
            this.textBox_participantName.Name = "textBox_participantName";
            this.textBox_participantName.Size = new System.Drawing.Size(430, 35);
            this.textBox_participantName.TabIndex = 1;
            // 
            // textBox_DanJuNumber
            // 
            this.textBox_DanJuNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_DanJuNumber.Location = new System.Drawing.Point(663, 17);
            this.textBox_DanJuNumber.Name = "textBox_DanJuNumber";
            this.textBox_DanJuNumber.Size = new System.Drawing.Size(430, 35);
            this.textBox_DanJuNumber.TabIndex = 1;
            // 
            // textBox_ProjectNumber
            // 
            this.textBox_ProjectNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_ProjectNumber.Location = new System.Drawing.Point(1211, 17);
            this.textBox_ProjectNumber.Name = "textBox_ProjectNumber";
            this.textBox_ProjectNumber.Size = new System.Drawing.Size(430, 35);
            this.textBox_ProjectNumber.TabIndex = 1;
            // 
            // button_Search
            // 
            this.button_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Search.Location = new System.Drawing.Point(2211, 3);
            this.button_Search.Name = "button_Search";
            this.button_Search.Size = new System.Drawing.Size(124, 143);
            this.button_Search.TabIndex = 7;
            this.button_Search.Text = "查询";
            this.button_Search.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_ButtonSearch
            // 
            this.tableLayoutPanel_ButtonSearch.ColumnCount = 2;
            this.tableLayoutPanel_ButtonSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_ButtonSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel_ButtonSearch.Controls.Add(this.tableLayoutPanel_SearchInfo, 0, 0);
            this.tableLayoutPanel_ButtonSearch.Controls.Add(this.button_Search, 1, 0);
            this.tableLayoutPanel_ButtonSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_ButtonSearch.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel_ButtonSearch.Name = "tableLayoutPanel_ButtonSearch";
            this.tableLayoutPanel_ButtonSearch.RowCount = 1;
            this.tableLayoutPanel_ButtonSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_ButtonSearch.Size = new System.Drawing.Size(2338, 149);
            this.tableLayoutPanel_ButtonSearch.TabIndex = 5;
            // 
            // dataGridView_TaskList
            // 
            this.dataGridView_TaskList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_TaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_TaskList.Location = new System.Drawing.Point(3, 158);
            this.dataGridView_TaskList.Name = "dataGridView_TaskList";
            this.dataGridView_TaskList.RowTemplate.Height = 37;
            this.dataGridView_TaskList.Size = new System.Drawing.Size(2338, 1122);
            this.dataGridView_TaskList.TabIndex = 8;
            // 
            // tableLayoutPanel_Base
            // 
            this.tableLayoutPanel_Base.ColumnCount = 1;
            this.tableLayoutPanel_Base.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Base.Controls.Add(this.dataGridView_TaskList, 0, 1);
            this.tableLayoutPanel_Base.Controls.Add(this.tableLayoutPanel_ButtonSearch, 0, 0);
            this.tableLayoutPanel_Base.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Base.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Base.Name = "tableLayoutPanel_Base";
            this.tableLayoutPanel_Base.RowCount = 2;
            this.tableLayoutPanel_Base.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tableLayoutPanel_Base.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Base.Size = new System.Drawing.Size(2344, 1283);
            this.tableLayoutPanel_Base.TabIndex = 7;
            // 
            // WorkListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(2344, 1283);
            this.Controls.Add(this.tableLayoutPanel_Base);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "WorkListForm";
            this.Text = "任务清单";
            this.tableLayoutPanel_XiangMuMingCheng.ResumeLayout(false);
            this.tableLayoutPanel_XiangMuMingCheng.PerformLayout();
            this.tableLayoutPanel_SearchInfo.ResumeLayout(false);
            this.tableLayoutPanel_ZhiXingRen.ResumeLayout(false);
            this.tableLayoutPanel_ZhiXingRen.PerformLayout();
            this.tableLayoutPanel_ButtonSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_TaskList)).EndInit();
            this.tableLayoutPanel_Base.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
