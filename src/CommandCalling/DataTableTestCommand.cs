/*
 * Defines the DTCS command, which builds an in-memory DataTable of nine text columns and three
 * identical rows and shows its size. It then asks the user to pick an entity and stores the table
 * in that entity's extension dictionary under the key DataTableTest. The table is filled
 * completely before any database work, so the only database step is one transaction. That
 * transaction opens the picked object for write, creates its extension dictionary if missing, and
 * adds the table as a new object. DTCS1 reads the table back by the same key, so the key string
 * must match in both commands. Any exception is caught and its full text shown in a message box.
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
    /// 将一个DataTable加入到DBDictionary中
    /// </summary>
    public class DataTableTestCommand {
        /// <summary>
        /// Registered as the DTCS command; static and without arguments, it gets all its input from
        /// the entity pick.
        /// </summary>
        [ CommandMethod( "DTCS" ) ]
        public static void DTCS() {
            try {
                // The table exists only in memory until the transaction below adds it to the
                // database.
                DataTable myDataTable = new DataTable();
                // Nine TextString columns; their order fixes the order cells must take in each
                // row, so a row's first cell lands in my_m_id and its ninth in my_m_category.
                myDataTable.AppendColumn( CellType.TextString , "my_m_id" );
                myDataTable.AppendColumn( CellType.TextString , "my_m_code" );
                myDataTable.AppendColumn( CellType.TextString , "my_m_name" );
                myDataTable.AppendColumn( CellType.TextString , "my_m_desc" );
                myDataTable.AppendColumn( CellType.TextString , "my_m_extend_code" );
                myDataTable.AppendColumn( CellType.TextString , "my_m_extend_desc" );
                myDataTable.AppendColumn( CellType.TextString , "my_m_unit_name" );
                myDataTable.AppendColumn( CellType.TextString , "my_m_remark" );
                myDataTable.AppendColumn( CellType.TextString , "my_m_category" );
                // Row one: nine cells, one per column, each holding text to match the TextString
                // column type; adding a column means adding a cell at the same position in all
                // three rows.
                DataCellCollection tempDataCollection1 = new DataCellCollection();
                DataCell tempDataCell11 = new DataCell();
                DataCell tempDataCell12 = new DataCell();
                DataCell tempDataCell13 = new DataCell();
                DataCell tempDataCell14 = new DataCell();
                DataCell tempDataCell15 = new DataCell();
                DataCell tempDataCell16 = new DataCell();
                DataCell tempDataCell17 = new DataCell();
                DataCell tempDataCell18 = new DataCell();
                DataCell tempDataCell19 = new DataCell();
                // The values are the column names with a different prefix, set in the same order
                // as the columns.
                tempDataCell11.SetString( "dcCad_m_id" );
                tempDataCell12.SetString( "dcCad_m_code" );
                tempDataCell13.SetString( "dcCad_m_name" );
                tempDataCell14.SetString( "dcCad_m_desc" );
                tempDataCell15.SetString( "dcCad_m_extend_code" );
                tempDataCell16.SetString( "dcCad_m_extend_desc" );
                tempDataCell17.SetString( "dcCad_m_unit_name" );
                tempDataCell18.SetString( "dcCad_m_remark" );
                tempDataCell19.SetString( "dcCad_m_category" );
                // The order of Add calls, not the variable's digit, decides which column a cell
                // fills.
                tempDataCollection1.Add( tempDataCell11 );
                tempDataCollection1.Add( tempDataCell12 );
                tempDataCollection1.Add( tempDataCell13 );
                tempDataCollection1.Add( tempDataCell14 );
                tempDataCollection1.Add( tempDataCell15 );
                tempDataCollection1.Add( tempDataCell16 );
                tempDataCollection1.Add( tempDataCell17 );
                tempDataCollection1.Add( tempDataCell18 );
                tempDataCollection1.Add( tempDataCell19 );
                // Row two repeats row one's values exactly; nothing here checks rows for
                // duplicates.
                DataCellCollection tempDataCollection2 = new DataCellCollection();
                DataCell tempDataCell21 = new DataCell();
                DataCell tempDataCell22 = new DataCell();
                DataCell tempDataCell23 = new DataCell();
                DataCell tempDataCell24 = new DataCell();
                DataCell tempDataCell25 = new DataCell();
                DataCell tempDataCell26 = new DataCell();
                DataCell tempDataCell27 = new DataCell();
                DataCell tempDataCell28 = new DataCell();
                DataCell tempDataCell29 = new DataCell();
                tempDataCell21.SetString( "dcCad_m_id" );
                tempDataCell22.SetString( "dcCad_m_code" );
                tempDataCell23.SetString( "dcCad_m_name" );
                tempDataCell24.SetString( "dcCad_m_desc" );
                tempDataCell25.SetString( "dcCad_m_extend_code" );
                tempDataCell26.SetString( "dcCad_m_extend_desc" );
                tempDataCell27.SetString( "dcCad_m_unit_name" );
                tempDataCell28.SetString( "dcCad_m_remark" );
                tempDataCell29.SetString( "dcCad_m_category" );
                tempDataCollection2.Add( tempDataCell21 );
                tempDataCollection2.Add( tempDataCell22 );
                tempDataCollection2.Add( tempDataCell23 );
                tempDataCollection2.Add( tempDataCell24 );
                tempDataCollection2.Add( tempDataCell25 );
                tempDataCollection2.Add( tempDataCell26 );
                tempDataCollection2.Add( tempDataCell27 );
                tempDataCollection2.Add( tempDataCell28 );
                tempDataCollection2.Add( tempDataCell29 );
                // Row three, again the same nine values.
                DataCellCollection tempDataCollection3 = new DataCellCollection();
                DataCell tempDataCell31 = new DataCell();
                DataCell tempDataCell32 = new DataCell();
                DataCell tempDataCell33 = new DataCell();
                DataCell tempDataCell34 = new DataCell();
                DataCell tempDataCell35 = new DataCell();
                DataCell tempDataCell36 = new DataCell();
                DataCell tempDataCell37 = new DataCell();
                DataCell tempDataCell38 = new DataCell();
                DataCell tempDataCell39 = new DataCell();
                tempDataCell31.SetString( "dcCad_m_id" );
                tempDataCell32.SetString( "dcCad_m_code" );
                tempDataCell33.SetString( "dcCad_m_name" );
                tempDataCell34.SetString( "dcCad_m_desc" );
                tempDataCell35.SetString( "dcCad_m_extend_code" );
                tempDataCell36.SetString( "dcCad_m_extend_desc" );
                tempDataCell37.SetString( "dcCad_m_unit_name" );
                tempDataCell38.SetString( "dcCad_m_remark" );
                tempDataCell39.SetString( "dcCad_m_category" );
                tempDataCollection3.Add( tempDataCell31 );
                tempDataCollection3.Add( tempDataCell32 );
                tempDataCollection3.Add( tempDataCell33 );
                tempDataCollection3.Add( tempDataCell34 );
                tempDataCollection3.Add( tempDataCell35 );
                tempDataCollection3.Add( tempDataCell36 );
                tempDataCollection3.Add( tempDataCell37 );
                tempDataCollection3.Add( tempDataCell38 );
                tempDataCollection3.Add( tempDataCell39 );
                // Rows are appended in order one, two, three, each collection holding nine cells
                // to match the nine columns.
                myDataTable.AppendRow( tempDataCollection1 , true );
                myDataTable.AppendRow( tempDataCollection2 , true );
                myDataTable.AppendRow( tempDataCollection3 , true );
                // Shows rows×columns before any pick; for this code it reads 3×9.
                MessageBox.Show( myDataTable.NumRows.ToString() + "×" + myDataTable.NumColumns.ToString() );
                // 获取当前文档
                Document doc = Application.DocumentManager.MdiActiveDocument;
                // 文档数据库
                ZwSoft.ZwCAD.DatabaseServices.Database docDB = doc.Database;
                // 编辑器
                Editor edit = doc.Editor;

                // The table is built before the entity is picked. If the pick is cancelled, the
                // table is disposed without being added to the database.
                PromptEntityResult getResult = edit.GetEntity( "请选择一个实体" );
                if(getResult.Status != PromptStatus.OK) {
                    myDataTable.Dispose();
                    MessageBox.Show( "选取实体出错！" );
                    return;
                }

                // All writes happen in this one transaction; if a step throws, the using block
                // ends it without Commit, so no dictionary or table change is kept.
                using(Transaction trans = docDB.TransactionManager.StartTransaction()) {
                    // Opened for write because creating an extension dictionary changes the owning
                    // object.
                    DBObject dbObject = trans.GetObject( getResult.ObjectId , OpenMode.ForWrite );
                    // An entity may not have an extension dictionary yet; creating one here gives
                    // the next step an id to open.
                    if(dbObject.ExtensionDictionary.IsNull) {
                        dbObject.CreateExtensionDictionary();
                    }
                    // Opened for write so a new entry can be set; the as-cast yields null instead
                    // of throwing if the object is not a DBDictionary.
                    DBDictionary myDictionary = trans.GetObject( dbObject.ExtensionDictionary , OpenMode.ForWrite ) as DBDictionary;
                    if(myDictionary != null) {
                        // Stores the table under DataTableTest, the key DTCS1 looks up; SetAt
                        // gives the table its owner in the database before it is handed to the
                        // transaction.
                        myDictionary.SetAt( "DataTableTest" , myDataTable );
                        // Registers the new table with the transaction so Commit writes it.
                        trans.AddNewlyCreatedDBObject( myDataTable , true );
                    }
                    // Commit keeps the new entry and, if one was made, the new extension
                    // dictionary.
                    trans.Commit();
                }
            } catch(System.Exception ex) {
                // Shows the full exception text, stack trace included, and the command ends.
                MessageBox.Show( ex.ToString() );
            }
        }

    }
}
