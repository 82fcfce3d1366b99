/*
 * Builds a fixed data-entry form of labeled text boxes and one drop-down list, arranged in nested
 * TableLayoutPanels, with no event handlers or code that reads or writes the fields. The
 * constructor runs InitializeComponent, which creates every control, places each in a grid cell
 * while layout is suspended, then resumes layout. Dispose frees the components container.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZWCAD.Cylaria.PowerPlugin.SystemUIDesign.BJTQ
{
    public class Form4 : Form
    {
        /// <summary>
        /// The only control added directly to the form; every other control sits inside it or its
        /// nested panels.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel7;
        private TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// DropDownList style allows picking listed items only, and no items are added here, so it
        /// starts empty.
        /// </summary>
        private ComboBox comboBox_logo;
        private Label label_logo;
        private TableLayoutPanel tableLayoutPanel3;
        private TextBox textBox_rq;
        private Label label_rq;
        private TextBox textBox_bbh;
        private Label label_shr2;
        private Label label_bbh;
        private Label label_pzr;
        private TextBox textBox_bl;
        private TextBox textBox_sjr;
        private Label label_bl;
        private TextBox textBox_jhr;
        private Label label_sjr;
        private TextBox textBox_shr2;
        private Label label_jhr;
        private TextBox textBox_pzr;
        private Label label_shr1;
        private TextBox textBox_shr1;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label_gcmc;
        private TextBox textBox_gcmc;
        private TextBox textBox_sjjd;
        private Label label_sjjd;
        private TableLayoutPanel tableLayoutPanel5;
        private Label label_th;
        private TextBox textBox_th;
        private TableLayoutPanel tableLayoutPanel8;
        private Label label_smnr;
        private TextBox textBox_smnr;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form4()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.comboBox_logo = new ComboBox();
            this.label_logo = new Label();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.textBox_rq = new TextBox();
            this.label_rq = new Label();
            this.textBox_bbh = new TextBox();
            this.label_shr2 = new Label();
            this.label_bbh = new Label();
            this.label_pzr = new Label();
            this.textBox_bl = new TextBox();
            this.textBox_sjr = new TextBox();
            this.label_bl = new Label();
            this.textBox_jhr = new TextBox();
            this.label_sjr = new Label();
            this.textBox_shr2 = new TextBox();
            this.label_jhr = new Label();
            this.textBox_pzr = new TextBox();
            this.label_shr1 = new Label();
            this.textBox_shr1 = new TextBox();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.label_gcmc = new Label();
            this.textBox_gcmc = new TextBox();
            this.textBox_sjjd = new TextBox();
            this.label_sjjd = new Label();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.label_th = new Label();
            this.textBox_th = new TextBox();
            this.tableLayoutPanel8 = new TableLayoutPanel();
            this.label_smnr = new Label();
            this.textBox_smnr = new TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 41.99632F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 58.00368F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableLayoutPanel1.Location = new Point(76, 81);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 310F));
            this.tableLayoutPanel1.Size = new Size(2174, 310);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel7.Location = new Point(3, 3);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 240F));
            this.tableLayoutPanel7.Size = new Size(428, 300);
            this.tableLayoutPanel7.TabIndex = 76;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.comboBox_logo, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_logo, 0, 0);
            this.tableLayoutPanel2.Location = new Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(422, 54);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // comboBox_logo
            // 
            this.comboBox_logo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.comboBox_logo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_logo.FormattingEnabled = true;
            this.comboBox_logo.Location = new Point(70, 11);
            this.comboBox_logo.Margin = new Padding(4);
            this.comboBox_logo.Name = "comboBox_logo";
            this.comboBox_logo.Size = new Size(348, 32);
            this.comboBox_logo.TabIndex = 71;
            // 
            // label_logo
            // 
            this.label_logo.Anchor = AnchorStyles.Left;
            this.label_logo.AutoSize = true;
            this.label_logo.Location = new Point(4, 15);
            this.label_logo.Margin = new Padding(4, 0, 4, 0);
            this.label_logo.Name = "label_logo";
            this.label_logo.Size = new Size(58, 24);
            this.label_logo.TabIndex = 70;
            this.label_logo.Text = "公司";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.textBox_rq, 3, 3);
            this.tableLayoutPanel3.Controls.Add(this.label_rq, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.textBox_bbh, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.label_shr2, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.label_bbh, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.label_pzr, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBox_bl, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.textBox_sjr, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.label_bl, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.textBox_jhr, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.label_sjr, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBox_shr2, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.label_jhr, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.textBox_pzr, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label_shr1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.textBox_shr1, 1, 1);
            this.tableLayoutPanel3.Location = new Point(3, 63);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel3.Size = new Size(422, 234);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // textBox_rq
            // 
            this.textBox_rq.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_rq.Location = new Point(341, 192);
            this.textBox_rq.Margin = new Padding(4);
            this.textBox_rq.Name = "textBox_rq";
            this.textBox_rq.Size = new Size(77, 35);
            this.textBox_rq.TabIndex = 68;
            // 
            // label_rq
            // 
            this.label_rq.Anchor = AnchorStyles.Left;
            this.label_rq.AutoSize = true;
            this.label_rq.Location = new Point(155, 198);
            this.label_rq.Margin = new Padding(4, 0, 4, 0);
            this.label_rq.Name = "label_rq";
            this.label_rq.Size = new Size(178, 24);
            this.label_rq.TabIndex = 69;
            this.label_rq.Text = "日期(年-月-日)";
            // 
            // textBox_bbh
            // 
            this.textBox_bbh.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_bbh.Location = new Point(341, 132);
            this.textBox_bbh.Margin = new Padding(4);
            this.textBox_bbh.Name = "textBox_bbh";
            this.textBox_bbh.Size = new Size(77, 35);
            this.textBox_bbh.TabIndex = 70;
            // 
            // label_shr2
            // 
            this.label_shr2.Anchor = AnchorStyles.Left;
            this.label_shr2.AutoSize = true;
            this.label_shr2.Location = new Point(4, 138);
            this.label_shr2.Margin = new Padding(4, 0, 4, 0);
            this.label_shr2.Name = "label_shr2";
            this.label_shr2.Size = new Size(58, 24);
            this.label_shr2.TabIndex = 73;
            this.label_shr2.Text = "审核";
            // 
            // label_bbh
            // 
            this.label_bbh.Anchor = AnchorStyles.Left;
            this.label_bbh.AutoSize = true;
            this.label_bbh.Location = new Point(155, 138);
            this.label_bbh.Margin = new Padding(4, 0, 4, 0);
            this.label_bbh.Name = "label_bbh";
            this.label_bbh.Size = new Size(82, 24);
            this.label_bbh.TabIndex = 71;
            this.label_bbh.Text = "版本号";
            // 
            // label_pzr
            // 
            this.label_pzr.Anchor = AnchorStyles.Left;
            this.label_pzr.AutoSize = true;
            this.label_pzr.Location = new Point(4, 18);
            this.label_pzr.Margin = new Padding(4, 0, 4, 0);
            this.label_pzr.Name = "label_pzr";
            this.label_pzr.Size = new Size(58, 24);
            this.label_pzr.TabIndex = 59;
            this.label_pzr.Text = "批准";
            // 
            // textBox_bl
            // 
            this.textBox_bl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_bl.Location = new Point(341, 72);
            this.textBox_bl.Margin = new Padding(4);
            this.textBox_bl.Name = "textBox_bl";
            this.textBox_bl.Size = new Size(77, 35);
            this.textBox_bl.TabIndex = 66;
            // 
            // textBox_sjr
            // 
            this.textBox_sjr.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_sjr.Location = new Point(341, 12);
            this.textBox_sjr.Margin = new Padding(4);
            this.textBox_sjr.Name = "textBox_sjr";
            this.textBox_sjr.Size = new Size(77, 35);
            this.textBox_sjr.TabIndex = 64;
            // 
            // label_bl
            // 
            this.label_bl.Anchor = AnchorStyles.Left;
            this.label_bl.AutoSize = true;
            this.label_bl.Location = new Point(155, 78);
            this.label_bl.Margin = new Padding(4, 0, 4, 0);
            this.label_bl.Name = "label_bl";
            this.label_bl.Size = new Size(142, 24);
            this.label_bl.TabIndex = 67;
            this.label_bl.Text = "比例(1:500)";
            // 
            // textBox_jhr
            // 
            this.textBox_jhr.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_jhr.Location = new Point(70, 192);
            this.textBox_jhr.Margin = new Padding(4);
            this.textBox_jhr.Name = "textBox_jhr";
            this.textBox_jhr.Size = new Size(77, 35);
            this.textBox_jhr.TabIndex = 62;
            // 
            // label_sjr
            // 
            this.label_sjr.Anchor = AnchorStyles.Left;
            this.label_sjr.AutoSize = true;
            this.label_sjr.Location = new Point(155, 18);
            this.label_sjr.Margin = new Padding(4, 0, 4, 0);
            this.label_sjr.Name = "label_sjr";
            this.label_sjr.Size = new Size(58, 24);
            this.label_sjr.TabIndex = 65;
            this.label_sjr.Text = "设计";
            // 
            // textBox_shr2
            // 
            this.textBox_shr2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_shr2.Location = new Point(70, 132);
            this.textBox_shr2.Margin = new Padding(4);
            this.textBox_shr2.Name = "textBox_shr2";
            this.textBox_shr2.Size = new Size(77, 35);
            this.textBox_shr2.TabIndex = 72;
            // 
            // label_jhr
            // 
            this.label_jhr.Anchor = AnchorStyles.Left;
            this.label_jhr.AutoSize = true;
            this.label_jhr.Location = new Point(4, 198);
            this.label_jhr.Margin = new Padding(4, 0, 4, 0);
            this.label_jhr.Name = "label_jhr";
            this.label_jhr.Size = new Size(58, 24);
            this.label_jhr.TabIndex = 63;
            this.label_jhr.Text = "校核";
            // 
            // textBox_pzr
            // 
            this.textBox_pzr.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_pzr.Location = new Point(70, 12);
            this.textBox_pzr.Margin = new Padding(4);
            this.textBox_pzr.Name = "textBox_pzr";
            this.textBox_pzr.Size = new Size(77, 35);
            this.textBox_pzr.TabIndex = 58;
            // 
            // label_shr1
            // 
            this.label_shr1.Anchor = AnchorStyles.Left;
            this.label_shr1.AutoSize = true;
            this.label_shr1.Location = new Point(4, 78);
            this.label_shr1.Margin = new Padding(4, 0, 4, 0);
            this.label_shr1.Name = "label_shr1";
            this.label_shr1.Size = new Size(58, 24);
            this.label_shr1.TabIndex = 61;
            this.label_shr1.Text = "审核";
            // 
            // textBox_shr1
            // 
            this.textBox_shr1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_shr1.Location = new Point(70, 72);
            this.textBox_shr1.Margin = new Padding(4);
            this.textBox_shr1.Name = "textBox_shr1";
            this.textBox_shr1.Size = new Size(77, 35);
            this.textBox_shr1.TabIndex = 60;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel5, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tableLayoutPanel6.Location = new Point(915, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel6.Size = new Size(501, 300);
            this.tableLayoutPanel6.TabIndex = 77;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.label_gcmc, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.textBox_gcmc, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.textBox_sjjd, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.label_sjjd, 2, 0);
            this.tableLayoutPanel4.Location = new Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new Size(495, 114);
            this.tableLayoutPanel4.TabIndex = 72;
            // 
            // label_gcmc
            // 
            this.label_gcmc.Anchor = AnchorStyles.Left;
            this.label_gcmc.AutoSize = true;
            this.label_gcmc.Location = new Point(4, 45);
            this.label_gcmc.Margin = new Padding(4, 0, 4, 0);
            this.label_gcmc.Name = "label_gcmc";
            this.label_gcmc.Size = new Size(106, 24);
            this.label_gcmc.TabIndex = 68;
            this.label_gcmc.Text = "工程名称";
            // 
            // textBox_gcmc
            // 
            this.textBox_gcmc.Dock = DockStyle.Fill;
            this.textBox_gcmc.Location = new Point(118, 4);
            this.textBox_gcmc.Margin = new Padding(4);
            this.textBox_gcmc.Multiline = true;
            this.textBox_gcmc.Name = "textBox_gcmc";
            this.textBox_gcmc.Size = new Size(125, 106);
            this.textBox_gcmc.TabIndex = 67;
            // 
            // textBox_sjjd
            // 
            this.textBox_sjjd.Dock = DockStyle.Fill;
            this.textBox_sjjd.Location = new Point(365, 4);
            this.textBox_sjjd.Margin = new Padding(4);
            this.textBox_sjjd.Multiline = true;
            this.textBox_sjjd.Name = "textBox_sjjd";
            this.textBox_sjjd.Size = new Size(126, 106);
            this.textBox_sjjd.TabIndex = 69;
            // 
            // label_sjjd
            // 
            this.label_sjjd.Anchor = AnchorStyles.Left;
            this.label_sjjd.AutoSize = true;
            this.label_sjjd.Location = new Point(251, 45);
            this.label_sjjd.Margin = new Padding(4, 0, 4, 0);
            this.label_sjjd.Name = "label_sjjd";
            this.label_sjjd.Size = new Size(106, 24);
            this.label_sjjd.TabIndex = 70;
            this.label_sjjd.Text = "设计阶段";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.label_th, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.textBox_th, 1, 0);
            this.tableLayoutPanel5.Location = new Point(3, 243);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel5.Size = new Size(495, 54);
            this.tableLayoutPanel5.TabIndex = 73;
            // 
            // label_th
            // 
            this.label_th.Anchor = AnchorStyles.Left;
            this.label_th.AutoSize = true;
            this.label_th.Location = new Point(4, 18);
            this.label_th.Margin = new Padding(4, 0, 4, 0);
            this.label_th.Name = "label_th";
            this.label_th.Size = new Size(106, 24);
            this.label_th.TabIndex = 65;
            this.label_th.Text = "唯一图号";
            // 
            // textBox_th
            // 
            this.textBox_th.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_th.Location = new Point(118, 12);
            this.textBox_th.Margin = new Padding(4);
            this.textBox_th.Name = "textBox_th";
            this.textBox_th.Size = new Size(373, 35);
            this.textBox_th.TabIndex = 64;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.label_smnr, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.textBox_smnr, 1, 0);
            this.tableLayoutPanel8.Location = new Point(3, 123);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel8.Size = new Size(495, 114);
            this.tableLayoutPanel8.TabIndex = 72;
            // 
            // label_smnr
            // 
            this.label_smnr.Anchor = AnchorStyles.Left;
            this.label_smnr.AutoSize = true;
            this.label_smnr.Location = new Point(4, 48);
            this.label_smnr.Margin = new Padding(4, 0, 4, 0);
            this.label_smnr.Name = "label_smnr";
            this.label_smnr.Size = new Size(106, 24);
            this.label_smnr.TabIndex = 71;
            this.label_smnr.Text = "说明内容";
            // 
            // textBox_smnr
            // 
            this.textBox_smnr.Dock = DockStyle.Fill;
            this.textBox_smnr.Location = new Point(118, 4);
            this.textBox_smnr.Margin = new Padding(4);
            this.textBox_smnr.Multiline = true;
            this.textBox_smnr.Name = "textBox_smnr";
            this.textBox_smnr.Size = new Size(373, 112);
            this.textBox_smnr.TabIndex = 66;
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new SizeF(12F, 24F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(2309, 541);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Form4";
            this.Text = "Form4";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
