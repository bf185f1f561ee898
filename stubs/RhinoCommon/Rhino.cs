// Stands in for Rhino's RhinoCommon: the application and its documents, with the command line on the console.
using System;
using System.Linq;

using Rhino.Commands;
using Rhino.DocObjects.Tables;

namespace Rhino
{
    /// <summary>
    /// The application: its command line reads standard input and writes standard output.
    /// </summary>
    public static class RhinoApp
    {
        public static void WriteLine(string message)
        {
            Console.WriteLine(message);
        }

        /// <summary>
        /// Runs the command of this English name, in any letter case, on the active document.
        /// </summary>
        public static bool RunScript(string script, bool echo)
        {
            if (echo)
                WriteLine("Command: " + script);
            var command = Command.Loaded.FirstOrDefault(c => string.Equals(c.EnglishName, script.Trim(), StringComparison.OrdinalIgnoreCase));
            if (command == null)
            {
                WriteLine("Unknown command: " + script);
                return false;
            }
            command.Run(RhinoDoc.ActiveDoc);
            return true;
        }
    }

    /// <summary>
    /// A document: the objects drawn and their layers.
    /// </summary>
    public class RhinoDoc
    {
        public static RhinoDoc ActiveDoc { get; set; }

        public static RhinoDoc Create(string modelTemplateFileName)
        {
            return new RhinoDoc();
        }

        public ObjectTable Objects { get; } = new ObjectTable();

        public LayerTable Layers { get; } = new LayerTable();
    }
}
