namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.DrawingCover
{
    partial class DrawingCoverForm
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
            this.textBox_sddw = new System.Windows.Forms.TextBox();
            this.textBox_gcmc1 = new System.Windows.Forms.TextBox();
            this.textBox_gczh = new System.Windows.Forms.TextBox();
            this.textBox_jcjsh = new System.Windows.Forms.TextBox();
            this.textBox_sjjd = new System.Windows.Forms.TextBox();
            this.label_sddw = new System.Windows.Forms.Label();
            this.label_gcmc = new System.Windows.Forms.Label();
            this.label_gczh = new System.Windows.Forms.Label();
            this.label_jcjsh = new System.Windows.Forms.Label();
            this.label_sjjd = new System.Windows.Forms.Label();
            this.textBox_pz = new System.Windows.Forms.TextBox();
            this.label_pz = new System.Windows.Forms.Label();
            this.textBox_sh = new System.Windows.Forms.TextBox();
            this.label_sh = new System.Windows.Forms.Label();
            this.textBox_jd = new System.Windows.Forms.TextBox();
            this.label_jd = new System.Windows.Forms.Label();
            this.textBox_sj = new System.Windows.Forms.TextBox();
            this.label_sj = new System.Windows.Forms.Label();
            this.textBox_nian = new System.Windows.Forms.TextBox();
            this.label_nian = new System.Windows.Forms.Label();
            this.textBox_yue = new System.Windows.Forms.TextBox();
            this.label_yue = new System.Windows.Forms.Label();
            this.label_ri = new System.Windows.Forms.Label();
            this.textBox_ri = new System.Windows.Forms.TextBox();
            this.button_generate = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.textBox_gcmc2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox_sddw
            // 
            this.textBox_sddw.Location = new System.Drawing.Point(181, 40);
            this.textBox_sddw.Name = "textBox_sddw";
            this.textBox_sddw.Size = new System.Drawing.Size(890, 35);
            this.textBox_sddw.TabIndex = 0;
            // 
            // textBox_gcmc1
            // 
            this.textBox_gcmc1.Location = new System.Drawing.Point(181, 102);
            this.textBox_gcmc1.Name = "textBox_gcmc1";
            this.textBox_gcmc1.Size = new System.Drawing.Size(890, 35);
            this.textBox_gcmc1.TabIndex = 0;
            // 
            // textBox_gczh
            // 
            this.textBox_gczh.Location = new System.Drawing.Point(181, 215);
            this.textBox_gczh.Name = "textBox_gczh";
            this.textBox_gczh.Size = new System.Drawing.Size(890, 35);
            this.textBox_gczh.TabIndex = 0;
            // 
            // textBox_jcjsh
            // 
            this.textBox_jcjsh.Location = new System.Drawing.Point(181, 278);
            this.textBox_jcjsh.Name = "textBox_jcjsh";
            this.textBox_jcjsh.Size = new System.Drawing.Size(890, 35);
            this.textBox_jcjsh.TabIndex = 0;
            // 
            // textBox_sjjd
            // 
            this.textBox_sjjd.Location = new System.Drawing.Point(181, 339);
            this.textBox_sjjd.Name = "textBox_sjjd";
            this.textBox_sjjd.Size = new System.Drawing.Size(890, 35);
            this.textBox_sjjd.TabIndex = 0;
            // 
            // label_sddw
            // 
            this.label_sddw.AutoSize = true;
            this.label_sddw.Location = new System.Drawing.Point(48, 40);
            this.label_sddw.Name = "label_sddw";
            this.label_sddw.Size = new System.Drawing.Size(130, 24);
            this.label_sddw.TabIndex = 1;
            this.label_sddw.Text = "送达单位：";
            // 
            // label_gcmc
            // 
            this.label_gcmc.AutoSize = true;
            this.label_gcmc.Location = new System.Drawing.Point(36, 106);
            this.label_gcmc.Name = "label_gcmc";
            this.label_gcmc.Size = new System.Drawing.Size(142, 24);
            this.label_gcmc.TabIndex = 1;
            this.label_gcmc.Text = "工程名称1：";
            // 
            // label_gczh
            // 
            this.label_gczh.AutoSize = true;
            this.label_gczh.Location = new System.Drawing.Point(48, 218);
            this.label_gczh.Name = "label_gczh";
            this.label_gczh.Size = new System.Drawing.Size(130, 24);
            this.label_gczh.TabIndex = 1;
            this.label_gczh.Text = "工程账号：";
            // 
            // label_jcjsh
            // 
            this.label_jcjsh.AutoSize = true;
            this.label_jcjsh.Location = new System.Drawing.Point(24, 278);
            this.label_jcjsh.Name = "label_jcjsh";
            this.label_jcjsh.Size = new System.Drawing.Size(154, 24);
            this.label_jcjsh.TabIndex = 1;
            this.label_jcjsh.Text = "卷册检索号：";
            // 
            // label_sjjd
            // 
            this.label_sjjd.AutoSize = true;
            this.label_sjjd.Location = new System.Drawing.Point(48, 342);
            this.label_sjjd.Name = "label_sjjd";
            this.label_sjjd.Size = new System.Drawing.Size(130, 24);
            this.label_sjjd.TabIndex = 1;
            this.label_sjjd.Text = "设计阶段：";
            // 
            // textBox_pz
            // 
            this.textBox_pz.Location = new System.Drawing.Point(181, 445);
            this.textBox_pz.Name = "textBox_pz";
            this.textBox_pz.Size = new System.Drawing.Size(890, 35);
            this.textBox_pz.TabIndex = 0;
            // 
            // label_pz
            // 
            this.label_pz.AutoSize = true;
            this.label_pz.Location = new System.Drawing.Point(96, 448);
            this.label_pz.Name = "label_pz";
            this.label_pz.Size = new System.Drawing.Size(82, 24);
            this.label_pz.TabIndex = 1;
            this.label_pz.Text = "批准：";
            // 
            // textBox_sh
            // 
            this.textBox_sh.Location = new System.Drawing.Point(181, 499);
            this.textBox_sh.Name = "textBox_sh";
            this.textBox_sh.Size = new System.Drawing.Size(890, 35);
            this.textBox_sh.TabIndex = 0;
            // 
            // label_sh
            // 
            this.label_sh.AutoSize = true;
            this.label_sh.Location = new System.Drawing.Point(96, 502);
            this.label_sh.Name = "label_sh";
            this.label_sh.Size = new System.Drawing.Size(82, 24);
            this.label_sh.TabIndex = 1;
            this.label_sh.Text = "审核：";
            // 
            // textBox_jd
            // 
            this.textBox_jd.Location = new System.Drawing.Point(181, 557);
            this.textBox_jd.Name = "textBox_jd";
            this.textBox_jd.Size = new System.Drawing.Size(890, 35);
            this.textBox_jd.TabIndex = 0;
            // 
            // label_jd
            // 
            this.label_jd.AutoSize = true;
            this.label_jd.Location = new System.Drawing.Point(96, 560);
            this.label_jd.Name = "label_jd";
            this.label_jd.Size = new System.Drawing.Size(82, 24);
            this.label_jd.TabIndex = 1;
            this.label_jd.Text = "校对：";
            // 
            // textBox_sj
            // 
            this.textBox_sj.Location = new System.Drawing.Point(181, 613);
            this.textBox_sj.Name = "textBox_sj";
            this.textBox_sj.Size = new System.Drawing.Size(890, 35);
            this.textBox_sj.TabIndex = 0;
            // 
            // label_sj
            // 
            this.label_sj.AutoSize = true;
            this.label_sj.Location = new System.Drawing.Point(96, 616);
            this.label_sj.Name = "label_sj";
            this.label_sj.Size = new System.Drawing.Size(82, 24);
            this.label_sj.TabIndex = 1;
            this.label_sj.Text = "设计：";
            // 
            // textBox_nian
            // 
            this.textBox_nian.Location = new System.Drawing.Point(181, 705);
            this.textBox_nian.Name = "textBox_nian";
            this.textBox_nian.Size = new System.Drawing.Size(244, 35);
            this.textBox_nian.TabIndex = 0;
            // 
            // label_nian
            // 
            this.label_nian.AutoSize = true;
            this.label_nian.Location = new System.Drawing.Point(120, 708);
            this.label_nian.Name = "label_nian";
            this.label_nian.Size = new System.Drawing.Size(58, 24);
            this.label_nian.TabIndex = 1;
            this.label_nian.Text = "年：";
            // 
            // textBox_yue
            // 
            this.textBox_yue.Location = new System.Drawing.Point(505, 705);
            this.textBox_yue.Name = "textBox_yue";
            this.textBox_yue.Size = new System.Drawing.Size(244, 35);
            this.textBox_yue.TabIndex = 0;
            // 
            // label_yue
            // 
            this.label_yue.AutoSize = true;
            this.label_yue.Location = new System.Drawing.Point(436, 711);
            this.label_yue.Name = "label_yue";
            this.label_yue.Size = new System.Drawing.Size(58, 24);
            this.label_yue.TabIndex = 1;
            this.label_yue.Text = "月：";
            // 
            // label_ri
            // 
            this.label_ri.AutoSize = true;
            this.label_ri.Location = new System.Drawing.Point(761, 711);
            this.label_ri.Name = "label_ri";
            this.label_ri.Size = new System.Drawing.Size(58, 24);
            this.label_ri.TabIndex = 3;
            this.label_ri.Text = "日：";
            // 
            // textBox_ri
            // 
            this.textBox_ri.Location = new System.Drawing.Point(827, 705);
            this.textBox_ri.Name = "textBox_ri";
            this.textBox_ri.Size = new System.Drawing.Size(244, 35);
            this.textBox_ri.TabIndex = 2;
            // 
            // button_generate
            // 
            this.button_generate.Location = new System.Drawing.Point(827, 777);
            this.button_generate.Name = "button_generate";
            this.button_generate.Size = new System.Drawing.Size(113, 45);
            this.button_generate.TabIndex = 4;
            this.button_generate.Text = "生成";
            this.button_generate.UseVisualStyleBackColor = true;
            this.button_generate.Click += new System.EventHandler(this.button_generate_Click);
            // 
            // button_close
            // 
            this.button_close.Location = new System.Drawing.Point(958, 777);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(113, 45);
            this.button_close.TabIndex = 4;
            this.button_close.Text = "关闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // textBox_gcmc2
            // 
            this.textBox_gcmc2.Location = new System.Drawing.Point(181, 159);
            this.textBox_gcmc2.Name = "textBox_gcmc2";
            this.textBox_gcmc2.Size = new System.Drawing.Size(890, 35);
            this.textBox_gcmc2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 163);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "工程名称2：";
            // 
            // DrawingCoverForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1102, 849);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_generate);
            this.Controls.Add(this.label_ri);
            this.Controls.Add(this.textBox_ri);
            this.Controls.Add(this.label_yue);
            this.Controls.Add(this.label_nian);
            this.Controls.Add(this.label_sj);
            this.Controls.Add(this.label_jd);
            this.Controls.Add(this.label_sh);
            this.Controls.Add(this.label_pz);
            this.Controls.Add(this.label_sjjd);
            this.Controls.Add(this.label_jcjsh);
            this.Controls.Add(this.label_gczh);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_gcmc);
            this.Controls.Add(this.label_sddw);
            this.Controls.Add(this.textBox_yue);
            this.Controls.Add(this.textBox_nian);
            this.Controls.Add(this.textBox_sj);
            this.Controls.Add(this.textBox_jd);
            this.Controls.Add(this.textBox_sh);
            this.Controls.Add(this.textBox_pz);
            this.Controls.Add(this.textBox_sjjd);
            this.Controls.Add(this.textBox_jcjsh);
            this.Controls.Add(this.textBox_gczh);
            this.Controls.Add(this.textBox_gcmc2);
            this.Controls.Add(this.textBox_gcmc1);
            this.Controls.Add(this.textBox_sddw);
            this.Name = "DrawingCoverForm";
            this.Text = "图纸封面";
            this.Load += new System.EventHandler(this.DrawingCoverForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBox_sddw;
        private System.Windows.Forms.TextBox textBox_gcmc1;
        private System.Windows.Forms.TextBox textBox_gczh;
        private System.Windows.Forms.TextBox textBox_jcjsh;
        private System.Windows.Forms.TextBox textBox_sjjd;
        private System.Windows.Forms.Label label_sddw;
        private System.Windows.Forms.Label label_gcmc;
        private System.Windows.Forms.Label label_gczh;
        private System.Windows.Forms.Label label_jcjsh;
        private System.Windows.Forms.Label label_sjjd;
        private System.Windows.Forms.TextBox textBox_pz;
        private System.Windows.Forms.Label label_pz;
        private System.Windows.Forms.TextBox textBox_sh;
        private System.Windows.Forms.Label label_sh;
        private System.Windows.Forms.TextBox textBox_jd;
        private System.Windows.Forms.Label label_jd;
        private System.Windows.Forms.TextBox textBox_sj;
        private System.Windows.Forms.Label label_sj;
        private System.Windows.Forms.TextBox textBox_nian;
        private System.Windows.Forms.Label label_nian;
        private System.Windows.Forms.TextBox textBox_yue;
        private System.Windows.Forms.Label label_yue;
        private System.Windows.Forms.Label label_ri;
        private System.Windows.Forms.TextBox textBox_ri;
        private System.Windows.Forms.Button button_generate;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.TextBox textBox_gcmc2;
        private System.Windows.Forms.Label label1;
    }
}
