/*
 * Checks WeldRunner's geometric rules, some by calling its methods directly and some by running it
 * on a fresh model copy: GetSymPoints spacing, GetRenderingByPoinsts side choice, the thinning of
 * hidden kinds, and the centre and polar angle from MathExtendedMethods. Runs take their picks
 * from the model file through Model.Pick, and the drawn symbols are read back with
 * Harness.Objects.
 */
using System;
using System.Linq;
using EvdaRo.DrawWeldPlugins.Utilities;
using Tekla.Structures.Geometry3d;
using Xunit;

namespace Tests.Welds
{
    /// <summary>
    /// The rules the weld rows rest on: symbol count and spacing, side choice, thinning, circle
    /// centre and polar angle.
    /// </summary>
    public class WeldRuleTests
    {
        /// <summary>
        /// Rounding to six places keeps floating noise out of the string comparison, so a point on
        /// the x axis prints as its x followed by " 0".
        /// </summary>
        static string Xy(Point p) { return Math.Round(p.X, 6) + " " + Math.Round(p.Y, 6); }

        [Fact]
        public void InnerSymbolsSplitTheLineIntoEqualGapsNoLongerThanTheStepAndNearLevelLinesAreSnapped()
        {
            var runner = new WeldRunner(WeldAction.waT1V1, Model.Props(WeldLineType.wltLine));
            Assert.Equal(Enumerable.Range(1, 9).Select(i => 10.5 * i + " 0"), runner.GetSymPoints(new Point(0, 0), new Point(105, 0)).Select(Xy));
            Assert.Empty(runner.GetSymPoints(new Point(0, 0), new Point(15, 0)));
            Assert.Empty(runner.GetSymPoints(new Point(0, 0), new Point(5, 0)));
            Assert.Equal(new[] { "0 -20", "0 -10" }, runner.GetSymPoints(new Point(0, 0), new Point(0, -30)).Select(Xy));
            // The 3-4-5 line from (0,40) to (30,0) is 50 long and gets four inner points, each one
            // (6,-8) from the one before.
            Assert.Equal(new[] { "6 32", "12 24", "18 16", "24 8" }, runner.GetSymPoints(new Point(0, 40), new Point(30, 0)).Select(Xy));

            // Picked 0.5 off level and 0.5 off plumb: drawn level and plumb, as picked exactly.
            string dir = Harness.NewModel();
            Model.Pick(dir, 0, 0, 100, 0.5, 50, 20, 0, 0, -0.5, 50, -20, 20, 0, 0, 0, 50, -20, 20);
            // Without arguments, Run uses the action and properties given to the constructor.
            runner.Run();
            var syms = Harness.Objects(dir, "symbol");
            Assert.Equal(11 + 6 + 6, syms.Length);
            Assert.All(syms.Take(11), s => Assert.Equal(0, Harness.Pt(s)[1]));
            // Every symbol of the leaning row has x -0.5, so the row is drawn plumb.
            Assert.Equal(new[] { -0.5 }, syms.Skip(11).Take(6).Select(s => Harness.Pt(s)[0]).Distinct());
            // The level rows picked above get angle 180 and the plumb rows picked on the left get
            // 270; no other angle appears.
            Assert.Equal(new[] { "180", "270" }, syms.Select(s => s.Attribute("angle").Value).Distinct());
        }

        [Fact]
        public void SideIsAboveOrBelowTheLineLeftOrRightOfAPlumbOneAndOutsideOrInsideTheCircle()
        {
            var runner = new WeldRunner();
            // The arguments are the line type, the two defining points and the side pick.
            Func<WeldLineType, double, double, double, double, double, double, RenderingType> side = (t, x1, y1, x2, y2, x, y) =>
                runner.GetRenderingByPoinsts(t, new Point(x1, y1), new Point(x2, y2), new Point(x, y));
            // The side pick (0,10) lies above the 3-4-5 line and gives rtUp; (10,0) lies below it
            // and gives rtDown.
            Assert.Equal(RenderingType.rtUp, side(WeldLineType.wltLine, 0, 0, 30, 40, 0, 10));
            Assert.Equal(RenderingType.rtDown, side(WeldLineType.wltLine, 0, 0, 30, 40, 10, 0));
            // For a plumb line, a pick on the right counts as rtDown and a pick on the left as
            // rtUp.
            Assert.Equal(RenderingType.rtDown, side(WeldLineType.wltLine, 0, 0, 0, 50, 20, 20));
            Assert.Equal(RenderingType.rtUp, side(WeldLineType.wltLine, 0, 0, 0, 50, -20, 20));
            // Within EqualBarier (1) of plumb the line is judged as plumb, whichever way it leans.
            Assert.Equal(RenderingType.rtUp, side(WeldLineType.wltLine, 0, 0, -0.5, 50, -20, 20));
            // Leaning 1.5 is past the barrier, so the line is judged as a steep slope: at x -20 it
            // stands near y 667, and the pick at y 20 counts as below.
            Assert.Equal(RenderingType.rtDown, side(WeldLineType.wltLine, 0, 0, -1.5, 50, -20, 20));
            // Centre, point on the circle, side pick: on the circle counts as outside.
            Assert.Equal(RenderingType.rtUp, side(WeldLineType.wltCircle, 0, 0, 20, 0, 0, 20));
            // With the centre at the origin and radius 20, a pick 19 from the centre is inside and
            // gives rtDown.
            Assert.Equal(RenderingType.rtDown, side(WeldLineType.wldArc, 0, 0, 20, 0, 0, 19));
        }

