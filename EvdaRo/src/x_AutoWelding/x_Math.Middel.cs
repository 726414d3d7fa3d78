/*
 * Computes the midpoint of two points and a plane halfway between two planes.
 */
using Tekla.Structures.Geometry3d;
using x_AutoWelding;


namespace x_AutoWelding
{
    public static partial class x_Math
    {
        public static class Middel
        {
            public static Point Point(Point p1, Point p2)
            {
                return new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2, (p1.Z + p2.Z) / 2);
            }
            /// <summary>
            /// The normal comes from plane1 alone: origins (0,0,0) and (0,0,10) give origin (0,0,5)
            /// with plane1's normal, whatever plane2's normal is.
            /// </summary>
            public static GeometricPlane Plane(GeometricPlane plane1, GeometricPlane plane2)
            {
                return new GeometricPlane()
                {
                    Origin = x_Math.Middel.Point(plane1.Origin, plane2.Origin),
                    Normal = x_New.Vector(plane1.Normal),
                };
            }
        }
    }
}
