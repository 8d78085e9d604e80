// Stand-in for the CAD host's application services (Autodesk.AutoCAD.ApplicationServices): one open drawing.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
    /// <summary>
    /// The running host: its COM-style application object and its drawings.
    /// </summary>
    public static class Application
    {
        public static object AcadApplication { get; } = new Interop.AcadApplication();

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
    }

    /// <summary>
    /// The open drawings; the stand-in holds one.
    /// </summary>
    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; } = new Document();
    }

    /// <summary>
    /// A drawing with its command line and its database.
    /// </summary>
    public class Document
    {
        public Editor Editor { get; } = new Editor();

        public Database Database { get; } = new Database();
    }
}
