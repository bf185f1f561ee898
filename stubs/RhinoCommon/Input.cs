// Stands in for Rhino's RhinoCommon: getting points and numbers typed at the command line (standard input).
using System;
using System.Globalization;
using System.Linq;

using Rhino.Commands;
using Rhino.Geometry;

namespace Rhino.Input
{
    public enum GetResult
    {
        Cancel,
        Nothing,
        Point,
        Number,
    }

    public static class RhinoGet
    {
        public static Result GetNumber(string prompt, bool acceptNothing, ref double outputNumber)
        {
            double number = 0;
            var result = CommandLine.Get(prompt, acceptNothing, GetResult.Number, line => double.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out number));
            if (result == GetResult.Cancel)
                return Result.Cancel;
            if (result == GetResult.Number)
                outputNumber = number;
            return Result.Success;
        }
    }

    internal static class CommandLine
    {
        /// <summary>
        /// Prompts until a typed line is read by <paramref name="read"/>, then answers <paramref name="got"/>;
        /// an empty line is Enter (Nothing, or Cancel where nothing is not accepted), the end of input is Escape.
        /// </summary>
        internal static GetResult Get(string prompt, bool acceptNothing, GetResult got, Func<string, bool> read)
        {
            while (true)
            {
                RhinoApp.WriteLine(prompt);
                var line = Console.ReadLine()?.Trim();
                if (line == null)
                    return GetResult.Cancel;
                if (line == "")
                    return acceptNothing ? GetResult.Nothing : GetResult.Cancel;
                if (read(line))
                    return got;
                RhinoApp.WriteLine("Unknown input: " + line);
            }
        }
    }
}

namespace Rhino.Input.Custom
{
    /// <summary>
    /// Gets a point typed as x,y or x,y,z.
    /// </summary>
    public class GetPoint
    {
        string m_prompt = "";
        bool m_acceptNothing;
        Point3d m_point;

        public void SetCommandPrompt(string prompt)
        {
            m_prompt = prompt;
        }

        public void AcceptNothing(bool enable)
        {
            m_acceptNothing = enable;
        }

        public GetResult Get()
        {
            return CommandLine.Get(m_prompt, m_acceptNothing, GetResult.Point, line =>
            {
                var xyz = line.Split(',').Select(s => double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : double.NaN).ToArray();
                if (xyz.Length < 2 || xyz.Length > 3 || xyz.Any(double.IsNaN))
                    return false;
                m_point = new Point3d(xyz[0], xyz[1], xyz.Length == 3 ? xyz[2] : 0);
                return true;
            });
        }

        public Point3d Point()
        {
            return m_point;
        }
    }
}
