// Stand-in for the CAD host's drawing API (not the host): the members the project calls.
// SKELETON: the model folder (HOST_MODEL) and its file are filled in by the stand-in's work.
using System;
using System.Collections.Generic;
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

    public class LineTypes
    {
        public static readonly LineTypes SolidLine = new LineTypes("SolidLine");
        public static readonly LineTypes UndefinedLine = new LineTypes("UndefinedLine");
        readonly string _name;
        LineTypes(string name) { _name = name; }
        public override string ToString() { return _name; }
    }

    public class DatabaseObject
    {
        public bool Insert() { throw new NotImplementedException(); }
        public bool Modify() { throw new NotImplementedException(); }
        public bool Delete() { throw new NotImplementedException(); }
        public bool GetUserProperty(string name, ref string value) { throw new NotImplementedException(); }
        public bool GetUserProperty(string name, ref int value) { throw new NotImplementedException(); }
        public bool GetUserProperty(string name, ref double value) { throw new NotImplementedException(); }
        public bool SetUserProperty(string name, string value) { throw new NotImplementedException(); }
        public bool SetUserProperty(string name, int value) { throw new NotImplementedException(); }
        public bool SetUserProperty(string name, double value) { throw new NotImplementedException(); }
    }

    public class DrawingObject : DatabaseObject { }

    public class Drawing : DatabaseObject
    {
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
        public ContainerView GetSheet() { throw new NotImplementedException(); }
    }

    public class AssemblyDrawing : Drawing
    {
        public Identifier AssemblyIdentifier { get; internal set; }
    }
    public class GADrawing : Drawing { }
    public class MultiDrawing : Drawing { }
    public class SinglePartDrawing : Drawing { }

    public class DrawingEnumerator
    {
        public Drawing Current { get { throw new NotImplementedException(); } }
        public bool MoveNext() { throw new NotImplementedException(); }
    }

    public class DrawingObjectEnumerator
    {
        public DrawingObject Current { get { throw new NotImplementedException(); } }
        public bool MoveNext() { throw new NotImplementedException(); }
        public void Reset() { throw new NotImplementedException(); }
        public int GetSize() { throw new NotImplementedException(); }
    }

    public class DrawingObjectSelector
    {
        public DrawingObjectEnumerator GetSelected() { throw new NotImplementedException(); }
    }

    public class PrintAttributes { }

    public class DrawingHandler
    {
        public DrawingHandler() { }
        public bool GetConnectionStatus() { throw new NotImplementedException(); }
        public Drawing GetActiveDrawing() { throw new NotImplementedException(); }
        public bool SetActiveDrawing(Drawing drawing) { throw new NotImplementedException(); }
        public DrawingEnumerator GetDrawings() { throw new NotImplementedException(); }
        public DrawingObjectSelector GetDrawingObjectSelector() { throw new NotImplementedException(); }
        public UI.Picker GetPicker() { throw new NotImplementedException(); }
        public bool PrintDrawing(Drawing drawing, PrintAttributes attributes) { throw new NotImplementedException(); }
    }

    public class ViewBase : DrawingObject
    {
        public DrawingObjectEnumerator GetObjects() { throw new NotImplementedException(); }
        public DrawingObjectEnumerator GetAllObjects(Type type) { throw new NotImplementedException(); }
    }

    public class ContainerView : ViewBase
    {
        public DrawingObjectEnumerator GetViews() { throw new NotImplementedException(); }
    }

    public class View : ViewBase
    {
        public class ViewAttributes
        {
            public double Scale { get; internal set; }
        }
        public ViewAttributes Attributes { get; internal set; }
        public CoordinateSystem DisplayCoordinateSystem { get; internal set; }
        public CoordinateSystem ViewCoordinateSystem { get; internal set; }
        public AABB RestrictionBox { get; internal set; }
    }

    public class Part : DrawingObject
    {
        public Identifier ModelIdentifier { get; internal set; }
    }

    public class GraphicObject : DrawingObject
    {
        public class GraphicObjectAttributes { }
    }

    public class LineTypeAttributes
    {
        public DrawingColors Color { get; set; }
        public LineTypes Type { get; set; }
    }

    public class Line : GraphicObject
    {
        public class LineAttributes
        {
            public LineTypeAttributes Line { get; } = new LineTypeAttributes();
        }
        public Line(ViewBase view, Point start, Point end) { View = view; StartPoint = new Point(start); EndPoint = new Point(end); }
        internal ViewBase View;
        internal Point StartPoint, EndPoint;
        public LineAttributes Attributes { get; } = new LineAttributes();
    }

    public class Arc : GraphicObject
    {
        public Arc(ViewBase view, Point start, Point end, double radius) { View = view; StartPoint = new Point(start); EndPoint = new Point(end); Radius = radius; }
        internal ViewBase View;
        internal Point StartPoint, EndPoint;
        internal double Radius;
    }

    public class Circle : GraphicObject { }
    public class Polygon : GraphicObject { }

    public class FontAttributes
    {
        public string Name { get; set; }
        public double Height { get; set; }
        public DrawingColors Color { get; set; }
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
        { View = view; InsertionPoint = new Point(insertionPoint); TextString = text; Attributes = attributes; }
        internal ViewBase View;
        public Point InsertionPoint { get; set; }
        public string TextString { get; set; }
        public TextAttributes Attributes { get; private set; }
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
            public double Angle { get; set; }
            public double Height { get; set; }
            public DrawingColors Color { get; set; }
        }
        public Symbol(ViewBase view, Point insertionPoint, SymbolInfo info) { View = view; InsertionPoint = new Point(insertionPoint); Info = info; }
        internal ViewBase View;
        internal SymbolInfo Info;
        public Point InsertionPoint { get; private set; }
        public SymbolAttributes Attributes { get; } = new SymbolAttributes();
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
    public class Picker
    {
        public void PickPoint(string prompt, out Point point, out ViewBase view) { throw new NotImplementedException(); }
        public void PickPoints(int count, StringList prompts, out PointList points, out ViewBase view) { throw new NotImplementedException(); }
    }
}
