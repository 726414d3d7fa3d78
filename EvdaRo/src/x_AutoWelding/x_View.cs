/*
 * Wraps a drawing view and models its restriction box as six planes, which are used to test
 * whether model points lie inside the box and to clip a segment to it. Intersection relies on
 * IsInside, which checks the point against each plane through IsBackPlane. DeleteOldWeld
 * separately removes the view's polygons, lines, texts, circles and symbols.
 */
using System.Collections.Generic;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Drawing;

namespace x_AutoWelding
{
    class x_View
    {
        /// <summary>
        /// Six planes built in the constructor: first the max-point faces for X, Y and Z, then the
        /// min-point faces.
        /// </summary>
        List<GeometricPlane> fld_planeList;

        public View Ref;
        public double Key1 = 1.23;
        public double Key2 = 4.56;

        /// <summary>
        /// Planes through the max point get positive axis normals and planes through the min point
        /// get negative ones, so every normal points out of the box.
        /// </summary>
        public x_View(View view)
        {
            Ref = view;
            fld_planeList = new List<GeometricPlane>();

            Point pt1 = x_New.Point(view.RestrictionBox.MaxPoint);
            Point pt2 = x_New.Point(view.RestrictionBox.MinPoint);

            fld_planeList.Add(new GeometricPlane(pt1, new Vector(1.0, 0.0, 0.0)));
            fld_planeList.Add(new GeometricPlane(pt1, new Vector(0.0, 1.0, 0.0)));
            fld_planeList.Add(new GeometricPlane(pt1, new Vector(0.0, 0.0, 1.0)));

            fld_planeList.Add(new GeometricPlane(pt2, new Vector(-1.0, 0.0, 0.0)));
            fld_planeList.Add(new GeometricPlane(pt2, new Vector(0.0, -1.0, 0.0)));
            fld_planeList.Add(new GeometricPlane(pt2, new Vector(0.0, 0.0, -1.0)));
        }

        /// <summary>
        /// Collects the endpoints inside the box first, then adds plane hits until two points are
        /// known, and returns null if fewer are found. For example, with p1 (0,0,0), p2 (10,0,0)
        /// and a box spanning x 2..8 that contains y = z = 0, the midpoint is (5,0,0) and minD is
        /// 5. The max-X face hit at x 8 is checked first, then the min-X hit at x 2, giving the
        /// segment from 8 to 2.
        /// </summary>
        public LineSegment Intersection(Point p1, Point p2)
        {
            // если отрезок целиком лежит внутна виды - искать точки пересеения не надо
            List<Point> pts = new List<Point>();

            if (IsInside(p1))
                pts.Add(p1);
            if (IsInside(p2))
                pts.Add(p2);
            if (pts.Count == 2)
                return x_New.LineSegment(pts[0], pts[1]);

            Point pMid = x_Math.Middel.Point(p1, p2);       
            // A hit on the infinite line lies on the segment only if it is within half the length
            // from the midpoint.
            double minD = Distance.PointToPoint(p1, p2) / 2;

            Tekla.Structures.Geometry3d.Line l = new Tekla.Structures.Geometry3d.Line(p1, p2);
            Point p;
            double dP;
            foreach (GeometricPlane plane in fld_planeList)
            {
                p = Tekla.Structures.Geometry3d.Intersection.LineToPlane(l, plane);
                // A null result is skipped, which covers a line that runs parallel to the plane.
                if (p == null)
                    continue;

                if (!IsInside(p))
                    continue;

                dP = Distance.PointToPoint(p, pMid);
                if (dP > minD)
                    continue;

                pts.Add(p);
                if (pts.Count == 2)
                    return x_New.LineSegment(pts[0], pts[1]);
            }

            // если пересечения найденно менее двух, то такое пересечение пренебарегаем -оставляем как было
            return null;
        }

        /// <summary>
        /// Returns true only when the point is on the inner side of all six planes.
        /// </summary>
        public bool IsInside(Point p1)
        {
            foreach (GeometricPlane plane in fld_planeList)
                if (!IsBackPlane(plane, p1))
                    return false;

            return true;
        }

        bool IsBackPlane(GeometricPlane plane, Point p1)
        {
            Point o = plane.Origin;
            Vector v = plane.Normal;
            // This is the dot product of the normal with the point's offset from the plane origin;
            // with unit normals it is the signed distance, which is negative inside the box.
            double d = v.X * (p1.X - o.X) + v.Y * (p1.Y - o.Y) + v.Z * (p1.Z - o.Z);

            // Comparing with x_Const.Eps rather than zero sets the tolerance for points lying on a
            // face, such as the plane hits from Intersection.
            if (d < x_Const.Eps)
                return true;

            return false;
        }

        /// <summary>
        /// Applies the same five-type deletion as x_ClearViews, but only to the wrapped view and
        /// without reporting progress.
        /// </summary>
        public void DeleteOldWeld()
        {
            DrawingObjectEnumerator doEnum = Ref.GetObjects();
            while (doEnum.MoveNext())
            {
                Polygon pol = doEnum.Current as Polygon;
                Tekla.Structures.Drawing.Line line = doEnum.Current as Tekla.Structures.Drawing.Line;
                Text text = doEnum.Current as Text;
                Circle circle = doEnum.Current as Circle;
                Symbol symbol = doEnum.Current as Symbol;

                if (pol != null)
                    pol.Delete();

                if (line != null)
                    line.Delete();

                if (text != null)
                    text.Delete();

                if (circle != null)
                    circle.Delete();

                if (symbol != null)
                    symbol.Delete();
            }
        }
    }
}
