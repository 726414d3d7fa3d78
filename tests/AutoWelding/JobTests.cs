using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using EvdaRo.DrawWeldPlugins.Utilities;
using x_AutoWelding;
using Xunit;

namespace Tests.AutoWelding
{
    /// <summary>
    /// The jobs as WeldApp runs them: x_Drawer.Run and x_ClearViews.Run on the open drawing of a model copy.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void AssemblyDrawingGetsARowOfTicksAndAMarkForEachWeldInEveryViewUpToTheLastProgress()
        {
            Auto.Settings();
            string file = Auto.Model(1001, new int[0]);
            var progress = new List<int>();

            Assert.Equal("", Auto.Run(x_Drawer.Run, progress));

            // Front view: the fillets on both sides of the web lie one behind the other, so one row of
            // ticks pointing up from the base plate's top (z = 10), 15 apart (1.5 at 1:10), and the mark
            // 3.75 above it, moved along by the mark's width.
            XElement front = Auto.View(file, 1101);
            Assert.Equal(Auto.Row(-97.5, 15, 14, 10), Auto.Symbols(front, 21));
            XElement tick = front.Element("symbol");
            Assert.Equal(new[] { "weld", "0", "3", "Red" }, new[] { "file", "angle", "height", "color" }.Select(a => (string)tick.Attribute(a)));
            XElement mark = front.Element("text");
            Assert.Equal("6", (string)mark.Attribute("text"));
            Assert.Equal("30 47.5 0", Auto.Pt(mark, "point"));
            Assert.Equal("None", (string)mark.Attribute("frame"));

            // Top view: a row on each side of the web, ticks pointing away from it.
            XElement top = Auto.View(file, 1102);
            Assert.Equal(Auto.Row(-97.5, 15, 14, -5).Concat(Auto.Row(-97.5, 15, 14, 5)), Auto.Symbols(top, 21));
            Assert.Equal(new[] { "180", "0" }, top.Elements("symbol").Select(s => (string)s.Attribute("angle")).Distinct());
            Assert.Equal(new[] { "30 -42.5 0", "30 42.5 0" }, top.Elements("text").Select(t => Auto.Pt(t, "point")));

            Assert.Equal(100, progress.Last());
            Assert.Equal(progress.OrderBy(p => p), progress);
        }

        [Fact]
        public void SettingsTurnSymbolsOffAndBuildTheMarkFromPrefixTableSizeLengthAndPostfix()
        {
            Auto.Settings();
            x_AutoWeldParams.Shop.Fillet.isSymbol = false;
            x_AutoWeldParams.Mark.isPrefixCustom = true;
            x_AutoWeldParams.Mark.Prefix = "Kf";
            x_AutoWeldParams.Mark.isAutoSize = true;
            x_AutoWeldParams.Mark.isLength = true;
            x_AutoWeldParams.Mark.isPostfix = true;
            x_AutoWeldParams.Mark.Postfix = "z";
            x_AutoWeldParams.Mark.isUnderline = true;
            x_AutoWeldParams.Mark.isBold = true;
            x_AutoWeldParams.Mark.ColorIndex = 12;
            string file = Auto.Model(1001, new[] { 1101 });

            Assert.Equal("", Auto.Run(x_Drawer.Run));

            // Only the selected view; no ticks; the size 8 from the table for 10 mm plates.
            XElement front = Auto.View(file, 1101);
            Assert.Empty(front.Elements("symbol"));
            XElement mark = front.Elements("text").Single();
            Assert.Equal(new[] { "Kf8-200z", "Line", "true", "Blue", "Arial" },
                new[] { "text", "frame", "bold", "color", "font" }.Select(a => (string)mark.Attribute(a)));
            Assert.Equal("0 47.5 0", Auto.Pt(mark, "point"));
            Assert.Equal(new[] { "part", "part" }, Auto.View(file, 1102).Elements().Select(e => e.Name.LocalName));
        }

