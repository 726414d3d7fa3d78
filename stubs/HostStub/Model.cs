// Stand-in for the CAD host's model API (not the host): the members the project calls, over the model file
// (stubs/README.md). Parts are boxes (beams) or extruded outlines (contour plates); their solids, welds,
// contours and coordinate systems come back in the current work plane, a process-wide setting starting at global.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures
{
    public class Identifier
    {
        public int ID;
        /// <summary>
        /// The constructor is internal here, whereas Tekla's Identifier has public constructors, so
        /// code using this stub cannot build an Identifier from a number and gets one only from
        /// objects the stub hands out.
        /// </summary>
        internal Identifier(int id) { ID = id; }
    }
}

namespace Tekla.Structures.Model.UI
{
    // Nothing of this namespace is called; the project only names it in using lines.
    internal static class NamespaceMarker { }
}

namespace Tekla.Structures.Model.Operations
{
    public static class Operation
    {
        /// <summary>Runs nothing: records &lt;macro name="..."/&gt; in the model file's log.</summary>
        public static bool RunMacro(string macroName)
        {
            if (!Store.Connected()) return false;
            Store.Child("log").Add(new XElement("macro", new XAttribute("name", macroName ?? "")));
            Store.Save();
            return true;
        }
    }
}

namespace Tekla.Structures.Model
{
    public class Model
    {
        /// <summary>
        /// Connects to nothing: Tekla's constructor attaches to the running model, while this stub
        /// reads the HOST_MODEL file only when an object or property is first asked for.
        /// </summary>
        public Model() { }
        /// <summary>
        /// True when model.xml exists in the HOST_MODEL folder; Tekla instead reports whether a
        /// running host model could be reached.
        /// </summary>
        public bool GetConnectionStatus() { return Store.Connected(); }
        public ModelInfo GetInfo() { return new ModelInfo { ModelPath = Store.Root != null ? Store.Folder : "" }; }
        public ModelObjectSelector GetModelObjectSelector() { return new ModelObjectSelector(); }
        public WorkPlaneHandler GetWorkPlaneHandler() { return new WorkPlaneHandler(); }
        public ModelObject SelectModelObject(Identifier id) { return ModelObject.Make(Store.Find(id.ID)); }
    }

    public class ModelInfo
    {
        internal ModelInfo() { }
        public string ModelPath { get; internal set; }
    }

    public class ModelObject
    {
        public enum ModelObjectEnum { ASSEMBLY }
        internal ModelObject() { }
        public Identifier Identifier { get; internal set; }
        internal XElement Element { get { return Store.Find(Identifier.ID); } }

        internal static ModelObject Make(XElement e)
        {
            if (e == null) return null;
            ModelObject o;
            switch (e.Name.LocalName)
            {
                case "assembly": o = new Assembly(); break;
                case "beam": o = new Part(); break;
                case "plate": o = new ContourPlate(); break;
                case "weld": o = new Weld(); break;
                case "polygonweld": o = new PolygonWeld(); break;
                default: return null;
            }
            o.Identifier = new Identifier(Store.Id(e));
            o.Read(e);
            return o;
        }

        internal virtual void Read(XElement e) { }
        internal virtual CoordinateSystem GlobalSystem(XElement e) { return new CoordinateSystem(); }
        /// <summary>
        /// Report properties here are only the values stored as property or user children in the
        /// file, plus a weld's LENGTH below; Tekla computes report properties from the model, so
        /// names such as a part's LENGTH or WEIGHT give false here unless the file stores them.
        /// </summary>
        internal virtual string Report(XElement e, string name) { return Store.Prop(e, "property", name) ?? Store.Prop(e, "user", name); }

        public CoordinateSystem GetCoordinateSystem() { return WorkPlaneHandler.Local(GlobalSystem(Element)); }

        public bool GetReportProperty(string name, ref string value)
        {
            string v = Report(Element, name);
            if (v == null) return false;
            value = v;
            return true;
        }

