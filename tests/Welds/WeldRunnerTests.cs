/*
 * Runs the manual weld-marking jobs of WeldRunner and DrawWeldSection from end to end. Each test
 * queues picks in a fresh model copy, runs one or more jobs, then reads the symbols, lines, arcs
 * and texts back with Harness.Objects and checks their positions, angles and attributes. The tests
 * cover rows along lines, circles, arcs by centre and arcs through three points, as well as
 * drawing scale, break lines, flipping and deleting the last row, text marks, section symbols, and
 * runs that end without drawing. Angles are compared by their cosine, so values a whole turn apart
 * count as equal.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using EvdaRo.DrawWeldPlugins.Utilities;
using EvdaRo.DrawWeldSection;
using Xunit;

namespace Tests.Welds
{
    /// <summary>
    /// The jobs of manual weld marking, run as WeldApp runs them: picks queued in a model copy,
    /// results read back from its file. View 1101 has scale 10 and the box x -170..170, y -20..180.
    /// </summary>
    public class WeldRunnerTests
    {
        static void SameAngle(double expected, double actual)
        {
            // cos(d) > 1 - 1e-8 holds only while d² / 2 < 1e-8, that is, for a difference of under
            // about 1.4e-4 radians, or 0.008 degrees, modulo 360.
            Assert.True(Math.Cos((expected - actual) * Math.PI / 180) > 1 - 1e-8, "angle " + actual + ", expected " + expected);
        }

        /// <summary>
        /// Every symbol lies on the circle and is turned by turn from its polar angle.
        /// </summary>
        static void OnCircle(XElement[] syms, double cx, double cy, double r, double turn)
        {
            foreach (var s in syms)
            {
                var p = Harness.Pt(s);
                // Each distance must match the radius to four decimal places.
                Assert.Equal(r, Math.Sqrt(Math.Pow(p[0] - cx, 2) + Math.Pow(p[1] - cy, 2)), 4);
                // The symbol's own angle is its polar angle plus turn: -90 where the side pick is
                // outside the circle and +90 where it is inside.
                SameAngle(Math.Atan2(p[1] - cy, p[0] - cx) * 180 / Math.PI + turn, Model.Num(s, "angle"));
            }
        }

        static double Polar(XElement s, double cx, double cy)
        {
            var p = Harness.Pt(s);
            // Atan2 returns values in (-180, 180]; callers pass the result through SameAngle, so
            // the wrap does not matter.
            return Math.Atan2(p[1] - cy, p[0] - cx) * 180 / Math.PI;
        }

        [Fact]
        public void LineRowsPutASymbolEveryStepTurnedAlongTheLineToTheSidePick()
        {
            string dir = Harness.NewModel();
            var runner = new WeldRunner();
            // Shop kind, level line, side pick above; then the site kind, a 3-4-5 slope, side pick below.
            Model.Pick(dir, 0, 0, 100, 0, 50, 20);
            runner.Run(WeldAction.waT1V1, Model.Props(WeldLineType.wltLine));
            // The 3-4-5 slope is 50 long and gives six symbols, each (6,8) from the one before.
            Model.Pick(dir, 0, 0, 30, 40, 50, 0);
            runner.Run(WeldAction.waT2V1, Model.Props(WeldLineType.wltLine));

            var syms = Harness.Objects(dir, "symbol");
            Assert.Equal(11 + 6, syms.Length);
            for (int i = 0; i < 11; i++)
            {
                Assert.Equal(new[] { 10.0 * i, 0, 0 }, Harness.Pt(syms[i]));
                // A level row picked above is drawn with angle 180; the shop kind writes index 6,
                // and height 2 in the properties appears as "4".
                Assert.Equal(new[] { "weld", "6", "180", "4" }, new[] { "file", "index", "angle", "height" }.Select(a => syms[i].Attribute(a).Value));
            }
            for (int i = 0; i < 6; i++)
            {
                Assert.Equal(new[] { 6.0 * i, 8.0 * i, 0 }, Harness.Pt(syms[11 + i]));
                // The site kind writes index 7.
                Assert.Equal("7", syms[11 + i].Attribute("index").Value);
                // Picked below the slope, the row turns along the line itself, atan2(4,3) ≈ 53.13
                // degrees.
                SameAngle(Math.Atan2(4, 3) * 180 / Math.PI, Model.Num(syms[11 + i], "angle"));
            }
            // Each run consumes exactly the three picks it asked for.
            Assert.Equal(0, Model.PicksLeft(dir));
        }

        [Fact]
        public void CircleRowsGoAllRoundTangentAndTurnToTheSidePick()
        {
            string dir = Harness.NewModel();
            var runner = new WeldRunner();
            // Centre, point on the circle (r 20), side pick outside; the site kind with the pick inside.
            Model.Pick(dir, 0, 80, 0, 100, 0, 130);
            runner.Run(WeldAction.waT1V1, Model.Props(WeldLineType.wltCircle));
            // (0,85) is only 5 from the centre, inside the circle.
            Model.Pick(dir, 0, 80, 20, 80, 0, 85);
            runner.Run(WeldAction.waT2V1, Model.Props(WeldLineType.wltCircle));

            var syms = Harness.Objects(dir, "symbol");
            // 2*pi*20 / 10 + 1 = 13 symbols a round, 360/13 degrees apart, from polar angle 0.
            Assert.Equal(26, syms.Length);
            // Outside picks turn each symbol -90 from its polar angle, and inside picks turn it
            // +90.
            OnCircle(syms.Take(13).ToArray(), 0, 80, 20, -90);
            OnCircle(syms.Skip(13).ToArray(), 0, 80, 20, 90);
            for (int i = 0; i < 13; i++) SameAngle(i * 360.0 / 13, Polar(syms[i], 0, 80));
            // The shop run writes index 6 and the site run index 7, each on 13 symbols.
            Assert.Equal(new[] { 13, 13 }, new[] { "6", "7" }.Select(x => syms.Count(s => s.Attribute("index").Value == x)));
        }

        [Fact]
        public void ArcByCentreRowsRunClockwiseFromStartToEnd()
        {
            string dir = Harness.NewModel();
            var runner = new WeldRunner();
            // Centre, start (polar 0), end (polar 90), side pick outside; the site kind from 90 to 0, pick inside.
            Model.Pick(dir, 0, 80, 20, 80, 0, 100, 0, 130);
            runner.Run(WeldAction.waT1V1, Model.Props(WeldLineType.wldArc));
            // From polar 90 to polar 0 clockwise covers 90 degrees; (5,85) lies about 7 from the
            // centre, inside.
            Model.Pick(dir, 0, 80, 0, 100, 20, 80, 5, 85);
            runner.Run(WeldAction.waT2V1, Model.Props(WeldLineType.wldArc));

            var syms = Harness.Objects(dir, "symbol");
            var shop = syms.Where(s => s.Attribute("index").Value == "6").ToArray();
            var site = syms.Where(s => s.Attribute("index").Value == "7").ToArray();
            // The circle's angular step (360/13) clockwise: 270 degrees hold 10 symbols, 90 hold 4.
            Assert.Equal(new[] { 10, 4 }, new[] { shop.Length, site.Length });
            // The shop row falls from 0 to -249.2 over nine steps, and a tenth step, -276.9, would
            // pass the end at -270.
            for (int i = 0; i < 10; i++) SameAngle(-i * 360.0 / 13, Polar(shop[i], 0, 80));
            // The site row runs 90, 62.3, 34.6, 6.9; the next step, -20.8, would pass the end at
            // 0.
            for (int i = 0; i < 4; i++) SameAngle(90 - i * 360.0 / 13, Polar(site[i], 0, 80));
            OnCircle(shop, 0, 80, 20, -90);
            OnCircle(site, 0, 80, 20, 90);
        }

        [Fact]
        public void ThreePointArcRowsRunThroughTheMiddlePoint()
        {
            string dir = Harness.NewModel();
            var runner = new WeldRunner();
            // Upper half of the circle round (0, 80), r 20: counterclockwise with the pick inside,
            // then the site kind clockwise over the same half with the pick outside.
            Model.Pick(dir, 20, 80, 0, 100, -20, 80, 0, 90);
            runner.Run(WeldAction.waT1V1, Model.Props(WeldLineType.wldPoint));
            Model.Pick(dir, -20, 80, 0, 100, 20, 80, 0, 130);
            runner.Run(WeldAction.waT2V1, Model.Props(WeldLineType.wldPoint));

            var syms = Harness.Objects(dir, "symbol");
            // Each 180 degree half holds seven symbols, since six steps reach 166.2 degrees and a
            // seventh would pass 180.
            Assert.Equal(14, syms.Length);
            for (int i = 0; i < 7; i++)
            {
                SameAngle(i * 360.0 / 13, Polar(syms[i], 0, 80));
                // The second row starts at polar 180 and steps clockwise over the same half.
                SameAngle(180 - i * 360.0 / 13, Polar(syms[7 + i], 0, 80));
            }
            // The turns match the circle rows: +90 for the inside pick and -90 for the outside
            // one.
            OnCircle(syms.Take(7).ToArray(), 0, 80, 20, 90);
            OnCircle(syms.Skip(7).ToArray(), 0, 80, 20, -90);
            // The site row begins at the eighth symbol, right after the seven of the shop row.
            Assert.Equal("7", syms[7].Attribute("index").Value);
        }

        [Fact]
        public void DrawingScaleSetsHeightAndStepFromTheView()
        {
            string dir = Harness.NewModel();
            Model.Pick(dir, 0, 0, 100, 0, 50, -20);
            // The arguments are step 3, height 5 and the drawing scale switched on.
            var properties = Model.Props(WeldLineType.wltLine, 3, 5, true);
            new WeldRunner().Run(WeldAction.waT1V1, properties);

            // Height 1.5, step 1.5 * scale 10 = 15: 100 / 15 gives 5 inner symbols, 100/6 apart.
            var syms = Harness.Objects(dir, "symbol");
            // Seven symbols: the two ends plus five inner ones.
            Assert.Equal(7, syms.Length);
            // The second symbol sits one inner gap from the start, 100/6 ≈ 16.667.
            Assert.Equal(100.0 / 6, Harness.Pt(syms[1])[0], 5);
            Assert.All(syms, s => Assert.Equal("3", s.Attribute("height").Value));
            // Run writes the scaled step back into the properties object the caller passed in.
            Assert.Equal(15, properties.Step);
        }

        [Fact]
        public void BreakLinesAreAZigzagOfLinesOrThreeArcs()
        {
            string dir = Harness.NewModel();
            var runner = new WeldRunner();
            // Two picks, from (100,0) to (0,0), for the zigzag break line.
            Model.Pick(dir, 100, 0, 0, 0);
            runner.Run(WeldAction.waLBT1, Model.Props(WeldLineType.wltLine));
            // The arc kind takes a third pick, (50,20), besides the two ends.
            Model.Pick(dir, 100, 0, 0, 0, 50, 20);
            runner.Run(WeldAction.waLBT2, Model.Props(WeldLineType.wltLine));

            var lines = Harness.Objects(dir, "line");
            // The line reaches 5 past each pick, from -5 to 105, and the zigzag sits at the
            // middle: down to (45,-10), up to (55,10), back at 60.
            Assert.Equal(new[] { "-5 0 0", "40 0 0", "45 -10 0", "55 10 0", "60 0 0" }, lines.Select(l => l.Attribute("start").Value));
            Assert.Equal(new[] { "40 0 0", "45 -10 0", "55 10 0", "60 0 0", "105 0 0" }, lines.Select(l => l.Attribute("end").Value));
            // Only the first segment is solid; the zigzag and the rest use UndefinedLine.
            Assert.Equal(new[] { "SolidLine", "UndefinedLine", "UndefinedLine", "UndefinedLine", "UndefinedLine" }, lines.Select(l => l.Attribute("lineType").Value));
            var arcs = Harness.Objects(dir, "arc");
            // The arc kind draws three arcs of radius 10 whose ends fall at 0, 50 and 100 on the
            // line.
            Assert.Equal(new[] { "0 0 0|50 0 0", "50 0 0|0 0 0", "100 0 0|50 0 0" }, arcs.Select(a => a.Attribute("start").Value + "|" + a.Attribute("end").Value));
            Assert.All(arcs, a => Assert.Equal("10", a.Attribute("radius").Value));
            // Break lines leave no row behind for IsExistsRelatedSym to find.
            Assert.False(runner.IsExistsRelatedSym());
        }

        [Fact]
        public void FlipTurnsAndDeleteRemovesOnlyTheLastRow()
        {
            string dir = Harness.NewModel();
            var runner = new WeldRunner();
            // Two rows in one run: the last one is at y = 50.
            Model.Pick(dir, 0, 0, 20, 0, 10, 5, 0, 50, 20, 50, 10, 40);
            runner.Run(WeldAction.waT1V1, Model.Props(WeldLineType.wltLine));

            // After one flip, the last row, picked below, shows 180 like the row picked above, and
            // the runner's Rendering reads rtUp.
            runner.CorrectRelatedSym(Model.Props(WeldLineType.wltLine), true);
            var syms = Harness.Objects(dir, "symbol");
            Assert.Equal(new[] { "180", "180", "180" }, syms.Where(s => Harness.Pt(s)[1] == 0).Select(s => s.Attribute("angle").Value));
            Assert.Equal(new[] { "180", "180", "180" }, syms.Where(s => Harness.Pt(s)[1] == 50).Select(s => s.Attribute("angle").Value));
            Assert.Equal(RenderingType.rtUp, runner.Properties.Rendering);

            runner.CorrectRelatedSym(Model.Props(WeldLineType.wltLine), true);
            // A second flip brings the last row to 360.
            Assert.Equal(new[] { "360", "360", "360" }, Harness.Objects(dir, "symbol").Where(s => Harness.Pt(s)[1] == 50).Select(s => s.Attribute("angle").Value));

            // DeleteRealtedSym removes the three symbols at y 50 and keeps the three at y 0;
            // afterwards no related row is left.
            runner.DeleteRealtedSym();
            Assert.Equal(new[] { 0.0, 0, 0 }, Harness.Objects(dir, "symbol").Select(s => Harness.Pt(s)[1]));
            Assert.False(runner.IsExistsRelatedSym());
        }

        [Fact]
        public void TextMarksGoToEachPickedPointFramedOrPlain()
        {
            string dir = Harness.NewModel();
            var runner = new WeldRunner();
            // The first InsertText call places K6 at all three queued picks, including the one in
            // view 1102, framed; the second places K8 plain at the one pick added for it.
            Model.Pick(dir, 10, 10, 20, 30);
            Harness.Pick(dir, 1102, 5, 6);
            runner.InsertText("K6", true, 3.5);
            Model.Pick(dir, 40, 50);
            runner.InsertText("K8", false, 2.5);

            Assert.Equal(new[] { "10 10 0|K6|3.5|Rectangular", "20 30 0|K6|3.5|Rectangular", "40 50 0|K8|2.5|None" },
                Harness.Objects(dir, "text").Select(t => string.Join("|", new[] { "point", "text", "height", "frame" }.Select(a => t.Attribute(a).Value))));
            Assert.Equal("5 6 0", Harness.Objects(dir, "text", 1102).Single().Attribute("point").Value);
        }

        [Fact]
        public void SectionSymbolsOfTheFiveKindsTurnToTheCornerOfThePick()
        {
            string dir = Harness.NewModel();
            // The four quarters of the view's box round its centre (0, 80), then the sheet.
            Model.Pick(dir, -100, 150, 100, 150, -100, 0, 100, 0);
            Harness.Pick(dir, 1001, 50, 50);
            new DrawWeldSection().Run(DrawWeldSectionType.Data, Model.Props(WeldLineType.wltLine));
            foreach (var kind in new[] { DrawWeldSectionType.Site, DrawWeldSectionType.Shop, DrawWeldSectionType.ShopTouch, DrawWeldSectionType.SiteTouch })
            {
                Model.Pick(dir, -100, 150);
                new DrawWeldSection().Run(kind, Model.Props(WeldLineType.wltLine, 10, 2, kind == DrawWeldSectionType.Shop));
            }

            // The data kind writes index 22, with angle 90 upper left, 0 upper right, 180 lower
            // left and 270 lower right; the other kinds, all picked upper left, get angle 90.
            Assert.Equal(new[] { "22|90|4|Black", "22|0|4|Black", "22|180|4|Black", "22|270|4|Black",
                "20|90|4|Black", "19|90|3|Black", "19|90|4|Hidden", "20|90|4|Hidden" },
                Harness.Objects(dir, "symbol").Select(s => string.Join("|", new[] { "index", "angle", "height", "color" }.Select(a => s.Attribute(a).Value))));
            var sheet = Harness.Objects(dir, "symbol", 1001).Single();
            // The sheet symbol lies at the sheet pick with angle 0 and file weld.
            Assert.Equal("50 50 0|0|weld", sheet.Attribute("point").Value + "|" + sheet.Attribute("angle").Value + "|" + sheet.Attribute("file").Value);
        }

        [Fact]
        public void WrongPickCountCancelledPickAndNoConnectionEndWithoutDrawing()
        {
            string dir = Harness.NewModel();
            var runner = new WeldRunner();
            // Without properties nothing is asked.
            Model.Pick(dir, 0, 0, 100, 0, 50, 20, 0, 0);
            runner.Run(WeldAction.waT1V1, null);
            new DrawWeldSection().Run(DrawWeldSectionType.Data, null);
            // With null properties, neither job consumes any of the four queued picks.
            Assert.Equal(4, Model.PicksLeft(dir));

            // Three points given where an arc wants four: the run ends without a pick.
            runner.Properties = Model.Props(WeldLineType.wltLine);
            // GetPointList takes three of the four queued picks here and leaves one.
            runner.ExternalPointList = runner.GetPointList();
            runner.Run(WeldAction.waT1V1, Model.Props(WeldLineType.wldArc));
            // The arc run is given those three points and takes nothing from the queue, so one
            // pick remains.
            Assert.Equal(1, Model.PicksLeft(dir));

            // One pick where a line wants three: cancelled.
            runner.ExternalPointList = null;
            // The single remaining pick cannot make a line that needs three, so the run draws
            // nothing.
            runner.Run(WeldAction.waT1V1, Model.Props(WeldLineType.wltLine));
            Assert.Empty(Harness.Objects(dir, "symbol"));
            Assert.False(runner.IsExistsRelatedSym());

            Harness.NoModel();
            // Three calls are made without a model, yet only two message boxes are expected.
            var messages = Harness.Modal(() =>
            {
                runner.Run(WeldAction.waT1V1, Model.Props(WeldLineType.wltLine));
                new DrawWeldSection().Run(DrawWeldSectionType.Data, Model.Props(WeldLineType.wltLine));
                runner.InsertText("K6", true, 3);
            });
            Assert.Equal(new[] { "Нет соединения", "Нет соединения" }, messages);
        }
    }
}
