// Replacement of the maker's helper library CKB.DotNet.ZwCAD.CSharpLib.Block: block attributes.
using ZwSoft.ZwCAD.DatabaseServices;

namespace CKB.DotNet.ZwCAD.CSharpLib.Block
{
    /// <summary>
    /// 带属性的块
    /// </summary>
    public class AcadBlockWithAttributes
    {
        /// <summary>
        /// 块参照上标记为tag的属性值；没有该属性时为空
        /// </summary>
        public static string GetTagValue(Transaction trans, ObjectId blockReferenceId, string tag)
        {
            AttributeReference attribute = FindAttribute(trans, blockReferenceId, tag, OpenMode.ForRead);
            return attribute == null ? string.Empty : attribute.TextString;
        }

        /// <summary>
        /// 设置块参照上标记为tag的属性值
        /// </summary>
        public static void SetTagValue(Transaction trans, ObjectId blockReferenceId, string tag, string value)
        {
            AttributeReference attribute = FindAttribute(trans, blockReferenceId, tag, OpenMode.ForWrite);
            if (attribute != null)
            {
                attribute.TextString = value;
            }
        }

        /// <summary>
        /// 按块定义中的属性定义给块参照加上属性参照
        /// </summary>
        public static void AppendAttributeDefinitionToBlockReference(Transaction trans, BlockTableRecord blockTableRecord, BlockReference blockReference)
        {
            foreach (ObjectId id in blockTableRecord)
            {
                AttributeDefinition definition = trans.GetObject(id, OpenMode.ForRead) as AttributeDefinition;
                if (definition != null)
                {
                    AttributeReference attribute = new AttributeReference();
                    attribute.SetAttributeFromBlock(definition, blockReference.BlockTransform);
                    blockReference.AttributeCollection.AppendAttribute(attribute);
                    trans.AddNewlyCreatedDBObject(attribute, true);
                }
            }
        }

        private static AttributeReference FindAttribute(Transaction trans, ObjectId blockReferenceId, string tag, OpenMode mode)
        {
            BlockReference blockReference = trans.GetObject(blockReferenceId, OpenMode.ForRead) as BlockReference;
            if (blockReference == null)
            {
                return null;
            }
            foreach (ObjectId id in blockReference.AttributeCollection)
            {
                AttributeReference attribute = (AttributeReference)trans.GetObject(id, mode);
                if (attribute.Tag.ToUpper() == tag.ToUpper())
                {
                    return attribute;
                }
            }
            return null;
        }
    }
}
