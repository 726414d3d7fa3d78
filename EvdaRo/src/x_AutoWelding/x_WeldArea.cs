/*
 * Models a weld as a flat rectangular strip in the Z=0 plane, used to find where welds overlap or
 * where a segment touches a weld. The constructor drops the weld's end points to Z=0 to get a
 * center segment and direction, and caps both ends with planes whose normals point outward. For
 * T-connections the strip is shifted sideways and narrowed. Intersection compares two parallel
 * strips and returns the pieces of the other strip's centerline that extend beyond this strip's
 * end planes, projected back onto the other weld's 3D line. IntersectionSegment tests a segment
 * against the strip's edges, its center and its interior.
 */
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using TSD = Tekla.Structures.Drawing;
using TSM = Tekla.Structures.Model;

namespace x_AutoWelding
{
    class x_WeldArea
    {
        public x_Weld Weld;
        /// <summary>
        /// Height of the weld's middle point, kept because the strip geometry itself lies at Z=0.
        /// </summary>
        public double Z;
        public Line CenterLine;
        public LineSegment CenterSegment;
        public double Width;

        public GeometricPlane StartBorder;      //Граница 1
        public GeometricPlane EndBorder;        //Граница 2
        public Vector Dir;                      //Направление выдавливания
        public Line WeldLine;

        public x_WeldArea(x_Weld w, double width)
        {
            Weld = w;
            Z = w.MiddlePoint.Z;
            // By default the given width is treated as a half-width, so the strip is twice as
            // wide; the T-connection branch below replaces this with the plain width.
            Width = 2 * width;
            WeldLine = x_New.Line(w.StartPoint, w.EndPoint);

            Point P1 = new Point(w.StartPoint.X, w.StartPoint.Y, 0);
            Point P2 = new Point(w.EndPoint.X, w.EndPoint.Y, 0);
            CenterSegment = x_New.LineSegment(P1, P2);
            CenterLine = x_New.Line(P1, P2);
            Dir = x_New.Vector(P1, P2);

            // StartBorder's normal points away from P2 and EndBorder's along Dir, so both face out
            // of the strip and IsOutSide is true beyond either end.
            StartBorder = new GeometricPlane(P1, x_Math.Opposite.VectorNew(Dir));
            EndBorder = new GeometricPlane(P2, Dir);

            if (w.PartPos == x_Weld.RelativePosition.T_conn)
            {
                //По нормали к плоскости Z=0
                GeometricPlane plane = new GeometricPlane(new Point(0, 0, 0), new Vector(0, 0, 1));
                //получение вектора проекции внешней нормали сварного шва на плоскость Z = 0 (плоскость листа)
                Vector normal = x_Math.Projection.VectorNew(w.DirOut, plane);
                //смещение отрезка
                x_Math.Translate.Segment(CenterSegment, normal, width / 2d + 0.1);
                // The segment and the line are shifted together by the same amount, for example
                // 5.1 for width 10, so later distance and crossing checks agree.
                x_Math.Translate.Line(ref CenterLine, normal, width / 2d + 0.1);
                //Для сонаправленных берем только толщину флидера
                Width = width;

            }
        }

