/*
 * Moves points, vectors and planes between coordinate systems. PointNew and PlaneNew go from one
 * TransformationPlane's local system to global and then into another's local system; VectorNew
 * applies a given Matrix. Vectors are taken as the difference between the mapped tip and the
 * mapped origin, so any translation cancels and only the rotation acts.
 */
using System.Linq;
using Tekla.Structures.Geometry3d;
using x_AutoWelding;
using Tekla.Structures.Model;


namespace x_AutoWelding
{
    public static partial class x_Math
    {
        public static class Transform
        {
            public static Tekla.Structures.Geometry3d.Vector VectorNew(Tekla.Structures.Geometry3d.Vector v, Matrix matrix)
            {
                Point p = new Point(0, 0, 0);
                Point vp = x_New.Point(v);
                p = matrix.Transform(p);
                vp = matrix.Transform(vp);
                return x_New.Vector(p, vp);
            }
            public static Point PointNew(Point point, TransformationPlane from, TransformationPlane to)
            {
                Point p = from.TransformationMatrixToGlobal.Transform(point);
                p = to.TransformationMatrixToLocal.Transform(p);
                return p;
            }
            public static GeometricPlane PlaneNew(GeometricPlane plane, TransformationPlane from, TransformationPlane to)
            {
                // The origin is mapped as a point, and the normal as the difference of the images
                // of (0,0,0) and its tip, so neither system's offset enters the new normal.
                Point p = plane.Origin;
                Point p0 = new Point(0, 0, 0);
                Point p1 = x_New.Point(plane.Normal);

                p = from.TransformationMatrixToGlobal.Transform(p);
                p0 = from.TransformationMatrixToGlobal.Transform(p0);
                p1 = from.TransformationMatrixToGlobal.Transform(p1);

                p = to.TransformationMatrixToLocal.Transform(p);
                p0 = to.TransformationMatrixToLocal.Transform(p0);
                p1 = to.TransformationMatrixToLocal.Transform(p1);

                return new GeometricPlane(p, x_New.Vector(p0, p1));
            }
        }
    }
}
