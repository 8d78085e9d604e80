// Stand-in for the CAD host's runtime API (Autodesk.AutoCAD.Runtime): what a plug-in implements and marks.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>
    /// A plug-in's entry: the host creates it on load and calls Initialize.
    /// </summary>
    public interface IExtensionApplication
    {
        void Initialize();

        void Terminate();
    }

    /// <summary>
    /// Marks a method as a command that the command line runs by its name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; }
    }
}
