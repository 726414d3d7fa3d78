/*
 * Reverses vectors and plane normals, either in place (Vector, Plane) or on a returned object
 * (VectorNew, PlaneNew). Flipping a plane's normal leaves its origin, and so the set of points on
 * it, unchanged; only the side the normal faces changes.
 */
using Tekla.Structures.Geometry3d;
using x_AutoWelding;
using Tekla.Structures.Model;


namespace x_AutoWelding
{
    public static partial class x_Math
    {
        public static class Opposite
        {
            public static Tekla.Structures.Geometry3d.Vector VectorNew(Tekla.Structures.Geometry3d.Vector vector)
            {
                return new Tekla.Structures.Geometry3d.Vector(-vector.X, -vector.Y, -vector.Z);
            }
            public static void Vector(Tekla.Structures.Geometry3d.Vector vector)
            {
                vector.X = -vector.X;
                vector.Y = -vector.Y;
                vector.Z = -vector.Z;
            }
            /// <summary>
            /// The components of plane.Normal are negated in place, so anything else holding that
            /// same Normal object sees it flipped too.
            /// </summary>
            public static void Plane(GeometricPlane plane)
            {
                plane.Normal.X = -plane.Normal.X;
                plane.Normal.Y = -plane.Normal.Y;
                plane.Normal.Z = -plane.Normal.Z;
            }
            public static GeometricPlane PlaneNew(GeometricPlane plane)
            {
                // The negation acts on the normal of the plane returned by x_New.GeometricPlane.
                GeometricPlane p = x_New.GeometricPlane(plane);
                p.Normal.X = -p.Normal.X;
                p.Normal.Y = -p.Normal.Y;
                p.Normal.Z = -p.Normal.Z;
                return p;
            }
        }
    }
}
