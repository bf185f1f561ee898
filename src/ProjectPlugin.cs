using System;
using System.Collections.Generic;

using Rhino;
using Rhino.Commands;
using Rhino.PlugIns;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
    /// <summary>
    /// The plug-in: runs the code of each command, found by the command's CommandId.
    /// </summary>
    public class ProjectPlugin : PlugIn
    {
        static Dictionary<Guid, Func<RhinoDoc, Result>> s_code;

        /// <summary>
        /// Fills, once, the table from each CommandId to the code of its command.
        /// </summary>
        public static void Initialize()
        {
            if (s_code != null)
                return;
            s_code = new Dictionary<Guid, Func<RhinoDoc, Result>>
            {
                [new Guid("df56abe2-550f-4289-8c38-3ade4157256e")] = doc => ProjectScripts.DrawContour(doc, "Gevellijn"),
                [new Guid("02e9c695-1cd4-47c9-a89e-60cbb77965b2")] = doc => ProjectScripts.DrawContour(doc, "GO contour"),
                [new Guid("7ec8c948-91da-475a-b967-3b0171101ba9")] = doc => ProjectScripts.DrawContour(doc, "Ruimte"),
                [new Guid("e8348cfa-99c0-41b2-8bd0-7ace2a04c618")] = doc => ProjectScripts.DrawContour(doc, "Algemene ruimte"),
                [new Guid("f3b4964e-6aa4-40b6-a440-3dd21e23002d")] = doc => ProjectScripts.DrawContour(doc, "Zone"),
                [new Guid("5a090340-11a2-45fa-a7ca-a6cb2429922c")] = doc => ProjectScripts.DrawContour(doc, "Sparing"),
                [new Guid("7e5b8a62-e0e9-4294-aaa4-180f5e903753")] = ProjectScripts.DrawWall,
                [new Guid("0094e532-0ecf-459b-bf1e-9c59cda65ff0")] = ProjectScripts.PlaceDoor,
            };
        }

        /// <summary>
        /// Runs the code for <paramref name="id"/> on the document; an id with no code fails.
        /// </summary>
        public static Result RunCode(Command command, Guid id, RhinoDoc doc, RunMode mode)
        {
            if (!s_code.TryGetValue(id, out var code))
            {
                RhinoApp.WriteLine($"{command.EnglishName}: geen code voor deze opdracht ({id}).");
                return Result.Failure;
            }
            return code(doc);
        }
    }
}