        public List<LineSegment> Intersection(x_WeldArea rec, x_View view)
        {
            List<LineSegment> Border = new List<LineSegment>();

            // A null result means not parallel, too far apart or fully outside, which differs from
            // an empty list when both pieces are too short.
            if (!x_Math.Vector.IsParallel(Dir, rec.Dir)) return null;
            // For example, widths 20 and 10 give a limit of 15 between centerlines; one point is
            // enough because the directions are parallel.
            if (Distance.PointToLine(CenterSegment.Point1, rec.CenterLine) > (Width + rec.Width) / 2) return null;

            //Проверка пересечение первой плоскости
            if (IsOutSide(StartBorder, rec.CenterSegment.Point1) && IsOutSide(StartBorder, rec.CenterSegment.Point2)) return null;
            //Проверка пересечения второй плоскости
            if (IsOutSide(EndBorder, rec.CenterSegment.Point1) && IsOutSide(EndBorder, rec.CenterSegment.Point2)) return null;



            //Нахождение точек пересечения углов выдавленного шва
            Point CrossP1 = Tekla.Structures.Geometry3d.Intersection.LineSegmentToPlane(rec.CenterSegment, StartBorder);
            // Null when the other centerline does not cross this strip's start plane.
            if (CrossP1 != null)
            {
                LineSegment Ln = new LineSegment();
                Ln.Point1 = CrossP1;
                //Поиск нужной точки пересечения
                Vector v = x_New.Vector(CrossP1, rec.CenterSegment.Point1);
                // The second end is the endpoint of the other segment lying on the outward side of
                // StartBorder, so Ln is the part that sticks out past this strip's start.
                if (x_Math.Vector.CoDirectionalStrong(v, StartBorder.Normal)) Ln.Point2 = rec.CenterSegment.Point1; else Ln.Point2 = rec.CenterSegment.Point2;


                //Если результирующий отрезок имеет достаточную длину (> 5 * масштаб вида), то переходим к его проецированию
                if (Ln.Length() > 5 * view.Ref.Attributes.Scale)
                    Border.Add(Ln);
            }

            // Same as above for the end plane; here the outward side is along Dir.
            Point CrossP2 = Tekla.Structures.Geometry3d.Intersection.LineSegmentToPlane(rec.CenterSegment, EndBorder);
            if (CrossP2 != null)
            {
                LineSegment Ln2 = new LineSegment();
                Ln2.Point1 = CrossP2;
                //Поиск нужной точки пересечения
                Vector v2 = x_New.Vector(CrossP2, rec.CenterSegment.Point1);
                if (x_Math.Vector.CoDirectionalStrong(v2, EndBorder.Normal)) Ln2.Point2 = rec.CenterSegment.Point1; else Ln2.Point2 = rec.CenterSegment.Point2;

                //Если результирующий отрезок имеет достаточную длину (> 5 * масштаб вида), то переходим к его проецированию
                if (Ln2.Length() > 5 * view.Ref.Attributes.Scale)
                    Border.Add(Ln2);
            }

            // Projection onto the other weld's own 3D line restores real coordinates, since the
            // pieces were found at Z=0.
            foreach (LineSegment ln in Border)
            {
                ln.Point1 = Projection.PointToLine(ln.Point1, rec.WeldLine);
                ln.Point2 = Projection.PointToLine(ln.Point2, rec.WeldLine);
            }

            return Border;
        }

        public bool IntersectionSegment(LineSegment segment)
        {
            // Dir rotated a quarter turn in the XY plane, giving the sideways direction of the
            // strip.
            Vector Normal = new Vector(Dir.Y, -Dir.X, 0);

            //Смещение по нормали на заданную ширину - 1/2 толщины флидера или сварного шва
            LineSegment SegmentOtPlus = x_Math.Translate.SegmentNew(CenterSegment, Normal, 0.5 * Width);
            LineSegment SegmentOtMinus = x_Math.Translate.SegmentNew(CenterSegment, Normal, -0.5 * Width);

            // Any crossing with either edge or with the center segment counts as contact.
            LineSegment ls1 = x_Math.Intersection.SegmentAndSegment(segment, SegmentOtPlus);
            if (ls1 != null) return true;

            LineSegment ls2 = x_Math.Intersection.SegmentAndSegment(segment, CenterSegment);
            if (ls2 != null) return true;

            LineSegment ls3 = x_Math.Intersection.SegmentAndSegment(segment, SegmentOtMinus);
            if (ls3 != null) return true;


            // Fallback for a segment that crosses none of the three lines: its midpoint must be
            // within 0.6 of the width from the centerline (12 for width 20), and its distances to
            // both border planes must add up to less than the strip length plus 10.
            Point p = x_Math.Middel.Point(segment.Point1, segment.Point2);
            double d1 = Distance.PointToLine(p, CenterLine);
            double d2 = Tekla.Structures.Geometry3d.Distance.PointToPlane(p, StartBorder) + Tekla.Structures.Geometry3d.Distance.PointToPlane(p, EndBorder);
            if (d1 < Width * 0.6 && d2 < CenterSegment.Length() + 10) return true;

            return false;
        }
        /// <summary>
        /// Проверка положения точки относительно плоскости
        /// </summary>
        /// <param name="plane">Плоскость проверки</param>
        /// <param name="p1">Точка</param>
        /// <returns>true - точка лежит со стороны нормали или в плоскости, false - с противоположной стороны</returns>
        private bool IsOutSide(GeometricPlane plane, Point p1)
        {
            Point p0 = plane.Origin;
            Vector n = plane.Normal;
            double c = n.X * (p1.X - p0.X) + n.Y * (p1.Y - p0.Y) + n.Z * (p1.Z - p0.Z);
            // A point within Eps behind the plane also counts as outside, so a point on the plane
            // is treated as outside.
            if (c > -x_Const.Eps) return true;
            return false;
        }
    }

}
