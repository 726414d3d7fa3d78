// Stand-in for the CAD host's drawing API (not the host): the members the project calls, over the model file
// (stubs/README.md). Drawings, their sheets, views and drawing objects live in the file; Insert, Modify, Delete,
// user properties, the active drawing, printing and picks are written back to it at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing
{
    public enum DrawingColors
    {
        White, Black, Gray1, Gray2, Gray3, Gray4, Gray5, Gray6, Red, Yellow, Magenta, Cyan, Blue, Green, Dyn, DynCut,
        Hidden, LightBlue, Orange, Purple, Sel, Brown, DarkGreen, DarkBlue, ForestGreen, Gray, Invisible
    }
    public enum ArrowheadPositions { None }
    public enum DrawingUpToDateStatus { DrawingIsUpToDate }
    public enum FrameTypes { None, Rectangular, Line }
    public enum TextAlignment { Left, Center }

    /// <summary>
    /// Only SolidLine and UndefinedLine exist in this stub, while Tekla's LineTypes also offers
    /// dashed, dotted and other line types.
    /// </summary>
    public class LineTypes
    {
        public static readonly LineTypes SolidLine = new LineTypes("SolidLine");
        public static readonly LineTypes UndefinedLine = new LineTypes("UndefinedLine");
        readonly string _name;
        LineTypes(string name) { _name = name; }
        public override string ToString() { return _name; }
        internal static LineTypes Parse(string name) { return name == "UndefinedLine" ? UndefinedLine : SolidLine; }
    }

    public class DatabaseObject
    {
        internal int Id;
        internal DatabaseObject() { }

        public bool Insert() { return DoInsert(); }
        public bool Modify() { return DoModify(); }
        public bool Delete() { return DoDelete(); }

        internal virtual bool DoInsert() { return false; }
        internal virtual bool DoModify() { return false; }
        internal virtual bool DoDelete()
        {
            var e = Id == 0 ? null : Store.Find(Id);
            if (e == null) return false;
            e.Remove();
            Store.Save();
            Id = 0;
            return true;
        }

        string User(string name) { var e = Id == 0 ? null : Store.Find(Id); return e == null ? null : Store.Prop(e, "user", name); }

        bool SetUser(string name, string value)
        {
            var e = Id == 0 ? null : Store.Find(Id);
            if (e == null) return false;
            Store.SetProp(e, "user", name, value);
            Store.Save();
            return true;
        }

        // User properties are kept as text: read as int or double when the text parses as one.
        public bool GetUserProperty(string name, ref string value) { string v = User(name); if (v == null) return false; value = v; return true; }
        public bool GetUserProperty(string name, ref int value)
        {
            int i;
            if (!int.TryParse(User(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return false;
            value = i;
            return true;
        }
        public bool GetUserProperty(string name, ref double value) { double d; if (!Store.TryNum(User(name), out d)) return false; value = d; return true; }
        public bool SetUserProperty(string name, string value) { return SetUser(name, value); }
        public bool SetUserProperty(string name, int value) { return SetUser(name, value.ToString(CultureInfo.InvariantCulture)); }
        public bool SetUserProperty(string name, double value) { return SetUser(name, Store.S(value)); }
    }

    /// <summary>An object of a view (or of a sheet): Insert adds it to its view in the file with a new id.</summary>
    public class DrawingObject : DatabaseObject
    {
        internal ViewBase Owner;
        internal DrawingObject() { }
        internal virtual XElement ToXml() { return null; }

        internal override bool DoInsert()
        {
            var x = ToXml();
            var holder = x == null || Owner == null ? null : Owner.Holder();
            if (holder == null) return false;
            Id = Store.NewId();
            holder.Add(new XElement(x.Name, new XAttribute("id", Id), x.Attributes()));
            Store.Save();
            return true;
        }

        internal override bool DoModify()
        {
            var x = ToXml();
            var e = Id == 0 ? null : Store.Find(Id);
            if (x == null || e == null) return false;
            e.ReplaceAttributes(new XAttribute("id", Id), x.Attributes());
            Store.Save();
            return true;
        }

        static XAttribute At(string name, object value) { return new XAttribute(name, value is double ? Store.S((double)value) : value is Point ? Store.S((Point)value) : value.ToString()); }
        internal static XElement X(string name, params object[] attrs)
        {
            var e = new XElement(name);
            for (int i = 0; i + 1 < attrs.Length; i += 2) e.Add(At((string)attrs[i], attrs[i + 1] ?? ""));
            return e;
        }

        /// <summary>The drawing object an element of the file stands for, owned by the given view or sheet.</summary>
        internal static DrawingObject Make(XElement e, ViewBase owner)
        {
            DrawingObject o;
            switch (e.Name.LocalName)
            {
                case "view": return View.Make(e);
                case "part": o = new Part { ModelIdentifier = new Identifier(Store.Int(e, "model")) }; break;
                case "line":
                    var l = new Line(owner, Store.Pt(e, "start"), Store.Pt(e, "end"));
                    l.Attributes.Line.Type = LineTypes.Parse(Store.Text(e, "lineType"));
                    l.Attributes.Line.Color = Store.Enum(e, "color", DrawingColors.Black);
                    o = l;
                    break;
                case "arc": o = new Arc(owner, Store.Pt(e, "start"), Store.Pt(e, "end"), Store.Num(e, "radius")); break;
                case "text":
                    var t = new Text(owner, Store.Pt(e, "point"), Store.Text(e, "text"));
                    var a = t.Attributes;
                    a.Font.Name = Store.Text(e, "font");
                    a.Font.Height = Store.Num(e, "height");
                    a.Font.Color = Store.Enum(e, "color", DrawingColors.Black);
                    a.Font.Bold = Store.Flag(e, "bold");
                    a.Font.Italic = Store.Flag(e, "italic");
                    a.Frame = new Frame(Store.Enum(e, "frame", FrameTypes.None), Store.Enum(e, "frameColor", DrawingColors.Black));
                    a.Alignment = Store.Enum(e, "alignment", TextAlignment.Left);
                    a.Angle = Store.Num(e, "angle");
                    a.ArrowHead.ArrowPosition = Store.Enum(e, "arrow", ArrowheadPositions.None);
                    o = t;
                    break;
                case "symbol":
                    var s = new Symbol(owner, Store.Pt(e, "point"), new SymbolInfo(Store.Text(e, "file"), Store.Int(e, "index")));
                    s.Attributes.Angle = Store.Num(e, "angle");
                    s.Attributes.Height = Store.Num(e, "height");
                    s.Attributes.Color = Store.Enum(e, "color", DrawingColors.Black);
                    o = s;
                    break;
                case "circle": o = new Circle { Center = Store.Pt(e, "center"), Radius = Store.Num(e, "radius") }; break;
                case "polygon": o = new Polygon { Points = Store.Pts(e, "points") }; break;
                default: return null;
            }
            o.Owner = owner;
            o.Id = Store.Id(e);
            return o;
        }

        /// <summary>The view or sheet holding an element of the file (its parent view or drawing).</summary>
        internal static ViewBase OwnerOf(XElement e)
        {
            var p = e.Parent;
            if (p != null && p.Name == "view") return View.Make(p);
            if (p != null && p.Name == "drawing") return new ContainerView(Store.Id(p));
            return null;
        }
    }

    public class Drawing : DatabaseObject
    {
        internal Drawing() { }
        public string Name { get; set; }
        public string Title1 { get; set; }
        public string Title2 { get; set; }
        public string Title3 { get; set; }
        public string Mark { get; internal set; }
        public DateTime CreationDate { get; internal set; }
        public DateTime ModificationDate { get; internal set; }
        public DateTime IssuingDate { get; internal set; }
        public bool IsFrozen { get; internal set; }
        public bool IsIssued { get; internal set; }
        public bool IsLocked { get; internal set; }
        public bool IsMasterDrawing { get; internal set; }
        public DrawingUpToDateStatus UpToDateStatus { get; internal set; }
        public ContainerView GetSheet() { return new ContainerView(Id); }

        /// <summary>Writes the name and titles.</summary>
        internal override bool DoModify()
        {
            var e = Id == 0 ? null : Store.Find(Id);
            if (e == null) return false;
            e.SetAttributeValue("name", Name ?? "");
            e.SetAttributeValue("title1", Title1 ?? "");
            e.SetAttributeValue("title2", Title2 ?? "");
            e.SetAttributeValue("title3", Title3 ?? "");
            Store.Save();
            return true;
        }

        internal virtual void Read(XElement e)
        {
            Name = Store.Text(e, "name");
            Title1 = Store.Text(e, "title1");
            Title2 = Store.Text(e, "title2");
            Title3 = Store.Text(e, "title3");
            Mark = Store.Text(e, "mark");
            CreationDate = Store.Date(e, "created");
            ModificationDate = Store.Date(e, "modified");
            IssuingDate = Store.Date(e, "issuingDate");
            IsFrozen = Store.Flag(e, "frozen");
            IsIssued = Store.Flag(e, "issued");
            IsLocked = Store.Flag(e, "locked");
            IsMasterDrawing = Store.Flag(e, "master");
            UpToDateStatus = Store.Enum(e, "upToDate", DrawingUpToDateStatus.DrawingIsUpToDate);
        }

        /// <summary>The drawing of a &lt;drawing&gt; element: one instance per drawing, refreshed from the file.</summary>
        internal static Drawing Make(XElement e)
        {
            if (e == null || e.Name != "drawing") return null;
            string type = Store.Text(e, "type"), key = type + ":" + Store.Id(e);
            object o;
            if (!Store.Cache.TryGetValue(key, out o))
                Store.Cache[key] = o = type == "A" ? new AssemblyDrawing() : type == "G" ? new GADrawing()
                    : type == "M" ? (Drawing)new MultiDrawing() : new SinglePartDrawing();
            var d = (Drawing)o;
            d.Id = Store.Id(e);
            d.Read(e);
            return d;
        }
    }

    public class AssemblyDrawing : Drawing
    {
        internal AssemblyDrawing() { }
        public Identifier AssemblyIdentifier { get; internal set; }
        internal override void Read(XElement e) { base.Read(e); AssemblyIdentifier = new Identifier(Store.Int(e, "assembly")); }
    }
    public class GADrawing : Drawing { internal GADrawing() { } }
    public class MultiDrawing : Drawing { internal MultiDrawing() { } }
    internal class SinglePartDrawing : Drawing { }

    public class DrawingEnumerator
    {
        readonly List<Drawing> _items;
        int _index = -1;
        internal DrawingEnumerator(IEnumerable<Drawing> items) { _items = items.ToList(); }
        public Drawing Current { get { return _index >= 0 && _index < _items.Count ? _items[_index] : null; } }
        public bool MoveNext() { if (_index < _items.Count) _index++; return _index < _items.Count; }
    }

    public class DrawingObjectEnumerator
    {
        readonly List<DrawingObject> _items;
        int _index = -1;
        internal DrawingObjectEnumerator(IEnumerable<DrawingObject> items) { _items = items.Where(o => o != null).ToList(); }
        public DrawingObject Current { get { return _index >= 0 && _index < _items.Count ? _items[_index] : null; } }
        public bool MoveNext() { if (_index < _items.Count) _index++; return _index < _items.Count; }
        public void Reset() { _index = -1; }
        public int GetSize() { return _items.Count; }
    }

    /// <summary>The selected views and drawing objects: &lt;selection&gt;&lt;select object="id"/&gt;... in the file.</summary>
    public class DrawingObjectSelector
    {
        internal DrawingObjectSelector() { }
        public DrawingObjectEnumerator GetSelected()
        {
            var s = Store.Root.Element("selection");
            var items = s == null ? new XElement[0] : s.Elements("select").Select(x => Store.Find(Store.Int(x, "object"))).Where(x => x != null);
            return new DrawingObjectEnumerator(items.Select(x => DrawingObject.Make(x, DrawingObject.OwnerOf(x))).ToList());
        }
    }

    /// <summary>
    /// Has no properties in this stub, while Tekla's PrintAttributes carries print settings such as
    /// scale, printer and number of copies.
    /// </summary>
    public class PrintAttributes
    {
        public PrintAttributes() { }
    }

    public class DrawingHandler
    {
        public DrawingHandler() { }
        public bool GetConnectionStatus() { return Store.Connected(); }

        /// <summary>The drawing named by &lt;active drawing="id"/&gt;; null when none is open.</summary>
        public Drawing GetActiveDrawing()
        {
            var a = Store.Root.Element("active");
            return a == null || a.Attribute("drawing") == null ? null : Drawing.Make(Store.Find(Store.Int(a, "drawing")));
        }

        /// <summary>Opens the drawing: it becomes the active one and the selection is emptied.</summary>
        public bool SetActiveDrawing(Drawing drawing)
        {
            if (drawing == null || Store.Find(drawing.Id) == null) return false;
            Store.Child("active").SetAttributeValue("drawing", drawing.Id);
            var s = Store.Root.Element("selection");
            if (s != null) s.RemoveNodes();
            Store.Save();
            return true;
        }

        public DrawingEnumerator GetDrawings() { return new DrawingEnumerator(Store.Root.Elements("drawing").Select(Drawing.Make)); }
        public DrawingObjectSelector GetDrawingObjectSelector() { return new DrawingObjectSelector(); }
        public UI.Picker GetPicker() { return new UI.Picker(); }

        /// <summary>Prints nothing: records &lt;print drawing="id"/&gt; in the file's log.</summary>
        public bool PrintDrawing(Drawing drawing, PrintAttributes attributes)
        {
            // The attributes argument is ignored here, while Tekla's PrintDrawing uses it to
            // choose the printer and print settings.
            if (drawing == null) return false;
            Store.Child("log").Add(new XElement("print", new XAttribute("drawing", drawing.Id)));
            Store.Save();
            return true;
        }
    }

    public class ViewBase : DrawingObject
    {
        internal ViewBase() { }

        /// <summary>The element of the file holding this view's objects.</summary>
        internal virtual XElement Holder() { return Id == 0 ? null : Store.Find(Id); }

        public DrawingObjectEnumerator GetObjects()
        {
            var h = Holder();
            return new DrawingObjectEnumerator(h == null ? new DrawingObject[0] : h.Elements().Select(x => Make(x, this)));
        }

        /// <summary>Objects of the type here and in the views within (for a sheet).</summary>
        public DrawingObjectEnumerator GetAllObjects(Type type)
        {
            var list = new List<DrawingObject>();
            Collect(this, list);
            return new DrawingObjectEnumerator(list.Where(type.IsInstanceOfType));
        }

        static void Collect(ViewBase owner, List<DrawingObject> list)
        {
            var h = owner.Holder();
            if (h == null) return;
            foreach (var x in h.Elements())
            {
                var o = Make(x, owner);
                if (o == null) continue;
                list.Add(o);
                if (o is View) Collect((View)o, list);
            }
        }
    }

    /// <summary>A drawing's sheet: holds its views and any objects placed on the sheet itself.</summary>
    public class ContainerView : ViewBase
    {
        internal int DrawingId;
        internal ContainerView(int drawingId) { DrawingId = drawingId; }
        internal override XElement Holder() { return Store.Find(DrawingId); }
        public DrawingObjectEnumerator GetViews()
        {
            var h = Holder();
            return new DrawingObjectEnumerator(h == null ? new DrawingObject[0] : h.Elements("view").Select(x => (DrawingObject)View.Make(x)));
        }
    }

    /// <summary>A view: its objects' coordinates are in its display coordinate system (model units).</summary>
    public class View : ViewBase
    {
        public class ViewAttributes
        {
            internal ViewAttributes() { }
            public double Scale { get; internal set; }
        }
        internal View() { }
        public ViewAttributes Attributes { get; internal set; }
        public CoordinateSystem DisplayCoordinateSystem { get; internal set; }
        public CoordinateSystem ViewCoordinateSystem { get; internal set; }
        public AABB RestrictionBox { get; internal set; }

        internal static View Make(XElement e)
        {
            var display = new CoordinateSystem(Store.Pt(e, "origin") ?? new Point(), new Vector(Store.Pt(e, "axisX") ?? new Point(1, 0, 0)),
                new Vector(Store.Pt(e, "axisY") ?? new Point(0, 1, 0)));
            var view = e.Attribute("viewOrigin") == null ? display
                : new CoordinateSystem(Store.Pt(e, "viewOrigin"), new Vector(Store.Pt(e, "viewAxisX")), new Vector(Store.Pt(e, "viewAxisY")));
            return new View
            {
                Id = Store.Id(e),
                Owner = new ContainerView(Store.Id(e.Parent)),
                Attributes = new ViewAttributes { Scale = e.Attribute("scale") == null ? 1 : Store.Num(e, "scale") },
                DisplayCoordinateSystem = display,
                ViewCoordinateSystem = new CoordinateSystem(view.Origin, view.AxisX, view.AxisY),
                RestrictionBox = new AABB(Store.Pt(e, "min") ?? new Point(), Store.Pt(e, "max") ?? new Point())
            };
        }
    }

    /// <summary>A model part shown in a view.</summary>
    public class Part : DrawingObject
    {
        internal Part() { }
        public Identifier ModelIdentifier { get; internal set; }
    }

    public class GraphicObject : DrawingObject
    {
        internal GraphicObject() { }
        public class GraphicObjectAttributes { internal GraphicObjectAttributes() { } }
    }

    public class LineTypeAttributes
    {
        internal LineTypeAttributes() { }
        public DrawingColors Color { get; set; } = DrawingColors.Black;
        public LineTypes Type { get; set; } = LineTypes.SolidLine;
    }

    public class Line : GraphicObject
    {
        public class LineAttributes
        {
            internal LineAttributes() { }
            public LineTypeAttributes Line { get; } = new LineTypeAttributes();
        }
        public Line(ViewBase view, Point start, Point end) { Owner = view; StartPoint = new Point(start); EndPoint = new Point(end); }
        internal Point StartPoint, EndPoint;
        public LineAttributes Attributes { get; } = new LineAttributes();
        internal override XElement ToXml()
        {
            return X("line", "start", StartPoint, "end", EndPoint, "lineType", Attributes.Line.Type, "color", Attributes.Line.Color);
        }
    }

    public class Arc : GraphicObject
    {
        public Arc(ViewBase view, Point start, Point end, double radius) { Owner = view; StartPoint = new Point(start); EndPoint = new Point(end); Radius = radius; }
        internal Point StartPoint, EndPoint;
        internal double Radius;
        internal override XElement ToXml() { return X("arc", "start", StartPoint, "end", EndPoint, "radius", Radius); }
    }

    public class Circle : GraphicObject
    {
        internal Circle() { }
        internal Point Center;
        internal double Radius;
        internal override XElement ToXml() { return X("circle", "center", Center, "radius", Radius); }
    }

    public class Polygon : GraphicObject
    {
        internal Polygon() { }
        internal List<Point> Points;
        internal override XElement ToXml() { return X("polygon", "points", Store.S(Points)); }
    }

    public class FontAttributes
    {
        internal FontAttributes() { }
        public string Name { get; set; } = "Arial";
        public double Height { get; set; } = 2.5;
        public DrawingColors Color { get; set; } = DrawingColors.Black;
        public bool Bold { get; set; }
        public bool Italic { get; set; }
    }

    public class Frame
    {
        public Frame(FrameTypes type, DrawingColors color) { Type = type; Color = color; }
        public FrameTypes Type { get; set; }
        public DrawingColors Color { get; set; }
    }

    public class ArrowheadAttributes
    {
        internal ArrowheadAttributes() { }
        public ArrowheadPositions ArrowPosition { get; set; }
    }

    public class Text : DrawingObject
    {
        public class TextAttributes
        {
            public TextAttributes() { }
            public FontAttributes Font { get; } = new FontAttributes();
            public Frame Frame { get; set; } = new Frame(FrameTypes.None, DrawingColors.Black);
            public ArrowheadAttributes ArrowHead { get; } = new ArrowheadAttributes();
            public TextAlignment Alignment { get; set; }
            public double Angle { get; set; }
        }
        public Text(ViewBase view, Point insertionPoint, string text) : this(view, insertionPoint, text, new TextAttributes()) { }
        public Text(ViewBase view, Point insertionPoint, string text, TextAttributes attributes)
        { Owner = view; InsertionPoint = new Point(insertionPoint); TextString = text; Attributes = attributes; }
        public Point InsertionPoint { get; set; }
        public string TextString { get; set; }
        public TextAttributes Attributes { get; private set; }

        internal override XElement ToXml()
        {
            var a = Attributes;
            return X("text", "point", InsertionPoint, "text", TextString, "font", a.Font.Name, "height", a.Font.Height, "color", a.Font.Color,
                "bold", a.Font.Bold ? "true" : "false", "italic", a.Font.Italic ? "true" : "false", "frame", a.Frame.Type, "frameColor", a.Frame.Color,
                "alignment", a.Alignment, "angle", a.Angle, "arrow", a.ArrowHead.ArrowPosition);
        }
    }

    public class SymbolInfo
    {
        public SymbolInfo(string symbolFile, int symbolIndex) { SymbolFile = symbolFile; SymbolIndex = symbolIndex; }
        internal string SymbolFile;
        internal int SymbolIndex;
    }

    public class Symbol : DrawingObject
    {
        public class SymbolAttributes
        {
            internal SymbolAttributes() { }
            public double Angle { get; set; }
            public double Height { get; set; } = 2.5;
            public DrawingColors Color { get; set; } = DrawingColors.Black;
        }
        public Symbol(ViewBase view, Point insertionPoint, SymbolInfo info) { Owner = view; InsertionPoint = new Point(insertionPoint); Info = info; }
        internal SymbolInfo Info;
        public Point InsertionPoint { get; private set; }
        public SymbolAttributes Attributes { get; } = new SymbolAttributes();

        internal override XElement ToXml()
        {
            return X("symbol", "point", InsertionPoint, "file", Info.SymbolFile, "index", Info.SymbolIndex, "angle", Attributes.Angle,
                "height", Attributes.Height, "color", Attributes.Color);
        }
    }

    public class PointList
    {
        readonly List<Point> _points = new List<Point>();
        public PointList() { }
        public int Count { get { return _points.Count; } }
        public Point this[int index] { get { return _points[index]; } }
        public void RemoveAt(int index) { _points.RemoveAt(index); }
        internal void Add(Point p) { _points.Add(p); }
    }

    public class StringList
    {
        internal readonly List<string> Items = new List<string>();
        public StringList() { }
        public void Add(string s) { Items.Add(s); }
    }
}

namespace Tekla.Structures.Drawing.UI
{
    /// <summary>
    /// Picks come from the queue &lt;picks&gt;&lt;pick view="id" point="x y z"/&gt;... of the model file, each removed
    /// as it is taken; the point is in the picked view's coordinates. An empty queue cancels the pick (an exception).
    /// </summary>
    public class Picker
    {
        internal Picker() { }

        public void PickPoint(string prompt, out Point point, out ViewBase view)
        {
            // The prompt is ignored in this stub, while Tekla shows it to the user while waiting
            // for the pick.
            point = Take(1, out view)[0];
        }

        /// <summary>Takes count picks; they share the view of the first.</summary>
        public void PickPoints(int count, StringList prompts, out PointList points, out ViewBase view)
        {
            // The prompts are ignored here, while Tekla shows one to the user for each point it
            // waits for.
            var list = Take(count, out view);
            points = new PointList();
            foreach (var p in list) points.Add(p);
        }

        static List<Point> Take(int count, out ViewBase view)
        {
            var queue = Store.Root.Element("picks");
            var picks = queue == null ? new List<XElement>() : queue.Elements("pick").Take(count).ToList();
            foreach (var p in picks) p.Remove();
            if (picks.Count > 0) Store.Save();
            if (picks.Count < count || count <= 0) throw new InvalidOperationException("The pick was cancelled (the pick queue is empty).");
            view = PickedView(picks[0]);
            return picks.Select(p => Store.Pt(p, "point") ?? new Point()).ToList();
        }

        /// <summary>The view named by the pick; without one, the sheet of the active drawing.</summary>
        static ViewBase PickedView(XElement pick)
        {
            var e = pick.Attribute("view") == null ? null : Store.Find(Store.Int(pick, "view"));
            if (e != null && e.Name == "view") return View.Make(e);
            if (e != null && e.Name == "drawing") return new ContainerView(Store.Id(e));
            var active = new DrawingHandler().GetActiveDrawing();
            return active == null ? null : active.GetSheet();
        }
    }
}
