// Plain stand-in of the ZWCAD host: its own drawing file, readable JSON in place of DWG.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZwSoft.ZwCAD.Geometry;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    /// <summary>
    /// 图形文件：{"layers":[...], "blocks":{"块名":[实体...]}, "model":[实体...]}
    /// </summary>
    internal static class DrawingFile
    {
        public static void Read(Database database, string fileName)
        {
            JObject file = JObject.Parse(File.ReadAllText(fileName));
            Load(database, file);
        }

        public static void Write(Database database, string fileName)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
            Directory.CreateDirectory(folder);
            File.WriteAllText(fileName, Save(database).ToString(Formatting.Indented));
        }

        /// <summary>
        /// 把源数据库模型空间复制为目标数据库中的块定义
        /// </summary>
        public static ObjectId CopyModelSpaceAsBlock(Database source, Database target, string blockName)
        {
            JObject file = Save(source);
            JObject blocks = (JObject)file["blocks"];
            blocks[blockName] = file["model"];
            file["model"] = new JArray();
            BlockTable table = (BlockTable)target.Find(target.BlockTableId);
            if (table.Has(blockName))
            {
                BlockTableRecord old = (BlockTableRecord)target.Find(table[blockName]);
                old.Entities.Clear();
            }
            foreach (JProperty block in blocks.Properties().ToList())
            {
                if (block.Name != blockName && table.Has(block.Name))
                {
                    block.Remove();
                }
            }
            Load(target, file);
            return table[blockName];
        }

        private static void Load(Database database, JObject file)
        {
            // 文件中写明的句柄先留出，其他对象的句柄从它们之后开始
            foreach (JToken handle in file.SelectTokens("$..handle"))
            {
                database.ReserveHandle(long.Parse((string)handle, NumberStyles.HexNumber));
            }
            LayerTable layers = (LayerTable)database.Find(database.LayerTableId);
            foreach (JToken layer in (JArray)file["layers"] ?? new JArray())
            {
                if (!layers.Has((string)layer))
                {
                    layers.Add(new LayerTableRecord { Name = (string)layer });
                }
            }
            BlockTable blocks = (BlockTable)database.Find(database.BlockTableId);
            JObject blockDefinitions = (JObject)file["blocks"] ?? new JObject();
            foreach (JProperty block in blockDefinitions.Properties())
            {
                if (!blocks.Has(block.Name))
                {
                    blocks.Add(new BlockTableRecord { Name = block.Name });
                }
            }
            foreach (JProperty block in blockDefinitions.Properties())
            {
                BlockTableRecord record = (BlockTableRecord)database.Find(blocks[block.Name]);
                foreach (JObject entity in (JArray)block.Value)
                {
                    ReadEntity(database, record, entity);
                }
            }
            BlockTableRecord model = (BlockTableRecord)database.Find(database.ModelSpaceId);
            foreach (JObject entity in (JArray)file["model"] ?? new JArray())
            {
                ReadEntity(database, model, entity);
            }
        }

        private static JObject Save(Database database)
        {
            JObject file = new JObject();
            LayerTable layers = (LayerTable)database.Find(database.LayerTableId);
            file["layers"] = new JArray(layers.Select(id => ((LayerTableRecord)database.Find(id)).Name));
            JObject blocks = new JObject();
            BlockTable table = (BlockTable)database.Find(database.BlockTableId);
            foreach (ObjectId id in table)
            {
                BlockTableRecord record = (BlockTableRecord)database.Find(id);
                // Every block whose name starts with "*" is left out of "blocks"; model space is
                // written separately under "model". Paper space and anonymous blocks therefore are
                // not saved, unlike a DWG file, which keeps them.
                if (!record.Name.StartsWith("*"))
                {
                    blocks[record.Name] = WriteEntities(database, record);
                }
            }
            file["blocks"] = blocks;
            file["model"] = WriteEntities(database, (BlockTableRecord)database.Find(database.ModelSpaceId));
            return file;
        }

        private static JArray WriteEntities(Database database, BlockTableRecord record)
        {
            return new JArray(record.Select(id => WriteEntity((Entity)database.Find(id))));
        }

        #region 实体

        private static Entity ReadEntity(Database database, BlockTableRecord owner, JObject json)
        {
            string type = (string)json["type"];
            Entity entity;
            switch (type)
            {
                case "Line":
                    entity = new Line(ReadPoint(json["start"]), ReadPoint(json["end"]));
                    break;
                case "Polyline":
                    Polyline polyline = new Polyline { Closed = (bool?)json["closed"] ?? false };
                    foreach (JToken point in (JArray)json["points"])
                    {
                        polyline.Vertices.Add(ReadPoint(point));
                    }
                    entity = polyline;
                    break;
                case "Text":
                case "AttributeDefinition":
                    DBText text = type == "Text" ? new DBText() : new AttributeDefinition { Tag = (string)json["tag"] ?? "" };
                    text.Position = ReadPoint(json["position"]);
                    text.Height = (double?)json["height"] ?? 2.5;
                    text.TextString = (string)json["text"] ?? "";
                    entity = text;
                    break;
                case "BlockReference":
                    BlockTable blocks = (BlockTable)database.Find(database.BlockTableId);
                    string name = (string)json["block"];
                    if (!blocks.Has(name))
                    {
                        throw new InvalidDataException("Block not defined: " + name);
                    }
                    entity = new BlockReference(ReadPoint(json["position"]), blocks[name])
                    {
                        ScaleFactor = (double?)json["scale"] ?? 1,
                        Rotation = (double?)json["rotation"] ?? 0
                    };
                    break;
                default:
                    throw new InvalidDataException("Unknown entity type: " + type);
            }
            entity.Layer = (string)json["layer"] ?? "0";
            long handle = json["handle"] == null ? 0 : long.Parse((string)json["handle"], NumberStyles.HexNumber);
            database.Add(entity, handle);
            entity.OwnerId = owner.ObjectId;
            owner.Entities.Add(entity.ObjectId);
            if (entity is BlockReference)
            {
                ReadAttributes(database, (BlockReference)entity, (JObject)json["attributes"] ?? new JObject());
            }
            ReadExtras(database, entity, json);
            return entity;
        }

        private static void ReadAttributes(Database database, BlockReference reference, JObject attributes)
        {
            BlockTableRecord record = (BlockTableRecord)database.Find(reference.BlockTableRecord);
            foreach (ObjectId id in record)
            {
                AttributeDefinition definition = database.Find(id) as AttributeDefinition;
                if (definition != null)
                {
                    AttributeReference attribute = new AttributeReference();
                    attribute.SetAttributeFromBlock(definition, reference.BlockTransform);
                    if (attributes[definition.Tag] != null)
                    {
                        attribute.TextString = (string)attributes[definition.Tag];
                    }
                    reference.AttributeCollection.AppendAttribute(attribute);
                }
            }
        }

        private static void ReadExtras(Database database, DBObject dbObject, JObject json)
        {
            foreach (JProperty app in ((JObject)json["xdata"] ?? new JObject()).Properties())
            {
                dbObject.XDataTable[app.Name] = app.Value.Type == JTokenType.Array ? app.Value.Select(v => (string)v).ToList() : new List<string> { (string)app.Value };
            }
            JObject dictionary = (JObject)json["dictionary"];
            if (dictionary == null)
            {
                return;
            }
            dbObject.CreateExtensionDictionary();
            DBDictionary extension = (DBDictionary)database.Find(dbObject.ExtensionDictionary);
            foreach (JProperty entry in dictionary.Properties())
            {
                DataTable table = new DataTable();
                foreach (JToken column in (JArray)entry.Value["columns"])
                {
                    table.AppendColumn(CellType.TextString, (string)column);
                }
                foreach (JArray row in (JArray)entry.Value["rows"])
                {
                    DataCellCollection cells = new DataCellCollection();
                    foreach (JToken value in row)
                    {
                        DataCell cell = new DataCell();
                        cell.SetString((string)value);
                        cells.Add(cell);
                    }
                    table.AppendRow(cells, false);
                }
                extension.SetAt(entry.Name, table);
            }
        }

        private static JObject WriteEntity(Entity entity)
        {
            JObject json = new JObject();
            json["handle"] = entity.ObjectId.Handle.ToString("X");
            json["type"] = entity is AttributeDefinition ? "AttributeDefinition" : entity is DBText ? "Text" : entity.GetType().Name;
            json["layer"] = entity.Layer;
            if (entity is Line)
            {
                json["start"] = WritePoint(((Line)entity).StartPoint);
                json["end"] = WritePoint(((Line)entity).EndPoint);
            }
            else if (entity is Polyline)
            {
                json["points"] = new JArray(((Polyline)entity).Vertices.Select(WritePoint));
                json["closed"] = ((Polyline)entity).Closed;
            }
            else if (entity is DBText)
            {
                if (entity is AttributeDefinition)
                {
                    json["tag"] = ((AttributeDefinition)entity).Tag;
                }
                json["position"] = WritePoint(((DBText)entity).Position);
                json["height"] = ((DBText)entity).Height;
                json["text"] = ((DBText)entity).TextString;
            }
            else if (entity is BlockReference)
            {
                BlockReference reference = (BlockReference)entity;
                json["block"] = reference.Name;
                json["position"] = WritePoint(reference.Position);
                json["scale"] = reference.ScaleFactor;
                json["rotation"] = reference.Rotation;
                JObject attributes = new JObject();
                foreach (ObjectId id in reference.AttributeCollection)
                {
                    AttributeReference attribute = (AttributeReference)entity.Database.Find(id);
                    attributes[attribute.Tag] = attribute.TextString;
                }
                json["attributes"] = attributes;
            }
            WriteExtras(entity, json);
            return json;
        }

        private static void WriteExtras(DBObject dbObject, JObject json)
        {
            if (dbObject.XDataTable.Count > 0)
            {
                json["xdata"] = JObject.FromObject(dbObject.XDataTable);
            }
            if (dbObject.ExtensionDictionary.IsNull)
            {
                return;
            }
            JObject dictionary = new JObject();
            foreach (KeyValuePair<string, ObjectId> entry in (DBDictionary)dbObject.Database.Find(dbObject.ExtensionDictionary))
            {
                DataTable table = dbObject.Database.Find(entry.Value) as DataTable;
                if (table != null && !table.IsErased)
                {
                    dictionary[entry.Key] = new JObject
                    {
                        ["type"] = "DataTable",
                        ["columns"] = new JArray(table.ColumnNames),
                        ["rows"] = new JArray(table.Rows.Select(row => new JArray(row.Select(cell => cell.ToString()))))
                    };
                }
            }
            json["dictionary"] = dictionary;
        }

        #endregion

        private static Point3d ReadPoint(JToken point)
        {
            if (point == null)
            {
                return new Point3d();
            }
            double[] values = point.Select(v => (double)v).ToArray();
            return new Point3d(values[0], values[1], values.Length > 2 ? values[2] : 0);
        }

        /// <summary>
        /// Only X and Y are written, so a point's Z is lost on save and reads back as 0. A DWG file
        /// keeps all three coordinates.
        /// </summary>
        private static JArray WritePoint(Point3d point)
        {
            return new JArray(point.X, point.Y);
        }
    }
}
