/*
 * Turns an array of values into a small XML document and back, for the request and reply of a web
 * service call. Write opens the given root element and hands each value to WriteValue, which
 * stores a type attribute and a text payload. Read loads the bytes, returns the root name through
 * its out parameter and rebuilds each Value child in order with ReadValue. The type tags written
 * in WriteValue and matched in ReadValue must stay in step, since a payload written by one is
 * parsed by the other.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke
{
    /// <summary>
    /// WebService的通信协议，服务端（stubs/WebService）也编译这个文件：
    /// 请求和应答都是一段XML，根节点是Arguments（参数）、Result（结果）或Error（错误信息），
    /// 每个Value子节点是一个值，type属性记下值的类型，所以DataTable的列类型、byte[]和DataSet在往返中保持不变
    /// </summary>
    internal static class WebServiceProtocol
    {
        #region 编码
        /// <summary>
        /// 把一组值写成协议的XML
        /// </summary>
        /// <param name="rootName">根节点名称：Arguments、Result或Error</param>
        /// <param name="values">要写的值</param>
        /// <returns>UTF-8编码的XML</returns>
        public static byte[] Write(string rootName, object[] values)
        {
            // The encoding without a byte order mark makes the returned bytes start directly with
            // the XML declaration.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            // 把\r写成字符引用，字符串中的换行原样保留
            settings.NewLineHandling = NewLineHandling.Entitize;
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    writer.WriteStartElement(rootName);
                    // A null array throws here; an empty one yields a root element with no Value
                    // children, which Read turns back into an empty array.
                    foreach (object value in values)
                    {
                        WriteValue(writer, value);
                    }
                    writer.WriteEndElement();
                }
                // ToArray runs after the inner using has disposed the writer, so everything it
                // buffered has been flushed into the stream.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// 写一个Value节点
        /// </summary>
        private static void WriteValue(XmlWriter writer, object value)
        {
            writer.WriteStartElement("Value");
            // Null and DBNull share one tag, so a DBNull sent through comes back as plain null.
            if (value == null || value is DBNull)
            {
                writer.WriteAttributeString("type", "Null");
            }
            else if (value is byte[])
            {
                byte[] bytes = (byte[])value;
                writer.WriteAttributeString("type", "Bytes");
                writer.WriteBase64(bytes, 0, bytes.Length);
            }
            else if (value is DataTable)
            {
                DataTable table = (DataTable)value;
                // The name is set on the caller's own table, so the change is still there after
                // the call.
                if (string.IsNullOrEmpty(table.TableName))
                {
                    // 没有表名的DataTable不能WriteXml
                    table.TableName = "Table";
                }
                writer.WriteAttributeString("type", "DataTable");
                using (StringWriter text = new StringWriter(CultureInfo.InvariantCulture))
                {
                    // The table's XML, schema included, is written as escaped text inside Value,
                    // so ReadValue gets it back whole from InnerText and can restore the column
                    // types.
                    table.WriteXml(text, XmlWriteMode.WriteSchema);
                    writer.WriteString(text.ToString());
                }
            }
            else if (value is DataSet)
            {
                writer.WriteAttributeString("type", "DataSet");
                using (StringWriter text = new StringWriter(CultureInfo.InvariantCulture))
                {
                    ((DataSet)value).WriteXml(text, XmlWriteMode.WriteSchema);
                    writer.WriteString(text.ToString());
                }
            }
            else
            {
                // string、int、bool等简单类型：类型全名加上不受区域影响的文本
                writer.WriteAttributeString("type", value.GetType().FullName);
                // For example the int 42 becomes type System.Int32 with text 42, and 1.5 is
                // written as 1.5 in every culture because both sides use the invariant culture.
                writer.WriteString(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            writer.WriteEndElement();
        }
        #endregion 编码

        #region 解码
        /// <summary>
        /// 读出协议XML中的一组值
        /// </summary>
        /// <param name="data">UTF-8编码的XML</param>
        /// <param name="rootName">根节点名称</param>
        /// <returns>读出的值</returns>
        public static object[] Read(byte[] data, out string rootName)
        {
            XmlDocument document = new XmlDocument();
            // 保留只有空格的字符串
            document.PreserveWhitespace = true;
            using (MemoryStream stream = new MemoryStream(data))
            {
                document.Load(stream);
            }
            rootName = document.DocumentElement.Name;
            // Only direct children named Value are read, in document order, so the array keeps the
            // order Write used.
            XmlNodeList valueNodes = document.DocumentElement.SelectNodes("Value");
            object[] values = new object[valueNodes.Count];
            for (int i = 0; i < valueNodes.Count; i++)
            {
                values[i] = ReadValue((XmlElement)valueNodes[i]);
            }
            return values;
        }

        /// <summary>
        /// 读一个Value节点
        /// </summary>
        private static object ReadValue(XmlElement element)
        {
            string typeName = element.GetAttribute("type");
            string text = element.InnerText;
            switch (typeName)
            {
                case "Null":
                    return null;
                case "Bytes":
                    return Convert.FromBase64String(text);
                case "DataTable":
                    DataTable table = new DataTable();
                    using (StringReader reader = new StringReader(text))
                    {
                        // DataTable.ReadXml relies on the inline schema written by WriteValue to
                        // rebuild the columns.
                        table.ReadXml(reader);
                    }
                    return table;
                case "DataSet":
                    DataSet dataSet = new DataSet();
                    using (StringReader reader = new StringReader(text))
                    {
                        dataSet.ReadXml(reader, XmlReadMode.ReadSchema);
                    }
                    return dataSet;
                default:
                    // A name without an assembly part resolves only against the calling assembly
                    // and mscorlib, so simple values are limited to such types; any other name
                    // throws here.
                    Type type = Type.GetType(typeName, true);
                    // ChangeType parses the invariant text back, so "True" becomes true and "1.5"
                    // becomes 1.5 for System.Double.
                    return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            }
        }
        #endregion 解码
    }
}
