// Plain stand-in of the ZWCAD host API (ZwSoft.ZwCAD.DatabaseServices): an in-memory drawing database.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZwSoft.ZwCAD.Geometry;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public enum OpenMode
    {
        ForRead = 0,
        ForWrite = 1,
        ForNotify = 2
    }

    public enum DwgVersion
    {
        Current = 0
    }

    /// <summary>
    /// 对象标识：所属数据库与句柄
    /// </summary>
    public struct ObjectId : IEquatable<ObjectId>
    {
        internal ObjectId(Database database, long handle)
        {
            Database = database;
            Handle = handle;
        }

        public static ObjectId Null => new ObjectId();

        public Database Database { get; }
        public long Handle { get; }
        public bool IsNull => Database == null;
        public bool IsErased => !IsNull && Database.Find(this).IsErased;

        public bool Equals(ObjectId other)
        {
            return Database == other.Database && Handle == other.Handle;
        }

        public override bool Equals(object obj)
        {
            return obj is ObjectId && Equals((ObjectId)obj);
        }

        public override int GetHashCode()
        {
            return Handle.GetHashCode();
        }

        public static bool operator ==(ObjectId a, ObjectId b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(ObjectId a, ObjectId b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return IsNull ? "(0)" : "(" + Handle.ToString("X") + ")";
        }
    }

    public class ObjectIdCollection : List<ObjectId>
    {
        public ObjectIdCollection()
        {
        }

        public ObjectIdCollection(IEnumerable<ObjectId> ids) : base(ids)
        {
        }
    }

    /// <summary>
    /// 扩展数据的一项
    /// </summary>
    public struct TypedValue
    {
        public TypedValue(int typeCode, object value)
        {
            TypeCode = (short)typeCode;
            Value = value;
        }

        public short TypeCode { get; }
        public object Value { get; }
    }

    public enum DxfCode
    {
        ExtendedDataAsciiString = 1000,
        ExtendedDataRegAppName = 1001
    }

    public class ResultBuffer : IEnumerable<TypedValue>
    {
        private readonly List<TypedValue> values = new List<TypedValue>();

        public ResultBuffer(params TypedValue[] values)
        {
            this.values.AddRange(values);
        }

        public void Add(TypedValue value)
        {
            values.Add(value);
        }

        public TypedValue[] AsArray()
        {
            return values.ToArray();
        }

        public IEnumerator<TypedValue> GetEnumerator()
        {
            return values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 数据库对象
    /// </summary>
    public class DBObject : IDisposable
    {
        private readonly Dictionary<string, List<string>> xdata = new Dictionary<string, List<string>>();

        public ObjectId ObjectId { get; internal set; }
        public ObjectId OwnerId { get; internal set; }
        public ObjectId ExtensionDictionary { get; internal set; }
        public Database Database => ObjectId.Database;
        public bool IsErased { get; private set; }

        /// <summary>
        /// 扩展数据，按应用名分组（每组第一项是1001应用名，其后是1000字符串）
        /// </summary>
        public ResultBuffer XData
        {
            get
            {
                if (xdata.Count == 0)
                {
                    return null;
                }
                ResultBuffer buffer = new ResultBuffer();
                foreach (KeyValuePair<string, List<string>> app in xdata)
                {
                    buffer.Add(new TypedValue((int)DxfCode.ExtendedDataRegAppName, app.Key));
                    foreach (string value in app.Value)
                    {
                        buffer.Add(new TypedValue((int)DxfCode.ExtendedDataAsciiString, value));
                    }
                }
                return buffer;
            }
            set
            {
                // Only 1001 names and the items after them are kept, each turned into a string,
                // and items before the first 1001 are dropped; the host keeps every item's type
                // code and requires the application name to be registered.
                string app = null;
                foreach (TypedValue item in value ?? new ResultBuffer())
                {
                    if (item.TypeCode == (short)DxfCode.ExtendedDataRegAppName)
                    {
                        app = Convert.ToString(item.Value);
                        xdata[app] = new List<string>();
                    }
                    else if (app != null)
                    {
                        xdata[app].Add(Convert.ToString(item.Value));
                    }
                }
            }
        }

        public ResultBuffer GetXDataForApplication(string applicationName)
        {
            List<string> values;
            if (!xdata.TryGetValue(applicationName, out values))
            {
                return null;
            }
            ResultBuffer buffer = new ResultBuffer(new TypedValue((int)DxfCode.ExtendedDataRegAppName, applicationName));
            foreach (string value in values)
            {
                buffer.Add(new TypedValue((int)DxfCode.ExtendedDataAsciiString, value));
            }
            return buffer;
        }

        internal Dictionary<string, List<string>> XDataTable => xdata;

        public void CreateExtensionDictionary()
        {
            if (ExtensionDictionary.IsNull)
            {
                DBDictionary dictionary = new DBDictionary();
                Database.Add(dictionary);
                dictionary.OwnerId = ObjectId;
                ExtensionDictionary = dictionary.ObjectId;
            }
        }

        public virtual void Erase()
        {
            // Only the flag is set, with no check that the object was opened for write, which the
            // host requires.
            IsErased = true;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// 图形实体
    /// </summary>
    public class Entity : DBObject
    {
        public string Layer { get; set; } = "0";

        /// <summary>
        /// 实体的范围：打印时画出的线段端点与文字位置；什么也不画的实体没有范围
        /// </summary>
        public Extents3d GeometricExtents
        {
            get
            {
                // Text adds only its insertion point, not its box, so these extents can be smaller
                // than the host's, which cover the whole text.
                ExtentsCanvas canvas = new ExtentsCanvas();
                Draw(point => point, canvas);
                if (canvas.Points.Count == 0)
                {
                    throw new Runtime.Exception("eInvalidExtents");
                }
                return new Extents3d(
                    new Point3d(canvas.Points.Min(p => p.X), canvas.Points.Min(p => p.Y), canvas.Points.Min(p => p.Z)),
                    new Point3d(canvas.Points.Max(p => p.X), canvas.Points.Max(p => p.Y), canvas.Points.Max(p => p.Z)));
            }
        }

        /// <summary>
        /// 实体按给定变换分解成的线段与文字，供打印使用
        /// </summary>
        internal virtual void Draw(Func<Point3d, Point3d> map, IEntityCanvas canvas)
        {
        }
    }

    /// <summary>
    /// 打印时接收实体几何的画布
    /// </summary>
    internal interface IEntityCanvas
    {
        void Line(Point3d start, Point3d end);
        void Text(Point3d position, double height, string text);
    }

    /// <summary>
    /// 收集实体画出的点，求范围用
    /// </summary>
    internal class ExtentsCanvas : IEntityCanvas
    {
        public readonly List<Point3d> Points = new List<Point3d>();

        public void Line(Point3d start, Point3d end)
        {
            Points.Add(start);
            Points.Add(end);
        }

        public void Text(Point3d position, double height, string text)
        {
            Points.Add(position);
        }
    }

    public class Line : Entity
    {
        public Line()
        {
        }

        public Line(Point3d start, Point3d end)
        {
            StartPoint = start;
            EndPoint = end;
        }

        public Point3d StartPoint { get; set; }
        public Point3d EndPoint { get; set; }

        internal override void Draw(Func<Point3d, Point3d> map, IEntityCanvas canvas)
        {
            canvas.Line(map(StartPoint), map(EndPoint));
        }
    }

    public class Polyline : Entity
    {
        internal readonly List<Point3d> Vertices = new List<Point3d>();

        public bool Closed { get; set; }
        public int NumberOfVertices => Vertices.Count;

        public Point3d GetPoint3dAt(int index)
        {
            return Vertices[index];
        }

        internal override void Draw(Func<Point3d, Point3d> map, IEntityCanvas canvas)
        {
            int count = Closed ? Vertices.Count : Vertices.Count - 1;
            for (int i = 0; i < count; i++)
            {
                canvas.Line(map(Vertices[i]), map(Vertices[(i + 1) % Vertices.Count]));
            }
        }
    }

    public class DBText : Entity
    {
        public Point3d Position { get; set; }
        public double Height { get; set; } = 2.5;
        public string TextString { get; set; } = "";

        internal override void Draw(Func<Point3d, Point3d> map, IEntityCanvas canvas)
        {
            canvas.Text(map(Position), Height, TextString);
        }
    }

    /// <summary>
    /// 属性定义（块内）
    /// </summary>
    public class AttributeDefinition : DBText
    {
        public string Tag { get; set; } = "";
        internal override void Draw(Func<Point3d, Point3d> map, IEntityCanvas canvas)
        {
        }
    }

    /// <summary>
    /// 属性参照（块参照上）
    /// </summary>
    public class AttributeReference : DBText
    {
        public string Tag { get; set; } = "";

        public void SetAttributeFromBlock(AttributeDefinition definition, Matrix3d blockTransform)
        {
            // Only tag, text, height, layer and position are copied, and only the position is
            // transformed, so height ignores the block's scale; the host applies the whole block
            // transform and copies all properties.
            Tag = definition.Tag;
            TextString = definition.TextString;
            Height = definition.Height;
            Layer = definition.Layer;
            Position = definition.Position.TransformBy(blockTransform);
        }
    }

    public class AttributeCollection : IEnumerable<ObjectId>
    {
        private readonly BlockReference owner;
        internal readonly List<ObjectId> Ids = new List<ObjectId>();

        internal AttributeCollection(BlockReference owner)
        {
            this.owner = owner;
        }

        public int Count => Ids.Count;

        public ObjectId AppendAttribute(AttributeReference attribute)
        {
            owner.Database.Add(attribute);
            attribute.OwnerId = owner.ObjectId;
            Ids.Add(attribute.ObjectId);
            return attribute.ObjectId;
        }

        public IEnumerator<ObjectId> GetEnumerator()
        {
            return Ids.Where(id => !id.IsErased).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 块参照
    /// </summary>
    public class BlockReference : Entity
    {
        public BlockReference(Point3d position, ObjectId blockTableRecord)
        {
            Position = position;
            BlockTableRecord = blockTableRecord;
            AttributeCollection = new AttributeCollection(this);
        }

        public Point3d Position { get; set; }
        /// <summary>
        /// One uniform factor stands in for the host's ScaleFactors, a Scale3d with separate X, Y
        /// and Z scales, and BlockTransform uses no Normal.
        /// </summary>
        public double ScaleFactor { get; set; } = 1;
        public double Rotation { get; set; }
        public ObjectId BlockTableRecord { get; }
        public AttributeCollection AttributeCollection { get; }
        public Matrix3d BlockTransform => new Matrix3d(Position, ScaleFactor, Rotation);

        public string Name => ((BlockTableRecord)BlockTableRecord.Database.Find(BlockTableRecord)).Name;

        public override void Erase()
        {
            base.Erase();
            foreach (ObjectId id in AttributeCollection)
            {
                Database.Find(id).Erase();
            }
        }

        internal override void Draw(Func<Point3d, Point3d> map, IEntityCanvas canvas)
        {
            Matrix3d inner = BlockTransform;
            BlockTableRecord record = (BlockTableRecord)Database.Find(BlockTableRecord);
            foreach (ObjectId id in record)
            {
                ((Entity)Database.Find(id)).Draw(point => map(point.TransformBy(inner)), canvas);
            }
            foreach (ObjectId id in AttributeCollection)
            {
                ((Entity)Database.Find(id)).Draw(map, canvas);
            }
        }
    }

    /// <summary>
    /// 块表记录：模型空间、图纸空间或块定义
    /// </summary>
    public class BlockTableRecord : DBObject, IEnumerable<ObjectId>
    {
        public const string ModelSpace = "*Model_Space";
        public const string PaperSpace = "*Paper_Space";

        internal readonly List<ObjectId> Entities = new List<ObjectId>();

        public string Name { get; set; } = "";
        public bool IsLayout => !LayoutId.IsNull;
        public ObjectId LayoutId { get; internal set; }
        public ObjectId AppendEntity(Entity entity)
        {
            // No check that the entity is not already in a database; the host throws eAlreadyInDb
            // for that.
            Database.Add(entity);
            entity.OwnerId = ObjectId;
            Entities.Add(entity.ObjectId);
            return entity.ObjectId;
        }

        public IEnumerator<ObjectId> GetEnumerator()
        {
            return Entities.Where(id => !id.IsErased).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 符号表：按名称保存记录
    /// </summary>
    public class SymbolTable : DBObject, IEnumerable<ObjectId>
    {
        internal readonly Dictionary<string, ObjectId> Records = new Dictionary<string, ObjectId>(StringComparer.OrdinalIgnoreCase);

        public bool Has(string name)
        {
            return Records.ContainsKey(name) && !Records[name].IsErased;
        }

        /// <summary>
        /// A missing name throws KeyNotFoundException here, not the host's runtime exception with
        /// eKeyNotFound.
        /// </summary>
        public ObjectId this[string name] => Records[name];

        public ObjectId Add(DBObject record)
        {
            Database.Add(record);
            record.OwnerId = ObjectId;
            // A name already in the table replaces the old entry; the host throws
            // eDuplicateRecordName.
            Records[RecordName(record)] = record.ObjectId;
            return record.ObjectId;
        }

        private static string RecordName(DBObject record)
        {
            return record is BlockTableRecord ? ((BlockTableRecord)record).Name : ((LayerTableRecord)record).Name;
        }

        public IEnumerator<ObjectId> GetEnumerator()
        {
            return Records.Values.Where(id => !id.IsErased).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class BlockTable : SymbolTable
    {
    }

    public class LayerTable : SymbolTable
    {
    }

    public class LayerTableRecord : DBObject
    {
        public string Name { get; set; } = "";
    }

    /// <summary>
    /// 字典
    /// </summary>
    public class DBDictionary : DBObject, IEnumerable<KeyValuePair<string, ObjectId>>
    {
        internal readonly Dictionary<string, ObjectId> Entries = new Dictionary<string, ObjectId>();

        public int Count => Entries.Count;

        public bool Contains(string key)
        {
            return Entries.ContainsKey(key);
        }

        public ObjectId GetAt(string key)
        {
            ObjectId id;
            if (!Entries.TryGetValue(key, out id))
            {
                throw new Runtime.Exception("eKeyNotFound");
            }
            return id;
        }

        public ObjectId SetAt(string key, DBObject value)
        {
            if (value.ObjectId.IsNull)
            {
                Database.Add(value);
            }
            ObjectId old;
            if (Entries.TryGetValue(key, out old) && old != value.ObjectId)
            {
                Database.Find(old).Erase();
            }
            value.OwnerId = ObjectId;
            Entries[key] = value.ObjectId;
            return value.ObjectId;
        }

        public void Remove(string key)
        {
            Entries.Remove(key);
        }

        public IEnumerator<KeyValuePair<string, ObjectId>> GetEnumerator()
        {
            return Entries.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public enum CellType
    {
        Unknown = 0,
        TextString = 4
    }

    /// <summary>
    /// 数据表的单元格
    /// </summary>
    public class DataCell
    {
        public object Value { get; private set; }

        public void SetString(string value)
        {
            Value = value;
        }

        public override string ToString()
        {
            return Convert.ToString(Value);
        }
    }

    public class DataCellCollection : List<DataCell>
    {
    }

    /// <summary>
    /// 可存入字典的数据表
    /// </summary>
    public class DataTable : DBObject
    {
        internal readonly List<string> ColumnNames = new List<string>();
        internal readonly List<DataCellCollection> Rows = new List<DataCellCollection>();

        public int NumRows => Rows.Count;
        public int NumColumns => ColumnNames.Count;

        public void AppendColumn(CellType type, string name)
        {
            // The cell type is ignored, so only column names are kept; the host stores each
            // column's type.
            ColumnNames.Add(name);
        }

        public void AppendRow(DataCellCollection row, bool validateData)
        {
            if (validateData && row.Count != ColumnNames.Count)
            {
                throw new Runtime.Exception("eInvalidInput");
            }
            Rows.Add(row);
        }

        public DataCell GetCellAt(int row, int column)
        {
            return Rows[row][column];
        }
    }

    /// <summary>
    /// 打印设置
    /// </summary>
    public class PlotSettings : DBObject
    {
        public PlotSettings(bool modelType)
        {
            ModelType = modelType;
        }

        public bool ModelType { get; internal set; }
        public string PlotConfigurationName { get; internal set; } = "";
        public string CanonicalMediaName { get; internal set; } = "";
        public Extents2d PlotWindowArea { get; internal set; }
        public bool PlotCentered { get; internal set; }
        public PlotPaperUnit PlotPaperUnits { get; internal set; }
        public PlotRotation PlotRotation { get; internal set; }
        public bool UseStandardScale { get; internal set; }
        public StdScaleType StdScaleType { get; internal set; }
        public PlotType PlotType { get; internal set; }

        public void CopyFrom(PlotSettings other)
        {
            ModelType = other.ModelType;
            PlotConfigurationName = other.PlotConfigurationName;
            CanonicalMediaName = other.CanonicalMediaName;
            PlotWindowArea = other.PlotWindowArea;
            PlotCentered = other.PlotCentered;
            PlotPaperUnits = other.PlotPaperUnits;
            PlotRotation = other.PlotRotation;
            UseStandardScale = other.UseStandardScale;
            StdScaleType = other.StdScaleType;
            PlotType = other.PlotType;
        }
    }

    /// <summary>
    /// 布局
    /// </summary>
    public class Layout : PlotSettings
    {
        public Layout(bool modelType) : base(modelType)
        {
        }

        public string LayoutName { get; set; } = "";
        public ObjectId BlockTableRecordId { get; internal set; }
    }

    public enum PlotPaperUnit
    {
        Inches = 0,
        Millimeters = 1
    }

    public enum PlotRotation
    {
        Degrees000 = 0,
        Degrees090 = 1
    }

    public enum PlotType
    {
        Extents = 1,
        Window = 4
    }

    public enum StdScaleType
    {
        ScaleToFit = 0
    }

    public class PlotSettingsValidator
    {
        public static PlotSettingsValidator Current { get; } = new PlotSettingsValidator();

        public void SetPlotConfigurationName(PlotSettings settings, string deviceName, string mediaName)
        {
            // No check that the device or media exists; the host validates both names and throws
            // for an unknown one.
            settings.PlotConfigurationName = deviceName;
            settings.CanonicalMediaName = mediaName;
        }

        public void SetPlotWindowArea(PlotSettings settings, Extents2d area)
        {
            settings.PlotWindowArea = area;
        }

        public void SetPlotCentered(PlotSettings settings, bool centered)
        {
            settings.PlotCentered = centered;
        }

        public void SetPlotPaperUnits(PlotSettings settings, PlotPaperUnit unit)
        {
            settings.PlotPaperUnits = unit;
        }

        public void SetPlotRotation(PlotSettings settings, PlotRotation rotation)
        {
            settings.PlotRotation = rotation;
        }

        public void SetUseStandardScale(PlotSettings settings, bool useStandardScale)
        {
            settings.UseStandardScale = useStandardScale;
        }

        public void SetStdScaleType(PlotSettings settings, StdScaleType scaleType)
        {
            settings.StdScaleType = scaleType;
        }

        public void SetZoomToPaperOnUpdate(PlotSettings settings, bool zoom)
        {
        }

        public void SetPlotType(PlotSettings settings, PlotType plotType)
        {
            settings.PlotType = plotType;
        }
    }

    public static class SymbolUtilityServices
    {
        public static ObjectId GetBlockModelSpaceId(Database database)
        {
            return database.ModelSpaceId;
        }
    }

    /// <summary>
    /// 事务：对象直接在内存中修改，提交与放弃都不再复制
    /// </summary>
    public class Transaction : IDisposable
    {
        internal Transaction(TransactionManager manager)
        {
            Manager = manager;
        }

        internal TransactionManager Manager { get; }

        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            return GetObject(id, mode, false);
        }

        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
        {
            // mode is ignored and nothing tracks opened objects, so every object is writable; the
            // host rejects changes to an object opened for read.
            if (id.IsNull)
            {
                throw new Runtime.Exception("eNullObjectId");
            }
            DBObject dbObject = id.Database.Find(id);
            if (dbObject.IsErased && !openErased)
            {
                throw new Runtime.Exception("eWasErased");
            }
            return dbObject;
        }

        public void AddNewlyCreatedDBObject(DBObject dbObject, bool add)
        {
        }

        public void Commit()
        {
        }

        public void Abort()
        {
        }

        public void Dispose()
        {
            // TopTransaction is cleared even while an outer transaction is open, and an
            // uncommitted transaction is not aborted; the host makes the outer one top again and
            // aborts on Dispose without Commit.
            Manager.TopTransaction = null;
        }
    }

    public class TransactionManager
    {
        public Transaction TopTransaction { get; internal set; }

        public Transaction StartTransaction()
        {
            TopTransaction = new Transaction(this);
            return TopTransaction;
        }
    }

    /// <summary>
    /// 图形数据库
    /// </summary>
    public class Database : IDisposable
    {
        private readonly Dictionary<long, DBObject> objects = new Dictionary<long, DBObject>();
        private long nextHandle = 1;

        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            // Both flags are ignored and the tables, layer 0, model space and its layout are
            // always built; the host builds a default drawing only when buildDefaultDrawing is
            // true.
            TransactionManager = new TransactionManager();
            BlockTableId = Add(new BlockTable());
            LayerTableId = Add(new LayerTable());
            NamedObjectsDictionaryId = Add(new DBDictionary());
            LayerTable layers = (LayerTable)Find(LayerTableId);
            layers.Add(new LayerTableRecord { Name = "0" });
            BlockTable blocks = (BlockTable)Find(BlockTableId);
            ModelSpaceId = blocks.Add(new BlockTableRecord { Name = BlockTableRecord.ModelSpace });
            Layout model = new Layout(true) { LayoutName = "Model", BlockTableRecordId = ModelSpaceId };
            ((BlockTableRecord)Find(ModelSpaceId)).LayoutId = Add(model);
            nextHandle = 0x20;
        }

        public ObjectId BlockTableId { get; }
        public ObjectId LayerTableId { get; }
        public ObjectId NamedObjectsDictionaryId { get; }
        /// <summary>
        /// Always model space here; the host returns the paper space block when a layout is
        /// current.
        /// </summary>
        public ObjectId CurrentSpaceId => ModelSpaceId;
        internal ObjectId ModelSpaceId { get; }
        public TransactionManager TransactionManager { get; }
        public string Filename { get; internal set; } = "";

        internal ObjectId Add(DBObject dbObject)
        {
            return Add(dbObject, 0);
        }

        internal ObjectId Add(DBObject dbObject, long handle)
        {
            if (handle <= 0 || objects.ContainsKey(handle))
            {
                handle = nextHandle;
            }
            nextHandle = Math.Max(nextHandle, handle + 1);
            ObjectId id = new ObjectId(this, handle);
            objects[handle] = dbObject;
            dbObject.ObjectId = id;
            return id;
        }

        internal void ReserveHandle(long handle)
        {
            nextHandle = Math.Max(nextHandle, handle + 1);
        }

        internal DBObject Find(ObjectId id)
        {
            DBObject dbObject;
            if (id.Database != this || !objects.TryGetValue(id.Handle, out dbObject))
            {
                throw new Runtime.Exception("eInvalidObjectId");
            }
            return dbObject;
        }

        /// <summary>
        /// 按句柄（十六进制）找对象
        /// </summary>
        public ObjectId GetObjectId(bool createIfNotFound, long handle, int identifier)
        {
            DBObject dbObject;
            // createIfNotFound and identifier are ignored and the handle is a plain long rather
            // than the host's Handle; a missing or erased object gives ObjectId.Null.
            return objects.TryGetValue(handle, out dbObject) && !dbObject.IsErased ? dbObject.ObjectId : ObjectId.Null;
        }

        /// <summary>
        /// 读入图形文件（主程序替身自己的JSON图形格式）
        /// </summary>
        public void ReadDwgFile(string fileName, FileShare shareMode, bool allowCPConversion, string password)
        {
            DrawingFile.Read(this, fileName);
            Filename = Path.GetFullPath(fileName);
        }

        public void SaveAs(string fileName, DwgVersion version)
        {
            DrawingFile.Write(this, fileName);
            Filename = Path.GetFullPath(fileName);
        }

        /// <summary>
        /// 把另一数据库的模型空间作为块定义插入本数据库，返回块表记录
        /// </summary>
        public ObjectId Insert(string blockName, Database source, bool preserveSourceDatabase)
        {
            return DrawingFile.CopyModelSpaceAsBlock(source, this, blockName);
        }

        public void Dispose()
        {
        }
    }
}
