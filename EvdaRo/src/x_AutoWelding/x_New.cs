using Tekla.Structures.Geometry3d;

namespace x_AutoWelding
{
    /// <summary>
    /// Copy factories: each returns a new object, so the caller may change the result in place
    /// while the arguments stay untouched.
    /// </summary>
    public static class x_New
    {
        public static Point Point(Point p)
        {
            return new Point(p.X, p.Y, p.Z);
        }

        public static Vector Vector(Point p)
        {
            return new Vector(p.X, p.Y, p.Z);
        }

        /// <summary>
        /// The vector from one point to the other (to - from).
        /// </summary>
        public static Vector Vector(Point from, Point to)
        {
            return new Vector(to.X - from.X, to.Y - from.Y, to.Z - from.Z);
        }

        public static Line Line(Point p1, Point p2)
        {
            return new Line(x_New.Point(p1), x_New.Point(p2));
        }

        public static Line Line(Point p, Vector dir)
        {
            return new Line(x_New.Point(p), x_New.Vector(dir));
        }

        public static Line Line(Line line)
        {
            return x_New.Line(line.Origin, line.Direction);
        }

        public static LineSegment LineSegment(Point p1, Point p2)
        {
            return new LineSegment(x_New.Point(p1), x_New.Point(p2));
        }

        public static GeometricPlane GeometricPlane(Point origin, Vector normal)
        {
            return new GeometricPlane(x_New.Point(origin), x_New.Vector(normal));
        }

        public static GeometricPlane GeometricPlane(GeometricPlane plane)
        {
            return x_New.GeometricPlane(plane.Origin, plane.Normal);
        }
    }
}
