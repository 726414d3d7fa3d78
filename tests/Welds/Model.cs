using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using EvdaRo.DrawWeldPlugins.Utilities;

namespace Tests.Welds
{
    /// <summary>
    /// Picks queued in the model copy and drawing objects read back from it.
    /// </summary>
    static class Model
    {
        /// <summary>
        /// Queues picks (x, y pairs) in the view (a view or drawing id).
        /// </summary>
        public static void PickIn(string dir, int view, params double[] xy)
        {
            string file = Path.Combine(dir, "model.xml");
            var doc = XDocument.Load(file);
            for (int i = 0; i < xy.Length; i += 2)
                doc.Root.Element("picks").Add(new XElement("pick", new XAttribute("view", view),
                    new XAttribute("point", string.Format(CultureInfo.InvariantCulture, "{0} {1}", xy[i], xy[i + 1]))));
            doc.Save(file);
        }

        public static void Pick(string dir, params double[] xy) { PickIn(dir, 1101, xy); }

        /// <summary>
        /// The objects of that name placed in the view (or on the sheet of a drawing id), in order.
        /// </summary>
        public static XElement[] Objects(string dir, string name, int view = 1101)
        {
            var doc = XDocument.Load(Path.Combine(dir, "model.xml"));
            return doc.Root.Descendants().First(e => (int?)e.Attribute("id") == view).Elements(name).ToArray();
        }

        public static int PicksLeft(string dir)
        {
            return XDocument.Load(Path.Combine(dir, "model.xml")).Root.Element("picks").Elements().Count();
        }

        public static double[] Pt(XElement e, string name = "point")
        {
            return e.Attribute(name).Value.Split(' ').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        }

        public static double Num(XElement e, string name)
        {
            return double.Parse(e.Attribute(name).Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// An angle in degrees brought into [0, 360).
        /// </summary>
        public static double Deg(double a)
        {
            a = Math.Round(a, 6) % 360;
            return a < 0 ? a + 360 : a;
        }

        public static WeldProperties Props(WeldLineType line, double step = 10, double height = 2, bool useDrawingScale = false)
        {
            return new WeldProperties { WeldLine = line, Scale = 1, Height = height, Step = step, Rendering = RenderingType.rtUp, UseDrawingScale = useDrawingScale };
        }
    }
}
