/*
 * Nearest and farthest searches over points, lines, segments and planes from the Tekla Structures
 * API, plus averaging helpers. Each search makes one linear pass that keeps the best distance seen
 * so far and the item that produced it, measuring with the Distance and Projection classes.
 * Comparisons are strict, so on ties the earliest candidate wins. Searches seeded with zero or a
 * caller-given limit return null when no candidate beats the seed; those seeded with
 * double.MaxValue return null only on empty input. Several helpers read the first element directly
 * and throw on an empty list.
 */
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace x_AutoWelding
{
    internal static class x_Algorithm
    {
        /// <summary>
        /// Point-only helpers, called as x_Algorithm.PointList.Name. Most searches have overloads
        /// for both List&lt;Point&gt; and untyped ArrayList inputs. In the ArrayList forms, foreach
        /// casts each element to Point, so a non-Point element throws.
        /// </summary>
        public static class PointList
        {
            /// <summary>
            /// Returns whichever of p1 and p2 is closer to anchor, passed through x_New.Point. On
            /// equal distances p1 is kept, because only a strictly greater distance to p1 switches
            /// to p2.
            /// </summary>
            public static Point Min(Point anchor, Point p1, Point p2)
            {
                Point res = p1;
                if (Distance.PointToPoint(anchor, p1)
                    > Distance.PointToPoint(anchor, p2))
                    res = p2;

                
                return x_New.Point(res);
            }

            /// <summary>
            /// Returns the list element itself that is closest to point, or null for an empty list;
            /// ties keep the first.
            /// </summary>
            public static Point NearestPoint(List<Point> pointList, Point point)
            {
                var dist = double.MaxValue;
                Point res = null;
                foreach (Point p in pointList)
                {
                    double r = Distance.PointToPoint(point, p);
                    if (r < dist)
                    {
                        dist = r;
                        res = p;
                    }
                }
                return res;
            }

            /// <summary>
            /// Only points strictly closer than dist qualify, and dist shrinks to each accepted
            /// distance, so the result is the closest point inside the limit, or null if none is.
            /// Example: with dist 10 and distances 12, 7, 3, the first point is skipped, the second
            /// is taken, and then the third replaces it.
            /// </summary>
            public static Point NearestPoint(List<Point> pointList, Point anchor, double dist)
            {
                Point res = null;
                foreach (Point p in pointList)
                {
                    double r = Distance.PointToPoint(anchor, p);
                    if (r < dist)
                    {
                        dist = r;
                        res = p;
                    }
                }
                return res;
            }

            /// <summary>
            /// Works like the plain nearest search, but any point that x_Math.Compare.Points
            /// matches to exception is passed over. This lets a caller find the closest neighbour
            /// of a point that is itself in the list.
            /// </summary>
            public static Point NearestPoint(System.Collections.ArrayList pointList, Point origin, Point exception)
            {
                var dist = double.MaxValue;
                Point res = null;
                foreach (Point p in pointList)
                {
                    double r = Distance.PointToPoint(origin, p);
                    // The distance test runs first; a skipped exception point never lowers dist,
                    // so a farther point can still be chosen after it.
                    if (r < dist)
                        if(!x_Math.Compare.Points(p, exception))
                    {
                        dist = r;
                        res = p;
                    }
                }
                return res;
            }

            public static Point NearestPoint(System.Collections.ArrayList pointList, Point point)
            {
                var dist = double.MaxValue;
                Point res = null;
                foreach (Point p in pointList)
                {
                    double r = Distance.PointToPoint(point, p);
                    if (r < dist)
                    {
                        dist = r;
                        res = p;
                    }
                }
                return res;
            }

            /// <summary>
            /// Only points lying in dir from point count, as x_Math.Vector.CoDirectional judges the
            /// vector from point to the candidate. A closer point in another direction is rejected
            /// without lowering dist, so it cannot block a farther co-directional one. Returns null
            /// if no point lies in that direction.
            /// </summary>
            public static Point NearestPoint(System.Collections.ArrayList pointList, Point point
                , Vector dir)
            {
                var dist = double.MaxValue;
                Point res = null;
                foreach (Point p in pointList)
                {
                    double r = Distance.PointToPoint(point, p);
                    if(r < dist)
                    {
                        Vector v = x_New.Vector(point, p);
                        if(x_Math.Vector.CoDirectional(dir, v))
                        {
                            dist = r;
                            res = p;
                        }
                    }
                }
                return res;
            }

            /// <summary>
            /// ArrayList form of the bounded search: null unless some point is strictly closer than
            /// dist.
            /// </summary>
            public static Point NearestPoint(System.Collections.ArrayList pointList, Point anchor , double dist)
            {
                Point res = null;
                foreach (Point p in pointList)
                {
                    double r = Distance.PointToPoint(anchor, p);
                    if (r < dist)
                    {
                        dist = r;
                        res = p;
                    }
                }
                return res;
            }

            /// <summary>
            /// Collects every point strictly within dist of anchor, in the original order. Here
            /// dist stays fixed, so this works as a radius filter and returns an empty list rather
            /// than null.
            /// </summary>
            public static System.Collections.ArrayList NearestPointList(System.Collections.ArrayList pointList
                , Point anchor, double dist)
            {
                System.Collections.ArrayList res = new System.Collections.ArrayList();
                foreach (Point p in pointList)
                {
                    double r = Distance.PointToPoint(anchor, p);
                    if (r < dist)
                        res.Add(p);
                }
                return res;
            }

            /// <summary>
            /// Returns the nearest point strictly within dist. second receives the point that was
            /// the running nearest just before the last improvement.
            /// </summary>
            public static Point NearestPoint(System.Collections.ArrayList pointList
                , Point anchor, double dist, out Point second)
            {
                Point res = null;
                second = null;
                double secDist = 0;
                Point secPoint = null;
                foreach (Point p in pointList)
                {
                    double r = Distance.PointToPoint(anchor, p);
                    if (r < dist)
                    {
                        dist = r;
                        // Example: with dist 10 and distances 8, 5, 9, 2, res moves 8→5→2, so
                        // second ends as the point at 5. If the first qualifying point is already
                        // the nearest, second stays null at this step.
                        second = res;
                        res = p;
                    }
                    // Tracked for every point regardless of dist: the farthest point from anchor,
                    // used as second when no earlier nearest existed. Because it starts at 0 with
                    // a strict test, points that all sit on anchor leave it null.
                    if (r > secDist)
                    {
                        secDist = r;
                        secPoint = p;
                    }
                }

                if (second == null)
                    second = secPoint;
                return res;
            }

            /// <summary>
            /// Finds the nearest point to the plane as Distance.PointToPlane measures it, bounded
            /// by dist in the same shrinking way; returns null if none is within the limit.
            /// </summary>
            public static Point NearestPointToPlane(System.Collections.ArrayList pointList, 
                        GeometricPlane anchorPlane, double dist)
            {
                Point res = null;
                foreach (Point p in pointList)
                {
                    double r = Distance.PointToPlane(p, anchorPlane);
                    if (r < dist)
                    {
                        dist = r;
                        res = p;
                    }
                }
                return res;
            }


            /// <summary>
            /// Unbounded plane search that passes over any point matched to exception. The distance
            /// check runs before the exclusion, as in the point overload.
            /// </summary>
            public static Point NearestPointToPlane(System.Collections.ArrayList pointList, GeometricPlane plane, Point exception)
            {
                var dist = double.MaxValue;
                Point res = null;
                foreach (Point p in pointList)
                {
                    double r = Distance.PointToPlane(p, plane);
                    if (r < dist)
                        if (!x_Math.Compare.Points(p, exception))
                        {
                            dist = r;
                            res = p;
                        }
                }
                return res;
            }


            /// <summary>
            /// Returns the farthest element from point. dist starts at 0 with a strict test, so a
            /// point coinciding with point is never picked, and a list whose points all coincide
            /// with it gives null.
            /// </summary>
            public static Point FindeRemotePoint(List<Point> list, Point point)
            {
                double dist = 0;
                Point res = null;
                foreach (Point p in list)
                {
                    double r = Distance.PointToPoint(point, p);
                    if (r > dist)
                    {
                        dist = r;
                        res = p;
                    }
                }
                return res;
            }

            /// <summary>
            /// ArrayList form of the farthest search; the same zero-seed rule applies.
            /// </summary>
            public static Point FindeRemotePoint(System.Collections.ArrayList list, Point point)
            {
                double dist = 0;
                Point res = null;
                foreach (Point p in list)
                {
                    double r = Distance.PointToPoint(point, p);
                    if(r > dist)
                    {
                        dist = r;
                        res = p;
                    }
                }
                return res;
            }

            /// <summary>
            /// Returns the farthest point from the plane. By the zero-seed rule, points that all
            /// lie on the plane give null.
            /// </summary>
            public static Point FindeRemotePoint(List<Point> list, GeometricPlane plane)
            {
                double dist = 0;
                Point res = null;
                foreach (Point p in list)
                {
                    double r = Distance.PointToPlane(p, plane);
                    if (r > dist)
                    {
                        dist = r;
                        res = p;
                    }
                }
                return res;
            }

            /// <summary>
            /// Approximates the two most distant points: p1 is the farthest from the first element,
            /// and p2 is the farthest from p1. An empty list throws on pointList[0]. If every point
            /// coincides with the first, p1 and therefore p2 are null.
            /// </summary>
            public static void ExtremePoints(List<Point> pointList, out Point p1, out Point p2)
            {
                p1 = x_Algorithm.PointList.FindeRemotePoint(pointList, pointList[0]);
                p2 = p1 == null ? null : x_Algorithm.PointList.FindeRemotePoint(pointList, p1);
            }

            /// <summary>
            /// Measures distance to the infinite line with Distance.PointToLine; returns null only
            /// for an empty list.
            /// </summary>
            public static Point FindeNearestPointToLine(List<Point> list, Line line)
            {
                double dist = double.MaxValue;
                Point res = null;
                foreach (Point p in list)
                {
                    var d = Distance.PointToLine(p, line);
                    if (d < dist)
                    {
                        dist = d;
                        res = p;
                    }
                }
                return res;
            }

            /// <summary>
            /// Finds the point that reaches farthest along dir, measured from list[0]. Each other
            /// point is projected onto a line through list[0] along dir, and the projection's
            /// offset from list[0] is its score.
            /// </summary>
            public static Point FindeRemotePointByDir(List<Point> list, Vector dir)
            {
                double dist = 0;
                Point res = list[0];
                Line l = x_New.Line(res, dir);
                for (var i = 1; i < list.Count; ++i)
                {
                    Point p = list[i]; 
                    Point project = Projection.PointToLine(p, l);
                    Vector v = x_New.Vector(l.Origin, project);

                    // Skips points whose projection falls behind list[0], as
                    // x_Math.Vector.CoDirectional decides.
                    if (!x_Math.Vector.CoDirectional(v, dir))
                        continue;

                    // Example: list[0] at (0,0,0), dir (1,0,0), others (5,2,0), (-3,0,0), (2,0,0).
                    // Their projections sit at x 5, -3 and 2; (-3,0,0) is skipped and (5,2,0)
                    // wins. If nothing lies ahead, the result stays list[0]; an empty list throws.
                    double r = Distance.PointToPoint(l.Origin, project);
                    if (r > dist)
                    {
                        dist = r;
                        res = p;
                    }
                }
                return res;
            }

            /// <summary>
            /// Returns a new Point whose coordinates are the component-wise averages of p1 and p2.
            /// </summary>
            public static Point MiddlePoint(Point p1, Point p2)
            {
                return new Point((p1.X + p2.X) / 2
                    , (p1.Y + p2.Y) / 2
                    , (p1.Z + p2.Z) / 2
                    );
            }

            /// <summary>
            /// Computes the arithmetic mean of the points, not an area or mass centroid. For an
            /// empty list the sums stay 0, and 0.0/0 yields NaN in every coordinate.
            /// </summary>
            public static Point PointListCOG(List<Point> pointList)
            {
                Point res = new Point(0, 0, 0);
                foreach (var p in pointList)
                {
                    res.X += p.X;
                    res.Y += p.Y;
                    res.Z += p.Z;
                }
                res.X = res.X / pointList.Count;
                res.Y = res.Y / pointList.Count;
                res.Z = res.Z / pointList.Count;
                return res;
            }

            /// <summary>
            /// Computes the same mean for contour points, using only their coordinates.
            /// </summary>
            public static Point PointListCOG(List<ContourPoint> list)
            {
                Point res = new Point(0, 0, 0);
                foreach (ContourPoint p in list)
                {
                    res.X += p.X;
                    res.Y += p.Y;
                    res.Z += p.Z;
                }
                res.X = res.X / list.Count;
                res.Y = res.Y / list.Count;
                res.Z = res.Z / list.Count;
                return res;
            }

            public static Point PointListCOG(System.Collections.ArrayList list)
            {
                Point res = new Point(0, 0, 0);
                foreach (Point p in list)
                {
                    res.X += p.X;
                    res.Y += p.Y;
                    res.Z += p.Z;
                }
                res.X = res.X / list.Count;
                res.Y = res.Y / list.Count;
                res.Z = res.Z / list.Count;
                return res;
            }


        }

        /// <summary>
        /// Finds the endpoint that reaches farthest along dir, measured from the middle of the
        /// first segment, and the segment that owns it. A line through that middle point along dir
        /// is the reference. Each endpoint is projected onto it and scored by its offset;
        /// projections not co-directional with dir are skipped.
        /// </summary>
        public static Point FindeRemoteLineSegmentFromLineSide(out LineSegment remoteSegment
            , List<LineSegment> segmentList, Vector dir)
        {
            double dist = 0;
            // Defaults: if no endpoint lies ahead, the point from x_Math.Middel.Point and the
            // first segment are returned. An empty list throws here.
            Point res = x_Math.Middel.Point(segmentList[0].Point1, segmentList[0].Point2);
            remoteSegment = segmentList[0];

            Line line = x_New.Line(res, dir);
            foreach (LineSegment s in segmentList)
            {
                Point project = Projection.PointToLine(s.Point1, line);
                Vector v = x_New.Vector(line.Origin, project);

                if (!x_Math.Vector.CoDirectional(v, dir))
                    continue;

                double d1 = Distance.PointToPoint(line.Origin, project);
                if (d1 > dist)
                {
                    dist = d1;
                    res = s.Point1;
                    remoteSegment = s;
                }
            }

            // This second pass, over every segment's Point2, continues from the best Point1 score.
            // Because the comparison is strict, a Point2 that ties the best Point1 does not
            // replace it.
            foreach (LineSegment s in segmentList)
            {
                Point project = Projection.PointToLine(s.Point2, line);
                Vector v = x_New.Vector(line.Origin, project);

                if (!x_Math.Vector.CoDirectional(v, dir))
                    continue;

                double d1 = Distance.PointToPoint(line.Origin, project);
                if (d1 > dist)
                {
                    dist = d1;
                    res = s.Point2;
                    remoteSegment = s;
                }
            }

            return res;
        }

        /// <summary>
        /// Returns the endpoint nearest to the line and the segment it belongs to. All Point1
        /// values are checked before any Point2, so on a tie a Point1 wins. An empty list gives a
        /// null point and a null segment.
        /// </summary>
        public static Point FindeNearestLineSegment(out LineSegment nearestSegment, List<LineSegment> segmentList, Line line)
        {
            double dist = double.MaxValue;
            Point res = null;
            nearestSegment = null;
            foreach (LineSegment s in segmentList)
            {
                var p = s.Point1;
                var d = Distance.PointToLine(p, line);
                if (d < dist)
                {
                    dist = d;
                    res = p;
                    nearestSegment = s;
                }
            }
            foreach (LineSegment s in segmentList)
            {
                var p = s.Point2;
                var d = Distance.PointToLine(p, line);
                if (d < dist)
                {
                    dist = d;
                    res = p;
                    nearestSegment = s;
                }
            }
            return res;
        }

        /// <summary>
        /// line1 is the line farthest from list[0]'s origin, and line2 is the line farthest from
        /// line1's origin. Each distance runs from an origin point to a whole line, so parallel
        /// lines are measured by their gap. An empty list throws on list[0].
        /// </summary>
        public static void ExtremeLines(ref Line line1, ref Line line2, List<Line> list)
        {
            line1 = FindeRemoteLine(list[0], list);
            line2 = FindeRemoteLine(line1, list);
        }
       
        /// <summary>
        /// Returns the infinite line nearest to the point; ties keep the first.
        /// </summary>
        public static Line FindeNearestLine(Point point, List<Line> lineList)
        {
            var dist = double.MaxValue;
            Line res = null;
            foreach (Line l in lineList)
            {
                double d = Distance.PointToLine(point, l);
                if (d < dist)
                {
                    dist = d;
                    res = l;
                }
            }
            return res;
        }

        /// <summary>
        /// Uses Distance.PointToLineSegment, so the measure respects the segment's ends rather than
        /// its infinite extension.
        /// </summary>
        public static LineSegment FindeNearestSegment(Point point, List<LineSegment> segmentList)
        {
            var dist = double.MaxValue;
            LineSegment res = null;
            foreach (LineSegment s in segmentList)
            {
                double d = Distance.PointToLineSegment(point, s);
                if (d < dist)
                {
                    dist = d;
                    res = s;
                }
            }
            return res;
        }


        /// <summary>
        /// Returns the plane nearest to the point by Distance.PointToPlane; null only for an empty
        /// list.
        /// </summary>
        public static GeometricPlane FindeNearestPlaneToPoint(Point point, List<GeometricPlane> planeList)
        {
            var dist = double.MaxValue;
            GeometricPlane res = null;
            foreach (GeometricPlane p in planeList)
            {
                double d = Distance.PointToPlane(point, p);
                if (d < dist)
                {
                    dist = d;
                    res = p;
                }
            }
            return res;
        }

        public static Line FindeRemoteLine(Line line, List<Line> list)
        {
            // Seeded with -1 so that even a distance of 0 is accepted, which means the result is
            // null only for an empty list. Example: a list holding just line itself returns that
            // line.
            double dist = -1;
            Line res = null;
            foreach (Line l in list)
            {
                double d = Distance.PointToLine(line.Origin, l);
                if (d > dist)
                {
                    dist = d;
                    res = l;
                }
            }
            return res;
        }

        /// <summary>
        /// Returns the point farthest from the plane. By the zero-seed rule, points that all lie on
        /// the plane give null.
        /// </summary>
        public static Point FindeRemotePointPlane(GeometricPlane plane, List<Point> pointList)
        {
            double dist = 0;
            Point res = null;
            foreach (Point p in pointList)
            {
                double d = Distance.PointToPlane(p, plane);
                if (d > dist)
                {
                    dist = d;
                    res = p;
                }
            }
            return res;
        }

        /// <summary>
        /// Returns the point farthest from the line. By the zero-seed rule, points that all lie on
        /// the line give null.
        /// </summary>
        public static Point FindeRemotePointLine(Line line, List<Point> list)
        {
            double dist = 0;
            Point res = null;
            foreach (Point p in list)
            {
                double d = Distance.PointToLine(p, line);
                if (d > dist)
                {
                    dist = d;
                    res = p;
                }
            }
            return res;
        }

        /// <summary>
        /// Returns the plain mean of the contour's points, so a point listed twice counts twice. An
        /// empty contour divides by zero and gives NaN coordinates.
        /// </summary>
        public static Point CentreOfGravity(Contour contour)
        {
            double xCentre = 0;
            double yCentre = 0;
            double zCentre = 0;

            int cpCount = contour.ContourPoints.Count;
            foreach(ContourPoint cp in contour.ContourPoints)
            {
                xCentre += cp.X;
                yCentre += cp.Y;
                zCentre += cp.Z;
            }

            return new Point(xCentre / cpCount, yCentre / cpCount, zCentre / cpCount);
        }
    }
}
