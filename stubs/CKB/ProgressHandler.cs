// Replacement of the maker's helper library CKB.CSharpLib.ProgressHandler: a progress dialog that runs
// its work on a BackgroundWorker.
using System.ComponentModel;
using System.Windows.Forms;

namespace CKB.CSharpLib.ProgressHandler
{
    /// <summary>
    /// 进度窗体：显示时在后台线程执行DoWork；正常结束为OK，取消为Cancel，出错为Abort
    /// </summary>
    public class ProgressForm : Form
    {
        public delegate void DoWorkEventHandler(ProgressForm sender, DoWorkEventArgs e);

        public event DoWorkEventHandler DoWork;

        private readonly BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
        private readonly Label label = new Label { Dock = DockStyle.Top, Height = 40 };
        private readonly Button buttonCancel = new Button { Text = "取消", Dock = DockStyle.Bottom };

        public ProgressForm()
        {
            Text = "进度";
            Width = 500;
            Height = 160;
            ProgressBar = new ProgressBar { Dock = DockStyle.Top };
            Controls.Add(buttonCancel);
            Controls.Add(ProgressBar);
            Controls.Add(label);
            buttonCancel.Click += (sender, e) => worker.CancelAsync();
            worker.DoWork += (sender, e) => DoWork?.Invoke(this, e);
            worker.ProgressChanged += (sender, e) =>
            {
                ProgressBar.Value = System.Math.Min(e.ProgressPercentage, ProgressBar.Maximum);
                label.Text = (string)e.UserState;
            };
            worker.RunWorkerCompleted += (sender, e) =>
            {
                Result = e;
                DialogResult = e.Error != null ? DialogResult.Abort : e.Cancelled ? DialogResult.Cancel : DialogResult.OK;
            };
            Shown += (sender, e) => worker.RunWorkerAsync(Argument);
        }

        /// <summary>
        /// 传给DoWork的参数
        /// </summary>
        public object Argument { get; set; }

        public ProgressBar ProgressBar { get; }

        /// <summary>
        /// 后台工作的结果（Error为出错的异常）
        /// </summary>
        public RunWorkerCompletedEventArgs Result { get; private set; }

        /// <summary>
        /// 是否已请求取消
        /// </summary>
        public bool CancellationPending => worker.CancellationPending;

        /// <summary>
        /// 报告进度（可在后台线程调用）
        /// </summary>
        public void SetProgress(int value, string message)
        {
            worker.ReportProgress(value, message);
        }
    }
}
