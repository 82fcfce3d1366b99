using System.Drawing;
using System.Windows.Forms;

namespace ZWCAD.Cylaria.PowerPlugin.SystemUIDesign.DYQDMX
{
    partial class Form3
    {
        #region Windows Form Designer generated code

        private System.Windows.Forms.TabControl tabControl_File;
        private System.Windows.Forms.TabPage tabPage_DesignFile;
        private System.Windows.Forms.DataGridView dataGridView_DesignFiles;
        private System.Windows.Forms.TabPage tabPage_SplitPdfFile;
        private System.Windows.Forms.DataGridView dataGridView_SplitPdfFiles;
        private System.Windows.Forms.TabPage tabPage_Compare;
        private System.Windows.Forms.DataGridView dataGridView_Compare;
        private System.Windows.Forms.TabPage tabPage_PDFCompare;
        private System.Windows.Forms.DataGridView dataGridView_PDFCompare;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region private void InitializeComponent()
        private void InitializeComponent()
        {
            tabControl_File = new TabControl();
            tabPage_DesignFile = new TabPage();
            dataGridView_DesignFiles = new DataGridView();
            tabPage_SplitPdfFile = new TabPage();
            dataGridView_SplitPdfFiles = new DataGridView();
            tabPage_Compare = new TabPage();
            dataGridView_Compare = new DataGridView();
            tabPage_PDFCompare = new TabPage();
            dataGridView_PDFCompare = new DataGridView();
            tabControl_File.SuspendLayout();
            tabPage_DesignFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView_DesignFiles).BeginInit();
            tabPage_SplitPdfFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView_SplitPdfFiles).BeginInit();
            tabPage_Compare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView_Compare).BeginInit();
            tabPage_PDFCompare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView_PDFCompare).BeginInit();
            SuspendLayout();
            // 
            // tabControl_File
            // 
            tabControl_File.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl_File.Controls.Add(tabPage_DesignFile);
            tabControl_File.Controls.Add(tabPage_SplitPdfFile);
            tabControl_File.Controls.Add(tabPage_Compare);
            tabControl_File.Controls.Add(tabPage_PDFCompare);
            tabControl_File.Location = new Point(139, 116);
            tabControl_File.Margin = new Padding(2);
            tabControl_File.Name = "tabControl_File";
            tabControl_File.SelectedIndex = 0;
            tabControl_File.Size = new Size(1201, 656);
            tabControl_File.TabIndex = 91;
            // 
            // tabPage_DesignFile
            // 
            tabPage_DesignFile.Controls.Add(dataGridView_DesignFiles);
            tabPage_DesignFile.Location = new Point(8, 39);
            tabPage_DesignFile.Margin = new Padding(2);
            tabPage_DesignFile.Name = "tabPage_DesignFile";
            tabPage_DesignFile.Padding = new Padding(2);
            tabPage_DesignFile.Size = new Size(1185, 609);
            tabPage_DesignFile.TabIndex = 0;
            tabPage_DesignFile.Text = "子任务清单";
            tabPage_DesignFile.UseVisualStyleBackColor = true;
            // 
            // dataGridView_DesignFiles
            // 
            dataGridView_DesignFiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView_DesignFiles.Dock = DockStyle.Fill;
            dataGridView_DesignFiles.Location = new Point(2, 2);
            dataGridView_DesignFiles.Margin = new Padding(2);
            dataGridView_DesignFiles.Name = "dataGridView_DesignFiles";
            dataGridView_DesignFiles.RowTemplate.Height = 37;
            dataGridView_DesignFiles.Size = new Size(1181, 605);
            dataGridView_DesignFiles.TabIndex = 0;
            // 
            // tabPage_SplitPdfFile
            // 
            tabPage_SplitPdfFile.Controls.Add(dataGridView_SplitPdfFiles);
            tabPage_SplitPdfFile.Location = new Point(8, 39);
            tabPage_SplitPdfFile.Margin = new Padding(2);
            tabPage_SplitPdfFile.Name = "tabPage_SplitPdfFile";
            tabPage_SplitPdfFile.Padding = new Padding(2);
            tabPage_SplitPdfFile.Size = new Size(2435, 564);
            tabPage_SplitPdfFile.TabIndex = 1;
            tabPage_SplitPdfFile.Text = "PDF分割图";
            tabPage_SplitPdfFile.UseVisualStyleBackColor = true;
            // 
            // dataGridView_SplitPdfFiles
            // 
            dataGridView_SplitPdfFiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView_SplitPdfFiles.Dock = DockStyle.Fill;
            dataGridView_SplitPdfFiles.Location = new Point(2, 2);
            dataGridView_SplitPdfFiles.Margin = new Padding(2);
            dataGridView_SplitPdfFiles.Name = "dataGridView_SplitPdfFiles";
            dataGridView_SplitPdfFiles.RowTemplate.Height = 37;
            dataGridView_SplitPdfFiles.Size = new Size(2431, 560);
            dataGridView_SplitPdfFiles.TabIndex = 0;
            // 
            // tabPage_Compare
            // 
            tabPage_Compare.Controls.Add(dataGridView_Compare);
            tabPage_Compare.Location = new Point(8, 39);
            tabPage_Compare.Margin = new Padding(2);
            tabPage_Compare.Name = "tabPage_Compare";
            tabPage_Compare.Padding = new Padding(2);
            tabPage_Compare.Size = new Size(2435, 564);
            tabPage_Compare.TabIndex = 2;
            tabPage_Compare.Text = "DWG图纸比较";
            tabPage_Compare.UseVisualStyleBackColor = true;
            // 
            // dataGridView_Compare
            // 
            dataGridView_Compare.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView_Compare.Dock = DockStyle.Fill;
            dataGridView_Compare.Location = new Point(2, 2);
            dataGridView_Compare.Margin = new Padding(2);
            dataGridView_Compare.Name = "dataGridView_Compare";
            dataGridView_Compare.RowTemplate.Height = 37;
            dataGridView_Compare.Size = new Size(2431, 560);
            dataGridView_Compare.TabIndex = 0;
            // 
            // tabPage_PDFCompare
            // 
            tabPage_PDFCompare.Controls.Add(dataGridView_PDFCompare);
            tabPage_PDFCompare.Location = new Point(8, 39);
            tabPage_PDFCompare.Margin = new Padding(2);
            tabPage_PDFCompare.Name = "tabPage_PDFCompare";
            tabPage_PDFCompare.Size = new Size(2435, 564);
            tabPage_PDFCompare.TabIndex = 3;
            tabPage_PDFCompare.Text = "PDF图纸比较";
            tabPage_PDFCompare.UseVisualStyleBackColor = true;
            // 
            // dataGridView_PDFCompare
            // 
            dataGridView_PDFCompare.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView_PDFCompare.Dock = DockStyle.Fill;
            dataGridView_PDFCompare.Location = new Point(0, 0);
            dataGridView_PDFCompare.Margin = new Padding(2);
            dataGridView_PDFCompare.Name = "dataGridView_PDFCompare";
            dataGridView_PDFCompare.RowTemplate.Height = 37;
            dataGridView_PDFCompare.Size = new Size(2435, 564);
            dataGridView_PDFCompare.TabIndex = 0;
            // 
            // Form3
            // 
            AutoScaleDimensions = new SizeF(12F, 24F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1443, 966);
            Controls.Add(tabControl_File);
            Name = "Form3";
            Text = "Form3";
            tabControl_File.ResumeLayout(false);
            tabPage_DesignFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView_DesignFiles).EndInit();
            tabPage_SplitPdfFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView_SplitPdfFiles).EndInit();
            tabPage_Compare.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView_Compare).EndInit();
            tabPage_PDFCompare.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView_PDFCompare).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
#endregion
