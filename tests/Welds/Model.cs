/*
 * Helpers for the weld tests. Pick queues points for view 1101 through Harness, and PicksLeft
 * counts the picks still unconsumed in model.xml. Num parses an attribute with the invariant
 * culture, and Deg folds an angle into a turn. Props builds WeldProperties with scale 1 and
 * rendering rtUp.
 */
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
        public static void Pick(string dir, params double[] xy) { Harness.Pick(dir, 1101, xy); }

        public static int PicksLeft(string dir)
        {
            return XDocument.Load(Path.Combine(dir, "model.xml")).Root.Element("picks").Elements().Count();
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
            // Rounding to six places first lets a value such as 359.9999999 become 360 and then 0.
            // C# % keeps the dividend's sign, so -90 stays -90 here and becomes 270 below.
            a = Math.Round(a, 6) % 360;
            return a < 0 ? a + 360 : a;
        }

        public static WeldProperties Props(WeldLineType line, double step = 10, double height = 2, bool useDrawingScale = false)
        {
            return new WeldProperties { WeldLine = line, Scale = 1, Height = height, Step = step, Rendering = RenderingType.rtUp, UseDrawingScale = useDrawingScale };
        }
    }
}
