namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.DrawingList
{
    partial class DrawingListForm
    {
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
            this.label_jcjsh = new System.Windows.Forms.Label();
            this.textBox_jcjsh = new System.Windows.Forms.TextBox();
            this.dataGridView_drawingList = new System.Windows.Forms.DataGridView();
            this.column_tuhao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_tuming = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_banbenhao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_generate = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_drawingList)).BeginInit();
            this.SuspendLayout();
            // 
            // label_jcjsh
            // 
            this.label_jcjsh.AutoSize = true;
            this.label_jcjsh.Location = new System.Drawing.Point(20, 24);
            this.label_jcjsh.Name = "label_jcjsh";
            this.label_jcjsh.Size = new System.Drawing.Size(142, 24);
            this.label_jcjsh.TabIndex = 0;
            this.label_jcjsh.Text = "卷册检索号：";
            // 
            // textBox_jcjsh
            // 
            this.textBox_jcjsh.Location = new System.Drawing.Point(170, 20);
            this.textBox_jcjsh.Name = "textBox_jcjsh";
            this.textBox_jcjsh.Size = new System.Drawing.Size(400, 35);
            this.textBox_jcjsh.TabIndex = 1;
            // 
            // dataGridView_drawingList
            // 
            this.dataGridView_drawingList.AllowUserToAddRows = false;
            this.dataGridView_drawingList.AllowUserToDeleteRows = false;
            this.dataGridView_drawingList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_drawingList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column_tuhao,
            this.column_tuming,
            this.column_banbenhao});
            this.dataGridView_drawingList.Location = new System.Drawing.Point(20, 70);
            this.dataGridView_drawingList.Name = "dataGridView_drawingList";
            this.dataGridView_drawingList.ReadOnly = true;
            this.dataGridView_drawingList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_drawingList.Size = new System.Drawing.Size(900, 500);
            this.dataGridView_drawingList.TabIndex = 2;
            // 
            // column_tuhao
            // 
            this.column_tuhao.HeaderText = "图号";
            this.column_tuhao.Name = "column_tuhao";
            this.column_tuhao.ReadOnly = true;
            // 
            // column_tuming
            // 
            this.column_tuming.FillWeight = 200F;
            this.column_tuming.HeaderText = "图名";
            this.column_tuming.Name = "column_tuming";
            this.column_tuming.ReadOnly = true;
            // 
            // column_banbenhao
            // 
            this.column_banbenhao.HeaderText = "版本号";
            this.column_banbenhao.Name = "column_banbenhao";
            this.column_banbenhao.ReadOnly = true;
            // 
            // button_generate
            // 
            this.button_generate.Location = new System.Drawing.Point(676, 590);
            this.button_generate.Name = "button_generate";
            this.button_generate.Size = new System.Drawing.Size(113, 45);
            this.button_generate.TabIndex = 3;
            this.button_generate.Text = "生成";
            this.button_generate.UseVisualStyleBackColor = true;
            this.button_generate.Click += new System.EventHandler(this.button_generate_Click);
            // 
            // button_close
            // 
            this.button_close.Location = new System.Drawing.Point(807, 590);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(113, 45);
            this.button_close.TabIndex = 4;
            this.button_close.Text = "关闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // DrawingListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 655);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_generate);
            this.Controls.Add(this.dataGridView_drawingList);
            this.Controls.Add(this.textBox_jcjsh);
            this.Controls.Add(this.label_jcjsh);
            this.Name = "DrawingListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "图纸目录";
            this.Load += new System.EventHandler(this.DrawingListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_drawingList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_jcjsh;
        private System.Windows.Forms.TextBox textBox_jcjsh;
        private System.Windows.Forms.DataGridView dataGridView_drawingList;
        private System.Windows.Forms.DataGridViewTextBoxColumn column_tuhao;
        private System.Windows.Forms.DataGridViewTextBoxColumn column_tuming;
        private System.Windows.Forms.DataGridViewTextBoxColumn column_banbenhao;
        private System.Windows.Forms.Button button_generate;
        private System.Windows.Forms.Button button_close;
    }
}
