// Stand-in for the CAD program itself (acad.exe), not rebuilt: it leaves the registry key that an
// installed AutoCAD 2021 leaves, loads the plug-in assemblies named on its command line, creates each
// IExtensionApplication and calls Initialize, then shows the host window.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.Runtime;
using Microsoft.Win32;

namespace Autodesk.AutoCAD
{
    static class Host
    {
        /// <summary>
        /// The loaded plug-ins' commands by name, with the object each runs on.
        /// </summary>
        internal static Dictionary<string, (MethodInfo Method, object Target)> Commands { get; } = new Dictionary<string, (MethodInfo, object)>(StringComparer.OrdinalIgnoreCase);

        [STAThread]
        static void Main(string[] args)
        {
            Registry.CurrentUser.CreateSubKey(@"Software\Autodesk\AutoCAD\R24.0\ACAD-4101:804").Close();
            System.Windows.Forms.Application.EnableVisualStyles();
            var window = new HostForm();
            foreach (string path in args)
            {
                var instances = new Dictionary<Type, object>();
                foreach (Type type in Assembly.LoadFrom(Path.GetFullPath(path)).GetExportedTypes().Where(t => !t.IsAbstract))
                {
                    if (typeof(IExtensionApplication).IsAssignableFrom(type))
                    {
                        instances[type] = Activator.CreateInstance(type);
                        ((IExtensionApplication)instances[type]).Initialize();
                    }
                    foreach (MethodInfo method in type.GetMethods())
                    {
                        var command = method.GetCustomAttribute<CommandMethodAttribute>();
                        if (command == null) continue;
                        if (!method.IsStatic && !instances.ContainsKey(type)) instances[type] = Activator.CreateInstance(type);
                        Commands[command.GlobalName] = (method, method.IsStatic ? null : instances[type]);
                    }
                }
            }
            System.Windows.Forms.Application.Run(window);
        }

        /// <summary>
        /// Runs a command line: a plug-in's command, else "unknown command".
        /// </summary>
        internal static void RunCommand(string line)
        {
            string name = line.Trim();
            if (name.Length == 0) return;
            if (Commands.TryGetValue(name, out var command))
                command.Method.Invoke(command.Target, null);
            else
                ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("unknown command: " + name);
        }
    }
}
