// Stands in for Rhino's RhinoCommon: commands and plug-ins.
using System;
using System.Collections.Generic;

namespace Rhino.Commands
{
    public enum Result
    {
        Success,
        Cancel,
        Failure,
    }

    public enum RunMode
    {
        Interactive,
    }

    public enum Style
    {
        ScriptRunner,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CommandStyleAttribute : Attribute
    {
        public CommandStyleAttribute(Style styles)
        {
        }
    }

    /// <summary>
    /// A command typed at the command line; each one created is loaded.
    /// </summary>
    public abstract class Command
    {
        internal static readonly List<Command> Loaded = new List<Command>();

        protected Command()
        {
            Loaded.Add(this);
        }

        public abstract string EnglishName { get; }

        protected virtual string CommandContextHelpUrl => "";

        protected abstract Result RunCommand(RhinoDoc doc, RunMode mode);

        internal Result Run(RhinoDoc doc)
        {
            return RunCommand(doc, RunMode.Interactive);
        }
    }
}

namespace Rhino.PlugIns
{
    public abstract class PlugIn
    {
    }
}