        [Fact]
        public void ButtWeldGetsDoubleTicksAcrossTheJointAndACircleWhereItIsSeenEndOn()
        {
            Auto.Settings();
            string file = Auto.Model(1011, new int[0], Auto.Add(Auto.ButtAssembly));

            Assert.Equal("", Auto.Run(x_Drawer.Run));

            // Top view: ticks twice as high, started half a tick before the joint, across it (angle -90);
            // the weld faces the viewer, so the mark goes aside, along the second part's side.
            XElement top = Auto.View(file, 1191);
            Assert.Equal(Auto.Row(-97.5, 15, 14, 0).Select(p => "-15 " + p.Split(' ')[0] + " 0"), Auto.Symbols(top, 21));
            Assert.All(top.Elements("symbol"), s => Assert.Equal("6 -90", (string)s.Attribute("height") + " " + (string)s.Attribute("angle")));
            Assert.Equal("10 at -37.5 40 0", top.Elements("text").Select(t => (string)t.Attribute("text") + " at " + Auto.Pt(t, "point")).Single());

            // Front view: the weld runs along the line of sight: a circle at its near end.
            XElement front = Auto.View(file, 1192);
            Assert.Equal(new[] { "0 10 100" }, Auto.Symbols(front, 22));
            Assert.Single(front.Elements());
        }

        [Fact]
        public void GeneralArrangementDrawingIsMarkedInTheSelectedViewForTheAssembliesShownThere()
        {
            Auto.Settings();
            string file = Auto.Model(1004, new[] { 1401 });

            Assert.Equal("", Auto.Run(x_Drawer.Run));

            // A1's shop weld on the base plate and, under it, the site weld of A2's flat bar (blue, down),
            // both at 1:20; the site weld's near side only.
            XElement front = Auto.View(file, 1401);
            Assert.Equal(Auto.Row(-90, 30, 7, 10), Auto.Symbols(front, 21));
            Assert.Equal(Auto.Row(-135, 40, 7, 0), Auto.Symbols(front, 20));
            Assert.All(front.Elements("symbol").Where(s => (int)s.Attribute("index") == 20),
                s => Assert.Equal("Blue 180", (string)s.Attribute("color") + " " + (string)s.Attribute("angle")));
            Assert.Equal(new[] { "5 at 60 -75 0", "6 at 0 85 0" }, front.Elements("text").Select(t => (string)t.Attribute("text") + " at " + Auto.Pt(t, "point")));

            // The plan of G2 holds B1 too: its end plate is welded all around, so the mark is framed, and
            // the weld's vertical sides, seen end-on, get a triangle at their top.
            file = Auto.Model(1005, new[] { 1501 });
            Assert.Equal("", Auto.Run(x_Drawer.Run));
            XElement plan = Auto.View(file, 1501);
            Assert.Equal("4 Rectangular", plan.Elements("text").Select(t => (string)t.Attribute("text") + " " + (string)t.Attribute("frame")).First());
            Assert.Equal(new[] { "1200 100 200", "1200 -100 200" }, Auto.Symbols(plan, 19));
            Assert.Equal(6, Auto.Symbols(plan, 21).Count(p => p.StartsWith("1200 ")));
        }

        [Fact]
        public void DrawingsThatCannotBeMarkedAnswerWithAMessageAndAreLeftAsTheyAre()
        {
            Auto.Settings();
            string file = Auto.Model(1004, new int[0]);
            string before = System.IO.File.ReadAllText(file);
            Assert.Equal("Для чертежей общего вида, перед запуском, необходимо\nвыделить виды в которых будет нарисована сварка.", Auto.Run(x_Drawer.Run));
            Assert.Equal(before, System.IO.File.ReadAllText(file));

            foreach (int drawing in new[] { 1006, 1008 })
            {
                Auto.Model(drawing, new int[0]);
                Assert.Equal("Программа работает только для сборочных чертежей\nи чертежей общего вида.", Auto.Run(x_Drawer.Run));
            }

            Harness.NoModel();
            Assert.Equal("", Auto.Run(x_Drawer.Run));
            Assert.Equal("", Auto.Run(x_ClearViews.Run));
        }

        [Fact]
        public void ClearingEmptiesTheSelectedViewsOrEveryViewButKeepsTheParts()
        {
            Auto.Settings();
            string file = Auto.Model(1001, new int[0]);
            Auto.Run(x_Drawer.Run);
            Auto.Select(file, 1102);
            var progress = new List<int>();

            Assert.Equal("", Auto.Run(x_ClearViews.Run, progress));

            Assert.Equal(new[] { 100 }, progress);
            Assert.Equal(new[] { "part", "part" }, Auto.View(file, 1102).Elements().Select(e => e.Name.LocalName));
            Assert.Equal(17, Auto.View(file, 1101).Elements().Count());

            Auto.Select(file);
            Assert.Equal("", Auto.Run(x_ClearViews.Run));
            Assert.Equal(new[] { "part", "part" }, Auto.View(file, 1101).Elements().Select(e => e.Name.LocalName));
        }
    }
}
