// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.Geometry): only what the add-ins call.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public struct Point2d
    {
        public Point2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
        public override string ToString() { return FormattableString.Invariant($"({X},{Y})"); }
    }

    public struct Point3d
    {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        /// <summary>Same point within AutoCAD's default tolerance (1e-10).</summary>
        public bool IsEqualTo(Point3d point)
        {
            double dx = X - point.X, dy = Y - point.Y, dz = Z - point.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz) <= 1e-10;
        }

        public override string ToString() { return FormattableString.Invariant($"({X},{Y},{Z})"); }
    }

    public struct Vector2d
    {
        public Vector2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
        public double Length { get { return Math.Sqrt(X * X + Y * Y); } }

        /// <summary>Radians counter-clockwise from the X axis, in [0, 2π).</summary>
        public double Angle
        {
            get
            {
                double a = Math.Atan2(Y, X);
                return a < 0 ? a + 2 * Math.PI : a;
            }
        }
    }

    public class LineSegment2d
    {
        public LineSegment2d(Point2d start, Point2d end) { StartPoint = start; EndPoint = end; }
        public Point2d StartPoint { get; }
        public Point2d EndPoint { get; }
        public double Length { get { return new Vector2d(EndPoint.X - StartPoint.X, EndPoint.Y - StartPoint.Y).Length; } }
        public Vector2d Direction
        {
            get { return new Vector2d((EndPoint.X - StartPoint.X) / Length, (EndPoint.Y - StartPoint.Y) / Length); }
        }
    }

    public class CircularArc2d
    {
        public CircularArc2d(Point2d center, double radius) { Center = center; Radius = radius; }
        public Point2d Center { get; }
        public double Radius { get; }
    }
}
