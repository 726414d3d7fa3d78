using System;
using Tekla.Structures.Geometry3d;

namespace x_AutoWelding
{
    /// <summary>
    /// An axis-aligned box around a weld, with a priority Z (the nearer to the viewer, the higher).
    /// </summary>
    class x_AABB
    {
        public Point Min, Max;
        public double Z;
        public x_Weld Weld;

        /// <summary>
        /// The corners may be given in any order.
        /// </summary>
        public x_AABB(Point p1, Point p2, double z, x_Weld weld)
        {
            Min = new Point(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Min(p1.Z, p2.Z));
            Max = new Point(Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y), Math.Max(p1.Z, p2.Z));
            Z = z;
            Weld = weld;
        }

        /// <summary>
        /// True when the boxes overlap; boxes that only touch collide too.
        /// </summary>
        public bool IsCollide(x_AABB box)
        {
            return Min.X <= box.Max.X && box.Min.X <= Max.X &&
                   Min.Y <= box.Max.Y && box.Min.Y <= Max.Y &&
                   Min.Z <= box.Max.Z && box.Min.Z <= Max.Z;
        }

        public void Copy(x_AABB box)
        {
            Min = x_New.Point(box.Min);
            Max = x_New.Point(box.Max);
            Z = box.Z;
            Weld = box.Weld;
        }
    }
}