        public bool GetReportProperty(string name, ref double value)
        {
            double d;
            if (!Store.TryNum(Report(Element, name), out d)) return false;
            value = d;
            return true;
        }

        public bool SetUserProperty(string name, string value)
        {
            var e = Element;
            if (e == null) return false;
            Store.SetProp(e, "user", name, value);
            Store.Save();
            return true;
        }

        /// <summary>
        /// Saves the file as it stands and takes nothing from this object, unlike Tekla's Modify,
        /// which writes the object's changed properties to the model; in this stub, stored values
        /// change only through SetUserProperty, and the public properties have internal setters.
        /// </summary>
        public bool Modify()
        {
            if (Element == null) return false;
            Store.Save();
            return true;
        }
    }

    public class ModelObjectEnumerator
    {
        readonly List<ModelObject> _items;
        int _index = -1;
        internal ModelObjectEnumerator(IEnumerable<ModelObject> items) { _items = items.Where(o => o != null).ToList(); }
        public ModelObject Current { get { return _index >= 0 && _index < _items.Count ? _items[_index] : null; } }
        public bool MoveNext() { if (_index < _items.Count) _index++; return _index < _items.Count; }
        public int GetSize() { return _items.Count; }
    }

    public class ModelObjectSelector
    {
        internal ModelObjectSelector() { }
        public ModelObjectEnumerator GetAllObjectsWithType(ModelObject.ModelObjectEnum type)
        {
            // The type argument is ignored: every assembly element anywhere in the file is
            // returned, in document order.
            return new ModelObjectEnumerator(Store.Root.Descendants("assembly").Select(ModelObject.Make));
        }
    }

    public class Assembly : ModelObject
    {
        internal Assembly() { }

        /// <summary>The assembly's parts, main part first (the stand-in has no sub-assemblies).</summary>
        public ModelObjectEnumerator GetHierarchicObjects() { return new ModelObjectEnumerator(Parts()); }

        /// <summary>The assembly's main part: its first part in the file.</summary>
        public ModelObject GetMainPart() { return Parts().FirstOrDefault(); }

        /// <summary>The assembly's parts other than the main part.</summary>
        public ArrayList GetSecondaries() { return new ArrayList(Parts().Skip(1).ToList()); }

        List<ModelObject> Parts()
        {
            var e = Element;
            return e == null ? new List<ModelObject>() : e.Elements().Select(Make).Where(o => o is Part).ToList();
        }

        internal override CoordinateSystem GlobalSystem(XElement e)
        {
            var main = e.Elements().Select(Make).FirstOrDefault(o => o is Part);
            return main == null ? new CoordinateSystem() : main.GlobalSystem(main.Element);
        }
    }

    /// <summary>A part of the file: a beam (box along start-end, width x height, height along "up").</summary>
    public class Part : ModelObject
    {
        internal Part() { }

        public Assembly GetAssembly() { var e = Element; return e == null ? null : Make(e.Parent) as Assembly; }

        /// <summary>Cuts and fittings are not in the stand-in's model: always empty.</summary>
        public ModelObjectEnumerator GetBooleans() { return new ModelObjectEnumerator(new ModelObject[0]); }

        public ModelObjectEnumerator GetWelds()
        {
            string id = Identifier.ID.ToString();
            return new ModelObjectEnumerator(Store.Root.Descendants()
                .Where(w => (w.Name == "weld" || w.Name == "polygonweld") && (Store.Text(w, "main") == id || Store.Text(w, "secondary") == id))
                .Select(Make));
        }

        public Solid GetSolid() { return new Solid(Faces(Element)); }

        /// <summary>Cuts are not modelled, so the plane-cut solid is the same solid.</summary>
        public Solid GetSolid(Solid.SolidCreationTypeEnum type) { return GetSolid(); }

