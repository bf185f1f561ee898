/*
 * Each test types lines into Program.Main through a replaced standard input, throws away what it
 * prints, and then reads the objects of the document that Main made active. Main creates a new
 * document on each call, so every call to Type starts from an empty document.
 */
using System;
using System.IO;
using System.Linq;

using Rhino;
using Rhino.Commands;
using Xunit;

using RhinoCodePlatform.Rhino3D.Projects.Plugin;

namespace Tests
{
    /// <summary>
    /// Types commands and their input into the example, as a user would at Rhino's command line.
    /// </summary>
    public class CommandTests
    {
        /// <summary>
        /// Runs the typed lines; returns the document's objects as "layer: points".
        /// </summary>
        static string[] Type(params string[] lines)
        {
            // After the last line, the end of input ends Main's loop, and a prompt still waiting
            // treats it as Escape.
            Console.SetIn(new StringReader(string.Join("\n", lines) + "\n"));
            Console.SetOut(new StringWriter());
            Example.Program.Main();
            var doc = RhinoDoc.ActiveDoc;
            return doc.Objects.Select(o => $"{doc.Layers[o.Attributes.LayerIndex].Name}: {o.Geometry}").ToArray();
        }

        [Theory]
        [InlineData("GevellijnTekenen", "Gevellijn")]
        [InlineData("GOContourTekenen", "GO contour")]
        [InlineData("RuimteTekenen", "Ruimte")]
        [InlineData("AlgemeneRuimteTekenen", "Algemene ruimte")]
        [InlineData("ZoneTekenen", "Zone")]
        [InlineData("SparingTekenen", "Sparing")]
        public void ContourCommandDrawsClosedContourOnItsLayer(string command, string layer)
        {
            // Enter after three corners closes the contour by repeating the first point.
            Assert.Equal(new[] { layer + ": 0,0,0 4,0,0 4,3,0 0,0,0" }, Type(command, "0,0", "4,0", "4,3", ""));
        }

        [Fact]
        public void WallIsRectangleOfItsThicknessAroundItsLine()
        {
            // The side vector (0,4,0) is scaled by 0.2/2/4, giving (0,0.1,0) on each side of the
            // line.
            Assert.Equal(new[] { "Wand: 0,0.1,0 4,0.1,0 4,-0.1,0 0,-0.1,0 0,0.1,0" }, Type("WandTekenen", "0,0", "4,0", "0.2"));
        }

        [Fact]
        public void DoorIsOpenLeafAndSwingAroundHinge()
        {
            // Leaf (0,2) is closed (2,0) turned; the arc's middle is 1+2·√0.5≈2.414214.
            Assert.Equal(new[] { "Deur: 1,1,0 1,3,0", "Deur: 3,1,0 2.414214,2.414214,0 1,3,0" }, Type("DeurPlaatsen", "1,1", "3,1"));
        }

        [Fact]
        public void MistakesAndEscapeAddNothing()
        {
            // Two corners are too few, so the command fails.
            Assert.Empty(Type("RuimteTekenen", "0,0", "4,0", ""));
            // The end of input at the fourth-corner prompt cancels the command.
            Assert.Empty(Type("RuimteTekenen", "0,0", "4,0", "4,3"));
            // Matching points leave the wall with no length.
            Assert.Empty(Type("WandTekenen", "2,2", "2,2", "0.2"));
        }

        [Fact]
        public void SecondDrawingReusesItsLayer()
        {
            // The lower-case name still finds the command, and FindName returns the existing Zone
            // layer.
            Type("ZoneTekenen", "0,0", "4,0", "4,3", "", "zonetekenen", "5,0", "9,0", "9,3", "");
            var layers = RhinoDoc.ActiveDoc.Objects.Select(o => o.Attributes.LayerIndex);
            Assert.Equal(new[] { 0, 0 }, layers);
        }

        [Fact]
        public void RunCodeFailsForIdWithNoCode()
        {
            // Without Initialize, RunCode would have no table to look up.
            ProjectPlugin.Initialize();
            Assert.Equal(Result.Failure, ProjectPlugin.RunCode(new ProjectCommand_f3b4964e(), Guid.NewGuid(), RhinoDoc.Create(null), RunMode.Interactive));
        }
    }
}
