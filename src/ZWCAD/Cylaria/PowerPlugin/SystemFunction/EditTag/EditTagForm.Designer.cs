using System.ComponentModel;
using System.Windows.Forms;

namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.EditTag
{
	public partial class EditTagForm : System.Windows.Forms.Form
	{
		private IContainer components = null;

		private TableLayoutPanel tableLayoutPanel10;

		private TableLayoutPanel tableLayoutPanel9;

		private Button button_Cancel;

		private Button button_Ok;

		private TableLayoutPanel tableLayoutPanel1;

		private TableLayoutPanel tableLayoutPanel6;

		private TableLayoutPanel tableLayoutPanel4;

		private System.Windows.Forms.Label label_gcmc;

		private TextBox textBox_gcmc;

		private TextBox textBox_sjjd;

		private System.Windows.Forms.Label label_sjjd;

		private TableLayoutPanel tableLayoutPanel5;

		private System.Windows.Forms.Label label_th;

		private TextBox textBox_th;

		private TableLayoutPanel tableLayoutPanel8;

		private System.Windows.Forms.Label label_smnr;

		private TextBox textBox_smnr;

		private TableLayoutPanel tableLayoutPanel7;

		private TableLayoutPanel tableLayoutPanel3;

		private TextBox textBox_rq;

		private System.Windows.Forms.Label label_rq;

		private TextBox textBox_bbh;

		private System.Windows.Forms.Label label_shr2;

		private System.Windows.Forms.Label label_bbh;

		private System.Windows.Forms.Label label_pzr;

		private TextBox textBox_bl;

		private TextBox textBox_sjr;

		private System.Windows.Forms.Label label_bl;

		private TextBox textBox_jhr;

		private System.Windows.Forms.Label label_sjr;

		private TextBox textBox_shr2;

		private System.Windows.Forms.Label label_jhr;

		private TextBox textBox_pzr;

		private System.Windows.Forms.Label label_shr1;

		private TextBox textBox_shr1;

		private TableLayoutPanel tableLayoutPanel2;

		private ComboBox comboBox_logo;

		private System.Windows.Forms.Label label_logo;

		public EditTagForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			tableLayoutPanel10 = new TableLayoutPanel();
			tableLayoutPanel1 = new TableLayoutPanel();
			tableLayoutPanel6 = new TableLayoutPanel();
			tableLayoutPanel4 = new TableLayoutPanel();
			label_gcmc = new System.Windows.Forms.Label();
			textBox_gcmc = new TextBox();
			textBox_sjjd = new TextBox();
			label_sjjd = new System.Windows.Forms.Label();
			tableLayoutPanel5 = new TableLayoutPanel();
			label_th = new System.Windows.Forms.Label();
			textBox_th = new TextBox();
			tableLayoutPanel8 = new TableLayoutPanel();
			label_smnr = new System.Windows.Forms.Label();
			textBox_smnr = new TextBox();
			tableLayoutPanel7 = new TableLayoutPanel();
			tableLayoutPanel3 = new TableLayoutPanel();
			textBox_rq = new TextBox();
			label_rq = new System.Windows.Forms.Label();
			textBox_bbh = new TextBox();
			label_shr2 = new System.Windows.Forms.Label();
			label_bbh = new System.Windows.Forms.Label();
			label_pzr = new System.Windows.Forms.Label();
			textBox_bl = new TextBox();
			textBox_sjr = new TextBox();
			label_bl = new System.Windows.Forms.Label();
			textBox_jhr = new TextBox();
			label_sjr = new System.Windows.Forms.Label();
			textBox_shr2 = new TextBox();
			label_jhr = new System.Windows.Forms.Label();
			textBox_pzr = new TextBox();
			label_shr1 = new System.Windows.Forms.Label();
			textBox_shr1 = new TextBox();
			tableLayoutPanel2 = new TableLayoutPanel();
			comboBox_logo = new ComboBox();
			label_logo = new System.Windows.Forms.Label();
			tableLayoutPanel9 = new TableLayoutPanel();
			button_Cancel = new Button();
			button_Ok = new Button();
			tableLayoutPanel10.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			tableLayoutPanel6.SuspendLayout();
			tableLayoutPanel4.SuspendLayout();
			tableLayoutPanel5.SuspendLayout();
			tableLayoutPanel8.SuspendLayout();
			tableLayoutPanel7.SuspendLayout();
			tableLayoutPanel3.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			tableLayoutPanel9.SuspendLayout();
			SuspendLayout();
			tableLayoutPanel10.ColumnCount = 1;
			tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanel10.Controls.Add((System.Windows.Forms.Control)(object)tableLayoutPanel1, 0, 0);
			tableLayoutPanel10.Controls.Add((System.Windows.Forms.Control)(object)tableLayoutPanel9, 0, 1);
			tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel10.Location = new System.Drawing.Point(24, 52);
			tableLayoutPanel10.Margin = new System.Windows.Forms.Padding(2);
			tableLayoutPanel10.Name = "tableLayoutPanel10";
			tableLayoutPanel10.RowCount = 2;
			tableLayoutPanel10.RowStyles.Add(new RowStyle());
			tableLayoutPanel10.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 49f));
			tableLayoutPanel10.Size = new System.Drawing.Size(1836, 287);
			tableLayoutPanel10.TabIndex = 79;
			tableLayoutPanel1.ColumnCount = 2;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.99632f));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 58.00368f));
			tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control)(object)tableLayoutPanel6, 0, 0);
			tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control)(object)tableLayoutPanel7, 0, 0);
			tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
			tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 1;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 232f));
			tableLayoutPanel1.Size = new System.Drawing.Size(1832, 232);
			tableLayoutPanel1.TabIndex = 78;
			tableLayoutPanel6.ColumnCount = 1;
			tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15f));
			tableLayoutPanel6.Controls.Add((System.Windows.Forms.Control)(object)tableLayoutPanel4, 0, 0);
			tableLayoutPanel6.Controls.Add((System.Windows.Forms.Control)(object)tableLayoutPanel5, 0, 2);
			tableLayoutPanel6.Controls.Add((System.Windows.Forms.Control)(object)tableLayoutPanel8, 0, 1);
			tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel6.Location = new System.Drawing.Point(771, 2);
			tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(2);
			tableLayoutPanel6.Name = "tableLayoutPanel6";
			tableLayoutPanel6.RowCount = 3;
			tableLayoutPanel6.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 90f));
			tableLayoutPanel6.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 90f));
			tableLayoutPanel6.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 45f));
			tableLayoutPanel6.Size = new System.Drawing.Size(1059, 228);
			tableLayoutPanel6.TabIndex = 77;
			tableLayoutPanel4.ColumnCount = 4;
			tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel4.Controls.Add((System.Windows.Forms.Control)(object)label_gcmc, 0, 0);
			tableLayoutPanel4.Controls.Add((System.Windows.Forms.Control)(object)textBox_gcmc, 1, 0);
			tableLayoutPanel4.Controls.Add((System.Windows.Forms.Control)(object)textBox_sjjd, 3, 0);
			tableLayoutPanel4.Controls.Add((System.Windows.Forms.Control)(object)label_sjjd, 2, 0);
			tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel4.Location = new System.Drawing.Point(2, 2);
			tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(2);
			tableLayoutPanel4.Name = "tableLayoutPanel4";
			tableLayoutPanel4.RowCount = 1;
			tableLayoutPanel4.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanel4.Size = new System.Drawing.Size(1055, 86);
			tableLayoutPanel4.TabIndex = 72;
			label_gcmc.Anchor = AnchorStyles.Left;
			label_gcmc.AutoSize = true;
			label_gcmc.Location = new System.Drawing.Point(3, 34);
			label_gcmc.Name = "label_gcmc";
			label_gcmc.Size = new System.Drawing.Size(80, 18);
			label_gcmc.TabIndex = 68;
			label_gcmc.Text = "工程名称";
			textBox_gcmc.Dock = System.Windows.Forms.DockStyle.Fill;
			textBox_gcmc.Location = new System.Drawing.Point(89, 3);
			textBox_gcmc.Multiline = true;
			textBox_gcmc.Name = "textBox_gcmc";
			textBox_gcmc.Size = new System.Drawing.Size(435, 80);
			textBox_gcmc.TabIndex = 67;
			textBox_sjjd.Dock = System.Windows.Forms.DockStyle.Fill;
			textBox_sjjd.Location = new System.Drawing.Point(616, 3);
			textBox_sjjd.Multiline = true;
			textBox_sjjd.Name = "textBox_sjjd";
			textBox_sjjd.Size = new System.Drawing.Size(436, 80);
			textBox_sjjd.TabIndex = 69;
			label_sjjd.Anchor = AnchorStyles.Left;
			label_sjjd.AutoSize = true;
			label_sjjd.Location = new System.Drawing.Point(530, 34);
			label_sjjd.Name = "label_sjjd";
			label_sjjd.Size = new System.Drawing.Size(80, 18);
			label_sjjd.TabIndex = 70;
			label_sjjd.Text = "设计阶段";
			tableLayoutPanel5.ColumnCount = 2;
			tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanel5.Controls.Add((System.Windows.Forms.Control)(object)label_th, 0, 0);
			tableLayoutPanel5.Controls.Add((System.Windows.Forms.Control)(object)textBox_th, 1, 0);
			tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel5.Location = new System.Drawing.Point(2, 182);
			tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(2);
			tableLayoutPanel5.Name = "tableLayoutPanel5";
			tableLayoutPanel5.RowCount = 1;
			tableLayoutPanel5.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 45f));
			tableLayoutPanel5.Size = new System.Drawing.Size(1055, 44);
			tableLayoutPanel5.TabIndex = 73;
			label_th.Anchor = AnchorStyles.Left;
			label_th.AutoSize = true;
			label_th.Location = new System.Drawing.Point(3, 13);
			label_th.Name = "label_th";
			label_th.Size = new System.Drawing.Size(80, 18);
			label_th.TabIndex = 65;
			label_th.Text = "唯一图号";
			textBox_th.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			textBox_th.Location = new System.Drawing.Point(89, 8);
			textBox_th.Name = "textBox_th";
			textBox_th.Size = new System.Drawing.Size(963, 28);
			textBox_th.TabIndex = 64;
			tableLayoutPanel8.ColumnCount = 2;
			tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanel8.Controls.Add((System.Windows.Forms.Control)(object)label_smnr, 0, 0);
			tableLayoutPanel8.Controls.Add((System.Windows.Forms.Control)(object)textBox_smnr, 1, 0);
			tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel8.Location = new System.Drawing.Point(2, 92);
			tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(2);
			tableLayoutPanel8.Name = "tableLayoutPanel8";
			tableLayoutPanel8.RowCount = 1;
			tableLayoutPanel8.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 90f));
			tableLayoutPanel8.Size = new System.Drawing.Size(1055, 86);
			tableLayoutPanel8.TabIndex = 72;
			label_smnr.Anchor = AnchorStyles.Left;
			label_smnr.AutoSize = true;
			label_smnr.Location = new System.Drawing.Point(3, 36);
			label_smnr.Name = "label_smnr";
			label_smnr.Size = new System.Drawing.Size(80, 18);
			label_smnr.TabIndex = 71;
			label_smnr.Text = "说明内容";
			textBox_smnr.Dock = System.Windows.Forms.DockStyle.Fill;
			textBox_smnr.Location = new System.Drawing.Point(89, 3);
			textBox_smnr.Multiline = true;
			textBox_smnr.Name = "textBox_smnr";
			textBox_smnr.Size = new System.Drawing.Size(963, 84);
			textBox_smnr.TabIndex = 66;
			tableLayoutPanel7.ColumnCount = 1;
			tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanel7.Controls.Add((System.Windows.Forms.Control)(object)tableLayoutPanel3, 0, 1);
			tableLayoutPanel7.Controls.Add((System.Windows.Forms.Control)(object)tableLayoutPanel2, 0, 0);
			tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel7.Location = new System.Drawing.Point(2, 2);
			tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(2);
			tableLayoutPanel7.Name = "tableLayoutPanel7";
			tableLayoutPanel7.RowCount = 2;
			tableLayoutPanel7.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 45f));
			tableLayoutPanel7.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 180f));
			tableLayoutPanel7.Size = new System.Drawing.Size(765, 228);
			tableLayoutPanel7.TabIndex = 76;
			tableLayoutPanel3.ColumnCount = 4;
			tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel3.Controls.Add((System.Windows.Forms.Control)(object)textBox_rq, 3, 3);
			tableLayoutPanel3.Controls.Add((System.Windows.Forms.Control)(object)label_rq, 2, 3);
			tableLayoutPanel3.Controls.Add((System.Windows.Forms.Control)(object)textBox_bbh, 3, 2);
			tableLayoutPanel3.Controls.Add((System.Windows.Forms.Control)(object)label_shr2, 0, 2);
			tableLayoutPanel3.Controls.Add((System.Windows.Forms.Control)(object)label_bbh, 2, 2);
			tableLayoutPanel3.Controls.Add((System.Windows.Forms.Control)(object)label_pzr, 0, 0);
			tableLayoutPanel3.Controls.Add((System.Windows.Forms.Control)(object)textBox_bl, 3, 1);
			tableLayoutPanel3.Controls.Add((System.Windows.Forms.Control)(object)textBox_sjr, 3, 0);
			tableLayoutPanel3.Controls.Add((System.Windows.Forms.Control)(object)label_bl, 2, 1);
			tableLayoutPanel3.Controls.Add((System.Windows.Forms.Control)(object)textBox_jhr, 1, 3);
			tableLayoutPanel3.Controls.Add((System.Windows.Forms.Control)(object)label_sjr, 2, 0);
			tableLayoutPanel3.Controls.Add((System.Windows.Forms.Control)(object)textBox_shr2, 1, 2);
			tableLayoutPanel3.Controls.Add((System.Windows.Forms.Control)(object)label_jhr, 0, 3);
			tableLayoutPanel3.Controls.Add((System.Windows.Forms.Control)(object)textBox_pzr, 1, 0);
			tableLayoutPanel3.Controls.Add((System.Windows.Forms.Control)(object)label_shr1, 0, 1);
			tableLayoutPanel3.Controls.Add((System.Windows.Forms.Control)(object)textBox_shr1, 1, 1);
			tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel3.Location = new System.Drawing.Point(2, 47);
			tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(2);
			tableLayoutPanel3.Name = "tableLayoutPanel3";
			tableLayoutPanel3.RowCount = 4;
			tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 45f));
			tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 45f));
			tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 45f));
			tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 45f));
			tableLayoutPanel3.Size = new System.Drawing.Size(761, 179);
			tableLayoutPanel3.TabIndex = 0;
			textBox_rq.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			textBox_rq.Location = new System.Drawing.Point(478, 143);
			textBox_rq.Name = "textBox_rq";
			textBox_rq.Size = new System.Drawing.Size(280, 28);
			textBox_rq.TabIndex = 68;
			label_rq.Anchor = AnchorStyles.Left;
			label_rq.AutoSize = true;
			label_rq.Location = new System.Drawing.Point(338, 148);
			label_rq.Name = "label_rq";
			label_rq.Size = new System.Drawing.Size(134, 18);
			label_rq.TabIndex = 69;
			label_rq.Text = "日期(年-月-日)";
			textBox_bbh.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			textBox_bbh.Location = new System.Drawing.Point(478, 98);
			textBox_bbh.Name = "textBox_bbh";
			textBox_bbh.Size = new System.Drawing.Size(280, 28);
			textBox_bbh.TabIndex = 70;
			label_shr2.Anchor = AnchorStyles.Left;
			label_shr2.AutoSize = true;
			label_shr2.Location = new System.Drawing.Point(3, 103);
			label_shr2.Name = "label_shr2";
			label_shr2.Size = new System.Drawing.Size(44, 18);
			label_shr2.TabIndex = 73;
			label_shr2.Text = "审核";
			label_bbh.Anchor = AnchorStyles.Left;
			label_bbh.AutoSize = true;
			label_bbh.Location = new System.Drawing.Point(338, 103);
			label_bbh.Name = "label_bbh";
			label_bbh.Size = new System.Drawing.Size(62, 18);
			label_bbh.TabIndex = 71;
			label_bbh.Text = "版本号";
			label_pzr.Anchor = AnchorStyles.Left;
			label_pzr.AutoSize = true;
			label_pzr.Location = new System.Drawing.Point(3, 13);
			label_pzr.Name = "label_pzr";
			label_pzr.Size = new System.Drawing.Size(44, 18);
			label_pzr.TabIndex = 59;
			label_pzr.Text = "批准";
			textBox_bl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			textBox_bl.Location = new System.Drawing.Point(478, 53);
			textBox_bl.Name = "textBox_bl";
			textBox_bl.Size = new System.Drawing.Size(280, 28);
			textBox_bl.TabIndex = 66;
			textBox_sjr.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			textBox_sjr.Location = new System.Drawing.Point(478, 8);
			textBox_sjr.Name = "textBox_sjr";
			textBox_sjr.Size = new System.Drawing.Size(280, 28);
			textBox_sjr.TabIndex = 64;
			label_bl.Anchor = AnchorStyles.Left;
			label_bl.AutoSize = true;
			label_bl.Location = new System.Drawing.Point(338, 58);
			label_bl.Name = "label_bl";
			label_bl.Size = new System.Drawing.Size(107, 18);
			label_bl.TabIndex = 67;
			label_bl.Text = "比例(1:500)";
			textBox_jhr.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			textBox_jhr.Location = new System.Drawing.Point(53, 143);
			textBox_jhr.Name = "textBox_jhr";
			textBox_jhr.Size = new System.Drawing.Size(279, 28);
			textBox_jhr.TabIndex = 62;
			label_sjr.Anchor = AnchorStyles.Left;
			label_sjr.AutoSize = true;
			label_sjr.Location = new System.Drawing.Point(338, 13);
			label_sjr.Name = "label_sjr";
			label_sjr.Size = new System.Drawing.Size(44, 18);
			label_sjr.TabIndex = 65;
			label_sjr.Text = "设计";
			textBox_shr2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			textBox_shr2.Location = new System.Drawing.Point(53, 98);
			textBox_shr2.Name = "textBox_shr2";
			textBox_shr2.Size = new System.Drawing.Size(279, 28);
			textBox_shr2.TabIndex = 72;
			label_jhr.Anchor = AnchorStyles.Left;
			label_jhr.AutoSize = true;
			label_jhr.Location = new System.Drawing.Point(3, 148);
			label_jhr.Name = "label_jhr";
			label_jhr.Size = new System.Drawing.Size(44, 18);
			label_jhr.TabIndex = 63;
			label_jhr.Text = "校核";
			textBox_pzr.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			textBox_pzr.Location = new System.Drawing.Point(53, 8);
			textBox_pzr.Name = "textBox_pzr";
			textBox_pzr.Size = new System.Drawing.Size(279, 28);
			textBox_pzr.TabIndex = 58;
			label_shr1.Anchor = AnchorStyles.Left;
			label_shr1.AutoSize = true;
			label_shr1.Location = new System.Drawing.Point(3, 58);
			label_shr1.Name = "label_shr1";
			label_shr1.Size = new System.Drawing.Size(44, 18);
			label_shr1.TabIndex = 61;
			label_shr1.Text = "审核";
			textBox_shr1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			textBox_shr1.Location = new System.Drawing.Point(53, 53);
			textBox_shr1.Name = "textBox_shr1";
			textBox_shr1.Size = new System.Drawing.Size(279, 28);
			textBox_shr1.TabIndex = 60;
			tableLayoutPanel2.ColumnCount = 2;
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanel2.Controls.Add((System.Windows.Forms.Control)(object)comboBox_logo, 1, 0);
			tableLayoutPanel2.Controls.Add((System.Windows.Forms.Control)(object)label_logo, 0, 0);
			tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel2.Location = new System.Drawing.Point(2, 2);
			tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 1;
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanel2.Size = new System.Drawing.Size(761, 41);
			tableLayoutPanel2.TabIndex = 1;
			comboBox_logo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			comboBox_logo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBox_logo.FormattingEnabled = true;
			comboBox_logo.Location = new System.Drawing.Point(53, 7);
			comboBox_logo.Name = "comboBox_logo";
			comboBox_logo.Size = new System.Drawing.Size(705, 26);
			comboBox_logo.TabIndex = 71;
			label_logo.Anchor = AnchorStyles.Left;
			label_logo.AutoSize = true;
			label_logo.Location = new System.Drawing.Point(3, 11);
			label_logo.Name = "label_logo";
			label_logo.Size = new System.Drawing.Size(44, 18);
			label_logo.TabIndex = 70;
			label_logo.Text = "公司";
			tableLayoutPanel9.ColumnCount = 4;
			tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15f));
			tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel9.Controls.Add((System.Windows.Forms.Control)(object)button_Cancel, 3, 0);
			tableLayoutPanel9.Controls.Add((System.Windows.Forms.Control)(object)button_Ok, 1, 0);
			tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel9.Location = new System.Drawing.Point(2, 238);
			tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(2);
			tableLayoutPanel9.Name = "tableLayoutPanel9";
			tableLayoutPanel9.RowCount = 1;
			tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanel9.Size = new System.Drawing.Size(1832, 47);
			tableLayoutPanel9.TabIndex = 77;
			button_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
			button_Cancel.Location = new System.Drawing.Point(1730, 3);
			button_Cancel.Name = "button_Cancel";
			button_Cancel.Size = new System.Drawing.Size(99, 41);
			button_Cancel.TabIndex = 78;
			button_Cancel.Text = "取消";
			button_Cancel.UseVisualStyleBackColor = true;
			button_Ok.Dock = System.Windows.Forms.DockStyle.Fill;
			button_Ok.Location = new System.Drawing.Point(1610, 3);
			button_Ok.Name = "button_Ok";
			button_Ok.Size = new System.Drawing.Size(99, 41);
			button_Ok.TabIndex = 77;
			button_Ok.Text = "确定";
			button_Ok.UseVisualStyleBackColor = true;
			AutoScaleDimensions = new System.Drawing.SizeF(9f, 18f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1608, 493);
			Controls.Add((System.Windows.Forms.Control)(object)tableLayoutPanel10);
			Margin = new System.Windows.Forms.Padding(2);
			Name = "Form5";
			Text = "编辑图签";
			tableLayoutPanel10.ResumeLayout(false);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel6.ResumeLayout(false);
			tableLayoutPanel4.ResumeLayout(false);
			tableLayoutPanel4.PerformLayout();
			tableLayoutPanel5.ResumeLayout(false);
			tableLayoutPanel5.PerformLayout();
			tableLayoutPanel8.ResumeLayout(false);
			tableLayoutPanel8.PerformLayout();
			tableLayoutPanel7.ResumeLayout(false);
			tableLayoutPanel3.ResumeLayout(false);
			tableLayoutPanel3.PerformLayout();
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel2.PerformLayout();
			tableLayoutPanel9.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
