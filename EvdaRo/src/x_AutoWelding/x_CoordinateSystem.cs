/*
 * Holds an origin and three axes for a local frame. It can be built from a part's coordinate
 * system, a Tekla CoordinateSystem, an explicit origin and axes, or another instance. Every
 * constructor funnels into Consructor, which stores fresh copies of the origin and axis values, so
 * later edits to the sources do not reach this object. When only two axes are given, OZ is derived
 * as OX cross OY; the copy constructor instead reuses the stored OZ. The axis setters and
 * MoveToPoint change single members without touching the others.
 */
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

namespace x_AutoWelding
{
    internal class x_CoordinateSystem
    {
        private Point fld_origin;
        private Vector fld_axisOX;
        private Vector fld_axisOY;
        private Vector fld_axisOZ;

        public Point Origin
        {
            get { return fld_origin; }
        }

        public Vector AxisOX
        {
            get { return fld_axisOX; }
            set { fld_axisOX = value; }
        }

        public Vector AxisOY
        {
            get { return fld_axisOY; }
            set { fld_axisOY = value; }
        }

        public Vector AxisOZ
        {
            get { return fld_axisOZ; }
            set { fld_axisOZ = value; }
        }

        public x_CoordinateSystem(Part part)
        {
            CoordinateSystem cs = part.GetCoordinateSystem();
            Consructor(cs.Origin, cs.AxisX, cs.AxisY);
        }

        public x_CoordinateSystem(CoordinateSystem coordSystem)
        {
            Consructor(coordSystem.Origin, coordSystem.AxisX, coordSystem.AxisY);
        }

        public x_CoordinateSystem(Point origin, Vector OX, Vector OY)
        {
            Consructor(origin, OX, OY);
        }

        public x_CoordinateSystem(x_CoordinateSystem obj)
        {
            Consructor(obj.Origin, obj.AxisOX, obj.AxisOY, obj.AxisOZ);
        }

        private void Consructor(Point origin, Vector ox, Vector oy)
        {
            // Example: OX (1,0,0) and OY (0,1,0) give OZ (0,0,1).
            Consructor(origin, ox, oy, ox.Cross(oy));
        }

        private void Consructor(Point origin, Vector ox, Vector oy, Vector oz)
        {
            fld_origin = new Point(origin);
            fld_axisOX = new Vector(ox.X, ox.Y, ox.Z);
            fld_axisOY = new Vector(oy.X, oy.Y, oy.Z);
            fld_axisOZ = new Vector(oz.X, oz.Y, oz.Z);
        }

        public void Interchange()
        {
        }

        public void MoveToPoint(Point point)
        {
            fld_origin = new Point(point.X, point.Y, point.Z);
        }
    }
}
