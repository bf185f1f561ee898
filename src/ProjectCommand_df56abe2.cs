using System;
using System.Runtime.InteropServices;

using Rhino;
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;

using RhinoCodePlatform.Rhino3D.Projects.Plugin;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
    /// <summary>
    /// ScriptRunner style lets this command run other scripted commands while it is active.
    /// </summary>
    [CommandStyle(Style.ScriptRunner)]
    public class ProjectCommand_df56abe2 : Command
    {
        /// <summary>
        /// RunCode uses this value to pick the code to run, so changing it detaches the command.
        /// </summary>
        public Guid CommandId { get; } = new Guid("df56abe2-550f-4289-8c38-3ade4157256e");

        public ProjectCommand_df56abe2()
        {
            // Rhino only creates one instance of each command class defined in a
            // plug-in, so it is safe to store a refence in a static property.
            Instance = this;
        }

        ///<summary>The only instance of this command.</summary>
        public static ProjectCommand_df56abe2 Instance
        {
            get;
            private set;
        }

        /// <summary>
        /// This is the name typed at the command line.
        /// </summary>
        public override string EnglishName => "GevellijnTekenen";

        protected override string CommandContextHelpUrl => "";

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            // Initialize runs on every call before RunCode, so the runner is ready whichever
            // command comes first.
            ProjectPlugin.Initialize();
            return ProjectPlugin.RunCode(this, CommandId, doc, mode);
        }
    }
}
