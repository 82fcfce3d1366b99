// Plain stand-in of the ZWCAD host API (ZwSoft.ZwCAD.ApplicationServices): application, documents, dialogs.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MenuItem = ZwSoft.ZwCAD.Windows.MenuItem;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Windows;

namespace ZwSoft.ZwCAD.ApplicationServices
{
    /// <summary>
    /// 图形文档
    /// </summary>
    public class Document
    {
        internal Document(Database database, string name)
        {
            Database = database;
            Name = name;
            Editor = new Editor(this);
        }

        public Database Database { get; }
        public Editor Editor { get; }
        public string Name { get; internal set; }

        /// <summary>
        /// 把命令串排在当前命令之后执行
        /// </summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            // The activate, wrapUpInactiveDoc and echoCommand flags are ignored and the string
            // joins one queue shared by all documents; the host sends it to this document's
            // command line and honours those flags.
            Application.PendingCommands.Enqueue(command);
        }

        public void CloseAndSave(string fileName)
        {
            Database.SaveAs(fileName, DwgVersion.Current);
            CloseAndDiscard();
        }

        public void CloseAndDiscard()
        {
            Application.DocumentManager.Close(this);
        }

        /// <summary>
        /// 锁定文档（非模态窗体修改图形时）；替身中没有并发，锁不做事
        /// </summary>
        public DocumentLock LockDocument()
        {
            return new DocumentLock();
        }
    }

    public class DocumentLock : IDisposable
    {
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// 文档集合
    /// </summary>
    public class DocumentCollection : IEnumerable<Document>
    {
        private readonly List<Document> documents = new List<Document>();

        public Document MdiActiveDocument { get; set; }
        public int Count => documents.Count;

        /// <summary>
        /// 打开图形文件（替身的JSON图形格式），成为当前文档
        /// </summary>
        public Document Open(string fileName, bool forReadOnly)
        {
            // forReadOnly is ignored here, so the document can still be changed and saved; the
            // host opens the drawing read-only when it is true.
            string fullName = Path.GetFullPath(fileName);
            Document document = documents.FirstOrDefault(d => string.Equals(d.Name, fullName, StringComparison.OrdinalIgnoreCase));
            if (document == null)
            {
                Database database = new Database(false, true);
                database.ReadDwgFile(fileName, FileShare.Read, true, "");
                document = new Document(database, fullName);
                documents.Add(document);
            }
            MdiActiveDocument = document;
            return document;
        }

        /// <summary>
        /// 新建空白文档
        /// </summary>
        public Document Add(string templateFileName)
        {
            // The template file is not read in this stub; the host builds the new drawing from
            // that template.
            Document document = new Document(new Database(true, false), "Drawing" + (documents.Count + 1) + ".dwg");
            documents.Add(document);
            MdiActiveDocument = document;
            return document;
        }

        internal void Close(Document document)
        {
            documents.Remove(document);
            if (MdiActiveDocument == document)
            {
                MdiActiveDocument = documents.LastOrDefault();
            }
        }

        public IEnumerator<Document> GetEnumerator()
        {
            return documents.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 主程序
    /// </summary>
    public static class Application
    {
        private static readonly Dictionary<string, object> systemVariables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private static readonly List<KeyValuePair<RXClass, ContextMenuExtension>> contextMenus = new List<KeyValuePair<RXClass, ContextMenuExtension>>();

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        /// <summary>
        /// 控制台输入的行（命令与提示的回答）
        /// </summary>
        public static BlockingCollection<string> Input { get; private set; } = new BlockingCollection<string>();

        /// <summary>
        /// SendStringToExecute 排入、待执行的命令串
        /// </summary>
        public static Queue<string> PendingCommands { get; } = new Queue<string>();

        public static DialogResult ShowModalDialog(Form form)
        {
            return form.ShowDialog();
        }

        public static DialogResult ShowModalDialog(IntPtr owner, Form form, bool persistSizeAndPosition)
        {
            // owner and persistSizeAndPosition are ignored here; the host uses them to parent the
            // dialog and keep its size and position.
            return form.ShowDialog();
        }

        public static void ShowModelessDialog(IntPtr owner, Form form, bool persistSizeAndPosition)
        {
            form.Show();
        }

        public static void SetSystemVariable(string name, object value)
        {
            systemVariables[name] = value;
        }

        public static void AddObjectContextMenuExtension(RXClass rxClass, ContextMenuExtension extension)
        {
            contextMenus.Add(new KeyValuePair<RXClass, ContextMenuExtension>(rxClass, extension));
        }

        public static void RemoveObjectContextMenuExtension(RXClass rxClass, ContextMenuExtension extension)
        {
            contextMenus.RemoveAll(pair => pair.Key == rxClass && pair.Value == extension);
        }

        /// <summary>
        /// 对象右键菜单中的菜单项
        /// </summary>
        public static List<MenuItem> GetContextMenuItems(DBObject dbObject)
        {
            return contextMenus.Where(pair => pair.Key.Type.IsInstanceOfType(dbObject)).SelectMany(pair => pair.Value.MenuItems).ToList();
        }

        /// <summary>
        /// 写出提示并读入一行回答；输入结束时返回 null
        /// </summary>
        internal static string ReadInput(string prompt)
        {
            Console.Write(prompt + " ");
            string line;
            if (!Input.TryTake(out line, System.Threading.Timeout.Infinite))
            {
                line = null;
            }
            Console.WriteLine(line ?? "");
            return line;
        }
    }
}
