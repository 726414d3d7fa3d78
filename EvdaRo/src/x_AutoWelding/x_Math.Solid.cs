/*
 * Tests whether a point lies inside a solid by ray casting: a segment of length 1e9 from the point
 * along (1,1,1) is intersected with the solid, and an odd hit count means inside. From inside a
 * box the ray leaves once (1 hit, true); from outside it crosses twice (2, false) or misses (0,
 * false).
 */
using System;
using System.Linq;
using Tekla.Structures.Geometry3d;
using x_AutoWelding;
using Tekla.Structures.Model;


namespace x_AutoWelding
{
    public static partial class x_Math
    {
        public static class Solid
        {
            public static bool PointIsInside(Tekla.Structures.Model.Solid solid, Point p)
            {
                double l = 1000000000;

                Point p2 = new Point(p);
                Tekla.Structures.Geometry3d.Vector v = new Tekla.Structures.Geometry3d.Vector(1, 1, 1);
                v.Normalize(l);
                p2.Translate(v.X, v.Y, v.Z);
                LineSegment s = new LineSegment(p, p2);
                var a = solid.Intersect(s).Count;
                if (a == 0)
                    return false;
                if (a % 2 == 0)
                    return false;
                return true;
            }
        }
    }
}
