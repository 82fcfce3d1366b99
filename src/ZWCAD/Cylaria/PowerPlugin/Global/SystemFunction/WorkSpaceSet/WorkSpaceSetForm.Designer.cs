namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.WorkSpaceSet
{
    partial class WorkSpaceSetForm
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
            this.label_workSpace = new System.Windows.Forms.Label();
            this.textBox_workSpace = new System.Windows.Forms.TextBox();
            this.button_browse = new System.Windows.Forms.Button();
            this.label_company = new System.Windows.Forms.Label();
            this.comboBox_company = new System.Windows.Forms.ComboBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_workSpace
            // 
            this.label_workSpace.AutoSize = true;
            this.label_workSpace.Location = new System.Drawing.Point(20, 24);
            this.label_workSpace.Name = "label_workSpace";
            this.label_workSpace.Size = new System.Drawing.Size(90, 24);
            this.label_workSpace.TabIndex = 0;
            this.label_workSpace.Text = "工作空间：";
            // 
            // textBox_workSpace
            // 
            this.textBox_workSpace.Location = new System.Drawing.Point(130, 20);
            this.textBox_workSpace.Name = "textBox_workSpace";
            this.textBox_workSpace.Size = new System.Drawing.Size(480, 35);
            this.textBox_workSpace.TabIndex = 1;
            // 
            // button_browse
            // 
            this.button_browse.Location = new System.Drawing.Point(620, 16);
            this.button_browse.Name = "button_browse";
            this.button_browse.Size = new System.Drawing.Size(90, 40);
            this.button_browse.TabIndex = 2;
            this.button_browse.Text = "浏览...";
            this.button_browse.UseVisualStyleBackColor = true;
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // label_company
            // 
            this.label_company.AutoSize = true;
            this.label_company.Location = new System.Drawing.Point(20, 80);
            this.label_company.Name = "label_company";
            this.label_company.Size = new System.Drawing.Size(90, 24);
            this.label_company.TabIndex = 3;
            this.label_company.Text = "公司：";
            // 
            // comboBox_company
            // 
            this.comboBox_company.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_company.Location = new System.Drawing.Point(130, 76);
            this.comboBox_company.Name = "comboBox_company";
            this.comboBox_company.Size = new System.Drawing.Size(480, 32);
            this.comboBox_company.TabIndex = 4;
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(460, 136);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(113, 45);
            this.button_ok.TabIndex = 5;
            this.button_ok.Text = "确定";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(597, 136);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(113, 45);
            this.button_cancel.TabIndex = 6;
            this.button_cancel.Text = "取消";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // WorkSpaceSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(730, 200);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.comboBox_company);
            this.Controls.Add(this.label_company);
            this.Controls.Add(this.button_browse);
            this.Controls.Add(this.textBox_workSpace);
            this.Controls.Add(this.label_workSpace);
            this.Name = "WorkSpaceSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "工作空间设置";
            this.Load += new System.EventHandler(this.WorkSpaceSetForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_workSpace;
        private System.Windows.Forms.TextBox textBox_workSpace;
        private System.Windows.Forms.Button button_browse;
        private System.Windows.Forms.Label label_company;
        private System.Windows.Forms.ComboBox comboBox_company;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
    }
}
