/*
 * Adds an item to the right-click menu of block references that runs the BJTQ command in the
 * active document when clicked. Attach must run before Detach, because Detach removes the
 * extension object stored by the last Attach.
 */
using System;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Windows;
using ZwSoft.ZwCAD.ApplicationServices;

namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.EditTag
{
    class EditTagContextMenu
    {
        static ContextMenuExtension cme;
        /// <summary>
        /// 将右键菜单连接到规定的类型   
        /// </summary>
        public static void Attach()
        {
            cme = new ContextMenuExtension();
            MenuItem mi = new MenuItem("编辑图签(Cylaria)");
            mi.Click += new EventHandler(OnMenuCommand);
            cme.MenuItems.Add(mi);
            RXClass rxc = RXObject.GetClass(typeof(BlockReference));
            Application.AddObjectContextMenuExtension(rxc, cme);
        }
        /// <summary>
        ///去掉图标和右键菜单的连接
        /// </summary>
        public static void Detach()
        {
            RXClass rxc = RXObject.GetClass(typeof(BlockReference));
            Application.RemoveObjectContextMenuExtension(rxc, cme);
        }
        /// <summary>
        /// 运行右键菜单对应的命令
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        static void OnMenuCommand(object o, EventArgs e)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            // The trailing space ends the command name like Enter, and the command text is not
            // echoed to the command line.
            doc.SendStringToExecute("_.BJTQ ", true, false, false);
        }
    }
}
