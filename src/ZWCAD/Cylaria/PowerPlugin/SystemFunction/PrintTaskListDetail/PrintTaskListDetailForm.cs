/*
 * Shows one print task's header values as read-only text boxes and runs the local steps that turn
 * its design drawings into uploaded PDFs. On Load, local files fill the design and split PDF
 * grids. When history values are present, earlier compare results are matched into the DWG and PDF
 * compare grids. Split PDF cuts each listed DWG into PDFs under the task's split folder. Download,
 * Compare and Convert work on the history version and feed the compare grids. Upload then checks
 * those grids, and a progress dialog stamps and uploads the PDFs and design drawings. The four
 * grids carry results from one step to the next, and every helper is keyed by the same bill
 * number, project number, project account and project name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.LocalTaskListManager;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.DataGridViewManager;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.PDFPrinterManager;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.LocalWorkListManager;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.LocalFilesManager;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.UserIdManager;
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFUploadManager.PDFDelete;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.WebServiceManager;
using CKB.DotNet.ZwCAD.CSharpLib.CadDocument;
using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;
using CKB.DotNet.CSharpLib.DirectoryHandler;
using ZwSoft.ZwCAD.ApplicationServices;
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFImage;
using CKB.CSharpLib.ProgressHandler;
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFUploadManager.PDFUpload;
using ZWCAD.Cylaria.PowerPlugin.SystemCommon.LocalFileUpload;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
using HistoryVersionFileManager = ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.HistoryVersionFileManager;
using CompareResultSmartMatchManager = ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.CompareResultSmartMatchManager;
using DWGCompareResult = ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.DWGCompareResult;
using PDFCompareResult = ZWCAD.Cylaria.PowerPlugin.Global.SystemGlobal.DWGCompareManager.PDFCompareResult;

namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.PrintTaskListDetail
{
    /// <summary>
    /// 打印清单明细
    /// </summary>
    public partial class PrintTaskListDetailForm : Form
    {
        /// <summary>
        /// Click handlers are wired here, while Load is wired in the designer code, so a button
        /// whose line below is removed does nothing when clicked.
        /// </summary>
        public PrintTaskListDetailForm()
        {
            // This must run first because it creates the grids and buttons that the lines below
            // configure. Before it runs they are null.
            InitializeComponent();

            //初始化表格窗口
            WorkListDetail.DwgDesignFilesDataGridView.IntializeDataGridView(this.dataGridView_DesignFiles);
            // Later handlers read cells by column name, such as my_SplitFilePath,
            // my_DesignFilePath and DWGCurrentResultCompareFilePath. The grids need those columns
            // after this setup, or the lookups fail at runtime.
            WorkListDetail.DwgSplitFilesDataGridView.IntializeDataGridView(this.dataGridView_SplitPdfFiles);
            // The DWG compare grid is the input to Convert. Upload also checks it when a history
            // version is set.
            DWGCompareDataGridView.InitializeDataGridView(this.dataGridView_Compare);
            // The PDF compare grid is filled by Convert and by Load. The upload's compare step
            // reads it.
            PDFCompareDataGridView.InitializeDataGridView(this.dataGridView_PDFCompare);

            //初始化窗口事件
                //上传设计图及分割PDF任务清单
                this.button_CompareConvertPDF.Click += new EventHandler(button_CompareConvertPDF_Click);
                // Download, Compare and Convert all use the history version. Load disables all
                // three when no history values were given.
                this.button_DownLoadHistoryVersion.Click += new EventHandler(button_DownLoadHistoryVersion_Click);
                this.button_Compare.Click += new EventHandler(button_Compare_Click);
                this.button_SplitPdf.Click += new EventHandler(button_SplitPdf_Click);
                // Upload reads the split grid, so the user is expected to run Split PDF before
                // this button.
                this.button_UploadTheSplitPdf.Click += new EventHandler(button_UploadTheSplitPdf_Click);

                //关闭
                this.button_Close.Click += new EventHandler(button_Close_Click);
        }

        #region 窗口属性

        /// <summary>
        /// 生成文件名的前缀（子账号名称-）
        /// </summary>
        public string CreateFileNameWithoutExtention { get; set; }

        /// <summary>
        /// 单据编号
        /// </summary>
        public string DanJuBianHao
        {
            // Each header setter writes the text box and disables it so the user cannot edit it.
            // The getter reads the text back, so handlers that read textBox_djbh directly see the
            // same value.
            set
            {
                // The bill number keys the local folders, the history lookups, the server uploads
                // and the rollback deletes, so it must be set before the form loads.
                this.textBox_djbh.Text = value;
                this.textBox_djbh.Enabled = false;
            }
            get
            {
                return this.textBox_djbh.Text;
            }
        }

        /// <summary>
        /// 项目编号
        /// </summary>
        public string XiangMuBianHao
        {
            set
            {
                // Together with the bill number, account and name, the project number picks the
                // local folders used by every helper here.
                this.textBox_xmbh.Text = value;
                this.textBox_xmbh.Enabled = false;
            }
            get
            {
                return this.textBox_xmbh.Text;
            }
        }

        /// <summary>
        /// 项目账号
        /// </summary>
        public string XiangMuZhangHao
        {
            set
            {
                this.textBox_xmzh.Text = value;
                this.textBox_xmzh.Enabled = false;
            }
            get
            {
                return this.textBox_xmzh.Text;
            }
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string XiangMuMingCheng
        {
            set
            {
                // The project name is the fourth folder key. Changing it after Load would point
                // later steps at different folders than the grids were filled from.
                this.textBox_xmmc.Text = value;
                this.textBox_xmmc.Enabled = false;
            }
            get
            {
                return this.textBox_xmmc.Text;
            }
        }

        /// <summary>
        /// 项目版本
        /// </summary>
        public string XiangMuBanBen
        {
            set
            {
                // The current project version is sent with the history version when PDF compare
                // results are uploaded after a successful upload.
                this.textBox_xmbb.Text = value;
                this.textBox_xmbb.Enabled = false;
            }
            get
            {
                return this.textBox_xmbb.Text;
            }
        }

        /// <summary>
        /// 子账号名称
        /// </summary>
        public string ZiZhangHaoMingCheng
        {
            set
            {
                this.textBox_zzhmc.Text = value;
                this.textBox_zzhmc.Enabled = false;
            }
            get
            {
                return this.textBox_zzhmc.Text;
            }
        }

        /// <summary>
        /// 子账号终止 yyyy-MM-dd
        /// </summary>
        public string ZiZhangHaoZhongZhi
        {
            set
            {
                this.textBox_zzhzz.Text = value;
                this.textBox_zzhzz.Enabled = false;
            }
            get
            {
                return this.textBox_zzhzz.Text;
            }
        }

        /// <summary>
        /// 计划完成时间 yyyy-MM-dd
        /// </summary>
        public string JiHuaWanChengShiJian
        {
            set
            {
                // The value is kept as plain text. Nothing in this form parses it as a date.
                this.textBox_jhwcsj.Text = value;
                this.textBox_jhwcsj.Enabled = false;    
            }
            get
            {
                return this.textBox_jhwcsj.Text;
            }
        }

        /// <summary>
        /// 执行人Id
        /// </summary>
        public string ZhiXingRenId
        {
            set
            {
                // The executor ID is passed to both the signature stamp and the QR code stamp in
                // the upload worker.
                this.textBox_zxrid.Text = value;
                this.textBox_zxrid.Enabled = false;
            }
            get
            {
                return this.textBox_zxrid.Text;
            }
        }

        /// <summary>
        /// 执行人
        /// </summary>
        public string ZhiXingRen
        {
            set
            {
                this.textBox_zxr.Text = value;
                this.textBox_zxr.Enabled = false;
            }
            get
            {
                return this.textBox_zxr.Text;
            }
        }

        /// <summary>
        /// 当前状态
        /// </summary>
        public string DangQianZhuangTai
        {
            set
            {
                this.textBox_dqzt.Text = value;
                this.textBox_dqzt.Enabled = false;
            }
            get
            {
                return this.textBox_dqzt.Text;
            }
        }

        /// <summary>
        /// 批准人Id
        /// </summary>
        public string PiZhunRenId
        {
            set
            {
                // The approver, reviewer, checker and executor IDs go to AddEleSignature in that
                // order.
                this.textBox_pzrid.Text = value;
                this.textBox_pzrid.Enabled = false;
            }
            get
            {
                return this.textBox_pzrid.Text;
            }
        }

        /// <summary>
        /// 批准人名
        /// </summary>
        public string PiZhunRen
        {
            set
            {
                this.textBox_pzr.Text = value;
                this.textBox_pzr.Enabled = false;
            }
            get
            {
                return this.textBox_pzr.Text;
            }
        }

        /// <summary>
        /// 审核人Id
        /// </summary>
        public string ShenHeRenId
        {
            set
            {
                this.textBox_shrid.Text = value;
                this.textBox_shrid.Enabled = false;
            }
            get
            {
                return this.textBox_shrid.Text;
            }
        }

        /// <summary>
        /// 审核人名
        /// </summary>
        public string ShenHeRen
        {
            set
            {
                this.textBox_shr.Text = value;
                this.textBox_shr.Enabled = false;
            }
            get
            {
                return this.textBox_shr.Text;
            }
        }

        /// <summary>
        /// 校核人Id
        /// </summary>
        public string JiaoHeRenId
        {
            set
            {
                this.textBox_jhrid.Text = value;
                this.textBox_jhrid.Enabled = false;
            }
            get
            {
                return this.textBox_jhrid.Text;
            }
        }

        /// <summary>
        /// 校核人名
        /// </summary>
        public string JiaoHeRen
        {
            set
            {
                this.textBox_jhr.Text = value;
                this.textBox_jhr.Enabled = false;
            }
            get
            {
                return this.textBox_jhr.Text;
            }
        }

        /// <summary>
        /// 历史单据编号
        /// </summary>
        public string HistoryDanJuBianHao
        {
            set
            {
                // Unlike the header fields, the history values go to status bar labels and are
                // never disabled.
                this.toolStripStatusLabel_HVDJT.Text = value;
            }
            get
            {
                return this.toolStripStatusLabel_HVDJT.Text;
            }
        }

        /// <summary>
        /// 历史项目版本
        /// </summary>
        public string HistoryXiangMuBanBen
        {
            set
            {
                // Only this value decides whether upload demands compare rows and which branch
                // runs afterwards. Load needs both history values empty to disable compare, so a
                // set bill number with an empty version keeps compare enabled but upload will not
                // require it.
                this.toolStripStatusLabel_HVBBT.Text = value;
            }
            get
            {
                return this.toolStripStatusLabel_HVBBT.Text;
            }
        }
        #endregion

        #region 窗口事件
        private void PrintTaskListDetailForm_Load(object sender, EventArgs e)
        {
            //初始化数据
            // The design and split PDF lists are filled from local folders keyed by bill number,
            // project number, project account and project name. All four header values must be set
            // before Load.
            LocalFilesLoad load = new LocalFilesLoad(this.DanJuBianHao, this.XiangMuBianHao, this.XiangMuZhangHao, this.XiangMuMingCheng);
            // This fills the design grid from the local folder. Split PDF and Upload refuse to run
            // while it is empty.
            load.ToDataGridViewDesignFiles(this.dataGridView_DesignFiles);
            // Split PDFs from an earlier session are listed too, so the user can upload without
            // splitting again.
            load.ToDataGridViewPdfPlotFiles(this.dataGridView_SplitPdfFiles);

            //没有历史版本 禁用比较功能
            if (string.IsNullOrEmpty(this.HistoryDanJuBianHao) && string.IsNullOrEmpty(this.HistoryXiangMuBanBen))
            {
                // The history checks use the AND of both values. For example, an empty history
                // bill number with a version of "2" keeps these buttons enabled.
                this.button_Compare.Enabled = false;
                this.button_CompareConvertPDF.Enabled = false;
                // Download, Compare and Convert are turned off together so no compare output can
                // be produced without history values.
                this.button_DownLoadHistoryVersion.Enabled = false;
            }
            else
            {
                //匹配比较数据
                CompareResultSmartMatchManager.SmartMatchWithDwgCompare dwgMatch = new CompareResultSmartMatchManager.SmartMatchWithDwgCompare(this.DanJuBianHao, this.XiangMuBianHao, this.XiangMuZhangHao, this.XiangMuMingCheng);
                // The DWG compare grid gets earlier compare results on open, so a reopened task
                // can upload without comparing again.
                dwgMatch.StartMatch(this.dataGridView_Compare);

                //匹配Pdf比较数据
                CompareResultSmartMatchManager.SmartMatchWithPdfCompare pdfMatch = new CompareResultSmartMatchManager.SmartMatchWithPdfCompare(this.DanJuBianHao, this.XiangMuBianHao, this.XiangMuZhangHao, this.XiangMuMingCheng);
                // The PDF compare grid is filled the same way. Upload needs it to be non-empty
                // when a history version is set.
                pdfMatch.StartMatch(this.dataGridView_PDFCompare);
            }
        }

        /// <summary>
        /// The checks run in order: bill number present, split grid not empty, then, with a history
        /// version, both compare grids not empty. The first failing check shows a message and
        /// returns before anything is uploaded.
        /// </summary>
        private void button_UploadTheSplitPdf_Click(object sender, EventArgs e)
        {
            try
            {
                // This reads the text box directly, which equals the DanJuBianHao property.
                string DanJuBianHao = this.textBox_djbh.Text;
                if (string.IsNullOrEmpty(DanJuBianHao))
                {
                    InformationForm.Show("单据编号为空，不能上传！");
                    return;
                }
                int rowsCount_split = this.dataGridView_SplitPdfFiles.Rows.Count;
                if (rowsCount_split == 0)
                {
                    InformationForm.Show("没有分割图，不能上传！");
                    return;
                }
                DataGridView dgv_Compare = this.dataGridView_Compare;
                int rowCount_Compare = dgv_Compare.Rows.Count;
                if (!string.IsNullOrEmpty(this.HistoryXiangMuBanBen))
                {
                    // The DWG and PDF compare checks use the same message. The user cannot tell
                    // from it which grid is empty.
                    if (rowCount_Compare == 0)
                    {
                        InformationForm.Show("有历史版本没有执行比较，不能上传！");
                        return;
                    }

                }
                DataGridView dgv_PDFCompare = this.dataGridView_PDFCompare;
                int rowCount_PDFCompare = this.dataGridView_PDFCompare.Rows.Count;
                if (!string.IsNullOrEmpty(this.HistoryXiangMuBanBen))
                {
                    if (rowCount_PDFCompare == 0)
                    {
                        // Both compare grids are checked because the DWG compare alone is not
                        // uploaded. Only the PDF compare grid goes to the result upload after
                        // success.
                        InformationForm.Show("有历史版本没有执行比较，不能上传！");
                        return;
                    }
                }


                List<string> pdfFilesList = new List<string>();
                foreach (DataGridViewRow dgvRow in this.dataGridView_SplitPdfFiles.Rows)
                {
                    // A row whose path cell is null makes ToString throw. The outer catch reports
                    // this as an upload error before the progress dialog opens.
                    string pdfFile = dgvRow.Cells["my_SplitFilePath"].Value.ToString();
                    pdfFilesList.Add(pdfFile);
                }


                //后台处理并上传PDF
                ProgressForm form = new ProgressForm();
                // The same list object becomes e.Argument in form_DoWork, so every stage there
                // works on these paths.
                form.DoWork += new ProgressForm.DoWorkEventHandler(form_DoWork);
                form.Argument = pdfFilesList;
                // The bar maximum is the number of split PDFs and design drawings, one step per file.
                form.ProgressBar.Maximum = pdfFilesList.Count + this.dataGridView_DesignFiles.Rows.Count;
                // The modal result decides cleanup. Cancel and Abort both remove this bill
                // number's PDF and design drawing records from the database, so a partly finished
                // upload does not leave some sheets registered on the server. Only OK goes on to
                // the status update.
                DialogResult result = Application.ShowModalDialog(new IntPtr(), form, false);

                if (result == DialogResult.Cancel)//执行撤销
                {
                    // The server PDF records are removed before the design drawing uploads. Both
                    // are keyed only by bill number, so earlier uploads under the same bill number
                    // are removed as well.
                    PDFDelete.FromDatabase(this.DanJuBianHao);
                    LocalFileUploadOfDwgDesign.DeleteUploadedFile(this.DanJuBianHao);
                    InformationForm.Show("上传取消！");
                }
                else if (result == DialogResult.Abort) //执行错误
                {
                    PDFDelete.FromDatabase(this.DanJuBianHao);
                    LocalFileUploadOfDwgDesign.DeleteUploadedFile(this.DanJuBianHao);
                    // Abort carries the worker's exception in form.Result, and only its Message is
                    // shown. The catch at the end of this method shows the full ToString instead.
                    WarningForm.Show("上传出错：" + form.Result.Error.Message);
                }
                else if (result == DialogResult.OK) //执行成功
                {
                    //如果没有历史版本 上传完成后 更新单据状态 已打印
                    if (string.IsNullOrEmpty(this.HistoryXiangMuBanBen))
                    {
                        // Without a history version the bill is marked printed right after the
                        // upload. With one, PDF compare results are first uploaded for the current
                        // user and both versions, then the status is updated. That branch shows no
                        // completion message of its own.
                        UpdatePrintStatusHelper.UpdatePrintStatus(this.DanJuBianHao);
                        InformationForm.Show("上传完成！");
                    }
                    else
                    {
                        //包含历史版本 上传完成后 执行图纸比较上传
                        //获得当前用户
                        int UserId = GetUserId.ByLocalLoginFile();

                        //构造要比较的文件对象
                        PDFCompareResult.PDFCompareResultUploadObject uploadObject = new PDFCompareResult.PDFCompareResultUploadObject(UserId, this.DanJuBianHao, this.XiangMuBanBen, this.HistoryXiangMuBanBen, dgv_PDFCompare);

                        //上传比较文件
                        uploadObject.StartUploadCompareBackGroundWithProgressForm();

                        //然后 上传完成后 更新单据状态 已打印
                        UpdatePrintStatusHelper.UpdatePrintStatus(this.DanJuBianHao);

                    }
                }
            }
            catch (Exception ex)
            {
                // This catch covers the checks and the code after the dialog. Worker failures come
                // back as Abort instead.
                WarningForm.Show("上传出错!\n" + ex.ToString());
            }
        }

        /// <summary>
        /// The stages run in sequence on the same PDF paths: signatures, QR code, watermark, PDF
        /// upload, then design drawing upload. Each stage gets sender and e for progress and
        /// cancellation, and an exception ends the run and leads to the Abort cleanup.
        /// </summary>
        private void form_DoWork(ProgressForm sender, DoWorkEventArgs e)
        {
            //获取参数
            List<string> pdfList = new List<string>();
            // With no argument the list stays empty. The stamping and PDF stages then get no
            // files, but the design drawings are still uploaded.
            if (e.Argument != null)
            {
                pdfList = (List<string>)e.Argument;
            }

            //添加签字图片
            AddEleSignature ele = new AddEleSignature(this.PiZhunRenId, this.ShenHeRenId, this.JiaoHeRenId, this.ZhiXingRenId);
            // The signatures are stamped onto the local PDFs in place, so they must come before
            // the upload.
            ele.ToPDFBackground(pdfList, sender, e);

            //添加二维码图片
            AddQRCode qr = new AddQRCode(this.ZhiXingRenId);
            // The QR code is built from the executor ID only.
            qr.ToPDFBackground(pdfList, sender, e);

            //添加水印
            AddWaterMark waterMark = new AddWaterMark();
            waterMark.ToPDFBackground(pdfList, sender, e);

            //上传PDF至服务器
            PDFUpload upload = new PDFUpload(this.DanJuBianHao);
            // The upload comes after all three stamps, so the server receives the stamped files.
            upload.UploadBackground(pdfList, sender, e);

            //上传设计图至服务器 进度接着PDF计数
            List<string> dwgList = new List<string>();
            // Design paths are read from the grid when the worker reaches this point, not when the
            // dialog opened.
            foreach (DataGridViewRow dgvRow in this.dataGridView_DesignFiles.Rows)
            {
                dwgList.Add(dgvRow.Cells["my_DesignFilePath"].Value.ToString());
            }
            // The last argument offsets the progress. For example, with 5 PDFs and 3 drawings the
            // maximum is 8, and the drawing steps advance the bar from 5 to 8.
            LocalFileUploadOfDwgDesign.UploadBackground(this.DanJuBianHao, dwgList, sender, e, pdfList.Count);
        }

        /// <summary>
        /// The design grid must have rows. Open documents are saved and closed, then the split
        /// folder is deleted and rebuilt, so output from earlier runs is lost. Each drawing is then
        /// split into its own subfolder.
        /// </summary>
        private void button_SplitPdf_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dgv_design = this.dataGridView_DesignFiles;
                DataGridView dgv_plot = this.dataGridView_SplitPdfFiles;
                if (dgv_design.Rows.Count == 0)
                {
                    InformationForm.Show("没有设计图，不能打印！");
                    return;
                }


                //将JTB图转换成PDF图 先保存然后在打印 保证定位准确
                AcadDocument.SaveAndCloseDocuments();

                //创建Pdf文件夹
                LocalWorkList local = new LocalWorkList(this.DanJuBianHao, this.XiangMuBianHao, this.XiangMuZhangHao, this.XiangMuMingCheng);
                string PdfSplitFolderPath = local.PDFSplitFolderPath;
                // Deleting first means a drawing removed from the list leaves no stale PDFs that
                // the reload below would list.
                DirectoryHelper.DeleteDirectory(PdfSplitFolderPath);
                System.IO.Directory.CreateDirectory(PdfSplitFolderPath);

                //愿本地图纸列表进行分割 然后转换为PDF格式
                foreach (DataGridViewRow dgvRow in dgv_design.Rows)
                {
                    //源打印dwg文件
                    string dwgFilePath = dgvRow.Cells["my_DesignFilePath"].Value.ToString();
                    string fileName = Path.GetFileNameWithoutExtension(dwgFilePath);
                    // Paths that no longer exist on disk are skipped without a message. The run
                    // can therefore finish with fewer outputs than grid rows.
                    if (File.Exists(dwgFilePath))
                    {
                        //创建输出Pdf文件夹
                        string outFolderPath = Path.Combine(PdfSplitFolderPath, fileName);
                        System.IO.Directory.CreateDirectory(outFolderPath);

                        //打开JTB dwg文档
                        Document dwgDoc = Application.DocumentManager.Open(dwgFilePath, false);

                        // The finally block closes the drawing even when splitting throws. The
                        // exception then reaches the outer catch, which deletes the split output.
                        try
                        {
                            //愿打印DWG文档进行分割 然后转换成为PDF
                            PDFSplitHelper.ToFolder(dwgDoc, outFolderPath);
                        }
                        finally
                        {
                            //关闭dwg文档 以便释放图框文件 分割出错时也关闭
                            AcadDocument.SaveAndCloseDocument(dwgDoc);
                        }
                    }

                }

                //将打印文件显示表格
                LocalFilesLoad load = new LocalFilesLoad(this.DanJuBianHao, this.XiangMuBianHao, this.XiangMuZhangHao, this.XiangMuMingCheng);
                // The grid is reloaded from disk, so it shows what the split actually wrote.
                load.ToDataGridViewPdfPlotFiles(dgv_plot);

                InformationForm.Show("打印完成！");
            }
            catch (Exception ex)
            {
                //出现异常要清除错误的分割文件
                dataGridView_SplitPdfFiles.Rows.Clear();
                // On failure the grid is emptied and the split base folder is deleted. Upload then
                // refuses to run until a split succeeds.
                LocalTaskListFolder folder = new LocalTaskListFolder(this.DanJuBianHao, this.XiangMuBianHao, this.XiangMuZhangHao, this.XiangMuMingCheng);
                string pdfSplitBaseFolderPath = folder.GetPdfSplitBaseFolderPath();
                DirectoryHelper.DeleteDirectory(pdfSplitBaseFolderPath);
                WarningForm.Show("打印设计图出错！\n" + ex.ToString());
            }
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The history check is keyed on the current bill number, while the worker downloads by
        /// HistoryDanJuBianHao. Matching runs after the dialog whether it ended in OK, Cancel or
        /// Abort.
        /// </summary>
        private void button_DownLoadHistoryVersion_Click(object sender, EventArgs e)
        {
            try
            {
                //查询数据库 确认是否有历史版本
                bool hasHistoryVersion = HistoryVersionFileManager.HistoryVersionDatabaseHelper.ConfirmHasHistoryVersion(this.DanJuBianHao);
                if (!hasHistoryVersion)
                {
                    InformationForm.Show("没有历史版本！");
                    return;
                }

                DataGridView dgv = this.dataGridView_Compare;

                ProgressForm form = new ProgressForm();
                form.StartPosition = FormStartPosition.CenterParent;
                // Marquee style is used because the worker reports no step count.
                form.ProgressBar.Style = ProgressBarStyle.Marquee;
                form.DoWork += new ProgressForm.DoWorkEventHandler(downLoadHistoryVersionWholeFileProgressForm_DoWork);
                DialogResult result = Application.ShowModalDialog(new IntPtr(), form, false);
                if (result == DialogResult.Cancel)//执行撤销
                {
                    InformationForm.Show("下载历史版本文件取消！");
                }
                else if (result == DialogResult.Abort) //执行错误
                {
                    ErrorForm.Show("下载历史版本文件出错！\n" + form.Result.Error.ToString());
                }
                else if (result == DialogResult.OK) //执行成功
                {
                    InformationForm.Show("下载历史版本文件完成！");
                }

                //匹配数据
                CompareResultSmartMatchManager.SmartMatchWithDownLoad smartMatch = new CompareResultSmartMatchManager.SmartMatchWithDownLoad(this.DanJuBianHao, this.XiangMuBianHao, this.XiangMuZhangHao, this.XiangMuMingCheng);
                // Matching also runs after Cancel or Abort, so the compare grid reflects whatever
                // files reached the history folder.
                smartMatch.StartMatch(dgv);
            }
            catch (System.Exception ex)
            {
                WarningForm.Show("下载历史版本文件出错！" + ex.Message);
            }
        }

        /// <summary>
        /// This reads the four keys from the text boxes, empties and recreates the design history
        /// folder, then writes the whole history DWG set into it. An earlier download is always
        /// replaced, never merged.
        /// </summary>
        private void downLoadHistoryVersionWholeFileProgressForm_DoWork(ProgressForm sender, DoWorkEventArgs e)
        {
            //删除文件夹
            string danJuBianHao = this.textBox_djbh.Text;
            string xiangMuBianHao = this.textBox_xmbh.Text;
            string xiangMuZhangHao = this.textBox_xmzh.Text;
            string xiangMuMingCheng = this.textBox_xmmc.Text;
            LocalWorkList local = new LocalWorkList(danJuBianHao, xiangMuBianHao, xiangMuZhangHao, xiangMuMingCheng);
            string designHistoryVersionPath = local.DWGDesignHistoryVersionFolderPath;
            // If the download below fails, the folder is left empty or partial.
            DirectoryHelper.DeleteDirectory(designHistoryVersionPath);
            Directory.CreateDirectory(designHistoryVersionPath);

            //生成整个文件
            HistoryVersionFileManager.HistoryVersionDatabaseHelper.SaveTheWholeDwgFilesInLocalFolder(this.HistoryDanJuBianHao, designHistoryVersionPath);
        }

        private void button_Compare_Click(object sender, EventArgs e)
        {
            try
            {
                //查询数据库 确认是否有历史版本
                bool hasHistoryVersion = HistoryVersionFileManager.HistoryVersionDatabaseHelper.ConfirmHasHistoryVersion(this.DanJuBianHao);
                if (!hasHistoryVersion)
                {
                    InformationForm.Show("没有历史版本！");
                    return;
                }

                DataGridView compareDataGridView = this.dataGridView_Compare;

                //开始执行比较
                DWGCompareResult.DWGCompareResultObject cp = new DWGCompareResult.DWGCompareResultObject(this.DanJuBianHao, this.XiangMuBianHao, this.XiangMuZhangHao, this.XiangMuMingCheng, compareDataGridView);
                // The DWG comparison runs on the UI thread without a progress dialog. It is given
                // the compare grid along with the four keys.
                cp.ToExecute();

                //匹配比较数据
                CompareResultSmartMatchManager.SmartMatchWithDwgCompare smartMatch = new CompareResultSmartMatchManager.SmartMatchWithDwgCompare(this.DanJuBianHao, this.XiangMuBianHao, this.XiangMuZhangHao, this.XiangMuMingCheng);
                // Re-matching after the comparison refreshes the grid from the results just
                // produced.
                smartMatch.StartMatch(this.dataGridView_Compare);

                InformationForm.Show("图纸比较完成！");

            }
            catch (Exception ex)
            {
                WarningForm.Show("图纸比较出错\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Three checks gate the conversion: a history version exists, the compare grid has rows,
        /// and at least one row has both a current and a history result path. For example, rows
        /// that all have an empty history path are rejected with the second message.
        /// </summary>
        private void button_CompareConvertPDF_Click(object sender, EventArgs e)
        {
            try
            {

                DataGridView compareDataGridView = this.dataGridView_Compare;
                DataGridView compareDataGridViewPDFCompareResult = this.dataGridView_PDFCompare;

                //提示没有历史
                //查询数据库 确认是否有历史版本
                bool hasHistoryVersion = HistoryVersionFileManager.HistoryVersionDatabaseHelper.ConfirmHasHistoryVersion(this.DanJuBianHao);
                if (!hasHistoryVersion)
                {
                    InformationForm.Show("没有历史版本！");
                    return;
                }

                //提示没有比较数据
                int rowCount = compareDataGridView.Rows.Count;
                if (rowCount == 0)
                {
                    InformationForm.Show("没有执行图纸比较！");
                    return;
                }

                //循环判读是否有比较数据
                bool hasCompareResultData = false;
                foreach (DataGridViewRow dgvRow in compareDataGridView.Rows)
                {
                    // A null cell here throws. The catch then reports it as a conversion error.
                    string currentResult = dgvRow.Cells["DWGCurrentResultCompareFilePath"].Value.ToString();
                    string historyResult = dgvRow.Cells["DWGHistoryResultCompareFilePath"].Value.ToString();
                    if ((!string.IsNullOrEmpty(currentResult)) && (!string.IsNullOrEmpty(historyResult)))
                    {
                        hasCompareResultData = true;
                        // The loop stops at the first row with both paths. One complete row is
                        // enough, and rows with a missing path are not flagged.
                        break;
                    }
                }
                if (!hasCompareResultData)
                {
                    InformationForm.Show("没有执行图纸比较！");
                    return;
                }

                //开始普通比较结果转换为PDF
                PDFCompareResult.PDFCompareResultObject pdfCompareResult = new PDFCompareResult.PDFCompareResultObject(this.DanJuBianHao, this.XiangMuBianHao, this.XiangMuZhangHao, this.XiangMuMingCheng, compareDataGridView);
                // The conversion reads the DWG compare grid. Matching below then fills the PDF
                // compare grid that Upload requires.
                pdfCompareResult.ToExecute();

                //匹配Pdf比较数据
                CompareResultSmartMatchManager.SmartMatchWithPdfCompare smartMatch = new CompareResultSmartMatchManager.SmartMatchWithPdfCompare(this.DanJuBianHao, this.XiangMuBianHao, this.XiangMuZhangHao, this.XiangMuMingCheng);
                smartMatch.StartMatch(compareDataGridViewPDFCompareResult);

                InformationForm.Show("图纸比较结果PDF生成完成！");

            }
            catch (Exception ex)
            {
                WarningForm.Show("比较结果转换成PDF文件出错！\n" + ex.ToString());
            }
        }

        #endregion
    }
}
