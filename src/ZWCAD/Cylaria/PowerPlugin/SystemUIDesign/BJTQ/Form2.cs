/*
 * Lays out a fixed Windows Forms dialog for title-block fields: a group box of labelled text boxes
 * and a company drop-down, plus OK and Cancel buttons. All setup happens in InitializeComponent,
 * which the constructor calls.
 */
using System.Windows.Forms;

namespace ZWCAD.Cylaria.PowerPlugin.SystemUIDesign.BJTQ
{
    public class Form2 : Form
    {
        private Label label_logo;

        private Label label_smnr;

        private Label label_shr2;

        private TextBox textBox_shr2;

        private ComboBox comboBox_logo;

        private Label label_sjjd;

        private TextBox textBox_pzr;

        private TextBox textBox_sjjd;

        private Label label_pzr;

        private Label label_gcmc;

        private TextBox textBox_shr1;

        private TextBox textBox_gcmc;

        private Label label_shr1;

        private TextBox textBox_jhr;

        private TextBox textBox_smnr;

        private Label label_jhr;

        private Label label_bbh;

        private TextBox textBox_sjr;

        private TextBox textBox_bbh;

        private Label label_sjr;

        private Label label_th;

        private TextBox textBox_bl;

        private TextBox textBox_th;

        private Label label_bl;

        private Label label_rq;

        private TextBox textBox_rq;

        private GroupBox groupBox_tag;

        private Button button_Cancel;

        private Button button_Ok;

        private System.ComponentModel.IContainer components = null;

        public Form2() {           
            this.InitializeComponent();
        }

