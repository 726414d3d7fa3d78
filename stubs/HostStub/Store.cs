// Stand-in for the CAD host (not the host): the model file behind the stand-in's model and drawing API.
// The model folder is named by the environment variable HOST_MODEL and holds model.xml (format: stubs/README.md).
// The file is read again whenever it changed on disk or HOST_MODEL changed, and written back after every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures
{
    internal static class Store
    {
        internal const string FileName = "model.xml";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static string _file;
        static DateTime _time;
        static long _length;
        static XDocument _doc;

        /// <summary>Objects handed out once per id (drawings), so the same drawing is the same instance.</summary>
        internal static readonly Dictionary<string, object> Cache = new Dictionary<string, object>();

        internal static string Folder
        {
            get
            {
                string f = Environment.GetEnvironmentVariable("HOST_MODEL");
                return string.IsNullOrEmpty(f) ? null : Path.GetFullPath(f).TrimEnd('/', '\\');
            }
        }

        static string FilePath { get { string f = Folder; return f == null ? null : Path.Combine(f, FileName); } }

        internal static bool Connected() { string p = FilePath; return p != null && File.Exists(p); }

        internal static XElement Root
        {
            get
            {
                string path = FilePath;
                if (path == null || !File.Exists(path))
                    throw new InvalidOperationException("No model open: HOST_MODEL must name a folder holding " + FileName);
                if (path != _file) { Cache.Clear(); _doc = null; }
                var info = new FileInfo(path);
                if (_doc == null || info.LastWriteTimeUtc != _time || info.Length != _length)
                {
                    _doc = XDocument.Load(path);
                    _file = path; _time = info.LastWriteTimeUtc; _length = info.Length;
                }
                return _doc.Root;
            }
        }

        internal static void Save()
        {
            using (var w = XmlWriter.Create(_file, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
                _doc.Save(w);
            File.AppendAllText(_file, "\n");
            var info = new FileInfo(_file);
            _time = info.LastWriteTimeUtc; _length = info.Length;
        }

        internal static XElement Find(int id)
        {
            string s = id.ToString(Inv);
            return Root.Descendants().FirstOrDefault(e => (string)e.Attribute("id") == s);
        }

        internal static int NewId()
        {
            int max = 0, i;
            foreach (var a in Root.Descendants().Attributes("id"))
                if (int.TryParse(a.Value, NumberStyles.Integer, Inv, out i) && i > max) max = i;
            return max + 1;
        }

        /// <summary>The root's child element of that name, added at the end when missing.</summary>
        internal static XElement Child(string name)
        {
            var e = Root.Element(name);
            if (e == null) Root.Add(e = new XElement(name));
            return e;
        }

        internal static int Id(XElement e) { return Int(e, "id"); }
        internal static string Text(XElement e, string name) { return (string)e.Attribute(name) ?? ""; }
        internal static int Int(XElement e, string name) { int i; int.TryParse(Text(e, name), NumberStyles.Integer, Inv, out i); return i; }
        internal static double Num(XElement e, string name) { double d; TryNum((string)e.Attribute(name), out d); return d; }
        internal static bool Flag(XElement e, string name) { return string.Equals(Text(e, name), "true", StringComparison.OrdinalIgnoreCase); }

        internal static bool TryNum(string s, out double d)
        {
            d = 0;
            return s != null && double.TryParse(s, NumberStyles.Float, Inv, out d);
        }

        internal static DateTime Date(XElement e, string name)
        {
            DateTime d;
            return DateTime.TryParse(Text(e, name), Inv, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
        }

        internal static T Enum<T>(XElement e, string name, T def) where T : struct
        {
            T v;
            return System.Enum.TryParse(Text(e, name), out v) ? v : def;
        }

        /// <summary>A point written as "x y z" (or "x y"); null when the attribute is missing.</summary>
        internal static Point Pt(XElement e, string name)
        {
            string s = (string)e.Attribute(name);
            return s == null ? null : ParsePoint(s);
        }

        /// <summary>Points written as "x y z; x y z; ...".</summary>
        internal static List<Point> Pts(XElement e, string name)
        {
            return Text(e, name).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(s => s.Trim() != "").Select(ParsePoint).ToList();
        }

        static Point ParsePoint(string s)
        {
            double[] v = s.Split(new[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => double.Parse(x, NumberStyles.Float, Inv)).ToArray();
            return new Point(v[0], v[1], v.Length > 2 ? v[2] : 0);
        }

        internal static string S(double v)
        {
            double r = Math.Round(v, 6);
            if (r == 0) r = 0;
            return r.ToString("R", Inv);
        }

        internal static string S(Point p) { return S(p.X) + " " + S(p.Y) + " " + S(p.Z); }
        internal static string S(IEnumerable<Point> ps) { return string.Join("; ", ps.Select(S)); }

        /// <summary>Value of the child &lt;kind name="..." value="..."/&gt;, or null.</summary>
        internal static string Prop(XElement e, string kind, string name)
        {
            var p = e.Elements(kind).FirstOrDefault(x => Text(x, "name") == name);
            return p == null ? null : Text(p, "value");
        }

        internal static void SetProp(XElement e, string kind, string name, string value)
        {
            var p = e.Elements(kind).FirstOrDefault(x => Text(x, "name") == name);
            if (p == null)
            {
                p = new XElement(kind, new XAttribute("name", name));
                var last = e.Elements(kind).LastOrDefault() ?? e.Elements("property").LastOrDefault();
                if (last != null) last.AddAfterSelf(p); else e.AddFirst(p);
            }
            p.SetAttributeValue("value", value ?? "");
        }
    }
}
