/*
 * Test form with two buttons for trying plugin routines by hand. The first plots a fixed window of
 * the active drawing's model space to PDF, using the layout tied to model space, inside a
 * transaction. The second serializes a drawing-list header object to JSON and shows the text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Newtonsoft.Json;

using ZwSoft.ZwCAD.DatabaseServices;

using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;


using ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFOperateManager.PDFWaterMark;

namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.Test
{
    public class TestForm : Form
    {
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        /// <summary>
        /// 构造函数
        /// </summary>
        public TestForm()
        {
            InitializeComponent();        
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // The window corners are hard-coded. The rectangle they form is 2660.011 −
                // 2240.011 = 420 units wide and 921.366 − 624.366 = 297 units high.
                Global.SystemCommon.PDFPlotManager.PDFPlotWindow.PlotWindowInfo TempPlotWindowInfo = new Global.SystemCommon.PDFPlotManager.PDFPlotWindow.PlotWindowInfo();
                TempPlotWindowInfo.LeftBottomPoint3d = new ZwSoft.ZwCAD.Geometry.Point3d(2240.01101730219, 624.366229458601, 0);
                TempPlotWindowInfo.RightTopPoint3d = new ZwSoft.ZwCAD.Geometry.Point3d(2660.01101730219, 921.366229458601, 0);
                TempPlotWindowInfo.OutPutFolderPath = @"C:\Test";
                TempPlotWindowInfo.OutPutName = "test";

                // Works on whichever drawing is active at the moment the button is clicked.
                ZwSoft.ZwCAD.ApplicationServices.Document TempDocument = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                ZwSoft.ZwCAD.DatabaseServices.Database TempDatabase = TempDocument.Database;
                ZwSoft.ZwCAD.DatabaseServices.ObjectId TempObjectId = ZwSoft.ZwCAD.DatabaseServices.SymbolUtilityServices.GetBlockModelSpaceId(TempDatabase);
                using (Transaction TempTransaction = TempDatabase.TransactionManager.StartTransaction())
                {                   
                    // Model space is opened only for reading, to find its LayoutId. The Layout
                    // object is then read and passed to the PDF routine.
                    BlockTableRecord TempBlockTableRecord = (TempTransaction.GetObject(TempObjectId, OpenMode.ForRead)) as BlockTableRecord;
                    Layout TempLayout = (TempTransaction.GetObject(TempBlockTableRecord.LayoutId, OpenMode.ForRead)) as Layout;
                    Global.SystemCommon.PDFPlotManager.PDFPlotWindow.PlotWindow.ToPDF(TempDocument, TempLayout, TempPlotWindowInfo);
                    // Commit runs only after ToPDF returns. If anything throws, the using block
                    // disposes of the transaction without committing, and the catch shows the
                    // exception.
                    TempTransaction.Commit();
                }                        
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }         
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Global.SystemFunction.DrawingList.DrawingListHeaderObject  TempObject = new Global.SystemFunction.DrawingList.DrawingListHeaderObject();
            TempObject.JuanCeJianSuoHao = "123456789";

            // Newtonsoft.Json writes the object's public members into one JSON string, so the
            // message shows how the header object serializes with one field set.
            string my_TempStr = JsonConvert.SerializeObject(TempObject);
            MessageBox.Show(my_TempStr);       
        }

        #region 设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            button1 = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(175, 66);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(152, 51);
            button1.TabIndex = 0;
            button1.Text = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click);
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(407, 66);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(177, 51);
            button2.TabIndex = 1;
            button2.Text = "button2";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(button2_Click);
            // 
            // TestForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1217, 195);
            Controls.Add(button2);
            Controls.Add(button1);
            Name = "TestForm";
            Text = "TestForm";
            ResumeLayout(false);

        }

        #endregion
    }
}
