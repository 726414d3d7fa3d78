// Stand-in for the CAD host's Geometry3d API (not the host): real vector math on points, lines,
// segments, planes, coordinate systems and matrices, with only the members the project calls.
using System;

namespace Tekla.Structures.Geometry3d
{
    public class Point
    {
        public double X, Y, Z;
        public Point() { }
        public Point(double x, double y) : this(x, y, 0) { }
        public Point(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Point(Point p) : this(p.X, p.Y, p.Z) { }
        public void Translate(double dx, double dy, double dz) { X += dx; Y += dy; Z += dz; }
        public override string ToString() { return "(" + X + ", " + Y + ", " + Z + ")"; }
    }

    public class Vector : Point
    {
        public Vector() { }
        public Vector(double x, double y, double z) : base(x, y, z) { }
        internal Vector(Point p) : base(p) { }
        internal static Vector Between(Point from, Point to) { return new Vector(to.X - from.X, to.Y - from.Y, to.Z - from.Z); }
        internal double Dot(Point v) { return X * v.X + Y * v.Y + Z * v.Z; }
        internal double GetLength() { return Math.Sqrt(Dot(this)); }
        internal Vector Scaled(double k) { return new Vector(X * k, Y * k, Z * k); }
        public Vector Cross(Vector v) { return new Vector(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X); }
        public double Normalize() { return Normalize(1.0); }
        public double Normalize(double length)
        {
            double l = GetLength();
            if (l == 0) return 0;
            X *= length / l; Y *= length / l; Z *= length / l;
            return length;
        }
    }

    public class Line
    {
        public Point Origin { get; set; }
        public Vector Direction { get; set; }
        public Line(Point p1, Point p2) { Origin = new Point(p1); Direction = Vector.Between(p1, p2); }
        public Line(Point p, Vector direction) { Origin = new Point(p); Direction = new Vector(direction); }
    }

    public class LineSegment
    {
        public Point Point1 { get; set; }
        public Point Point2 { get; set; }
        public LineSegment() { Point1 = new Point(); Point2 = new Point(); }
        public LineSegment(Point p1, Point p2) { Point1 = new Point(p1); Point2 = new Point(p2); }
        public Vector GetDirectionVector() { return Vector.Between(Point1, Point2); }
        public double Length() { return Distance.PointToPoint(Point1, Point2); }
    }

    public class GeometricPlane
    {
        public Point Origin { get; set; }
        public Vector Normal { get; set; }
        public GeometricPlane() { Origin = new Point(); Normal = new Vector(0, 0, 1); }
        public GeometricPlane(Point origin, Vector normal) { Origin = new Point(origin); Normal = new Vector(normal); }
    }

    public class AABB
    {
        public Point MinPoint { get; internal set; }
        public Point MaxPoint { get; internal set; }
        internal AABB(Point min, Point max) { MinPoint = new Point(min); MaxPoint = new Point(max); }
    }

    /// <summary>
    /// The constructors and the setters of Origin, AxisX and AxisY are internal in this stub, so
    /// code outside this assembly cannot build a CoordinateSystem or change its axes. In the host's
    /// Geometry3d API these members are public.
    /// </summary>
    public class CoordinateSystem
    {
        public Point Origin { get; internal set; }
        public Vector AxisX { get; internal set; }
        public Vector AxisY { get; internal set; }
        internal CoordinateSystem() : this(new Point(), new Vector(1, 0, 0), new Vector(0, 1, 0)) { }
        internal CoordinateSystem(Point origin, Vector axisX, Vector axisY) { Origin = new Point(origin); AxisX = new Vector(axisX); AxisY = new Vector(axisY); }
    }

    /// <summary>An affine transform: rows are the images of the x, y, z coordinates, last column the translation.</summary>
    public class Matrix
    {
        internal readonly double[,] M = new double[3, 4];
        internal Matrix() { }
        public Point Transform(Point p)
        {
            return new Point(
                M[0, 0] * p.X + M[0, 1] * p.Y + M[0, 2] * p.Z + M[0, 3],
                M[1, 0] * p.X + M[1, 1] * p.Y + M[1, 2] * p.Z + M[1, 3],
                M[2, 0] * p.X + M[2, 1] * p.Y + M[2, 2] * p.Z + M[2, 3]);
        }

        /// <summary>A free vector: the linear part only, no translation.</summary>
        internal Vector TransformVector(Point v)
        {
            return new Vector(
                M[0, 0] * v.X + M[0, 1] * v.Y + M[0, 2] * v.Z,
                M[1, 0] * v.X + M[1, 1] * v.Y + M[1, 2] * v.Z,
                M[2, 0] * v.X + M[2, 1] * v.Y + M[2, 2] * v.Z);
        }
    }

    public static class MatrixFactory
    {
        /// <summary>Rotation by angle (radians, right hand) around an axis through the origin.</summary>
        public static Matrix Rotate(double angle, Vector axis)
        {
            var u = new Vector(axis); u.Normalize();
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            var m = new Matrix();
            m.M[0, 0] = t * u.X * u.X + c;       m.M[0, 1] = t * u.X * u.Y - s * u.Z; m.M[0, 2] = t * u.X * u.Z + s * u.Y;
            m.M[1, 0] = t * u.X * u.Y + s * u.Z; m.M[1, 1] = t * u.Y * u.Y + c;       m.M[1, 2] = t * u.Y * u.Z - s * u.X;
            m.M[2, 0] = t * u.X * u.Z - s * u.Y; m.M[2, 1] = t * u.Y * u.Z + s * u.X; m.M[2, 2] = t * u.Z * u.Z + c;
            return m;
        }

