namespace ZWCAD.Cylaria.PowerPlugin.SystemUIDesign.DYQDMX
{
    public class Form4 : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public Form4()
        {
            InitializeComponent();
        }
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.button_Close = new System.Windows.Forms.Button();
            this.button_SplitPdf = new System.Windows.Forms.Button();
            this.button_DownLoadHistoryVersion = new System.Windows.Forms.Button();
            this.button_CompareConvertPDF = new System.Windows.Forms.Button();
            this.button_Compare = new System.Windows.Forms.Button();
            this.button_UploadTheSplitPdf = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label_djbh = new System.Windows.Forms.Label();
            this.textBox_jhr = new System.Windows.Forms.TextBox();
            this.textBox_djbh = new System.Windows.Forms.TextBox();
            this.textBox_jhrid = new System.Windows.Forms.TextBox();
            this.label_jhr = new System.Windows.Forms.Label();
            this.label_jhrid = new System.Windows.Forms.Label();
            this.textBox_shrid = new System.Windows.Forms.TextBox();
            this.textBox_shr = new System.Windows.Forms.TextBox();
            this.label_xmzh = new System.Windows.Forms.Label();
            this.label_shrid = new System.Windows.Forms.Label();
            this.textBox_pzrid = new System.Windows.Forms.TextBox();
            this.textBox_xmbb = new System.Windows.Forms.TextBox();
            this.label_shr = new System.Windows.Forms.Label();
            this.label_pzrid = new System.Windows.Forms.Label();
            this.textBox_zxrid = new System.Windows.Forms.TextBox();
            this.label_zxrid = new System.Windows.Forms.Label();
            this.textBox_pzr = new System.Windows.Forms.TextBox();
            this.label_xmbh = new System.Windows.Forms.Label();
            this.label_zzhmc = new System.Windows.Forms.Label();
            this.textBox_xmbh = new System.Windows.Forms.TextBox();
            this.label_pzr = new System.Windows.Forms.Label();
            this.textBox_zzhmc = new System.Windows.Forms.TextBox();
            this.label_xmbb = new System.Windows.Forms.Label();
            this.textBox_jhwcsj = new System.Windows.Forms.TextBox();
            this.label_jhwcsj = new System.Windows.Forms.Label();
            this.textBox_xmzh = new System.Windows.Forms.TextBox();
            this.label_zxr = new System.Windows.Forms.Label();
            this.label_zzhzz = new System.Windows.Forms.Label();
            this.textBox_dqzt = new System.Windows.Forms.TextBox();
            this.textBox_zzhzz = new System.Windows.Forms.TextBox();
            this.textBox_zxr = new System.Windows.Forms.TextBox();
            this.label_dqzt = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label_xmmc = new System.Windows.Forms.Label();
            this.textBox_xmmc = new System.Windows.Forms.TextBox();
            this.tabControl_File = new System.Windows.Forms.TabControl();
            this.tabPage_DesignFile = new System.Windows.Forms.TabPage();
            this.dataGridView_DesignFiles = new System.Windows.Forms.DataGridView();
            this.tabPage_SplitPdfFile = new System.Windows.Forms.TabPage();
            this.dataGridView_SplitPdfFiles = new System.Windows.Forms.DataGridView();
            this.tabPage_Compare = new System.Windows.Forms.TabPage();
            this.dataGridView_Compare = new System.Windows.Forms.DataGridView();
            this.tabPage_PDFCompare = new System.Windows.Forms.TabPage();
            this.dataGridView_PDFCompare = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tabControl_File.SuspendLayout();
            this.tabPage_DesignFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_DesignFiles)).BeginInit();
            this.tabPage_SplitPdfFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SplitPdfFiles)).BeginInit();
            this.tabPage_Compare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Compare)).BeginInit();
            this.tabPage_PDFCompare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PDFCompare)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tabControl_File, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(100, 110);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1705, 879);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 12;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.Controls.Add(this.button_Close, 11, 0);
            this.tableLayoutPanel5.Controls.Add(this.button_SplitPdf, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.button_DownLoadHistoryVersion, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.button_CompareConvertPDF, 7, 0);
            this.tableLayoutPanel5.Controls.Add(this.button_Compare, 5, 0);
            this.tableLayoutPanel5.Controls.Add(this.button_UploadTheSplitPdf, 9, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 812);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(1699, 64);
            this.tableLayoutPanel5.TabIndex = 102;
            // 
            // button_Close
            // 
            this.button_Close.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Close.Location = new System.Drawing.Point(1604, 2);
            this.button_Close.Margin = new System.Windows.Forms.Padding(2);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(93, 60);
            this.button_Close.TabIndex = 95;
            this.button_Close.Text = "关闭";
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // button_SplitPdf
            // 
            this.button_SplitPdf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_SplitPdf.Location = new System.Drawing.Point(641, 2);
            this.button_SplitPdf.Margin = new System.Windows.Forms.Padding(2);
            this.button_SplitPdf.Name = "button_SplitPdf";
            this.button_SplitPdf.Size = new System.Drawing.Size(167, 60);
            this.button_SplitPdf.TabIndex = 97;
            this.button_SplitPdf.Text = "分割PDF";
            this.button_SplitPdf.UseVisualStyleBackColor = true;
            // 
            // button_DownLoadHistoryVersion
            // 
            this.button_DownLoadHistoryVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_DownLoadHistoryVersion.Location = new System.Drawing.Point(832, 2);
            this.button_DownLoadHistoryVersion.Margin = new System.Windows.Forms.Padding(2);
            this.button_DownLoadHistoryVersion.Name = "button_DownLoadHistoryVersion";
            this.button_DownLoadHistoryVersion.Size = new System.Drawing.Size(206, 60);
            this.button_DownLoadHistoryVersion.TabIndex = 99;
            this.button_DownLoadHistoryVersion.Text = "下载历史版本";
            this.button_DownLoadHistoryVersion.UseVisualStyleBackColor = true;
            // 
            // button_CompareConvertPDF
            // 
            this.button_CompareConvertPDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_CompareConvertPDF.Location = new System.Drawing.Point(1228, 2);
            this.button_CompareConvertPDF.Margin = new System.Windows.Forms.Padding(2);
            this.button_CompareConvertPDF.Name = "button_CompareConvertPDF";
            this.button_CompareConvertPDF.Size = new System.Drawing.Size(205, 60);
            this.button_CompareConvertPDF.TabIndex = 100;
            this.button_CompareConvertPDF.Text = "比较结果转PDF";
            this.button_CompareConvertPDF.UseVisualStyleBackColor = true;
            // 
            // button_Compare
            // 
            this.button_Compare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Compare.Location = new System.Drawing.Point(1062, 2);
            this.button_Compare.Margin = new System.Windows.Forms.Padding(2);
            this.button_Compare.Name = "button_Compare";
            this.button_Compare.Size = new System.Drawing.Size(142, 60);
            this.button_Compare.TabIndex = 98;
            this.button_Compare.Text = "图纸比较";
            this.button_Compare.UseVisualStyleBackColor = true;
            // 
            // button_UploadTheSplitPdf
            // 
            this.button_UploadTheSplitPdf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_UploadTheSplitPdf.Location = new System.Drawing.Point(1457, 2);
            this.button_UploadTheSplitPdf.Margin = new System.Windows.Forms.Padding(2);
            this.button_UploadTheSplitPdf.Name = "button_UploadTheSplitPdf";
            this.button_UploadTheSplitPdf.Size = new System.Drawing.Size(123, 60);
            this.button_UploadTheSplitPdf.TabIndex = 96;
            this.button_UploadTheSplitPdf.Text = "上传PDF";
            this.button_UploadTheSplitPdf.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 272F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1699, 342);
            this.tableLayoutPanel3.TabIndex = 39;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.label_djbh, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBox_jhr, 7, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBox_djbh, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBox_jhrid, 7, 3);
            this.tableLayoutPanel2.Controls.Add(this.label_jhr, 6, 2);
            this.tableLayoutPanel2.Controls.Add(this.label_jhrid, 6, 3);
            this.tableLayoutPanel2.Controls.Add(this.textBox_shrid, 5, 3);
            this.tableLayoutPanel2.Controls.Add(this.textBox_shr, 5, 2);
            this.tableLayoutPanel2.Controls.Add(this.label_xmzh, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_shrid, 4, 3);
            this.tableLayoutPanel2.Controls.Add(this.textBox_pzrid, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.textBox_xmbb, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_shr, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.label_pzrid, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.textBox_zxrid, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label_zxrid, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.textBox_pzr, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.label_xmbh, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_zzhmc, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.textBox_xmbh, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_pzr, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBox_zzhmc, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.label_xmbb, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBox_jhwcsj, 7, 1);
            this.tableLayoutPanel2.Controls.Add(this.label_jhwcsj, 6, 1);
            this.tableLayoutPanel2.Controls.Add(this.textBox_xmzh, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_zxr, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label_zzhzz, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.textBox_dqzt, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.textBox_zzhzz, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.textBox_zxr, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label_dqzt, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1693, 266);
            this.tableLayoutPanel2.TabIndex = 36;
            // 
            // label_djbh
            // 
            this.label_djbh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_djbh.AutoSize = true;
            this.label_djbh.Location = new System.Drawing.Point(2, 20);
            this.label_djbh.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_djbh.Name = "label_djbh";
            this.label_djbh.Size = new System.Drawing.Size(106, 24);
            this.label_djbh.TabIndex = 18;
            this.label_djbh.Text = "单据编号";
            // 
            // textBox_jhr
            // 
            this.textBox_jhr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_jhr.Location = new System.Drawing.Point(1381, 145);
            this.textBox_jhr.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_jhr.Name = "textBox_jhr";
            this.textBox_jhr.Size = new System.Drawing.Size(310, 35);
            this.textBox_jhr.TabIndex = 35;
            // 
            // textBox_djbh
            // 
            this.textBox_djbh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_djbh.Location = new System.Drawing.Point(112, 15);
            this.textBox_djbh.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_djbh.Name = "textBox_djbh";
            this.textBox_djbh.Size = new System.Drawing.Size(309, 35);
            this.textBox_djbh.TabIndex = 19;
            // 
            // textBox_jhrid
            // 
            this.textBox_jhrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_jhrid.Location = new System.Drawing.Point(1381, 213);
            this.textBox_jhrid.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_jhrid.Name = "textBox_jhrid";
            this.textBox_jhrid.Size = new System.Drawing.Size(310, 35);
            this.textBox_jhrid.TabIndex = 33;
            // 
            // label_jhr
            // 
            this.label_jhr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_jhr.AutoSize = true;
            this.label_jhr.Location = new System.Drawing.Point(1271, 150);
            this.label_jhr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_jhr.Name = "label_jhr";
            this.label_jhr.Size = new System.Drawing.Size(106, 24);
            this.label_jhr.TabIndex = 34;
            this.label_jhr.Text = "校核人名";
            // 
            // label_jhrid
            // 
            this.label_jhrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_jhrid.AutoSize = true;
            this.label_jhrid.Location = new System.Drawing.Point(1271, 218);
            this.label_jhrid.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_jhrid.Name = "label_jhrid";
            this.label_jhrid.Size = new System.Drawing.Size(106, 24);
            this.label_jhrid.TabIndex = 32;
            this.label_jhrid.Text = "校核人ID";
            // 
            // textBox_shrid
            // 
            this.textBox_shrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_shrid.Location = new System.Drawing.Point(958, 213);
            this.textBox_shrid.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_shrid.Name = "textBox_shrid";
            this.textBox_shrid.Size = new System.Drawing.Size(309, 35);
            this.textBox_shrid.TabIndex = 33;
            // 
            // textBox_shr
            // 
            this.textBox_shr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_shr.Location = new System.Drawing.Point(958, 145);
            this.textBox_shr.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_shr.Name = "textBox_shr";
            this.textBox_shr.Size = new System.Drawing.Size(309, 35);
            this.textBox_shr.TabIndex = 35;
            // 
            // label_xmzh
            // 
            this.label_xmzh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_xmzh.AutoSize = true;
            this.label_xmzh.Location = new System.Drawing.Point(848, 20);
            this.label_xmzh.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_xmzh.Name = "label_xmzh";
            this.label_xmzh.Size = new System.Drawing.Size(106, 24);
            this.label_xmzh.TabIndex = 22;
            this.label_xmzh.Text = "项目账号";
            // 
            // label_shrid
            // 
            this.label_shrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_shrid.AutoSize = true;
            this.label_shrid.Location = new System.Drawing.Point(848, 218);
            this.label_shrid.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shrid.Name = "label_shrid";
            this.label_shrid.Size = new System.Drawing.Size(106, 24);
            this.label_shrid.TabIndex = 32;
            this.label_shrid.Text = "审核人ID";
            // 
            // textBox_pzrid
            // 
            this.textBox_pzrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_pzrid.Location = new System.Drawing.Point(535, 213);
            this.textBox_pzrid.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_pzrid.Name = "textBox_pzrid";
            this.textBox_pzrid.Size = new System.Drawing.Size(309, 35);
            this.textBox_pzrid.TabIndex = 33;
            // 
            // textBox_xmbb
            // 
            this.textBox_xmbb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_xmbb.Location = new System.Drawing.Point(1381, 15);
            this.textBox_xmbb.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_xmbb.Name = "textBox_xmbb";
            this.textBox_xmbb.Size = new System.Drawing.Size(310, 35);
            this.textBox_xmbb.TabIndex = 27;
            // 
            // label_shr
            // 
            this.label_shr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_shr.AutoSize = true;
            this.label_shr.Location = new System.Drawing.Point(848, 150);
            this.label_shr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shr.Name = "label_shr";
            this.label_shr.Size = new System.Drawing.Size(106, 24);
            this.label_shr.TabIndex = 34;
            this.label_shr.Text = "审核人名";
            // 
            // label_pzrid
            // 
            this.label_pzrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_pzrid.AutoSize = true;
            this.label_pzrid.Location = new System.Drawing.Point(425, 218);
            this.label_pzrid.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pzrid.Name = "label_pzrid";
            this.label_pzrid.Size = new System.Drawing.Size(106, 24);
            this.label_pzrid.TabIndex = 32;
            this.label_pzrid.Text = "批准人ID";
            // 
            // textBox_zxrid
            // 
            this.textBox_zxrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_zxrid.Location = new System.Drawing.Point(112, 213);
            this.textBox_zxrid.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_zxrid.Name = "textBox_zxrid";
            this.textBox_zxrid.Size = new System.Drawing.Size(309, 35);
            this.textBox_zxrid.TabIndex = 33;
            // 
            // label_zxrid
            // 
            this.label_zxrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_zxrid.AutoSize = true;
            this.label_zxrid.Location = new System.Drawing.Point(2, 218);
            this.label_zxrid.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_zxrid.Name = "label_zxrid";
            this.label_zxrid.Size = new System.Drawing.Size(106, 24);
            this.label_zxrid.TabIndex = 32;
            this.label_zxrid.Text = "执行人ID";
            // 
            // textBox_pzr
            // 
            this.textBox_pzr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_pzr.Location = new System.Drawing.Point(535, 145);
            this.textBox_pzr.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_pzr.Name = "textBox_pzr";
            this.textBox_pzr.Size = new System.Drawing.Size(309, 35);
            this.textBox_pzr.TabIndex = 35;
            // 
            // label_xmbh
            // 
            this.label_xmbh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_xmbh.AutoSize = true;
            this.label_xmbh.Location = new System.Drawing.Point(425, 20);
            this.label_xmbh.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_xmbh.Name = "label_xmbh";
            this.label_xmbh.Size = new System.Drawing.Size(106, 24);
            this.label_xmbh.TabIndex = 20;
            this.label_xmbh.Text = "项目编号";
            // 
            // label_zzhmc
            // 
            this.label_zzhmc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_zzhmc.AutoSize = true;
            this.label_zzhmc.Location = new System.Drawing.Point(425, 85);
            this.label_zzhmc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_zzhmc.Name = "label_zzhmc";
            this.label_zzhmc.Size = new System.Drawing.Size(106, 24);
            this.label_zzhmc.TabIndex = 28;
            this.label_zzhmc.Text = "子账号名";
            // 
            // textBox_xmbh
            // 
            this.textBox_xmbh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_xmbh.Location = new System.Drawing.Point(535, 15);
            this.textBox_xmbh.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_xmbh.Name = "textBox_xmbh";
            this.textBox_xmbh.Size = new System.Drawing.Size(309, 35);
            this.textBox_xmbh.TabIndex = 21;
            // 
            // label_pzr
            // 
            this.label_pzr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_pzr.AutoSize = true;
            this.label_pzr.Location = new System.Drawing.Point(425, 150);
            this.label_pzr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pzr.Name = "label_pzr";
            this.label_pzr.Size = new System.Drawing.Size(106, 24);
            this.label_pzr.TabIndex = 34;
            this.label_pzr.Text = "批准人名";
            // 
            // textBox_zzhmc
            // 
            this.textBox_zzhmc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_zzhmc.Location = new System.Drawing.Point(535, 80);
            this.textBox_zzhmc.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_zzhmc.Name = "textBox_zzhmc";
            this.textBox_zzhmc.Size = new System.Drawing.Size(309, 35);
            this.textBox_zzhmc.TabIndex = 29;
            // 
            // label_xmbb
            // 
            this.label_xmbb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_xmbb.AutoSize = true;
            this.label_xmbb.Location = new System.Drawing.Point(1271, 20);
            this.label_xmbb.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_xmbb.Name = "label_xmbb";
            this.label_xmbb.Size = new System.Drawing.Size(106, 24);
            this.label_xmbb.TabIndex = 26;
            this.label_xmbb.Text = "项目版本";
            // 
            // textBox_jhwcsj
            // 
            this.textBox_jhwcsj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_jhwcsj.Location = new System.Drawing.Point(1381, 80);
            this.textBox_jhwcsj.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_jhwcsj.Name = "textBox_jhwcsj";
            this.textBox_jhwcsj.Size = new System.Drawing.Size(310, 35);
            this.textBox_jhwcsj.TabIndex = 31;
            // 
            // label_jhwcsj
            // 
            this.label_jhwcsj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_jhwcsj.AutoSize = true;
            this.label_jhwcsj.Location = new System.Drawing.Point(1271, 85);
            this.label_jhwcsj.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_jhwcsj.Name = "label_jhwcsj";
            this.label_jhwcsj.Size = new System.Drawing.Size(106, 24);
            this.label_jhwcsj.TabIndex = 30;
            this.label_jhwcsj.Text = "计划时间";
            // 
            // textBox_xmzh
            // 
            this.textBox_xmzh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_xmzh.Location = new System.Drawing.Point(958, 15);
            this.textBox_xmzh.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_xmzh.Name = "textBox_xmzh";
            this.textBox_xmzh.Size = new System.Drawing.Size(309, 35);
            this.textBox_xmzh.TabIndex = 23;
            // 
            // label_zxr
            // 
            this.label_zxr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_zxr.AutoSize = true;
            this.label_zxr.Location = new System.Drawing.Point(2, 150);
            this.label_zxr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_zxr.Name = "label_zxr";
            this.label_zxr.Size = new System.Drawing.Size(106, 24);
            this.label_zxr.TabIndex = 32;
            this.label_zxr.Text = "执行人名";
            // 
            // label_zzhzz
            // 
            this.label_zzhzz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_zzhzz.AutoSize = true;
            this.label_zzhzz.Location = new System.Drawing.Point(848, 85);
            this.label_zzhzz.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_zzhzz.Name = "label_zzhzz";
            this.label_zzhzz.Size = new System.Drawing.Size(106, 24);
            this.label_zzhzz.TabIndex = 30;
            this.label_zzhzz.Text = "子账终止";
            // 
            // textBox_dqzt
            // 
            this.textBox_dqzt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_dqzt.Location = new System.Drawing.Point(112, 80);
            this.textBox_dqzt.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_dqzt.Name = "textBox_dqzt";
            this.textBox_dqzt.Size = new System.Drawing.Size(309, 35);
            this.textBox_dqzt.TabIndex = 35;
            // 
            // textBox_zzhzz
            // 
            this.textBox_zzhzz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_zzhzz.Location = new System.Drawing.Point(958, 80);
            this.textBox_zzhzz.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_zzhzz.Name = "textBox_zzhzz";
            this.textBox_zzhzz.Size = new System.Drawing.Size(309, 35);
            this.textBox_zzhzz.TabIndex = 31;
            // 
            // textBox_zxr
            // 
            this.textBox_zxr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_zxr.Location = new System.Drawing.Point(112, 145);
            this.textBox_zxr.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_zxr.Name = "textBox_zxr";
            this.textBox_zxr.Size = new System.Drawing.Size(309, 35);
            this.textBox_zxr.TabIndex = 33;
            // 
            // label_dqzt
            // 
            this.label_dqzt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_dqzt.AutoSize = true;
            this.label_dqzt.Location = new System.Drawing.Point(2, 85);
            this.label_dqzt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_dqzt.Name = "label_dqzt";
            this.label_dqzt.Size = new System.Drawing.Size(106, 24);
            this.label_dqzt.TabIndex = 34;
            this.label_dqzt.Text = "当前状态";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.label_xmmc, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.textBox_xmmc, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 275);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1693, 67);
            this.tableLayoutPanel4.TabIndex = 37;
            // 
            // label_xmmc
            // 
            this.label_xmmc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_xmmc.AutoSize = true;
            this.label_xmmc.Location = new System.Drawing.Point(2, 23);
            this.label_xmmc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_xmmc.Name = "label_xmmc";
            this.label_xmmc.Size = new System.Drawing.Size(106, 24);
            this.label_xmmc.TabIndex = 24;
            this.label_xmmc.Text = "项目名称";
            // 
            // textBox_xmmc
            // 
            this.textBox_xmmc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_xmmc.Location = new System.Drawing.Point(112, 18);
            this.textBox_xmmc.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_xmmc.Name = "textBox_xmmc";
            this.textBox_xmmc.Size = new System.Drawing.Size(1579, 35);
            this.textBox_xmmc.TabIndex = 25;
            // 
            // tabControl_File
            // 
            this.tabControl_File.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_File.Controls.Add(this.tabPage_DesignFile);
            this.tabControl_File.Controls.Add(this.tabPage_SplitPdfFile);
            this.tabControl_File.Controls.Add(this.tabPage_Compare);
            this.tabControl_File.Controls.Add(this.tabPage_PDFCompare);
            this.tabControl_File.Location = new System.Drawing.Point(2, 350);
            this.tabControl_File.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl_File.Name = "tabControl_File";
            this.tabControl_File.SelectedIndex = 0;
            this.tabControl_File.Size = new System.Drawing.Size(1701, 457);
            this.tabControl_File.TabIndex = 92;
            // 
            // tabPage_DesignFile
            // 
            this.tabPage_DesignFile.Controls.Add(this.dataGridView_DesignFiles);
            this.tabPage_DesignFile.Location = new System.Drawing.Point(8, 39);
            this.tabPage_DesignFile.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage_DesignFile.Name = "tabPage_DesignFile";
            this.tabPage_DesignFile.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage_DesignFile.Size = new System.Drawing.Size(1685, 410);
            this.tabPage_DesignFile.TabIndex = 0;
            this.tabPage_DesignFile.Text = "子任务清单";
            this.tabPage_DesignFile.UseVisualStyleBackColor = true;
            // 
            // dataGridView_DesignFiles
            // 
            this.dataGridView_DesignFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_DesignFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_DesignFiles.Location = new System.Drawing.Point(2, 2);
            this.dataGridView_DesignFiles.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView_DesignFiles.Name = "dataGridView_DesignFiles";
            this.dataGridView_DesignFiles.RowTemplate.Height = 37;
            this.dataGridView_DesignFiles.Size = new System.Drawing.Size(1681, 406);
            this.dataGridView_DesignFiles.TabIndex = 0;
            // 
            // tabPage_SplitPdfFile
            // 
            this.tabPage_SplitPdfFile.Controls.Add(this.dataGridView_SplitPdfFiles);
            this.tabPage_SplitPdfFile.Location = new System.Drawing.Point(8, 39);
            this.tabPage_SplitPdfFile.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage_SplitPdfFile.Name = "tabPage_SplitPdfFile";
            this.tabPage_SplitPdfFile.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage_SplitPdfFile.Size = new System.Drawing.Size(1185, 609);
            this.tabPage_SplitPdfFile.TabIndex = 1;
            this.tabPage_SplitPdfFile.Text = "PDF分割图";
            this.tabPage_SplitPdfFile.UseVisualStyleBackColor = true;
            // 
            // dataGridView_SplitPdfFiles
            // 
            this.dataGridView_SplitPdfFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_SplitPdfFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_SplitPdfFiles.Location = new System.Drawing.Point(2, 2);
            this.dataGridView_SplitPdfFiles.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView_SplitPdfFiles.Name = "dataGridView_SplitPdfFiles";
            this.dataGridView_SplitPdfFiles.RowTemplate.Height = 37;
            this.dataGridView_SplitPdfFiles.Size = new System.Drawing.Size(1181, 605);
            this.dataGridView_SplitPdfFiles.TabIndex = 0;
            // 
            // tabPage_Compare
            // 
            this.tabPage_Compare.Controls.Add(this.dataGridView_Compare);
            this.tabPage_Compare.Location = new System.Drawing.Point(8, 39);
            this.tabPage_Compare.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage_Compare.Name = "tabPage_Compare";
            this.tabPage_Compare.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage_Compare.Size = new System.Drawing.Size(1185, 609);
            this.tabPage_Compare.TabIndex = 2;
            this.tabPage_Compare.Text = "DWG图纸比较";
            this.tabPage_Compare.UseVisualStyleBackColor = true;
            // 
            // dataGridView_Compare
            // 
            this.dataGridView_Compare.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Compare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Compare.Location = new System.Drawing.Point(2, 2);
            this.dataGridView_Compare.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView_Compare.Name = "dataGridView_Compare";
            this.dataGridView_Compare.RowTemplate.Height = 37;
            this.dataGridView_Compare.Size = new System.Drawing.Size(1181, 605);
            this.dataGridView_Compare.TabIndex = 0;
            // 
            // tabPage_PDFCompare
            // 
            this.tabPage_PDFCompare.Controls.Add(this.dataGridView_PDFCompare);
            this.tabPage_PDFCompare.Location = new System.Drawing.Point(8, 39);
            this.tabPage_PDFCompare.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage_PDFCompare.Name = "tabPage_PDFCompare";
            this.tabPage_PDFCompare.Size = new System.Drawing.Size(1185, 609);
            this.tabPage_PDFCompare.TabIndex = 3;
            this.tabPage_PDFCompare.Text = "PDF图纸比较";
            this.tabPage_PDFCompare.UseVisualStyleBackColor = true;
            // 
            // dataGridView_PDFCompare
            // 
            this.dataGridView_PDFCompare.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_PDFCompare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_PDFCompare.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_PDFCompare.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView_PDFCompare.Name = "dataGridView_PDFCompare";
            this.dataGridView_PDFCompare.RowTemplate.Height = 37;
            this.dataGridView_PDFCompare.Size = new System.Drawing.Size(1185, 609);
            this.dataGridView_PDFCompare.TabIndex = 0;
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1915, 1170);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Form4";
            this.Text = "Form4";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tabControl_File.ResumeLayout(false);
            this.tabPage_DesignFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_DesignFiles)).EndInit();
            this.tabPage_SplitPdfFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SplitPdfFiles)).EndInit();
            this.tabPage_Compare.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Compare)).EndInit();
            this.tabPage_PDFCompare.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PDFCompare)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label_djbh;
        private System.Windows.Forms.TextBox textBox_jhr;
        private System.Windows.Forms.TextBox textBox_djbh;
        private System.Windows.Forms.TextBox textBox_jhrid;
        private System.Windows.Forms.Label label_jhr;
        private System.Windows.Forms.Label label_jhrid;
        private System.Windows.Forms.TextBox textBox_shrid;
        private System.Windows.Forms.TextBox textBox_shr;
        private System.Windows.Forms.Label label_xmzh;
        private System.Windows.Forms.Label label_shrid;
        private System.Windows.Forms.TextBox textBox_pzrid;
        private System.Windows.Forms.TextBox textBox_xmbb;
        private System.Windows.Forms.Label label_shr;
        private System.Windows.Forms.Label label_pzrid;
        private System.Windows.Forms.TextBox textBox_zxrid;
        private System.Windows.Forms.Label label_zxrid;
        private System.Windows.Forms.TextBox textBox_pzr;
        private System.Windows.Forms.Label label_xmbh;
        private System.Windows.Forms.Label label_zzhmc;
        private System.Windows.Forms.TextBox textBox_xmbh;
        private System.Windows.Forms.Label label_pzr;
        private System.Windows.Forms.TextBox textBox_zzhmc;
        private System.Windows.Forms.Label label_xmbb;
        private System.Windows.Forms.TextBox textBox_jhwcsj;
        private System.Windows.Forms.Label label_jhwcsj;
        private System.Windows.Forms.TextBox textBox_xmzh;
        private System.Windows.Forms.Label label_zxr;
        private System.Windows.Forms.Label label_zzhzz;
        private System.Windows.Forms.TextBox textBox_dqzt;
        private System.Windows.Forms.TextBox textBox_zzhzz;
        private System.Windows.Forms.TextBox textBox_zxr;
        private System.Windows.Forms.Label label_dqzt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label_xmmc;
        private System.Windows.Forms.TextBox textBox_xmmc;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Button button_SplitPdf;
        private System.Windows.Forms.Button button_DownLoadHistoryVersion;
        private System.Windows.Forms.Button button_CompareConvertPDF;
        private System.Windows.Forms.Button button_Compare;
        private System.Windows.Forms.Button button_UploadTheSplitPdf;
        private System.Windows.Forms.TabControl tabControl_File;
        private System.Windows.Forms.TabPage tabPage_DesignFile;
        private System.Windows.Forms.DataGridView dataGridView_DesignFiles;
        private System.Windows.Forms.TabPage tabPage_SplitPdfFile;
        private System.Windows.Forms.DataGridView dataGridView_SplitPdfFiles;
        private System.Windows.Forms.TabPage tabPage_Compare;
        private System.Windows.Forms.DataGridView dataGridView_Compare;
        private System.Windows.Forms.TabPage tabPage_PDFCompare;
        private System.Windows.Forms.DataGridView dataGridView_PDFCompare;
    }
}
