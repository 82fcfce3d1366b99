/*
 * Defines the DTCS1 command, which reads back the table that DTCS stored and reports its size.
 * After the user picks an entity, a first read-only transaction follows the entity to its
 * extension dictionary and looks up the key DataTableTest, carrying only the found ObjectId out of
 * that transaction. A second transaction opens that id as a DataTable and shows rows×columns, or
 * shows a message when no table was found. Exceptions are shown in full in a message box.
 */
using System;
using System.Windows.Forms;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace CommandCalling {
    /// <summary>
    /// 从DBDictionary中reload一个DataTable
    /// </summary>
    public class DataTableTestCommand1 {
        [ CommandMethod( "DTCS1" ) ]
        public static void DTCS1() {
            try {
                // 获取当前文档
                Document doc = Application.DocumentManager.MdiActiveDocument;
                // 文档数据库
                ZwSoft.ZwCAD.DatabaseServices.Database docDB = doc.Database;
                // 编辑器
                Editor edit = doc.Editor;

                PromptEntityResult getResult = edit.GetEntity( "请选择一个实体" );
                // Any status other than OK, such as a cancelled pick, ends the command with an
                // error message before any transaction starts.
                if(getResult.Status != PromptStatus.OK) {
                    MessageBox.Show( "选取实体出错！" );
                    return;
                }

                // Stays Null unless every lookup step succeeds, which is how the second
                // transaction tells a missing table from a found one.
                ObjectId myDataTableId = ObjectId.Null;

                using(Transaction trans = docDB.TransactionManager.StartTransaction()) {
                    DBObject dbObject = trans.GetObject( getResult.ObjectId , OpenMode.ForRead );
                    if(dbObject != null) {
                        // An entity without an extension dictionary simply leaves the id Null.
                        if(!dbObject.ExtensionDictionary.IsNull) {
                            DBDictionary myDictionary = trans.GetObject( dbObject.ExtensionDictionary , OpenMode.ForRead ) as DBDictionary;
                            if(myDictionary != null) {
                                // Contains is checked first, so an absent key leaves the id Null
                                // rather than going through GetAt.
                                if(myDictionary.Contains( "DataTableTest" )) {
                                    myDataTableId = myDictionary.GetAt( "DataTableTest" );
                                }
                            }
                        }
                    }
                    // Nothing was changed; committing just ends the read transaction normally.
                    trans.Commit();
                }

                using(Transaction trans = docDB.TransactionManager.StartTransaction()) {
                    // A Null id gives null directly, and an id of some other object type gives
                    // null through the as-cast, so both get the same message.
                    DataTable myDataTable = myDataTableId.IsNull ? null : trans.GetObject( myDataTableId , OpenMode.ForRead ) as DataTable;
                    if(myDataTable == null) {
                        MessageBox.Show( "所选实体上没有DataTableTest表！" );
                        // Returning inside using ends the transaction without Commit; since it
                        // only read, nothing is lost.
                        return;
                    }
                    // For a table written by DTCS this reads 3×9.
                    MessageBox.Show( myDataTable.NumRows.ToString() + "×" + myDataTable.NumColumns.ToString() );

                    trans.Commit();
                }
            } catch(System.Exception ex) {
                MessageBox.Show( ex.ToString() );
            }
        }

    }
}
