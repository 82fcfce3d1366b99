/*
 * The assembly-level ExtensionApplication attribute points ZWCAD at PowerPluginApplication, whose
 * Initialize attaches the tag-editing context menu when the plugin loads and whose Terminate
 * detaches it again.
 */
using ZwSoft.ZwCAD.Runtime;
using ZWCAD.Cylaria.PowerPlugin.SystemFunction.EditTag;

[assembly: ExtensionApplication(typeof(ZWCAD.Cylaria.PowerPlugin.PowerPluginApplication))]

namespace ZWCAD.Cylaria.PowerPlugin
{
    /// <summary>
    /// 插件启动类：ZWCAD加载插件时调用Initialize，退出时调用Terminate
    /// </summary>
    public class PowerPluginApplication : IExtensionApplication
    {
        /// <summary>
        /// 连接块参照的右键菜单
        /// </summary>
        public void Initialize()
        {
            EditTagContextMenu.Attach();
        }

        /// <summary>
        /// 去掉右键菜单
        /// </summary>
        public void Terminate()
        {
            EditTagContextMenu.Detach();
        }
    }
}