        [Fact]
        public void HiddenKindsDropEveryThirdOrEverySecondSymbol()
        {
            string dir = Harness.NewModel();
            var runner = new WeldRunner();
            // Both rows are 100 long with step 10, so each starts from the eleven positions 0, 10,
            // ..., 100.
            Model.Pick(dir, 0, 0, 100, 0, 50, 20);
            runner.Run(WeldAction.waT1V3, Model.Props(WeldLineType.wltLine));
            Model.Pick(dir, 0, 50, 100, 50, 50, 70);
            runner.Run(WeldAction.waT2V4, Model.Props(WeldLineType.wltLine));

            var syms = Harness.Objects(dir, "symbol");
            // waT1V3 leaves out every third position, 20, 50 and 80.
            Assert.Equal(new double[] { 0, 10, 30, 40, 60, 70, 90, 100 }, syms.Where(s => Harness.Pt(s)[1] == 0).Select(s => Harness.Pt(s)[0]));
            // waT2V4 leaves out every second position, the odd tens.
            Assert.Equal(new double[] { 0, 20, 40, 60, 80, 100 }, syms.Where(s => Harness.Pt(s)[1] == 50).Select(s => Harness.Pt(s)[0]));
            // Each kind writes its own index and height: "6" with "4" for waT1V3 and "1" with "3"
            // for waT2V4.
            Assert.Equal(new[] { "6|4", "1|3" }, syms.Select(s => s.Attribute("index").Value + "|" + s.Attribute("height").Value).Distinct());
        }

        [Fact]
        public void CircleCentreAndPolarAngleGiveTheArcThroughThreePointsAcrossZero()
        {
            // The circle through (0,0), (4,0) and (0,2) has the perpendicular bisectors x = 2 and
            // y = 1, so its centre is (2,1).
            Assert.Equal(2, MathExtendedMethods.CircleCenterX(0, 0, 4, 0, 0, 2), 9);
            Assert.Equal(1, MathExtendedMethods.CircleCenterY(0, 0, 4, 0, 0, 2), 9);
            // Points east, north, west and south of the centre give 0, π/2, π and 3π/2, so
            // GetAngle returns values in [0, 2π).
            Assert.Equal(new[] { 0, 0.5, 1, 1.5 }, new[] { 1, 0, -1, 0 }.Zip(new[] { 0, 1, 0, -1 },
                (x, y) => Math.Round(MathExtendedMethods.GetAngle(2, 1, 2 + x, 1 + y) / Math.PI, 9)));

            // Polar 300, 30, 60 round (0, 80), r 20: counterclockwise across 0; the reverse clockwise.
            string dir = Harness.NewModel();
            // With h = 10√3 the points (10, 80-h), (h, 90) and (10, 80+h) lie at polar 300, 30 and
            // 60 around (0,80) at radius 20; (0,70) is the inside side pick.
            double h = 10 * Math.Sqrt(3);
            Model.Pick(dir, 10, 80 - h, h, 90, 10, 80 + h, 0, 70, 10, 80 + h, h, 90, 10, 80 - h, 0, 70);
            new WeldRunner().Run(WeldAction.waT1V1, Model.Props(WeldLineType.wldPoint));
            var polar = Harness.Objects(dir, "symbol").Select(e => Harness.Pt(e)).Select(p => MathExtendedMethods.GetAngle(0, 80, p[0], p[1]) * 180 / Math.PI).ToArray();
            // Each 120 degree arc holds five symbols at the circle's step of 360/13 ≈ 27.7
            // degrees, since four steps reach 110.8 and a fifth would pass 120.
            Assert.Equal(10, polar.Length);
            for (int i = 0; i < 5; i++)
            {
                // The cosine test compares angles modulo 360, so 300 + 110.8 = 410.8 matches the
                // polar angle 50.8 read back.
                Assert.True(Math.Cos((300 + i * 360.0 / 13 - polar[i]) * Math.PI / 180) > 1 - 1e-8);
                Assert.True(Math.Cos((60 - i * 360.0 / 13 - polar[5 + i]) * Math.PI / 180) > 1 - 1e-8);
            }
        }
    }
}
