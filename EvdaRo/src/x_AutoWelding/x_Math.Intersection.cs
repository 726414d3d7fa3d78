/*
 * Intersections between lines, segments, planes and Tekla solids, built on the Geometry3d
 * Intersection and Projection classes and on Solid.Intersect. Line results take the library's
 * shortest connecting segment and either reduce it to a point or check it against segment extents.
 * Solid-line queries stretch the input into a very long segment. Solid-plane queries describe the
 * plane by its origin and two in-plane directions from Vector.GetOrtogonalVectors. Contour plates
 * with booleans are cut edge by edge instead of through their solid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Tekla.Structures.Geometry3d;
using x_AutoWelding;
using Tekla.Structures.Model;



namespace x_AutoWelding
{
    public static partial class x_Math
    {
        public static class Intersection
        {
            public static Point LineAndLine(Line line1, Line line2)
            {
                LineSegment result = Tekla.Structures.Geometry3d.Intersection.LineToLine(line1, line2);
                // LineToLine gives the shortest segment between the two lines, or null when there
                // is none; only its first end is returned.
                return result == null ? null : result.Point1;
            }
            public static Point LineAndVector(Line line, Tekla.Structures.Geometry3d.Vector vector)
            {
                // The vector becomes a line through (0,0,0), so its anchoring at the origin
                // matters, not just its direction.
                Line l = new Line(new Point(0, 0, 0), vector);
                return x_Math.Intersection.LineAndLine(line, l);
            }
            public static LineSegment SegmentAndSegment(LineSegment segment1, LineSegment segment2)
            {
                Line l1 = new Line(segment1.Point1, segment1.Point2);
                Line l2 = new Line(segment2.Point1, segment2.Point2);
                LineSegment s = Tekla.Structures.Geometry3d.Intersection.LineToLine(l1, l2);
                if (s == null)
                    return null;
                // The foot on line1 is accepted only inside segment1: distances to both ends add
                // up to the length only between them. For a segment (0,0,0)-(10,0,0), a foot at
                // (12,0,0) gives 12+2=14 > 10+Eps, so null.
                Point p1 = Tekla.Structures.Geometry3d.Projection.PointToLine(s.Point1, l1);
                if ((Distance.PointToPoint(p1, segment1.Point1) + Distance.PointToPoint(p1, segment1.Point2)) > segment1.Length() + x_Const.Eps)
                    return null;
                Point p2 = Tekla.Structures.Geometry3d.Projection.PointToLine(s.Point1, l2);
                if ((Distance.PointToPoint(p2, segment2.Point1) + Distance.PointToPoint(p2, segment2.Point2)) > segment2.Length() + x_Const.Eps)
                    return null;
                // The library's connecting segment is returned as is, not a single point.
                return s;
            }
            public static ArrayList SolidAndLine(Tekla.Structures.Model.Solid solid, Point point1, Point point2)
            {
                // Both ends are pushed 1e9 units along point1→point2, p1 past point2 and p2 past
                // point1, so the segment given to Solid.Intersect reaches across the solid in both
                // directions.
                Double l = 1000000000;
                Tekla.Structures.Geometry3d.Vector v = new Tekla.Structures.Geometry3d.Vector(point2.X - point1.X, point2.Y - point1.Y, point2.Z - point1.Z);
                Point p1 = x_Math.Translate.PointNew(point1, v, l);
                Point p2 = x_Math.Translate.PointNew(point2, v, -l);
                return solid.Intersect(p1, p2);
            }
            public static ArrayList SolidAndLine(Tekla.Structures.Model.Solid solid, Line line, Point point)
            {
                // The same idea around one point: 1e6 units each way along the line's direction.
                // Only the direction of the line is used, not its origin.
                Double l = 1000000;
                Point p1 = x_Math.Translate.PointNew(point, line.Direction, l);
                Point p2 = x_Math.Translate.PointNew(point, line.Direction, -l);

                return solid.Intersect(p1, p2);
            }

            public static List<Point> SolidAndPlane(Tekla.Structures.Model.Solid solid, GeometricPlane section)
            {
                Point p1 = x_New.Point(section.Origin);
                Point p2 = x_New.Point(section.Origin);
                Point p3 = x_New.Point(section.Origin);
                Tekla.Structures.Geometry3d.Vector n = section.Normal;
                Tekla.Structures.Geometry3d.Vector dirX;
                Tekla.Structures.Geometry3d.Vector dirY;
                // p2 and p3 are the origin moved by two directions perpendicular to the normal, so
                // p1, p2 and p3 span the section plane for Solid.Intersect.
                x_Math.Vector.GetOrtogonalVectors(out dirX, out dirY, n);
                p2.Translate(dirX.X, dirX.Y, dirX.Z);
                p3.Translate(dirY.X, dirY.Y, dirY.Z);
                ArrayList res = solid.Intersect(p1, p2, p3);
                List<Point> points = new List<Point>();
                // Solid.Intersect with three points yields a list of point lists; only the first
                // list is copied into the result.
                if (res.Count == 0)
                    return points;
                else
                    foreach (Point p in (res[0] as ArrayList))
                        points.Add(p);
                return points;
            }
            /// <summary>
            /// Performs the same plane cut as SolidAndPlane but returns the first point list
            /// unconverted, or the empty result itself when nothing intersects.
            /// </summary>
            public static ArrayList SolidAndPlaneArray(Tekla.Structures.Model.Solid solid, GeometricPlane section)
            {
                Point p1 = x_New.Point(section.Origin);
                Point p2 = x_New.Point(section.Origin);
                Point p3 = x_New.Point(section.Origin);
                Tekla.Structures.Geometry3d.Vector n = section.Normal;
                Tekla.Structures.Geometry3d.Vector dirX;
                Tekla.Structures.Geometry3d.Vector dirY;
                x_Math.Vector.GetOrtogonalVectors(out dirX, out dirY, n);
                p2.Translate(dirX.X, dirX.Y, dirX.Z);
                p3.Translate(dirY.X, dirY.Y, dirY.Z);
                ArrayList res = solid.Intersect(p1, p2, p3);
                if (res.Count == 0)
                    return res;
                return res[0] as ArrayList;
            }
            public static List<Point> SolidAndPlane_PolyLine(Part part, GeometricPlane section)
            {
                ContourPlate cp = part as ContourPlate;
                // Parts that are not contour plates, and contour plates with no boolean children,
                // are cut through their solid.
                if (cp == null)
                    return x_Math.Intersection.SolidAndPlane(part.GetSolid(), section);
                if (cp.GetBooleans().GetSize() == 0)
                    return x_Math.Intersection.SolidAndPlane(part.GetSolid(), section);
                List<Point> result = new List<Point>();
                ArrayList coutPoints = cp.Contour.ContourPoints;
                // Otherwise the plate's own contour is used. The closing edge from the last
                // contour point back to the first is tested first, then each edge in order, and
                // every point where an edge meets the plane is collected.
                LineSegment segment = x_New.LineSegment(coutPoints[coutPoints.Count - 1] as ContourPoint, coutPoints[0] as ContourPoint);
                Point p = Tekla.Structures.Geometry3d.Intersection.LineSegmentToPlane(segment, section);
                if (p != null)
                    result.Add(p);
                for (int i = 1; i < coutPoints.Count; i++)
                {
                    ContourPoint cp1 = coutPoints[i - 1] as ContourPoint;
                    ContourPoint cp2 = coutPoints[i] as ContourPoint;
                    segment = x_New.LineSegment(cp1, cp2);
                    p = Tekla.Structures.Geometry3d.Intersection.LineSegmentToPlane(segment, section);
                    if (p != null)
                        result.Add(p);
                }

                return result;
            }
            public static bool SolidAndPlaneYesNo(Tekla.Structures.Model.Solid solid, GeometricPlane section)
            {
                // Returns true when the plane cut of the solid yields at least one point.
                List<Point> p = x_Math.Intersection.SolidAndPlane(solid, section);
                Boolean result = false;
                if (p.Count > 0)
                    result = true;
                return result;
            }
        }
    }
}
