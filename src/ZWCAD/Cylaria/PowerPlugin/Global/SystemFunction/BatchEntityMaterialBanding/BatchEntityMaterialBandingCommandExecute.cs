/*
 * Binds one chosen material to every selected entity: the user picks entities, then a row in the
 * material dialog, and each entity's extension dictionary gets a one-row CAD data table built from
 * that row under a fixed key. All writes happen in one transaction, and any exception is caught
 * and shown as a warning.
 */
using System.Data;
using System.Windows.Forms;
using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.BatchEntityMaterialBanding
{
    /// <summary>
    /// 批量绑定材料：把选中的一种材料存入每个选中实体的扩展字典
    /// </summary>
    public class BatchEntityMaterialBandingCommandExecute
    {
        /// <summary>
        /// 取先选的选择集或提示选择，选择材料后绑定到这些实体
        /// </summary>
        public static void ToAutoCad()
        {
            try
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                ZwSoft.ZwCAD.DatabaseServices.Database db = doc.Database;
                Editor ed = doc.Editor;

                //  选择实体.
                PromptSelectionResult prSelRes = ed.GetSelection();
                if (prSelRes.Status != PromptStatus.OK)
                {
                    InformationForm.Show("没有选择实体，请重新选取！");
                    return;
                }

                //  选择材料.
                MaterialSelectForm form = new MaterialSelectForm();
                DialogResult dialogResult = Application.ShowModalDialog(System.IntPtr.Zero, form, false);
                // The row is read before Dispose, because SelectedMaterial takes it from the
                // dialog's grid.
                DataRow material = form.SelectedMaterial;
                form.Dispose();
                if (dialogResult != DialogResult.OK || material == null)
                {
                    InformationForm.Show("没有选择材料！");
                    return;
                }

                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    foreach (ObjectId id in prSelRes.Value.GetObjectIds())
                    {
                        // Opened for write because an extension dictionary may have to be created
                        // on it.
                        DBObject dbObject = trans.GetObject(id, OpenMode.ForWrite);
                        if (dbObject.ExtensionDictionary.IsNull)
                        {
                            dbObject.CreateExtensionDictionary();
                        }
                        DBDictionary dictionary = (DBDictionary)trans.GetObject(dbObject.ExtensionDictionary, OpenMode.ForWrite);
                        // A new table is built for each entity, since one database object can have
                        // only one owning dictionary.
                        ZwSoft.ZwCAD.DatabaseServices.DataTable materialDataTable = MaterialData.ToCadDataTable(material);
                        // The key is the same on every entity, so binding again stores the new
                        // table under the key already in use.
                        dictionary.SetAt(MaterialData.DataTableKey, materialDataTable);
                        trans.AddNewlyCreatedDBObject(materialDataTable, true);
                    }
                    // Nothing is saved if an exception is thrown before Commit, because the
                    // transaction is then disposed without being committed.
                    trans.Commit();
                }
            }
            catch (System.Exception ex)
            {
                WarningForm.Show("批量绑定材料出错!\n" + ex.Message);
            }
        }
    }
}
