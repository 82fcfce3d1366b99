/*
 * Dialog that edits two stored settings: the root folder that holds the task list folders, and the
 * name of the active company logo. On load it shows the stored folder and fills the company list
 * with the .dwg file names, without extension, found in the logo folder, then selects the stored
 * name. OK rejects a blank folder, writes both settings and closes with DialogResult.OK. Cancel
 * closes without writing anything.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.WorkSpaceSet
{
    /// <summary>
    /// 工作空间设置窗体：任务单文件夹所在的根文件夹与选用的公司（LOGO），确定时保存，取消时不变
    /// </summary>
    public partial class WorkSpaceSetForm : Form
    {
        public WorkSpaceSetForm()
        {
            InitializeComponent();

            // A fixed dialog with no minimize or maximize box; Enter and Esc act as the OK and
            // Cancel buttons.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_cancel;
        }

        /// <summary>
        /// 显示当前的设置；公司列表为LOGO文件夹中的图形
        /// </summary>
        private void WorkSpaceSetForm_Load(object sender, EventArgs e)
        {
            this.textBox_workSpace.Text = WorkSpaceConfig.ReadWorkSpaceFolderPath();

            string[] companyLogoFilePaths = Directory.GetFiles(CompanyLogoConfig.GetCompanyLogoFolderPath(), "*.dwg");
            // Ordinal sorting gives the same order on every machine regardless of culture; because
            // all the paths share one folder, this is also the order of the file names.
            foreach (string companyLogoFilePath in companyLogoFilePaths.OrderBy(path => path, StringComparer.Ordinal))
            {
                this.comboBox_company.Items.Add(Path.GetFileNameWithoutExtension(companyLogoFilePath));
            }
            this.comboBox_company.SelectedItem = CompanyLogoConfig.ReadActiveCompanyLogo();
        }

        /// <summary>
        /// 选择工作空间文件夹
        /// </summary>
        private void button_browse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                // The folder browser opens at the path currently in the text box.
                folderBrowserDialog.SelectedPath = this.textBox_workSpace.Text;
                if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.textBox_workSpace.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// 保存设置并关闭
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an empty or whitespace-only path is rejected, and the dialog stays open;
                // whether the folder exists is not checked.
                if (string.IsNullOrWhiteSpace(this.textBox_workSpace.Text))
                {
                    InformationForm.Show("工作空间不能为空！");
                    return;
                }
                WorkSpaceConfig.WriteWorkSpaceFolderPath(this.textBox_workSpace.Text);
                // Convert.ToString keeps the call from throwing when no company is selected and
                // SelectedItem is null.
                CompanyLogoConfig.WriteActiveCompanyLogo(Convert.ToString(this.comboBox_company.SelectedItem));

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // The folder is written before the logo, so if the logo write fails the new folder
                // is already saved; the dialog stays open showing the full exception text.
                WarningForm.Show("保存工作空间设置出错!\n" + ex.ToString());
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form without setting DialogResult returns Cancel to the caller.
            this.Close();
        }
    }
}
