using System;
using System.Linq;

using Rhino;
using Rhino.Commands;

using RhinoCodePlatform.Rhino3D.Projects.Plugin;

namespace Example
{
    /// <summary>
    /// Does Rhino's part: loads the plug-in's commands, runs the commands typed on standard input
    /// on a new document, and at the end of input lists the document's objects.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            foreach (var type in typeof(ProjectPlugin).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Command))))
                Activator.CreateInstance(type);
            var doc = RhinoDoc.ActiveDoc = RhinoDoc.Create(null);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() != "")
                    RhinoApp.RunScript(line, true);
            }
            foreach (var obj in doc.Objects)
                Console.WriteLine($"{doc.Layers[obj.Attributes.LayerIndex].Name}: {obj.Geometry}");
        }
    }
}
