/*
 * Shows the watermark parameter records from the database in a read-only grid. The constructor
 * builds the designer controls, restyles the grid and hooks two events. On Load the table is
 * fetched and bound, and an image column is added for file_content if binding did not create one.
 * After each row is painted, a 1-based row number is drawn into its row header.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;

using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;


using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFOperateManager.PDFWaterMark;

namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.Test
{
    /// <summary>
    /// Test window holding a single grid that is docked to fill the whole client area.
    /// </summary>
    public class TestDatabaseWaterMarkForm : Form
    {
        private DataGridView dataGridView_WaterMark;

        /// <summary>
        /// 构造函数
        /// </summary>
        public TestDatabaseWaterMarkForm()
        {
            // Must run first, because it creates dataGridView_WaterMark, which the styling below
            // uses.
            InitializeComponent();

            //窗体初始化
            DataGridView my_TempDataGridView = this.dataGridView_WaterMark;
            my_TempDataGridView.BackgroundColor = SystemColors.HighlightText;                    //设置背景色       
            my_TempDataGridView.EnableHeadersVisualStyles = false;                               //恢复DataGridView表头样式的默认值
            my_TempDataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(186, 214, 233); //修改表头样式
            my_TempDataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(22, 70, 109);
            my_TempDataGridView.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 10, FontStyle.Bold);
            // Replaces the designer's AutoSize header mode; under AutoSize, the fixed 35-pixel
            // header height set next would not take effect.
            my_TempDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            my_TempDataGridView.ColumnHeadersHeight = 35;
            my_TempDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;                          //设置列的大小自动调整
            my_TempDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            // Overrides the designer's 37-pixel template. The template only affects rows created
            // afterwards, which holds here because rows are generated when the table is bound in
            // Load.
            my_TempDataGridView.RowTemplate.Height = 35;                                         //设置行高
            my_TempDataGridView.RowTemplate.MinimumHeight = 35;                                  //设置最小行高
            my_TempDataGridView.RowHeadersDefaultCellStyle.SelectionBackColor = Color.FromArgb(112, 112, 112);       //设置复选框选中时颜色
            my_TempDataGridView.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(112, 112, 112);             //设置行选中时颜色
            my_TempDataGridView.MultiSelect = false;                                             //不可多选
            my_TempDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;         //单击整行时选中整行
            my_TempDataGridView.AllowUserToAddRows = false;                                      //不允许显示新添加的行
            my_TempDataGridView.AllowUserToDeleteRows = false;                                   //不允许删除已有的行
            my_TempDataGridView.ReadOnly = true;

            //事件绑定
            this.Load += new EventHandler(TestDatabaseWaterMarkForm_Load);
            this.dataGridView_WaterMark.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dataGridView_WaterMark_RowPostPaint);
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TestDatabaseWaterMarkForm_Load(object sender, EventArgs e)
        {
            DataTable my_DataTable = PDFWaterMarkDatabaseHelper.GetWaterMarkParameterDataTable();
            // Setting DataSource auto-generates one column per DataTable column, named after it,
            // and one row per record. An empty table gives headers only.
            this.dataGridView_WaterMark.DataSource = my_DataTable;
            // Mono的DataGridView不为byte[]字段生成列，图片列在此补上
            if (!this.dataGridView_WaterMark.Columns.Contains("file_content"))
            {
                // DataPropertyName binds the added column to the file_content field, so each cell
                // renders that record's bytes as an image. The Contains check on the column Name
                // prevents a second column when binding already made one.
                this.dataGridView_WaterMark.Columns.Add(new DataGridViewImageColumn { Name = "file_content", HeaderText = "file_content", DataPropertyName = "file_content" });
            }
        }

        /// <summary>
        /// 动态设置行首标头栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_WaterMark_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            // The text area starts at the row's left edge and is 4 pixels narrower than the row
            // header, so right-aligned numbers keep a small gap from the first cell.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X,
                e.RowBounds.Location.Y,
                dgv.RowHeadersWidth - 4,
                e.RowBounds.Height);

            // RowIndex is zero-based, so the first row shows 1 and index 9 shows 10. The number is
            // drawn after the row paints, so it overlays the header.
            TextRenderer.DrawText(e.Graphics,
                (e.RowIndex + 1).ToString(),
                dgv.RowHeadersDefaultCellStyle.Font,
                rectangle,
                dgv.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        #region 设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer dispose pattern: container components are released only on explicit
            // disposal, then the base form disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>

        private void InitializeComponent()
        {
            dataGridView_WaterMark = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)dataGridView_WaterMark).BeginInit();
            SuspendLayout();
            // 
            // dataGridView_WaterMark
            // 
            dataGridView_WaterMark.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView_WaterMark.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView_WaterMark.Location = new System.Drawing.Point(0, 0);
            dataGridView_WaterMark.Name = "dataGridView_WaterMark";
            dataGridView_WaterMark.RowTemplate.Height = 37;
            dataGridView_WaterMark.Size = new System.Drawing.Size(2021, 1294);
            dataGridView_WaterMark.TabIndex = 0;
            // 
            // TestDatabaseWaterMarkForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(2021, 1294);
            Controls.Add(dataGridView_WaterMark);
            Name = "TestDatabaseWaterMarkForm";
            Text = "TestDatabaseWaterMarkForm";
            ((System.ComponentModel.ISupportInitialize)dataGridView_WaterMark).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
