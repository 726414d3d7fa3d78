/*
 * Rotates lines, vectors and planes, either by an angle about an axis through MatrixFactory.Rotate
 * or by a given Matrix. Directions and normals are packed into Points, run through
 * Matrix.Transform and turned back into vectors. The angle overloads change only the direction or
 * normal and keep the origin; the Matrix overloads for lines and planes transform the origin as
 * well.
 */
using System;
using Tekla.Structures.Geometry3d;
using x_AutoWelding;
using Tekla.Structures.Model;


namespace x_AutoWelding
{
    public static partial class x_Math
    {
        public static class Rotate
        {
            /// <summary>
            /// Only the direction turns; the origin stays, so the line pivots about its own origin.
            /// </summary>
            public static void Line(ref Line line, Double angle, Tekla.Structures.Geometry3d.Vector rotateAxis)
            {
                var m = MatrixFactory.Rotate(angle, rotateAxis);
                Point p = new Point(line.Direction.X, line.Direction.Y, line.Direction.Z);
                p = m.Transform(p);
                line.Direction = x_New.Vector(p);
            }
            public static Line LineNew(Line line, Double angle, Tekla.Structures.Geometry3d.Vector rotateAxis)
            {
                var m = MatrixFactory.Rotate(angle, rotateAxis);
                Point p = new Point(line.Direction.X, line.Direction.Y, line.Direction.Z);
                p = m.Transform(p);
                return x_New.Line(line.Origin, x_New.Vector(p));
            }
            /// <summary>
            /// Origin and direction go through the same Transform; with a pure rotation matrix the
            /// line turns about (0,0,0).
            /// </summary>
            public static Line LineNew(Line line, Matrix matrix)
            {
                Point Po = new Point(line.Origin.X, line.Origin.Y, line.Origin.Z);
                Point p = new Point(line.Direction.X, line.Direction.Y, line.Direction.Z);
                Po = matrix.Transform(Po);
                p = matrix.Transform(p);
                return new Line(Po, new Tekla.Structures.Geometry3d.Vector(p.X, p.Y, p.Z));
            }
            public static Tekla.Structures.Geometry3d.Vector VectorNew(Tekla.Structures.Geometry3d.Vector vector, Double angle, Tekla.Structures.Geometry3d.Vector rotateAxis)
            {
                var m = MatrixFactory.Rotate(angle, rotateAxis);
                return VectorNew(vector, m);
            }
            /// <summary>
            /// The vector is mapped as a point, which for a pure rotation gives the rotated vector;
            /// Transform.VectorNew instead subtracts the mapped origin.
            /// </summary>
            public static Tekla.Structures.Geometry3d.Vector VectorNew(Tekla.Structures.Geometry3d.Vector vector, Matrix matrix)
            {
                Point p = new Point(vector.X, vector.Y, vector.Z);
                p = matrix.Transform(p);
                return new Tekla.Structures.Geometry3d.Vector(p.X, p.Y, p.Z);
            }
            /// <summary>
            /// Only the normal turns; the origin stays, so the plane pivots about its own origin.
            /// </summary>
            public static void Plane(GeometricPlane plane, Double angle, Tekla.Structures.Geometry3d.Vector rotateAxis)
            {
                var m = MatrixFactory.Rotate(angle, rotateAxis);
                Point p = new Point(plane.Normal.X, plane.Normal.Y, plane.Normal.Z);
                p = m.Transform(p);
                plane.Normal = new Tekla.Structures.Geometry3d.Vector(p.X, p.Y, p.Z);
            }
            public static GeometricPlane PlaneNew(GeometricPlane plane, Matrix matrix)
            {

                Point p = new Point(plane.Origin.X, plane.Origin.Y, plane.Origin.Z);
                Point n = new Point(plane.Normal.X, plane.Normal.Y, plane.Normal.Z);
                p = matrix.Transform(p);
                n = matrix.Transform(n);
                return new GeometricPlane(p, new Tekla.Structures.Geometry3d.Vector(n.X, n.Y, n.Z));
            }
        }
    }
}
