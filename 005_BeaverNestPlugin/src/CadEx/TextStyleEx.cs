/*
 * Extension on Database that returns the id of a text style. When the name is not yet in the
 * table, it first creates the style with the given height, all in one transaction.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace Beaver.Core.CadEx
{
    /// <summary>
    /// 文字样式操作
    /// </summary>
    public static class TextStyleEx
    {
        /// <summary>
        /// 添加文字样式，已存在时取已有的
        /// </summary>
        /// <param name="db">图纸数据库</param>
        /// <param name="styleName">样式名</param>
        /// <param name="textHeight">文字高度</param>
        /// <returns>文字样式ID</returns>
        public static ObjectId AddTextStyle(this Database db, string styleName, double textHeight)
        {
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                TextStyleTable tst = (TextStyleTable)tr.GetObject(db.TextStyleTableId, OpenMode.ForRead);
                ObjectId id;
                if (tst.Has(styleName))
                {
                    // An existing style is returned as it is; its height is not changed to
                    // textHeight.
                    id = tst[styleName];
                }
                else
                {
                    tst.UpgradeOpen();
                    TextStyleTableRecord tstr = new TextStyleTableRecord
                    {
                        Name = styleName,
                        TextSize = textHeight
                    };
                    // Add hands back the new record's id, which is returned after the commit.
                    id = tst.Add(tstr);
                    tr.AddNewlyCreatedDBObject(tstr, true);
                }
                tr.Commit();
                return id;
            }
        }
    }
}