        static void Axes(XElement e, out Point start, out Point end, out Vector x, out Vector y, out Vector z)
        {
            start = Store.Pt(e, "start");
            end = Store.Pt(e, "end");
            x = G.Unit(G.Sub(end, start));
            Vector up = Store.Pt(e, "up") != null ? new Vector(Store.Pt(e, "up"))
                : Math.Abs(x.Z) > 0.999 ? new Vector(1, 0, 0) : new Vector(0, 0, 1);
            y = G.Unit(G.Sub(up, x.Scaled(x.Dot(up))));
            z = x.Cross(y);
        }

        internal override CoordinateSystem GlobalSystem(XElement e)
        {
            Point s, t; Vector x, y, z;
            Axes(e, out s, out t, out x, out y, out z);
            return new CoordinateSystem(s, x, y);
        }

        internal virtual List<Point[]> Faces(XElement e)
        {
            Point s, t; Vector x, y, z;
            Axes(e, out s, out t, out x, out y, out z);
            double h = Store.Num(e, "height") / 2, w = Store.Num(e, "width") / 2;
            Func<Point, Point[]> section = p => new[]
            {
                G.Add(p, y, -h, z, -w), G.Add(p, y, h, z, -w), G.Add(p, y, h, z, w), G.Add(p, y, -h, z, w)
            };
            return G.Prism(section(s), section(t));
        }
    }

    public class ContourPoint : Point
    {
        internal ContourPoint(Point p) : base(p) { }
    }

    public class Contour
    {
        internal Contour() { }
        public ArrayList ContourPoints { get; internal set; }
    }

    /// <summary>A contour plate: its outline lies in the plate's middle plane and is extruded by half the thickness each way.</summary>
    public class ContourPlate : Part
    {
        internal ContourPlate() { }

        public Contour Contour
        {
            get
            {
                var pts = Store.Pts(Element, "points").Select(p => (object)new ContourPoint(WorkPlaneHandler.Local(p)));
                return new Contour { ContourPoints = new ArrayList(pts.ToList()) };
            }
        }

        internal override CoordinateSystem GlobalSystem(XElement e)
        {
            var pts = Store.Pts(e, "points");
            Vector x = G.Unit(G.Sub(pts[1], pts[0]));
            return new CoordinateSystem(pts[0], x, G.Normal(pts).Cross(x));
        }

        internal override List<Point[]> Faces(XElement e)
        {
            var pts = Store.Pts(e, "points");
            Vector n = G.Normal(pts);
            double t = Store.Num(e, "thickness") / 2;
            return G.Prism(pts.Select(p => G.Add(p, n, -t)).ToArray(), pts.Select(p => G.Add(p, n, t)).ToArray());
        }
    }

    /// <summary>
    /// The enum has only CHAMFER_NONE, where Tekla's lists further chamfer kinds, and all
    /// properties can be set only inside this stub, whereas Tekla's Chamfer is built and edited by
    /// callers.
    /// </summary>
    public class Chamfer
    {
        public enum ChamferTypeEnum { CHAMFER_NONE }
        internal Chamfer() { }
        public ChamferTypeEnum Type { get; internal set; }
        public double X { get; internal set; }
        public double Y { get; internal set; }
        public double DZ1 { get; internal set; }
        public double DZ2 { get; internal set; }
    }

    /// <summary>
    /// A closed solid as planar faces in global coordinates; the Intersect methods take and give points in the
    /// work plane that was current when the solid was taken (GetSolid).
    /// </summary>
    public class Solid
    {
        public enum SolidCreationTypeEnum { PLANECUTTED }
        readonly List<Point[]> _faces;
        readonly TransformationPlane _plane;
        internal Solid(List<Point[]> faces) { _faces = faces; _plane = new WorkPlaneHandler().GetCurrentTransformationPlane(); }
        Point Global(Point p) { return _plane.TransformationMatrixToGlobal.Transform(p); }
        object Local(Point p) { return _plane.TransformationMatrixToLocal.Transform(p); }

