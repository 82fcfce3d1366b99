using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZwCADHost;
using ZwSoft.ZwCAD.ApplicationServices;
using CadApplication = ZwSoft.ZwCAD.ApplicationServices.Application;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// 测试辅助：插件由主程序替身加载一次；命令照主程序的方式运行，提示由给定的回答应答，
    /// 弹出的消息框记下文字后关闭，其他窗体交给测试操作
    /// </summary>
    internal static class Cad
    {
        /// <summary>
        /// Runs once per test process, before the first use of Cad. Every test then shares one
        /// loaded plugin and one temp folder. That shared state is why parallel test runs are
        /// switched off.
        /// </summary>
        static Cad()
        {
            Host.LoadPlugin(typeof(ZWCAD.Cylaria.PowerPlugin.PowerPluginApplication).Assembly.Location);
            Folder = Path.Combine(Path.GetTempPath(), "cad-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
        }

        public static string Folder { get; }

        /// <summary>
        /// 把JSON图形写入文件并打开
        /// </summary>
        public static Document Open(string json, string name = null)
        {
            // A name may include subfolders, so the directory is created before the JSON text is
            // written under a .dwg name.
            string path = Path.Combine(Folder, name ?? Guid.NewGuid().ToString("N") + ".dwg");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, json);
            return Host.Open(path);
        }

        /// <summary>
        /// 在主程序的命令行输入一行（命令或主程序自己的词），返回期间显示的消息框文字
        /// </summary>
        public static List<string> Run(string command, Action<Form> onForm, params string[] answers)
        {
            // Answers are queued before the command starts, and prompts take them in order.
            foreach (string answer in answers)
            {
                CadApplication.Input.Add(answer);
            }
            List<string> messages = new List<string>();
            // The watcher must be running before Execute, because a modal form blocks Execute. The
            // Windows Forms timer still ticks inside the modal message loop.
            using (DialogWatcher watcher = new DialogWatcher(messages, onForm))
            {
                Host.Execute(command);
            }
            string left;
            // Drain answers the command did not use, so they cannot feed the next Run.
            while (CadApplication.Input.TryTake(out left))
            {
            }
            return messages;
        }

        public static List<string> Run(string command, params string[] answers)
        {
            return Run(command, null, answers);
        }
    }

    /// <summary>
    /// 计时器：每次触发时处理新出现的窗体
    /// </summary>
    internal class DialogWatcher : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly HashSet<Form> seen = new HashSet<Form>();

        public DialogWatcher(List<string> messages, Action<Form> onForm)
        {
            // 已经打开的（非模态）窗体不归这次处理
            seen.UnionWith(System.Windows.Forms.Application.OpenForms.Cast<Form>());
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                {
                    // Invisible forms are not added to seen, so they are handled once they show.
                    // seen.Add returning false keeps each form to one pass.
                    if (!form.Visible || !seen.Add(form))
                    {
                        continue;
                    }
                    // Only forms with a private msgbox_text field count as message boxes. Their
                    // text is recorded and they are closed.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        messages.Add((string)text.GetValue(form));
                        form.Close();
                    }
                    else if (onForm != null)
                    {
                        onForm(form);
                    }
                    else
                    {
                        // With no handler, other forms are closed so the command can return.
                        form.Close();
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
