/*
 * Places a company logo drawing on each given drawing frame and summary table reference.
 * AddLogoToDatabase loads the logo file as a block, erases logos placed earlier, makes sure the
 * logo layer exists and calls AddLogoToBlockReference for every reference inside one transaction.
 * Each new logo gets the same layer and xdata value, which is what the next run uses to find and
 * remove it.
 */
using System;
using System.IO;
using CKB.DotNet.ZwCAD.CSharpLib.CadEntity;
using CKB.DotNet.ZwCAD.CSharpLib.DwgFile;
using CKB.DotNet.ZwCAD.CSharpLib.Extention;
using CKB.DotNet.ZwCAD.CSharpLib.Symbol;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.Find;

namespace ZWCAD.Cylaria.PowerPlugin.Global.SystemFunction.CompanyLogo
{
    /// <summary>
    /// 公司LOGO：把选用公司的LOGO图形作为块插入到标准图框与材料汇总表的LOGO位置
    /// </summary>
    public class CompanyLogo
    {
        #region 常量

        /// <summary>
        /// LOGO所在的图层
        /// </summary>
        private const string LogoLayerName = "公司LOGO";

        /// <summary>
        /// LOGO的扩展数据CylariaXData的值
        /// </summary>
        private const string LogoXDataValue = "CompanyLogo";

        /// <summary>
        /// LOGO位置：标题栏右下角LOGO的插入点在块定义坐标中距图框（材料汇总表同样）右边与下边的距离
        /// </summary>
        private const double LogoOffsetFromRight = 35;
        private const double LogoOffsetFromBottom = 10;

        #endregion

        private readonly string companyLogoFolderPath;
        private readonly string companyLogoName;

        /// <summary>
        /// 公司LOGO
        /// </summary>
        /// <param name="companyLogoFolderPath">LOGO图形所在的文件夹</param>
        /// <param name="companyLogoName">公司名称（LOGO图形的文件名，不含扩展名）</param>
        public CompanyLogo(string companyLogoFolderPath, string companyLogoName)
        {
            this.companyLogoFolderPath = companyLogoFolderPath;
            this.companyLogoName = companyLogoName;
        }

        /// <summary>
        /// 给每个图框与材料汇总表加上LOGO；以前加上的LOGO先删除
        /// </summary>
        public void AddLogoToDatabase(Database db, ObjectIdCollection drawingFrameIds, ObjectIdCollection summaryTableIds)
        {
            // The file path is the folder plus the company name plus .dwg; for example the name X
            // gives X.dwg in that folder.
            ObjectId logoBlockId = AcadDwgFile.InsertDwgFileAsBlock(Path.Combine(companyLogoFolderPath, companyLogoName + ".dwg"), db);
            // Old logos are looked up before the transaction opens and erased first inside it, so
            // running again replaces logos instead of adding more.
            ObjectIdCollection oldLogoIds = FindBlockReferencesInDatabase.ByDatabase(db, LogoLayerName, LogoXDataValue);

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                AcadDelete.DeleteEntitysInDatabase(trans, db, oldLogoIds);
                AcadLayer.CreateNewLayer(trans, db, LogoLayerName);

                foreach (ObjectId id in drawingFrameIds)
                {
                    AddLogoToBlockReference(trans, db, logoBlockId, id);
                }
                foreach (ObjectId id in summaryTableIds)
                {
                    AddLogoToBlockReference(trans, db, logoBlockId, id);
                }

                trans.Commit();
            }
        }

        /// <summary>
        /// 在块参照的LOGO位置插入LOGO，随块参照缩放与旋转
        /// </summary>
        private void AddLogoToBlockReference(Transaction trans, Database db, ObjectId logoBlockId, ObjectId blockReferenceId)
        {
            BlockReference owner = (BlockReference)trans.GetObject(blockReferenceId, OpenMode.ForRead);

            //  块定义的右下角：块中各实体（属性定义除外）范围的最大X与最小Y
            double right = double.MinValue, bottom = double.MaxValue;
            // The corner is taken from the block definition, not the reference, so it is in block
            // coordinates and is mapped to world coordinates afterwards.
            foreach (ObjectId id in (BlockTableRecord)trans.GetObject(owner.BlockTableRecord, OpenMode.ForRead))
            {
                Entity entity = (Entity)trans.GetObject(id, OpenMode.ForRead);
                // Attribute definitions are left out of the extents; if nothing else is in the
                // block, right and bottom keep their starting values.
                if (!(entity is AttributeDefinition))
                {
                    Extents3d extents = entity.GeometricExtents;
                    right = Math.Max(right, extents.MaxPoint.X);
                    bottom = Math.Min(bottom, extents.MinPoint.Y);
                }
            }
            // Example: extents reaching X 420 and down to Y 0 put the logo at (385, 10) in block
            // coordinates.
            Point3d logoPositionInBlock = new Point3d(right - LogoOffsetFromRight, bottom + LogoOffsetFromBottom, 0);

            // BlockTransform carries the point through the reference's position, scale and
            // rotation, and the two copies below make the logo scale and turn the same way.
            BlockReference logo = new BlockReference(logoPositionInBlock.TransformBy(owner.BlockTransform), logoBlockId);
            logo.ScaleFactor = owner.ScaleFactor;
            logo.Rotation = owner.Rotation;
            logo.Layer = LogoLayerName;
            AcadXData.SetXData(trans, db, logo, "CylariaXData", LogoXDataValue);

            // The logo goes into the current space as a separate entity beside the reference, not
            // into the frame's block definition.
            AcadAddEntity.ToCurrentSpace(trans, db, logo);
        }
    }
}
