using System;

using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
    /// <summary>
    /// The code of the plug-in's commands, each drawing one part of a floor plan on its own layer.
    /// </summary>
    public static class ProjectScripts
    {
        /// <summary>
        /// Picks corner points until Enter and adds them as a closed polyline on the layer.
        /// </summary>
        public static Result DrawContour(RhinoDoc doc, string layerName)
        {
            var contour = new Polyline();
            var getPoint = new GetPoint();
            getPoint.AcceptNothing(true);
            while (true)
            {
                getPoint.SetCommandPrompt($"Hoekpunt {contour.Count + 1} (Enter sluit de contour)");
                var got = getPoint.Get();
                if (got == GetResult.Cancel)
                    return Result.Cancel;
                if (got == GetResult.Nothing)
                    break;
                contour.Add(getPoint.Point());
            }
            if (contour.Count < 3)
            {
                RhinoApp.WriteLine("Een contour heeft minstens drie hoekpunten nodig; er is niets getekend.");
                return Result.Failure;
            }
            contour.Add(contour[0]);
            doc.Objects.AddPolyline(contour, OnLayer(doc, layerName));
            return Result.Success;
        }

        /// <summary>
        /// Adds a wall's outline: a closed rectangle of the thickness, centred on the line from start to end.
        /// </summary>
        public static Result DrawWall(RhinoDoc doc)
        {
            if (!PickPoint("Beginpunt van de wand", out var start) || !PickPoint("Eindpunt van de wand", out var end))
                return Result.Cancel;
            var thickness = 0.0;
            var got = RhinoGet.GetNumber("Dikte van de wand", false, ref thickness);
            if (got != Result.Success)
                return got;
            var along = end - start;
            var side = new Vector3d(-along.Y, along.X, 0);
            if (side.Length == 0 || thickness <= 0)
            {
                RhinoApp.WriteLine("Een wand heeft een lengte en een dikte groter dan 0 nodig; er is niets getekend.");
                return Result.Failure;
            }
            side = side * (thickness / 2 / side.Length);
            doc.Objects.AddPolyline(new[] { start + side, end + side, end - side, start - side, start + side }, OnLayer(doc, "Wand"));
            return Result.Success;
        }

        /// <summary>
        /// Adds a door drawn open: the leaf from the hinge, turned counter-clockwise at right angles to
        /// hinge→closing point, and its swing, the arc from the closing point to the leaf's end around the hinge.
        /// </summary>
        public static Result PlaceDoor(RhinoDoc doc)
        {
            if (!PickPoint("Scharnierpunt van de deur", out var hinge) || !PickPoint("Sluitpunt van de deur", out var closing))
                return Result.Cancel;
            var closed = closing - hinge;
            var open = new Vector3d(-closed.Y, closed.X, 0);
            if (open.Length == 0)
            {
                RhinoApp.WriteLine("Scharnierpunt en sluitpunt vallen samen; er is niets getekend.");
                return Result.Failure;
            }
            var attributes = OnLayer(doc, "Deur");
            doc.Objects.AddLine(new Line(hinge, hinge + open), attributes);
            doc.Objects.AddArc(new Arc(closing, hinge + (closed + open) * Math.Sqrt(0.5), hinge + open), attributes);
            return Result.Success;
        }

        static bool PickPoint(string prompt, out Point3d point)
        {
            var getPoint = new GetPoint();
            getPoint.SetCommandPrompt(prompt);
            var picked = getPoint.Get() == GetResult.Point;
            point = getPoint.Point();
            return picked;
        }

        /// <summary>
        /// Attributes that put an object on the named layer, which is added the first time it is used.
        /// </summary>
        static ObjectAttributes OnLayer(RhinoDoc doc, string layerName)
        {
            var layer = doc.Layers.FindName(layerName);
            return new ObjectAttributes { LayerIndex = layer != null ? layer.Index : doc.Layers.Add(new Layer { Name = layerName }) };
        }
    }
}