        public ArrayList Intersect(LineSegment segment) { return Intersect(segment.Point1, segment.Point2); }

        /// <summary>The points where the segment p1-p2 crosses the solid's surface, ordered from p1.</summary>
        public ArrayList Intersect(Point p1, Point p2)
        {
            Point a = Global(p1), b = Global(p2);
            var hits = new List<Point>();
            foreach (var f in _faces)
            {
                Vector n = G.Normal(f);
                double d1 = n.Dot(G.Sub(a, f[0])), d2 = n.Dot(G.Sub(b, f[0]));
                if ((Math.Abs(d1) <= G.Eps && Math.Abs(d2) <= G.Eps) || (d1 > 0 && d2 > 0) || (d1 < 0 && d2 < 0)) continue;
                Point p = G.Add(a, G.Sub(b, a), d1 / (d1 - d2));
                if (G.InPolygon(p, f, n)) G.AddUnique(hits, p);
            }
            return new ArrayList(hits.OrderBy(p => Distance.PointToPoint(p, a)).Select(Local).ToList());
        }

        /// <summary>The section by the plane through p1, p2, p3: a list of closed outlines, each a list of points.</summary>
        public ArrayList Intersect(Point p1, Point p2, Point p3)
        {
            Point a = Global(p1);
            Vector n = G.Sub(Global(p2), a).Cross(G.Sub(Global(p3), a));
            var segments = new List<Point[]>();
            foreach (var f in _faces)
            {
                Vector dir = G.Normal(f).Cross(n);
                var cuts = new List<Point>();
                for (int i = 0; i < f.Length; i++)
                {
                    Point u = f[i], v = f[(i + 1) % f.Length];
                    double du = n.Dot(G.Sub(u, a)), dv = n.Dot(G.Sub(v, a));
                    if ((du > 0) != (dv > 0)) cuts.Add(G.Add(u, G.Sub(v, u), du / (du - dv)));
                }
                cuts = cuts.OrderBy(c => dir.Dot(c)).ToList();
                for (int i = 0; i + 1 < cuts.Count; i += 2)
                    if (Distance.PointToPoint(cuts[i], cuts[i + 1]) > G.Eps) segments.Add(new[] { cuts[i], cuts[i + 1] });
            }
            var result = new ArrayList();
            while (segments.Count > 0)
            {
                var loop = new List<Point> { segments[0][0], segments[0][1] };
                segments.RemoveAt(0);
                while (true)
                {
                    Point end = loop[loop.Count - 1];
                    int k = segments.FindIndex(s => G.Same(s[0], end) || G.Same(s[1], end));
                    if (k < 0) break;
                    Point next = G.Same(segments[k][0], end) ? segments[k][1] : segments[k][0];
                    segments.RemoveAt(k);
                    if (G.Same(next, loop[0])) break;
                    loop.Add(next);
                }
                result.Add(new ArrayList(loop.Select(Local).ToList()));
            }
            return result;
        }
    }

    public class BaseWeld : ModelObject
    {
        public enum WeldTypeEnum
        {
            WELD_TYPE_NONE, WELD_TYPE_FILLET, WELD_TYPE_BEVEL_GROOVE_SINGLE_V_BUTT, WELD_TYPE_BEVEL_GROOVE_SINGLE_BEVEL_BUTT,
            WELD_TYPE_SQUARE_GROOVE_SQUARE_BUTT, WELD_TYPE_SINGLE_V_BUTT_WITH_BROAD_ROOT_FACE, WELD_TYPE_SINGLE_BEVEL_BUTT_WITH_BROAD_ROOT_FACE,
            WELD_TYPE_U_GROOVE_SINGLE_U_BUTT, WELD_TYPE_J_GROOVE_J_BUTT, WELD_TYPE_FLARE_V_GROOVE, WELD_TYPE_FLARE_BEVEL_GROOVE
        }
        internal BaseWeld() { }
        public bool AroundWeld { get; internal set; }
        public bool ShopWeld { get; internal set; }
        public double LengthAbove { get; internal set; }
        public double LengthBelow { get; internal set; }
        public double SizeAbove { get; internal set; }
        public double SizeBelow { get; internal set; }
        public WeldTypeEnum TypeAbove { get; internal set; }
        public WeldTypeEnum TypeBelow { get; internal set; }
        public string PrefixAboveLine { get; internal set; }
        public string PrefixBelowLine { get; internal set; }
        public string ReferenceText { get; internal set; }
        public ModelObject MainObject { get; internal set; }
        public ModelObject SecondaryObject { get; internal set; }

