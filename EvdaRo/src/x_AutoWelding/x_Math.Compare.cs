/*
 * Tolerance-based equality tests for points, contour points, chamfers, scalars, angles and planes,
 * used by the other x_Math helpers. Each test compares differences against x_Const.Eps or a value
 * derived from it. Each returns false as soon as one component falls outside the tolerance, so a
 * difference exactly equal to the tolerance still counts as equal.
 */
using System;
using Tekla.Structures.Geometry3d;
using x_AutoWelding;
using Tekla.Structures.Model;


namespace x_AutoWelding
{
    public static partial class x_Math
    {
        public static class Compare
        {
            /// <summary>
            /// Each coordinate is checked on its own, so the test is a box of half-width Eps around
            /// p1, not a sphere: (0,0,0) and (Eps,Eps,Eps) compare equal even though their distance
            /// is about 1.73 times Eps.
            /// </summary>
            public static bool Points(Point p1, Point p2)
            {
                if (Math.Abs(p1.X - p2.X) > x_Const.Eps)
                    return false;
                if (Math.Abs(p1.Y - p2.Y) > x_Const.Eps)
                    return false;
                if (Math.Abs(p1.Z - p2.Z) > x_Const.Eps)
                    return false;
                return true;
            }
            public static bool Points(ContourPoint cp, Point p)
            {
                if (Math.Abs(cp.X - p.X) > x_Const.Eps)
                    return false;
                if (Math.Abs(cp.Y - p.Y) > x_Const.Eps)
                    return false;
                if (Math.Abs(cp.Z - p.Z) > x_Const.Eps)
                    return false;
                return true;
            }
            public static bool Points(ContourPoint cp1, ContourPoint cp2)
            {
                if (Math.Abs(cp1.X - cp2.X) > x_Const.Eps)
                    return false;
                if (Math.Abs(cp1.Y - cp2.Y) > x_Const.Eps)
                    return false;
                if (Math.Abs(cp1.Z - cp2.Z) > x_Const.Eps)
                    return false;
                return true;
            }
            /// <summary>
            /// The chamfer type must match exactly; only the numeric X, Y, DZ1 and DZ2 values use
            /// the tolerance.
            /// </summary>
            public static bool Chamfers(Chamfer ch1, Chamfer ch2)
            {
                if (ch1.Type != ch2.Type)
                    return false;
                if (Math.Abs(ch1.X - ch2.X) > x_Const.Eps)
                    return false;
                if (Math.Abs(ch1.Y - ch2.Y) > x_Const.Eps)
                    return false;
                if (Math.Abs(ch1.DZ1 - ch2.DZ1) > x_Const.Eps)
                    return false;
                if (Math.Abs(ch1.DZ2 - ch2.DZ2) > x_Const.Eps)
                    return false;
                return true;
            }
            public static bool Values(double d1, double d2)
            {
                if (Math.Abs(d1 - d2) > x_Const.Eps)
                    return false;
                return true;
            }
            /// <summary>
            /// Uses a tolerance of one hundredth of Eps, tighter than Values, for angle values.
            /// </summary>
            public static bool Angle(double d1, double d2)
            {
                if (Math.Abs(d1 - d2) > x_Const.Eps / 100)
                    return false;
                return true;
            }
            /// <summary>
            /// Two planes match when plane1's origin lies within Eps of plane2 and their normals
            /// differ by at most EpsAng. Because Angle_90 folds the angle, planes with opposite
            /// normals still compare equal.
            /// </summary>
            public static bool Plane(GeometricPlane plane1, GeometricPlane plane2)
            {
                var d = Distance.PointToPlane(plane1.Origin, plane2);
                if (d > x_Const.Eps)
                    return false;
                var a = x_Math.Vector.Angle_90(plane1.Normal, plane2.Normal);
                if (a > x_Const.EpsAng)
                    return false;
                return true;
            }
        }
    }
}
