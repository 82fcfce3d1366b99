// Plain stand-in of the ZWCAD host API (ZwSoft.ZwCAD.Windows): context-menu extensions.
using System;
using System.Collections.Generic;

namespace ZwSoft.ZwCAD.Windows
{
    /// <summary>
    /// 右键菜单扩展
    /// </summary>
    public class ContextMenuExtension
    {
        public MenuItemCollection MenuItems { get; } = new MenuItemCollection();
    }

    public class MenuItemCollection : List<MenuItem>
    {
    }

    /// <summary>
    /// 右键菜单项
    /// </summary>
    public class MenuItem
    {
        public MenuItem(string text)
        {
            Text = text;
        }

        public string Text { get; }

        public event EventHandler Click;

        /// <summary>
        /// 主程序在用户点击菜单项时调用
        /// </summary>
        public void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }
}
