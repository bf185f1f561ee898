// Stands in for Rhino's RhinoCommon: the geometry the commands compute with, each printing its points as x,y,z.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Rhino.Geometry
{
    public struct Point3d
    {
        public Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }

        public double Y { get; }

        public double Z { get; }

        public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

        public static Point3d operator +(Point3d point, Vector3d vector) => new Point3d(point.X + vector.X, point.Y + vector.Y, point.Z + vector.Z);

        public static Point3d operator -(Point3d point, Vector3d vector) => new Point3d(point.X - vector.X, point.Y - vector.Y, point.Z - vector.Z);

        /// <summary>
        /// x,y,z rounded to 6 decimals, with no minus sign on a zero.
        /// </summary>
        public override string ToString()
        {
            return string.Join(",", Array.ConvertAll(new[] { X, Y, Z }, v => (Math.Round(v, 6) + 0.0).ToString(CultureInfo.InvariantCulture)));
        }
    }

    public struct Vector3d
    {
        public Vector3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }

        public double Y { get; }

        public double Z { get; }

        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);

        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

        public static Vector3d operator *(Vector3d vector, double t) => new Vector3d(vector.X * t, vector.Y * t, vector.Z * t);
    }

    /// <summary>
    /// Points joined by straight segments; closed when the last point is the first.
    /// </summary>
    public class Polyline : List<Point3d>
    {
        public Polyline()
        {
        }

        public Polyline(IEnumerable<Point3d> points) : base(points)
        {
        }

        public override string ToString()
        {
            return string.Join(" ", this);
        }
    }

    public struct Line
    {
        public Line(Point3d from, Point3d to)
        {
            From = from;
            To = to;
        }

        public Point3d From { get; }

        public Point3d To { get; }

        public override string ToString()
        {
            return From + " " + To;
        }
    }

    /// <summary>
    /// The arc from a start point through a point on it to an end point.
    /// </summary>
    public struct Arc
    {
        public Arc(Point3d startPoint, Point3d pointOnInterior, Point3d endPoint)
        {
            StartPoint = startPoint;
            MidPoint = pointOnInterior;
            EndPoint = endPoint;
        }

        public Point3d StartPoint { get; }

        public Point3d MidPoint { get; }

        public Point3d EndPoint { get; }

        public override string ToString()
        {
            return StartPoint + " " + MidPoint + " " + EndPoint;
        }
    }
}
