// Plain stand-in of the ZWCAD host API (ZwSoft.ZwCAD.Runtime): commands, start class and runtime classes.
using System;
using System.Collections.Generic;

namespace ZwSoft.ZwCAD.Runtime
{
    /// <summary>
    /// Only two flags here; the ZWCAD enum has more, such as Transparent and Session.
    /// </summary>
    [Flags]
    public enum CommandFlags
    {
        Modal = 0,
        UsePickSet = 1
    }

    /// <summary>
    /// 命令行命令
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public CommandMethodAttribute(string globalName, CommandFlags flags) : this(globalName)
        {
            Flags = flags;
        }

        public string GlobalName { get; }
        public CommandFlags Flags { get; }
    }

    /// <summary>
    /// 插件加载与卸载时由主程序调用
    /// </summary>
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }

    /// <summary>
    /// 指明插件程序集的启动类
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class ExtensionApplicationAttribute : Attribute
    {
        public ExtensionApplicationAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; }
    }

    /// <summary>
    /// 运行时类
    /// </summary>
    public class RXClass
    {
        internal RXClass(Type type)
        {
            Type = type;
        }

        public Type Type { get; }
        public string Name => Type.Name;
    }

    public class RXObject
    {
        private static readonly Dictionary<Type, RXClass> classes = new Dictionary<Type, RXClass>();

        public static RXClass GetClass(Type type)
        {
            RXClass rxClass;
            if (!classes.TryGetValue(type, out rxClass))
            {
                rxClass = new RXClass(type);
                classes[type] = rxClass;
            }
            return rxClass;
        }
    }

    /// <summary>
    /// 主程序的错误
    /// </summary>
    public class Exception : System.Exception
    {
        public Exception(string message) : base(message)
        {
        }
    }
}