        internal override void Read(XElement e)
        {
            AroundWeld = Store.Flag(e, "around");
            ShopWeld = e.Attribute("shop") == null || Store.Flag(e, "shop");
            LengthAbove = Store.Num(e, "lengthAbove");
            LengthBelow = Store.Num(e, "lengthBelow");
            SizeAbove = Store.Num(e, "sizeAbove");
            SizeBelow = Store.Num(e, "sizeBelow");
            TypeAbove = Store.Enum(e, "typeAbove", WeldTypeEnum.WELD_TYPE_NONE);
            TypeBelow = Store.Enum(e, "typeBelow", WeldTypeEnum.WELD_TYPE_NONE);
            PrefixAboveLine = Store.Text(e, "prefixAbove");
            PrefixBelowLine = Store.Text(e, "prefixBelow");
            ReferenceText = Store.Text(e, "reference");
            MainObject = Make(Store.Find(Store.Int(e, "main")));
            SecondaryObject = Make(Store.Find(Store.Int(e, "secondary")));
        }

        internal virtual List<Point> Line(XElement e) { return new List<Point> { Store.Pt(e, "start"), Store.Pt(e, "end") }; }

        /// <summary>LENGTH, when the file gives none, is the weld's length.</summary>
        internal override string Report(XElement e, string name)
        {
            string v = base.Report(e, name);
            if (v != null || name != "LENGTH") return v;
            var pts = Line(e);
            double l = 0;
            for (int i = 1; i < pts.Count; i++) l += Distance.PointToPoint(pts[i - 1], pts[i]);
            return Store.S(l);
        }

        /// <summary>Origin at the middle of the (first) weld line, AxisX from its start to its end (full length).</summary>
        internal override CoordinateSystem GlobalSystem(XElement e)
        {
            var pts = Line(e);
            Vector x = G.Sub(pts[1], pts[0]), u = G.Unit(x);
            Vector y = Store.Pt(e, "axisY") != null ? new Vector(Store.Pt(e, "axisY"))
                : Math.Abs(u.Z) > 0.999 ? new Vector(1, 0, 0) : new Vector(0, 0, 1);
            y = G.Unit(G.Sub(y, u.Scaled(u.Dot(y))));
            return new CoordinateSystem(G.Add(pts[0], x, 0.5), x, y);
        }
    }

    public class Weld : BaseWeld
    {
        internal Weld() { }
    }

    public class Polygon
    {
        internal Polygon() { }
        public ArrayList Points { get; internal set; }
    }

    public class PolygonWeld : BaseWeld
    {
        internal PolygonWeld() { }

        public Polygon Polygon
        {
            get { return new Polygon { Points = new ArrayList(Line(Element).Select(p => (object)WorkPlaneHandler.Local(p)).ToList()) }; }
        }

        internal override List<Point> Line(XElement e) { return Store.Pts(e, "points"); }
    }

    public class TransformationPlane
    {
        public TransformationPlane() : this(new CoordinateSystem()) { }
        public TransformationPlane(CoordinateSystem cs)
        {
            TransformationMatrixToGlobal = MatrixFactory.FromCoordinateSystem(cs);
            TransformationMatrixToLocal = MatrixFactory.ToCoordinateSystem(cs);
        }
        public Matrix TransformationMatrixToGlobal { get; private set; }
        public Matrix TransformationMatrixToLocal { get; private set; }
    }

