using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using EvdaRo.DrawWeldPlugins.Utilities;
using x_AutoWelding;
using TSM = Tekla.Structures.Model;

namespace Tests.AutoWelding
{
    /// <summary>
    /// Helpers of the automatic marking tests: the settings WeldApp fills in, a model copy with a drawing
    /// open, the jobs run as WeldApp's background worker runs them, and the results read from model.xml.
    /// </summary>
    static class Auto
    {
        /// <summary>
        /// WeldApp's weld settings panel with every box ticked: shop welds red (8), site welds blue (12),
        /// marks with the size, the thickness table 3, 3, 4, 4, ... by the thicker part, plates only.
        /// </summary>
        public static void Settings()
        {
            var both = new x_Appearance { isMark = true, isSymbol = true };
            x_AutoWeldParams.Shop = new x_AppearanceWeld { Fillet = both, FilletHide = both, Butt = both, ButtHide = both, isSection = true, ColorIndex = 8 };
            x_AutoWeldParams.Site = x_AutoWeldParams.Shop;
            x_AutoWeldParams.Site.ColorIndex = 12;
            x_AutoWeldParams.Mark = new x_MarkParams { isSize = true, Prefix = "", Postfix = "", Font = "Arial", ColorIndex = 1 };
            x_AutoWeldParams.TableType = x_TableType.tMax;
            x_AutoWeldParams.Table = Enumerable.Range(0, 46).Select(t => (decimal)(t / 2 + 3)).ToArray();
            x_AutoWeldParams.AutoSizeType = x_AutoSizeType.Any;
            x_AutoWeldParams.AutoSizeText = 0;
            x_AutoWeldParams.ProfileList = new List<x_Profile.Type> { x_Profile.Type.PL };
        }

        /// <summary>
        /// A copy of the sample model with the drawing open, the objects selected, and each edit applied
        /// to the file's root (the path of model.xml is returned).
        /// </summary>
        public static string Model(int drawing, int[] selected, params Action<XElement>[] edits)
        {
            string file = Path.Combine(Harness.NewModel(), "model.xml");
            XDocument doc = XDocument.Load(file);
            doc.Root.Element("active").SetAttributeValue("drawing", drawing);
            foreach (var edit in edits) edit(doc.Root);
            doc.Save(file);
            Select(file, selected);
            return file;
        }

        public static void Select(string file, params int[] ids)
        {
            XDocument doc = XDocument.Load(file);
            doc.Root.Element("selection").ReplaceNodes(ids.Select(id => new XElement("select", new XAttribute("object", id))));
            doc.Save(file);
        }

        /// <summary>An edit adding the elements of the XML text to the root.</summary>
        public static Action<XElement> Add(string xml)
        {
            return root => root.Add(XElement.Parse("<x>" + xml + "</x>").Elements());
        }

        /// <summary>An edit setting attributes of the element with the id ("name", value, ...).</summary>
        public static Action<XElement> Set(int id, params object[] attrs)
        {
            return root =>
            {
                XElement e = root.Descendants().Single(x => (string)x.Attribute("id") == id.ToString());
                for (int i = 0; i < attrs.Length; i += 2) e.SetAttributeValue((string)attrs[i], attrs[i + 1]);
            };
        }

        /// <summary>Runs the job as WeldApp's worker does (maximum 100), gathering the progress reported.</summary>
        public static string Run(Func<BackgroundWorker, int, string> job, List<int> progress = null)
        {
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            if (progress != null) worker.ProgressChanged += (s, e) => progress.Add(e.ProgressPercentage);
            return job(worker, 100);
        }

        public static XElement View(string file, int id)
        {
            return XDocument.Load(file).Descendants("view").Single(v => (int)v.Attribute("id") == id);
        }

        /// <summary>The symbols of a view with the index, as "x y z" (rounded to 0.01) in the view.</summary>
        public static List<string> Symbols(XElement view, int index)
        {
            return view.Elements("symbol").Where(s => (int)s.Attribute("index") == index).Select(s => Pt(s, "point")).ToList();
        }

        public static string Pt(XElement e, string name)
        {
            return string.Join(" ", ((string)e.Attribute(name)).Split(' ')
                .Select(v => Math.Round(double.Parse(v, CultureInfo.InvariantCulture), 2).ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>Points "x y 0" for x = first, first + step, ... (count of them).</summary>
        public static List<string> Row(double first, double step, int count, double y)
        {
            return Enumerable.Range(0, count).Select(i => string.Format(CultureInfo.InvariantCulture, "{0} {1} 0", first + step * i, y)).ToList();
        }

        /// <summary>A weld or polygon weld of the open model, through the parts of its assemblies.</summary>
        public static TSM.BaseWeld Weld(int id)
        {
            var assemblies = new TSM.Model().GetModelObjectSelector().GetAllObjectsWithType(TSM.ModelObject.ModelObjectEnum.ASSEMBLY);
            while (assemblies.MoveNext())
            {
                var parts = ((TSM.Assembly)assemblies.Current).GetHierarchicObjects();
                while (parts.MoveNext())
                {
                    var welds = ((TSM.Part)parts.Current).GetWelds();
                    while (welds.MoveNext())
                        if (welds.Current.Identifier.ID == id) return (TSM.BaseWeld)welds.Current;
                }
            }
            return null;
        }

        /// <summary>
        /// An assembly A3 of two plates side by side in one plane (x &lt; 0 and x &gt; 0, 10 thick, top at z = 10)
        /// joined by a shop butt weld 303 along their top edge, and its drawing 1011 with a top view 1191
        /// and a front view 1192 (looking along +Y), at 1:10.
        /// </summary>
        public const string ButtAssembly =
            "<assembly id='300'><plate id='301' thickness='10' points='-150 -100 5; 0 -100 5; 0 100 5; -150 100 5'>" + Plate +
            "</plate><plate id='302' thickness='10' points='0 -100 5; 150 -100 5; 150 100 5; 0 100 5'>" + Plate + "</plate></assembly>" +
            "<weld id='303' main='301' secondary='302' start='0 -100 10' end='0 100 10' sizeAbove='10' typeAbove='WELD_TYPE_SQUARE_GROOVE_SQUARE_BUTT'/>" +
            "<drawing id='1011' type='A' assembly='300' mark='[A3]'>" +
            "<view id='1191' scale='10' origin='0 0 0' axisX='1 0 0' axisY='0 1 0' min='-170 -120 -20' max='170 120 20'/>" +
            "<view id='1192' scale='10' origin='0 0 0' axisX='1 0 0' axisY='0 0 1' min='-170 -20 -120' max='170 20 120'/></drawing>";

        const string Plate = "<property name='PROFILE_TYPE' value='B'/><property name='PROFILE.HEIGHT' value='10'/><property name='PROFILE.WIDTH' value='150'/>";
    }
}
