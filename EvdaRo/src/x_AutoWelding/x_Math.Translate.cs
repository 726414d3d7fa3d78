/*
 * Moves points, lines, segments and planes, either by a whole vector or by a given length along a
 * vector's direction. "New" methods return a result; the others move the given object in place.
 * Moving a line or plane shifts only its origin; direction and normal stay. The length overloads
 * normalize a copy of Dir, so the caller's vector keeps its length.
 */
using System;
using Tekla.Structures.Geometry3d;
using x_AutoWelding;
using Tekla.Structures.Model;


namespace x_AutoWelding
{
    public static partial class x_Math
    {
        public static class Translate
        {
            public static Point PointNew(Point Point, Tekla.Structures.Geometry3d.Vector Dir)
            {
                Point p = new Point(Point);
                p.Translate(Dir.X, Dir.Y, Dir.Z);
                return p;
            }
            public static void Point(Point Point, Tekla.Structures.Geometry3d.Vector Dir)
            {
                Point.Translate(Dir.X, Dir.Y, Dir.Z);
            }
            /// <summary>
            /// A Length of 0 returns at once. Otherwise a copy of Dir is scaled to Length, so Dir
            /// (0,0,5) with Length 2 moves the point by (0,0,2).
            /// </summary>
            public static void Point(Point Point, Tekla.Structures.Geometry3d.Vector Dir, Double Length)
            {
                if (Length == 0)
                    return;
                Tekla.Structures.Geometry3d.Vector v = new Tekla.Structures.Geometry3d.Vector(Dir.X, Dir.Y, Dir.Z);
                v.Normalize(Length);
                Point.Translate(v.X, v.Y, v.Z);
            }
            /// <summary>
            /// Returns a fresh Point built from the input; Dir is untouched because only a copy is
            /// normalized.
            /// </summary>
            public static Point PointNew(Point Point, Tekla.Structures.Geometry3d.Vector Dir, Double Length)
            {
                Tekla.Structures.Geometry3d.Vector v = new Tekla.Structures.Geometry3d.Vector(Dir.X, Dir.Y, Dir.Z);
                Point p = new Point(Point);
                v.Normalize(Length);
                p.Translate(v.X, v.Y, v.Z);
                return p;
            }

            #region Line

            /// <summary>
            /// The origin of the line from x_New.Line is moved by the whole Dir; the direction is
            /// kept.
            /// </summary>
            public static Line LineNew(Line line, Tekla.Structures.Geometry3d.Vector Dir)
            {
                Line l = x_New.Line(line);
                Translate.Point(l.Origin, Dir);
                return l;
            }
            public static Line LineNew(Line line, Tekla.Structures.Geometry3d.Vector Dir, Double Length)
            {
                Line l = x_New.Line(line);
                Translate.Point(l.Origin, Dir, Length);
                return l;
            }
            /// <summary>
            /// Moves the line sideways toward Point: the origin goes Length along the direction
            /// from Point's foot on the line to Point. For a line along X through (0,0,0), Point
            /// (5,3,0) and Length 1, the foot is (5,0,0) and the origin moves to (0,1,0).
            /// </summary>
            public static void Line(ref Line Line, Point Point, Double Length)
            {
                Point p = Tekla.Structures.Geometry3d.Projection.PointToLine(Point, Line);
                Tekla.Structures.Geometry3d.Vector v = new Tekla.Structures.Geometry3d.Vector(Point.X - p.X, Point.Y - p.Y, Point.Z - p.Z);
                x_Math.Translate.Point(Line.Origin, v, Length);
            }
            /// <summary>
            /// Builds a line from the given origin and direction through x_New.Line, then shifts it
            /// with Line(ref, Point, Length).
            /// </summary>
            public static Line LineNew(Line Line, Point Point, Double Length)
            {
                Line l = x_New.Line(Line.Origin, Line.Direction);
                x_Math.Translate.Line(ref l, Point, Length);
                return l;
            }
            public static void Line(ref Line Line, Tekla.Structures.Geometry3d.Vector Dir, Double Length)
            {
                Translate.Point(Line.Origin, Dir, Length);
            }

            #endregion

            #region Segment

            /// <summary>
            /// Both endpoints get the same offset, so the segment keeps its length and direction.
            /// </summary>
            public static void Segment(LineSegment segment, Tekla.Structures.Geometry3d.Vector Dir, Double Length)
            {
                Translate.Point(segment.Point1, Dir, Length);
                Translate.Point(segment.Point2, Dir, Length);
            }
            public static LineSegment SegmentNew(LineSegment segment, Tekla.Structures.Geometry3d.Vector Dir, Double Length)
            {
                LineSegment s = new LineSegment()
                {
                    Point1 = PointNew(segment.Point1, Dir, Length),
                    Point2 = PointNew(segment.Point2, Dir, Length),
                };
                return s;
            }

            #endregion

            #region Plane

            /// <summary>
            /// The origin and normal are new objects built from component values, so moving the new
            /// origin leaves the input plane unchanged.
            /// </summary>
            public static GeometricPlane PlaneNew(GeometricPlane Plane, Tekla.Structures.Geometry3d.Vector Dir, Double Length)
            {
                Point p = new Point(Plane.Origin.X, Plane.Origin.Y, Plane.Origin.Z);
                GeometricPlane pl = new GeometricPlane(
                    p,
                    new Tekla.Structures.Geometry3d.Vector(Plane.Normal.X, Plane.Normal.Y, Plane.Normal.Z));
                Translate.Point(pl.Origin, Dir, Length);
                return pl;
            }
            /// <summary>
            /// Only the plane's origin shifts, in place; the normal stays as it was.
            /// </summary>
            public static void Plane(GeometricPlane Plane, Tekla.Structures.Geometry3d.Vector Dir, Double Length)
            {
                Translate.Point(Plane.Origin, Dir, Length);
            }

            #endregion
        }


    }
}