    /// <summary>The work plane is one process-wide setting, global at start.</summary>
    public class WorkPlaneHandler
    {
        static TransformationPlane _current = new TransformationPlane();
        internal WorkPlaneHandler() { }
        public TransformationPlane GetCurrentTransformationPlane() { return _current; }
        public bool SetCurrentTransformationPlane(TransformationPlane plane) { _current = plane; return true; }

        internal static Point Local(Point global) { return _current.TransformationMatrixToLocal.Transform(global); }
        internal static CoordinateSystem Local(CoordinateSystem cs)
        {
            var m = _current.TransformationMatrixToLocal;
            return new CoordinateSystem(m.Transform(cs.Origin), m.TransformVector(cs.AxisX), m.TransformVector(cs.AxisY));
        }
    }

    /// <summary>Small vector helpers for the solids.</summary>
    internal static class G
    {
        internal const double Eps = 1e-6;
        internal static Vector Sub(Point a, Point b) { return new Vector(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        internal static Point Add(Point p, Point v, double k) { return new Point(p.X + v.X * k, p.Y + v.Y * k, p.Z + v.Z * k); }
        internal static Point Add(Point p, Point v, double k, Point w, double l) { return Add(Add(p, v, k), w, l); }
        internal static Vector Unit(Vector v) { var u = new Vector(v); u.Normalize(); return u; }
        internal static bool Same(Point a, Point b) { return Distance.PointToPoint(a, b) <= Eps * 10; }

        /// <summary>Unit normal of a planar polygon (Newell), by the right hand along its points.</summary>
        internal static Vector Normal(IList<Point> p)
        {
            var n = new Vector();
            for (int i = 0; i < p.Count; i++)
            {
                Point a = p[i], b = p[(i + 1) % p.Count];
                n.X += (a.Y - b.Y) * (a.Z + b.Z);
                n.Y += (a.Z - b.Z) * (a.X + b.X);
                n.Z += (a.X - b.X) * (a.Y + b.Y);
            }
            return Unit(n);
        }

        /// <summary>The faces of the prism between two outlines with matching points.</summary>
        internal static List<Point[]> Prism(Point[] bottom, Point[] top)
        {
            var faces = new List<Point[]> { bottom.Reverse().ToArray(), top };
            for (int i = 0; i < bottom.Length; i++)
            {
                int j = (i + 1) % bottom.Length;
                faces.Add(new[] { bottom[i], bottom[j], top[j], top[i] });
            }
            return faces;
        }

        /// <summary>Whether a point of the polygon's plane lies inside the polygon or on its edge.</summary>
        internal static bool InPolygon(Point p, Point[] f, Vector n)
        {
            for (int i = 0; i < f.Length; i++)
                if (Distance.PointToLineSegment(p, new LineSegment(f[i], f[(i + 1) % f.Length])) <= Eps) return true;
            // Drop the coordinate along the normal's largest component and count crossings in 2D.
            double ax = Math.Abs(n.X), ay = Math.Abs(n.Y), az = Math.Abs(n.Z);
            Func<Point, double> u = ax >= ay && ax >= az ? (Func<Point, double>)(q => q.Y) : q => q.X;
            Func<Point, double> v = az >= ax && az >= ay ? (Func<Point, double>)(q => q.Y) : q => q.Z;
            bool inside = false;
            for (int i = 0, j = f.Length - 1; i < f.Length; j = i++)
            {
                if ((v(f[i]) > v(p)) != (v(f[j]) > v(p)) &&
                    u(p) < (u(f[j]) - u(f[i])) * (v(p) - v(f[i])) / (v(f[j]) - v(f[i])) + u(f[i]))
                    inside = !inside;
            }
            return inside;
        }

        internal static void AddUnique(List<Point> list, Point p) { if (!list.Any(q => Same(q, p))) list.Add(p); }
    }
}
