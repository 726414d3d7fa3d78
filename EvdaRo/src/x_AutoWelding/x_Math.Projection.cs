/*
 * Orthogonal projection of segments, lines and vectors onto a plane through
 * Projection.PointToPlane. Methods without "New" change the object they are given; "New" methods
 * build the result. A vector is projected by projecting its tail at (0,0,0) and its tip and taking
 * the difference, which removes its component along the normal.
 */
using Tekla.Structures.Geometry3d;
using x_AutoWelding;
using Tekla.Structures.Model;


namespace x_AutoWelding
{
    public static partial class x_Math
    {
        public static class Projection
        {
            public static void Segment(ref LineSegment segment, GeometricPlane plane)
            {
                // A null segment leaves the method with nothing done.
                if (segment == null)
                    return;
                segment.Point1 = Tekla.Structures.Geometry3d.Projection.PointToPlane(segment.Point1, plane);
                segment.Point2 = Tekla.Structures.Geometry3d.Projection.PointToPlane(segment.Point2, plane);
            }
            public static LineSegment SegmentNew(LineSegment segment, GeometricPlane plane)
            {
                if (segment == null)
                    return null;
                return new LineSegment()
                {
                    Point1 = Tekla.Structures.Geometry3d.Projection.PointToPlane(segment.Point1, plane),
                    Point2 = Tekla.Structures.Geometry3d.Projection.PointToPlane(segment.Point2, plane),
                };
            }
            /// <summary>
            /// Only the origin is moved onto the plane and the direction is kept; LineNew projects
            /// the direction as well.
            /// </summary>
            public static void Line(Line line, GeometricPlane plane)
            {
                line.Origin = Tekla.Structures.Geometry3d.Projection.PointToPlane(line.Origin, plane);
            }
            public static Line LineNew(Line line, GeometricPlane plane)
            {
                Line l = x_New.Line(line);
                l.Origin = Tekla.Structures.Geometry3d.Projection.PointToPlane(l.Origin, plane);
                // A direction perpendicular to the plane projects to a zero vector, e.g. (0,0,1)
                // onto a plane with normal (0,0,1).
                l.Direction = VectorNew(l.Direction, plane);
                return l;
            }
            public static void Vector(Tekla.Structures.Geometry3d.Vector vector, GeometricPlane plane)
            {
                // For a plane with normal (0,0,1) at height 7, (0,0,0) maps to (0,0,7) and (3,4,5)
                // to (3,4,7), leaving (3,4,0); the plane's offset cancels in the subtraction.
                Point p = Tekla.Structures.Geometry3d.Projection.PointToPlane(new Point(0, 0, 0), plane);
                Point p2 = Tekla.Structures.Geometry3d.Projection.PointToPlane(new Point(vector.X, vector.Y, vector.Z), plane);
                vector.X = p2.X - p.X;
                vector.Y = p2.Y - p.Y;
                vector.Z = p2.Z - p.Z;
            }
            public static Tekla.Structures.Geometry3d.Vector VectorNew(Tekla.Structures.Geometry3d.Vector vector, GeometricPlane plane)
            {
                Point p = Tekla.Structures.Geometry3d.Projection.PointToPlane(new Point(0, 0, 0), plane);
                Point p2 = Tekla.Structures.Geometry3d.Projection.PointToPlane(new Point(vector.X, vector.Y, vector.Z), plane);
                return new Tekla.Structures.Geometry3d.Vector(p2.X - p.X, p2.Y - p.Y, p2.Z - p.Z);
            }
        }
    }
}