        /// <summary>
        /// Releases the component container, if one exists, only on explicit disposal, then lets
        /// the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while controls are positioned and added, then resumed so the group
        /// box and the form lay out once. AutoScaleMode.Font scales these pixel positions by the
        /// running font against the 12 by 24 base.
        /// </summary>
        private void InitializeComponent() {
            this.label_logo = new Label();
            this.label_smnr = new Label();
            this.label_shr2 = new Label();
            this.textBox_shr2 = new TextBox();
            this.comboBox_logo = new ComboBox();
            this.label_sjjd = new Label();
            this.textBox_pzr = new TextBox();
            this.textBox_sjjd = new TextBox();
            this.label_pzr = new Label();
            this.label_gcmc = new Label();
            this.textBox_shr1 = new TextBox();
            this.textBox_gcmc = new TextBox();
            this.label_shr1 = new Label();
            this.textBox_jhr = new TextBox();
            this.textBox_smnr = new TextBox();
            this.label_jhr = new Label();
            this.label_bbh = new Label();
            this.textBox_sjr = new TextBox();
            this.textBox_bbh = new TextBox();
            this.label_sjr = new Label();
            this.label_th = new Label();
            this.textBox_bl = new TextBox();
            this.textBox_th = new TextBox();
            this.label_bl = new Label();
            this.label_rq = new Label();
            this.textBox_rq = new TextBox();
            this.groupBox_tag = new GroupBox();
            this.button_Cancel = new Button();
            this.button_Ok = new Button();
            this.groupBox_tag.SuspendLayout();
            base.SuspendLayout();
            this.label_logo.AutoSize = true;
            this.label_logo.Location = new System.Drawing.Point(22, 50);
            this.label_logo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_logo.Name = "label_logo";
            this.label_logo.Size = new System.Drawing.Size(58, 24);
            this.label_logo.TabIndex = 69;
            this.label_logo.Text = "公司";
            this.label_smnr.AutoSize = true;
            this.label_smnr.Location = new System.Drawing.Point(1159, 224);
            this.label_smnr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_smnr.Name = "label_smnr";
            this.label_smnr.Size = new System.Drawing.Size(106, 24);
            this.label_smnr.TabIndex = 63;
            this.label_smnr.Text = "说明内容";
            this.label_shr2.AutoSize = true;
            this.label_shr2.Location = new System.Drawing.Point(22, 246);
            this.label_shr2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_shr2.Name = "label_shr2";
            this.label_shr2.Size = new System.Drawing.Size(58, 24);
            this.label_shr2.TabIndex = 57;
            this.label_shr2.Text = "审核";
            this.textBox_shr2.Location = new System.Drawing.Point(88, 232);
            this.textBox_shr2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_shr2.Name = "textBox_shr2";
            this.textBox_shr2.Size = new System.Drawing.Size(216, 35);
            this.textBox_shr2.TabIndex = 51;
            this.comboBox_logo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_logo.FormattingEnabled = true;
            this.comboBox_logo.Location = new System.Drawing.Point(88, 48);
            this.comboBox_logo.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_logo.Name = "comboBox_logo";
            this.comboBox_logo.Size = new System.Drawing.Size(973, 32);
            this.comboBox_logo.TabIndex = 46;
            this.label_sjjd.AutoSize = true;
            this.label_sjjd.Location = new System.Drawing.Point(1780, 86);
            this.label_sjjd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_sjjd.Name = "label_sjjd";
            this.label_sjjd.Size = new System.Drawing.Size(106, 24);
            this.label_sjjd.TabIndex = 50;
            this.label_sjjd.Text = "设计阶段";
            this.textBox_pzr.Location = new System.Drawing.Point(88, 108);
            this.textBox_pzr.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_pzr.Name = "textBox_pzr";
            this.textBox_pzr.Size = new System.Drawing.Size(344, 35);
            this.textBox_pzr.TabIndex = 29;
            this.textBox_sjjd.Location = new System.Drawing.Point(1892, 50);
            this.textBox_sjjd.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_sjjd.Multiline = true;
            this.textBox_sjjd.Name = "textBox_sjjd";
            this.textBox_sjjd.Size = new System.Drawing.Size(324, 94);
            this.textBox_sjjd.TabIndex = 49;
            this.label_pzr.AutoSize = true;
            this.label_pzr.Location = new System.Drawing.Point(22, 114);
            this.label_pzr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_pzr.Name = "label_pzr";
            this.label_pzr.Size = new System.Drawing.Size(58, 24);
            this.label_pzr.TabIndex = 30;
            this.label_pzr.Text = "批准";
            this.label_gcmc.AutoSize = true;
            this.label_gcmc.Location = new System.Drawing.Point(1159, 86);
            this.label_gcmc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_gcmc.Name = "label_gcmc";
            this.label_gcmc.Size = new System.Drawing.Size(106, 24);
            this.label_gcmc.TabIndex = 48;
            this.label_gcmc.Text = "工程名称";
            this.textBox_shr1.Location = new System.Drawing.Point(88, 168);
            this.textBox_shr1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_shr1.Name = "textBox_shr1";
            this.textBox_shr1.Size = new System.Drawing.Size(216, 35);
            this.textBox_shr1.TabIndex = 31;
            this.textBox_gcmc.Location = new System.Drawing.Point(1288, 46);
            this.textBox_gcmc.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_gcmc.Multiline = true;
            this.textBox_gcmc.Name = "textBox_gcmc";
            this.textBox_gcmc.Size = new System.Drawing.Size(482, 96);
            this.textBox_gcmc.TabIndex = 47;
            this.label_shr1.AutoSize = true;
            this.label_shr1.Location = new System.Drawing.Point(22, 178);
            this.label_shr1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_shr1.Name = "label_shr1";
            this.label_shr1.Size = new System.Drawing.Size(58, 24);
            this.label_shr1.TabIndex = 32;
            this.label_shr1.Text = "审核";
            this.textBox_jhr.Location = new System.Drawing.Point(88, 335);
            this.textBox_jhr.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_jhr.Name = "textBox_jhr";
            this.textBox_jhr.Size = new System.Drawing.Size(216, 35);
            this.textBox_jhr.TabIndex = 33;
            this.textBox_smnr.Location = new System.Drawing.Point(1288, 190);
            this.textBox_smnr.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_smnr.Multiline = true;
            this.textBox_smnr.Name = "textBox_smnr";
            this.textBox_smnr.Size = new System.Drawing.Size(928, 100);
            this.textBox_smnr.TabIndex = 45;
            this.label_jhr.AutoSize = true;
            this.label_jhr.Location = new System.Drawing.Point(22, 339);
            this.label_jhr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_jhr.Name = "label_jhr";
            this.label_jhr.Size = new System.Drawing.Size(58, 24);
            this.label_jhr.TabIndex = 34;
            this.label_jhr.Text = "校核";
            this.label_bbh.AutoSize = true;
            this.label_bbh.Location = new System.Drawing.Point(500, 266);
            this.label_bbh.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_bbh.Name = "label_bbh";
            this.label_bbh.Size = new System.Drawing.Size(82, 24);
            this.label_bbh.TabIndex = 44;
            this.label_bbh.Text = "版本号";
            this.textBox_sjr.Location = new System.Drawing.Point(620, 103);
            this.textBox_sjr.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_sjr.Name = "textBox_sjr";
            this.textBox_sjr.Size = new System.Drawing.Size(441, 35);
            this.textBox_sjr.TabIndex = 35;
            this.textBox_bbh.Location = new System.Drawing.Point(620, 263);
            this.textBox_bbh.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_bbh.Name = "textBox_bbh";
            this.textBox_bbh.Size = new System.Drawing.Size(441, 35);
            this.textBox_bbh.TabIndex = 43;
            this.label_sjr.AutoSize = true;
            this.label_sjr.Location = new System.Drawing.Point(536, 114);
            this.label_sjr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_sjr.Name = "label_sjr";
            this.label_sjr.Size = new System.Drawing.Size(58, 24);
            this.label_sjr.TabIndex = 36;
            this.label_sjr.Text = "设计";
            this.label_th.AutoSize = true;
            this.label_th.Location = new System.Drawing.Point(1207, 339);
            this.label_th.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_th.Name = "label_th";
            this.label_th.Size = new System.Drawing.Size(58, 24);
            this.label_th.TabIndex = 42;
            this.label_th.Text = "图号";
            this.textBox_bl.Location = new System.Drawing.Point(620, 190);
            this.textBox_bl.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_bl.Name = "textBox_bl";
            this.textBox_bl.Size = new System.Drawing.Size(441, 35);
            this.textBox_bl.TabIndex = 37;
            this.textBox_th.Location = new System.Drawing.Point(1288, 335);
            this.textBox_th.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_th.Name = "textBox_th";
            this.textBox_th.Size = new System.Drawing.Size(928, 35);
            this.textBox_th.TabIndex = 41;
            this.label_bl.AutoSize = true;
            this.label_bl.Location = new System.Drawing.Point(452, 179);
            this.label_bl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_bl.Name = "label_bl";
            this.label_bl.Size = new System.Drawing.Size(142, 24);
            this.label_bl.TabIndex = 38;
            this.label_bl.Text = "比例(1:500)";
            this.label_rq.AutoSize = true;
            this.label_rq.Location = new System.Drawing.Point(416, 339);
            this.label_rq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_rq.Name = "label_rq";
            this.label_rq.Size = new System.Drawing.Size(178, 24);
            this.label_rq.TabIndex = 40;
            this.label_rq.Text = "日期(年-月-日)";
            this.textBox_rq.Location = new System.Drawing.Point(620, 328);
            this.textBox_rq.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_rq.Name = "textBox_rq";
            this.textBox_rq.Size = new System.Drawing.Size(441, 35);
            this.textBox_rq.TabIndex = 39;
            this.groupBox_tag.Controls.Add(this.label_logo);
            this.groupBox_tag.Controls.Add(this.label_smnr);
            this.groupBox_tag.Controls.Add(this.label_shr2);
            this.groupBox_tag.Controls.Add(this.textBox_bbh);
            this.groupBox_tag.Controls.Add(this.label_bbh);
            this.groupBox_tag.Controls.Add(this.textBox_shr2);
            this.groupBox_tag.Controls.Add(this.comboBox_logo);
            this.groupBox_tag.Controls.Add(this.label_sjjd);
            this.groupBox_tag.Controls.Add(this.textBox_pzr);
            this.groupBox_tag.Controls.Add(this.textBox_sjjd);
            this.groupBox_tag.Controls.Add(this.label_pzr);
            this.groupBox_tag.Controls.Add(this.label_gcmc);
            this.groupBox_tag.Controls.Add(this.textBox_shr1);
            this.groupBox_tag.Controls.Add(this.textBox_gcmc);
            this.groupBox_tag.Controls.Add(this.label_shr1);
            this.groupBox_tag.Controls.Add(this.textBox_jhr);
            this.groupBox_tag.Controls.Add(this.textBox_smnr);
            this.groupBox_tag.Controls.Add(this.label_jhr);
            this.groupBox_tag.Controls.Add(this.textBox_sjr);
            this.groupBox_tag.Controls.Add(this.label_sjr);
            this.groupBox_tag.Controls.Add(this.label_th);
            this.groupBox_tag.Controls.Add(this.textBox_bl);
            this.groupBox_tag.Controls.Add(this.textBox_th);
            this.groupBox_tag.Controls.Add(this.label_bl);
            this.groupBox_tag.Controls.Add(this.label_rq);
            this.groupBox_tag.Controls.Add(this.textBox_rq);
            this.groupBox_tag.Location = new System.Drawing.Point(46, 35);
            this.groupBox_tag.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_tag.Name = "groupBox_tag";
            this.groupBox_tag.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_tag.Size = new System.Drawing.Size(2254, 407);
            this.groupBox_tag.TabIndex = 63;
            this.groupBox_tag.TabStop = false;
            this.groupBox_tag.Text = "图签设置";
            this.button_Cancel.Location = new System.Drawing.Point(2168, 463);
            this.button_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(132, 44);
            this.button_Cancel.TabIndex = 62;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Ok.Location = new System.Drawing.Point(1919, 463);
            this.button_Ok.Margin = new System.Windows.Forms.Padding(4);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new System.Drawing.Size(132, 44);
            this.button_Ok.TabIndex = 61;
            this.button_Ok.Text = "确定";
            this.button_Ok.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(12f, 24f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(2333, 526);
            base.Controls.Add(this.groupBox_tag);
            base.Controls.Add(this.button_Cancel);
            base.Controls.Add(this.button_Ok);
            base.Name = "Form2";
            this.Text = "Form2";
            this.groupBox_tag.ResumeLayout(false);
            this.groupBox_tag.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