        /// <summary>Global coordinates into the local coordinates of the system.</summary>
        public static Matrix ToCoordinateSystem(CoordinateSystem cs)
        {
            Vector x, y, z; Axes(cs, out x, out y, out z);
            var m = new Matrix();
            Vector[] rows = { x, y, z };
            for (int i = 0; i < 3; i++)
            {
                m.M[i, 0] = rows[i].X; m.M[i, 1] = rows[i].Y; m.M[i, 2] = rows[i].Z;
                m.M[i, 3] = -rows[i].Dot(cs.Origin);
            }
            return m;
        }

        /// <summary>Local coordinates of the system into global coordinates.</summary>
        internal static Matrix FromCoordinateSystem(CoordinateSystem cs)
        {
            Vector x, y, z; Axes(cs, out x, out y, out z);
            var m = new Matrix();
            Vector[] cols = { x, y, z };
            for (int j = 0; j < 3; j++)
            {
                m.M[0, j] = cols[j].X; m.M[1, j] = cols[j].Y; m.M[2, j] = cols[j].Z;
            }
            m.M[0, 3] = cs.Origin.X; m.M[1, 3] = cs.Origin.Y; m.M[2, 3] = cs.Origin.Z;
            return m;
        }

        static void Axes(CoordinateSystem cs, out Vector x, out Vector y, out Vector z)
        {
            x = new Vector(cs.AxisX); x.Normalize();
            z = x.Cross(cs.AxisY); z.Normalize();
            y = z.Cross(x);
        }
    }

    public static class Parallel
    {
        public static bool VectorToVector(Vector v1, Vector v2)
        {
            double l = v1.GetLength() * v2.GetLength();
            return l > 0 && v1.Cross(v2).GetLength() <= 1e-9 * l;
        }
    }

    public static class Distance
    {
        public static double PointToPoint(Point p1, Point p2) { return Vector.Between(p1, p2).GetLength(); }
        public static double PointToLine(Point p, Line line) { return PointToPoint(p, Projection.PointToLine(p, line)); }
        public static double PointToPlane(Point p, GeometricPlane plane) { return PointToPoint(p, Projection.PointToPlane(p, plane)); }
        public static double PointToLineSegment(Point p, LineSegment segment)
        {
            var d = segment.GetDirectionVector();
            double l2 = d.Dot(d);
            double t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, Vector.Between(segment.Point1, p).Dot(d) / l2));
            return PointToPoint(p, new Point(segment.Point1.X + d.X * t, segment.Point1.Y + d.Y * t, segment.Point1.Z + d.Z * t));
        }
    }

    public static class Projection
    {
        public static Point PointToLine(Point p, Line line)
        {
            var d = line.Direction;
            double l2 = d.Dot(d);
            double t = l2 == 0 ? 0 : Vector.Between(line.Origin, p).Dot(d) / l2;
            return new Point(line.Origin.X + d.X * t, line.Origin.Y + d.Y * t, line.Origin.Z + d.Z * t);
        }

        public static Point PointToPlane(Point p, GeometricPlane plane)
        {
            var n = new Vector(plane.Normal); n.Normalize();
            double k = Vector.Between(plane.Origin, p).Dot(n);
            return new Point(p.X - n.X * k, p.Y - n.Y * k, p.Z - n.Z * k);
        }
    }

    public static class Intersection
    {
        /// <summary>Null when the line is parallel to the plane.</summary>
        public static Point LineToPlane(Line line, GeometricPlane plane)
        {
            double t;
            return Param(line.Origin, line.Direction, plane, out t) ? At(line.Origin, line.Direction, t) : null;
        }

        /// <summary>Null when the segment does not reach the plane.</summary>
        public static Point LineSegmentToPlane(LineSegment segment, GeometricPlane plane)
        {
            double t;
            var d = segment.GetDirectionVector();
            if (!Param(segment.Point1, d, plane, out t) || t < -1e-9 || t > 1 + 1e-9) return null;
            return At(segment.Point1, d, t);
        }

        /// <summary>The shortest segment between two lines; null when they are parallel.</summary>
        public static LineSegment LineToLine(Line l1, Line l2)
        {
            Vector d1 = l1.Direction, d2 = l2.Direction, r = Vector.Between(l2.Origin, l1.Origin);
            double a = d1.Dot(d1), b = d1.Dot(d2), c = d2.Dot(d2), d = d1.Dot(r), e = d2.Dot(r);
            double den = a * c - b * b;
            if (a == 0 || c == 0 || Math.Abs(den) <= 1e-12 * a * c) return null;
            double s = (b * e - c * d) / den, t = (a * e - b * d) / den;
            return new LineSegment(At(l1.Origin, d1, s), At(l2.Origin, d2, t));
        }

        static bool Param(Point origin, Vector d, GeometricPlane plane, out double t)
        {
            double den = plane.Normal.Dot(d);
            t = 0;
            if (Math.Abs(den) <= 1e-12 * Math.Max(1, d.GetLength() * plane.Normal.GetLength())) return false;
            t = plane.Normal.Dot(Vector.Between(origin, plane.Origin)) / den;
            return true;
        }

        static Point At(Point o, Vector d, double t) { return new Point(o.X + d.X * t, o.Y + d.Y * t, o.Z + d.Z * t); }
    }
}
