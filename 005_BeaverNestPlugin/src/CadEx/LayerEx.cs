/*
 * Creates a named layer with an ACI color inside one transaction and leaves an existing layer
 * untouched.
 */
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;

namespace Beaver.Core.CadEx
{
    /// <summary>
    /// 图层操作
    /// </summary>
    public static class LayerEx
    {
        /// <summary>
        /// 添加图层，已存在时不变
        /// </summary>
        /// <param name="db">图纸数据库</param>
        /// <param name="layerName">图层名</param>
        /// <param name="colorIndex">颜色索引号</param>
        public static void AddLayer(Database db, string layerName, short colorIndex)
        {
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                // An existing layer keeps its current color; colorIndex is used only for a new
                // one.
                if (!lt.Has(layerName))
                {
                    // The table was opened for read, so it must be upgraded before Add can write
                    // to it.
                    lt.UpgradeOpen();
                    LayerTableRecord ltr = new LayerTableRecord
                    {
                        Name = layerName,
                        Color = Color.FromColorIndex(ColorMethod.ByAci, colorIndex)
                    };
                    lt.Add(ltr);
                    // Registering the new record with the transaction makes the commit keep it.
                    tr.AddNewlyCreatedDBObject(ltr, true);
                }
                tr.Commit();
            }
        }
    }
}
