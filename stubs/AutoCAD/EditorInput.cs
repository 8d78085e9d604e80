// Stand-in for the CAD host's command line (Autodesk.AutoCAD.EditorInput.Editor).
using System;

namespace Autodesk.AutoCAD.EditorInput
{
    /// <summary>
    /// The drawing's command line: messages go to the host window and to standard output.
    /// </summary>
    public class Editor
    {
        internal event Action<string> Written;

        public void WriteMessage(string message)
        {
            Console.WriteLine(message);
            Written?.Invoke(message);
        }
    }
}
