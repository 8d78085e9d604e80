using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Beaver.Core.CadEx
{
    /// <summary>
    /// 当前图纸的命令行与数据库
    /// </summary>
    public class CadBase
    {
        /// <summary>
        /// 当前图纸的命令行
        /// </summary>
        public static Editor Editor => Application.DocumentManager.MdiActiveDocument.Editor;

        /// <summary>
        /// 当前图纸的数据库
        /// </summary>
        public static Database Database => Application.DocumentManager.MdiActiveDocument.Database;
    }
}
