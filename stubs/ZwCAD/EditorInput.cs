// Plain stand-in of the ZWCAD host API (ZwSoft.ZwCAD.EditorInput): prompts answered on the host's console.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace ZwSoft.ZwCAD.EditorInput
{
    /// <summary>
    /// Only four statuses are defined here. The ZWCAD enum has more members, such as Keyword.
    /// </summary>
    public enum PromptStatus
    {
        None = 5000,
        Error = -5001,
        Cancel = -5002,
        OK = 5100
    }

    /// <summary>
    /// This stub carries only Status and ObjectId. The ZWCAD result also reports the picked point.
    /// </summary>
    public class PromptEntityResult
    {
        internal PromptEntityResult(PromptStatus status, ObjectId id)
        {
            Status = status;
            ObjectId = id;
        }

        public PromptStatus Status { get; }
        public ObjectId ObjectId { get; }
    }

    public class PromptPointResult
    {
        internal PromptPointResult(PromptStatus status, Point3d value)
        {
            Status = status;
            Value = value;
        }

        public PromptStatus Status { get; }
        public Point3d Value { get; }
    }

    public class PromptSelectionResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value)
        {
            Status = status;
            Value = value;
        }

        public PromptStatus Status { get; }
        public SelectionSet Value { get; }
    }

    public class SelectionSet
    {
        private readonly ObjectId[] ids;

        internal SelectionSet(IEnumerable<ObjectId> ids)
        {
            this.ids = ids.ToArray();
        }

        public int Count => ids.Length;

        public ObjectId[] GetObjectIds()
        {
            return (ObjectId[])ids.Clone();
        }
    }

    /// <summary>
    /// 编辑器：提示写到主程序控制台，回答从控制台读入（实体用 list 列出的句柄）
    /// </summary>
    public class Editor
    {
        private readonly Document document;

        internal Editor(Document document)
        {
            this.document = document;
        }

        public Document Document => document;

        /// <summary>
        /// 先选后执行的选择集（主程序的 pick 命令设置）
        /// </summary>
        internal List<ObjectId> PickSet { get; } = new List<ObjectId>();

        public void WriteMessage(string message)
        {
            Console.Write(message);
        }

        public void WriteMessage(string format, params object[] args)
        {
            Console.Write(format, args);
        }

        public PromptEntityResult GetEntity(string message)
        {
            string answer = Application.ReadInput(message);
            ObjectId id = FindEntity(answer);
            if (string.IsNullOrWhiteSpace(answer))
            {
                return new PromptEntityResult(PromptStatus.Cancel, ObjectId.Null);
            }
            return new PromptEntityResult(id.IsNull ? PromptStatus.Error : PromptStatus.OK, id);
        }

        public PromptPointResult GetPoint(string message)
        {
            string answer = Application.ReadInput(message);
            string[] parts = (answer ?? "").Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            double x, y, z = 0;
            if (parts.Length < 2
                || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y)
                || (parts.Length > 2 && !double.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out z)))
            {
                return new PromptPointResult(string.IsNullOrWhiteSpace(answer) ? PromptStatus.Cancel : PromptStatus.Error, new Point3d());
            }
            return new PromptPointResult(PromptStatus.OK, new Point3d(x, y, z));
        }

        /// <summary>
        /// 有先选的选择集时直接返回它，否则提示选择（句柄以空格分隔）
        /// </summary>
        public PromptSelectionResult GetSelection()
        {
            List<ObjectId> ids = new List<ObjectId>(PickSet);
            PickSet.Clear();
            if (ids.Count == 0)
            {
                string answer = Application.ReadInput("选择对象:");
                foreach (string part in (answer ?? "").Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    ObjectId id = FindEntity(part);
                    if (!id.IsNull && !ids.Contains(id))
                    {
                        ids.Add(id);
                    }
                }
            }
            if (ids.Count == 0)
            {
                return new PromptSelectionResult(PromptStatus.Error, null);
            }
            return new PromptSelectionResult(PromptStatus.OK, new SelectionSet(ids));
        }

        /// <summary>
        /// 按十六进制句柄找模型空间中的实体
        /// </summary>
        internal ObjectId FindEntity(string handleText)
        {
            long handle;
            if (!long.TryParse((handleText ?? "").Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out handle))
            {
                return ObjectId.Null;
            }
            Database database = document.Database;
            ObjectId id = database.GetObjectId(false, handle, 0);
            BlockTableRecord model = (BlockTableRecord)database.Find(database.CurrentSpaceId);
            return model.Contains(id) ? id : ObjectId.Null;
        }
    }
}
