/*
 * Vector arithmetic: angles, length, zero, parallel and orthogonality tests, direction checks, two
 * directions perpendicular to a normal, and an orientation rule against the global axes. Angles
 * come from the dot product with the cosine clamped, and Angle_90 folds them into 0..π/2 for tests
 * that ignore sense. CheckRule flips a vector in place when VectorRules finds it pointing away
 * from its nearest global axis.
 */
using System;
using Tekla.Structures.Geometry3d;
using x_AutoWelding;
using Tekla.Structures.Model;


namespace x_AutoWelding
{
    public static partial class x_Math
    {
        public static class Vector
        {
            public static Double Angle_180(Tekla.Structures.Geometry3d.Vector v1, Tekla.Structures.Geometry3d.Vector v2)
            {
                var c = (v1.X * v2.X) + (v1.Y * v2.Y) + (v1.Z * v2.Z);
                var e = Vector.Length(v1) * Vector.Length(v2);
                var p = c / e;
                // The cosine is clamped to [-1,1] because rounding can push it slightly past,
                // where Math.Acos gives NaN. If either vector has zero length, c and e are both 0
                // and p is NaN. The result is in radians, 0 to π.
                if(p > 1)
                    p = 1;
                if(p < -1)
                    p = -1;
                var s = Math.Acos(p);
                return s;
            }
            public static Double Angle_90(Tekla.Structures.Geometry3d.Vector v1, Tekla.Structures.Geometry3d.Vector v2)
            {
                var c = Angle_180(v1, v2);
                // Folds obtuse angles, so 120° becomes 60° and opposite vectors give 0.
                if(c > Math.PI / 2)
                    c = (Math.PI) - c;
                return c;
            }
            public static Double Length(Tekla.Structures.Geometry3d.Vector v)
            {
                return Math.Sqrt((v.X * v.X) + (v.Y * v.Y) + (v.Z * v.Z));
            }
            public static bool VectorRules(Model model, Tekla.Structures.Geometry3d.Vector vector)
            {
                // The vector is mapped from the current work plane to global, and the mapped
                // origin is subtracted so only its direction counts. Reassigning the parameter
                // changes the local reference only, not the caller's vector.
                var m = model.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToGlobal;
                Point p2 = new Point(vector.X, vector.Y, vector.Z);
                Point p1 = m.Transform(new Point(0, 0, 0));
                p2 = m.Transform(p2);
                vector = x_New.Vector(p1, p2);
                var v1 = new Tekla.Structures.Geometry3d.Vector(1, 0, 0);
                var v2 = new Tekla.Structures.Geometry3d.Vector(0, 1, 0);
                var v3 = new Tekla.Structures.Geometry3d.Vector(0, 0, 1);
                var a1 = x_Math.Vector.Angle_90(vector, v1);
                var a2 = x_Math.Vector.Angle_90(vector, v2);
                var a3 = x_Math.Vector.Angle_90(vector, v3);

                // This picks the global axis with the smallest folded angle; strict < makes ties
                // keep the earlier axis, X before Y before Z, so (1,1,0) picks X.
                if (a2 < a1)
                {
                    a1 = a2;
                    v1 = v2;
                }
                if (a3 < a1)
                {
                    a1 = a3;
                    v1 = v3;
                }
                // Returns true when the vector is within 90° of the positive direction of that
                // axis. A global (0,-5,1) picks Y, but lies more than 90° from +Y, so false.
                return x_Math.Vector.CoDirectional(vector, v1);
            }
            public static void CheckRule(Model model, Tekla.Structures.Geometry3d.Vector vector)
            {
                // The flip is applied to the vector as passed, in current work plane coordinates.
                if (!x_Math.Vector.VectorRules(model, vector))
                    x_Math.Opposite.Vector(vector);
            }
            public static bool IsZero(Tekla.Structures.Geometry3d.Vector v)
            {
                if (Math.Abs(v.X) > x_Const.Eps)
                    return false;
                if (Math.Abs(v.Y) > x_Const.Eps)
                    return false;
                if (Math.Abs(v.Z) > x_Const.Eps)
                    return false;
                return true;
            }
            public static bool IsParallel(Tekla.Structures.Geometry3d.Vector v1, Tekla.Structures.Geometry3d.Vector v2)
            {
                return Parallel.VectorToVector(v1, v2);
            }
            public static bool IsOrtogonal(Tekla.Structures.Geometry3d.Vector v1, Tekla.Structures.Geometry3d.Vector v2)
            {
                // Orthogonal means the folded angle is within EpsAng of 90°.
                var angle = x_Math.Vector.Angle_90(v1, v2);
                if (angle < Math.PI / 2 - x_Const.EpsAng)
                    return false;
                return true;
            }
            public static bool CoDirectional(Tekla.Structures.Geometry3d.Vector v1, Tekla.Structures.Geometry3d.Vector v2)
            {
                // The limit is 90°, inclusive.
                return x_Math.Vector.CoDirectionalStrong(v1, v2, Math.PI / 2);
            }
            public static bool CoDirectionalStrong(Tekla.Structures.Geometry3d.Vector v1, Tekla.Structures.Geometry3d.Vector v2)
            {
                // The limit is 45°, inclusive.
                return x_Math.Vector.CoDirectionalStrong(v1, v2, Math.PI / 4);
            }
            public static bool CoDirectionalStrong(Tekla.Structures.Geometry3d.Vector v1, Tekla.Structures.Geometry3d.Vector v2, Double angle)
            {
                var a = Vector.Angle_180(v1, v2);
                if (a > angle)
                    return false;
                return true;
            }
            /// <summary>
            /// Each near-zero component of the normal gets a 1 in dirX, so dirX is non-zero only
            /// where the normal is zero and their dot product is 0: normal (0,0,1) gives dirX
            /// (1,1,0), and (1,1,0) gives (0,0,1).
            /// </summary>
            public static void GetOrtogonalVectors(out Tekla.Structures.Geometry3d.Vector dirX, out Tekla.Structures.Geometry3d.Vector dirY, Tekla.Structures.Geometry3d.Vector normal)
            {
                dirX = new Tekla.Structures.Geometry3d.Vector(0, 0, 0);
                int n = 0;
                if (x_Math.Compare.Values(normal.X, 0))
                    dirX.X = 1;
                else
                    n++;
                if (x_Math.Compare.Values(normal.Y, 0))
                    dirX.Y = 1;
                else
                    n++;
                if (x_Math.Compare.Values(normal.Z, 0))
                    dirX.Z = 1;
                else
                    n++;
                // When all three components are non-zero, z is chosen so that nx+ny+nz·z=0; normal
                // (1,2,3) gives dirX (1,1,-1).
                if (n == 3)
                {
                    dirX.X = 1;
                    dirX.Y = 1;
                    dirX.Z = -(normal.X + normal.Y) / normal.Z;
                }
                // dirX is scaled to length 100, and dirY = normal × dirX is perpendicular to both.
                // For normal (0,0,1), dirX is about (70.7,70.7,0) and dirY about (-70.7,70.7,0).
                Double l = 100;
                dirX.Normalize(l);
                dirY = normal.Cross(dirX);
            }
            /// <summary>
            /// Adds component by component into a new vector.
            /// </summary>
            public static Tekla.Structures.Geometry3d.Vector Summ(Tekla.Structures.Geometry3d.Vector v1, Tekla.Structures.Geometry3d.Vector v2)
            {
                return new Tekla.Structures.Geometry3d.Vector(v1.X + v2.X, v1.Y + v2.Y, v1.Z + v2.Z);
            }
        }
    }
}
