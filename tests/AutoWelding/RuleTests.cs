/*
 * Checks the marking rules one by one instead of through a whole run. Parse hands a weld of the
 * open model copy to x_WeldParser, which fills three x_Weld objects; Text and S turn their points
 * into strings with at most two decimals, so one Assert.Equal can compare them. The view tests
 * build a model copy with Auto.Model, run x_Drawer.Run and read one symbol index of a view.
 * x_AutoWeldParams is static, so the model-based tests start from Auto.Settings, and every setting
 * changed after that lasts for the rest of the test. The vector and point tests use hand-made
 * geometry and no model.
 */
using System.Collections;
using System.Linq;
using System.Xml.Linq;
using EvdaRo.DrawWeldPlugins.Utilities;
using Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;
using x_AutoWelding;
using Xunit;

namespace Tests.AutoWelding
{
    /// <summary>
    /// The rules the marking rests on: weld parsing, the mark text, hidden welds, overlaps, and the geometry.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// A view from beneath: X (1,0,0) × Y (0,−1,0) gives a normal of (0,0,−1), the reverse of
        /// the top view 1102. Model y = −5 therefore shows at view y = 5.
        /// </summary>
        const string Below = "<view id='1193' scale='10' origin='0 0 0' axisX='1 0 0' axisY='0 -1 0' min='-170 -120 -180' max='170 120 20'/>";
        /// <summary>
        /// X (0,1,0) × Y (0,0,1) gives a normal of (1,0,0). View x is the model's y, view y the
        /// model's z, and the third coordinate the model's x.
        /// </summary>
        const string Side = "<view id='1194' scale='10' origin='0 0 0' axisX='0 1 0' axisY='0 0 1' min='-120 -20 -170' max='120 180 170'/>";

        /// <summary>
        /// Puts the side, start, end and outward direction in one string, so a single comparison
        /// checks all four.
        /// </summary>
        static string Text(x_Weld w) { return w.PartPos + " " + S(w.StartPoint) + " " + S(w.EndPoint) + " out " + S(w.DirOut); }
        /// <summary>
        /// Writes up to two decimals and turns a leading or middle "-0 " into "0 ", so an X or Y
        /// that rounds to −0 reads as 0.
        /// </summary>
        static string S(Point p) { return string.Format("{0:0.##} {1:0.##} {2:0.##}", p.X, p.Y, p.Z).Replace("-0 ", "0 "); }

        /// <summary>
        /// The parser's results end up in the three x_Weld objects passed in, not in the parser.
        /// The cast limits this helper to plain welds; polygon welds use the other constructor, as
        /// at 358.
        /// </summary>
        static x_Weld[] Parse(int weld)
        {
            var w = new[] { new x_Weld(), new x_Weld(), new x_Weld() };
            new x_WeldParser((TSM.Weld)Auto.Weld(weld), w[0], w[1], w[2]);
            return w;
        }

        [Fact]
        public void ParserFindsTheFilletsOfATOnBothSidesAndAButtAcrossItsJoint()
        {
            Auto.Settings();
            Auto.Model(1001, new int[0], Auto.Add(Auto.ButtAssembly));

            // T: the fillets in the corners either side of the web, facing out of them; the mark anchor
            // 15 % of the length past the middle.
            x_Weld[] t = Parse(401);
            // A double fillet fills two slots, and the third stays None. DirOut (0,∓1,1) leads up
            // and away from the web, out of each corner.
            Assert.Equal(new[] { "T_conn -100 -5 10 100 -5 10 out 0 -1 1", "T_conn -100 5 10 100 5 10 out 0 1 1", "None" },
                t.Select(w => w.PartPos == x_Weld.RelativePosition.None ? "None" : Text(w)));
            // The weld runs from −100 to 100, so its middle is 0; 15 % of the 200 length moves the
            // anchor to x = 30.
            Assert.Equal("30 -5 10", S(t[0].MiddlePoint));

            // Butt of two plates in one plane: on the weld's line, facing up out of the plates, ticks
            // across the joint; no triangle for a square butt.
            x_Weld[] butt = Parse(303);
            // The weld lies on the joint line x = 0 at the plates' top, z = 10. It faces +Z, out
            // of the plates.
            Assert.Equal("Butt 0 -100 10 0 100 10 out 0 0 1", Text(butt[0]));
            // Dir1 runs across the joint, along X, which is why the ticks cross the joint in the
            // top view.
            Assert.Equal("1 0 0", S(butt[0].Dir1));
            Assert.False(butt[0].Triangle);
            // A single-sided butt fills only the first slot.
            Assert.Equal(x_Weld.RelativePosition.None, butt[1].PartPos);

            // A polygon weld all around: each edge on its own, marked as round.
            var polygon = (TSM.PolygonWeld)Auto.Weld(503);
            var e = new[] { new x_Weld(), new x_Weld(), new x_Weld() };
            // Points 1 and 2 of the polygon give the one edge to parse. Here it is the vertical
            // edge at x = 1200, y = 100.
            new x_WeldParser(polygon, (Point)polygon.Polygon.Points[1], (Point)polygon.Polygon.Points[2], e[0], e[1], e[2]);
            // (−0.71, 0.71, 0) is the unit diagonal (−1, 1, 0) / √2 rounded, pointing out of the
            // corner of the end plate.
            Assert.Equal("T_conn 1200 100 0 1200 100 200 out -0.71 0.71 0", Text(e[0]));
            Assert.True(e[0].isRound);
        }

        [Fact]
        public void MarkTextTakesPrefixesSizeOrTableSizeLengthAndPostfixAsSet()
        {
            Auto.Settings();
            Auto.Model(1001, new int[0], Auto.Set(401, "prefixAbove", "S", "prefixBelow", "T", "lengthAbove", "150"));
            x_AutoWeldParams.Mark.isPrefixMod = true;
            x_AutoWeldParams.Mark.isPrefixCustom = true;
            x_AutoWeldParams.Mark.Prefix = "Kf";
            x_AutoWeldParams.Mark.isLength = true;
            x_AutoWeldParams.Mark.isPostfix = true;
            x_AutoWeldParams.Mark.Postfix = "z";
            // Above: prefix S, custom Kf, size 6, length 150 from the edited lengthAbove, postfix
            // z. Below: prefix T and the weld's own length of 200. The third entry reads the same
            // as the second.
            Assert.Equal(new[] { "SKf6-150z", "TKf6-200z", "TKf6-200z" }, Parse(401).Select(w => w.Mark));

            // Sizes from the table, weld 402 joining the 20 mm flat bar to the 10 mm base plate.
            Auto.Settings();
            x_AutoWeldParams.Mark.isAutoSize = true;
            // tMax sizes by the thicker 20 mm part; the Settings table gives 20 / 2 + 3 = 13 at
            // entry 20.
            Assert.Equal("13", Parse(402)[0].Mark);
            x_AutoWeldParams.TableType = x_TableType.tMin;
            // tMin takes the 10 mm base plate: 10 / 2 + 3 = 8.
            Assert.Equal("8", Parse(402)[0].Mark);
            x_AutoWeldParams.AutoSizeType = x_AutoSizeType.Value;
            x_AutoWeldParams.AutoSizeText = 4;
            // With Value and AutoSizeText 4, the model's size 5 stays. With 5 below, the table's 8
            // is used. So in this mode the table replaces only sizes equal to AutoSizeText.
            Assert.Equal("5", Parse(402)[0].Mark);
            x_AutoWeldParams.AutoSizeText = 5;
            Assert.Equal("8", Parse(402)[0].Mark);
            // The thicker part's kind not ticked: the model's size stays.
            x_AutoWeldParams.TableType = x_TableType.tMax;
            // Without PL in the list, no plate qualifies for the table.
            x_AutoWeldParams.ProfileList.Clear();
            Assert.Equal("5", Parse(402)[0].Mark);
        }

        [Fact]
        public void WeldsBehindAPartAreDashedAndAWeldUnderAnotherKeepsOnlyItsEnds()
        {
            Auto.Settings();
            // Seen from below, without the site weld: the fillets lie behind the base plate.
            string file = Auto.Model(1001, new[] { 1193 }, root => root.Element("drawing").Add(XElement.Parse(Below)),
                root => root.Elements("weld").Single(w => (string)w.Attribute("id") == "402").Remove());
            Auto.Run(x_Drawer.Run);
            // In a 14-tick row from −97.5 to 97.5, every third tick (−67.5, −22.5, 22.5, 67.5) is
            // dropped, which leaves the dashes of a hidden weld.
            var pairs = new[] { -97.5, -82.5, -52.5, -37.5, -7.5, 7.5, 37.5, 52.5, 82.5, 97.5 };
            // Both fillets of the web show mirrored in y, because this view's Y axis is the
            // model's −Y.
            Assert.Equal(pairs.Select(x => x + " 5 0").Concat(pairs.Select(x => x + " -5 0")), Auto.Symbols(Auto.View(file, 1193), 21));

            // Top view at 1:5: the site weld under the base plate runs beyond the web's fillets, which
            // cover it; its two ends are left, hidden by the plate (pairs of site flags).
            file = Auto.Model(1001, new[] { 1102 }, Auto.Set(1102, "scale", "5"));
            Auto.Run(x_Drawer.Run);
            XElement top = Auto.View(file, 1102);
            // Index 20 holds site flags. The fillets cover the site weld between x = ±97.5, so
            // only pairs beyond them, at ±116.25 and ±126.25, remain on both of its sides.
            Assert.Equal(new[] { "-116.25 10 0", "-126.25 10 0", "116.25 10 0", "126.25 10 0", "-116.25 -10 0", "-126.25 -10 0", "116.25 -10 0", "126.25 -10 0" },
                Auto.Symbols(top, 20));
            // At 1:5 the same paper spacing needs 7.5 model units, not 15. The row from −97.5 to
            // 97.5 then holds 97.5 × 2 / 7.5 + 1 = 27 ticks. Order is not asserted, so both lists
            // are sorted.
            Assert.Equal(Auto.Row(-97.5, 7.5, 27, 5).Concat(Auto.Row(-97.5, 7.5, 27, -5)).OrderBy(p => p), Auto.Symbols(top, 21).OrderBy(p => p));
        }

        [Fact]
        public void AWeldIsCutWhereItLeavesTheViewsBox()
        {
            Auto.Settings();
            // Moves the box's low X end to −50, inside the weld, which runs from −100 to 100.
            string file = Auto.Model(1001, new[] { 1101 }, Auto.Set(1101, "min", "-50 -20 -120"));
            Auto.Run(x_Drawer.Run);
            // The cut row starts from the weld's uncut end at x = 100 and steps back 15; the
            // eleventh tick is 100 − 15 × 10 = −50, on the box edge.
            Assert.Equal(Auto.Row(100, -15, 11, 10), Auto.Symbols(Auto.View(file, 1101), 21));
        }

        [Fact]
        public void WeldsSeenEndOnAtOnePlaceKeepTheTriangleNearestTheViewer()
        {
            Auto.Settings();
            // The web's fillets in two pieces along X, seen from +X: the far piece comes first.
            string file = Auto.Model(1001, new[] { 1194 }, root => root.Element("drawing").Add(XElement.Parse(Side)),
                Auto.Set(401, "end", "-10 0 10"),
                Auto.Add("<weld id='406' main='101' secondary='102' start='10 0 10' end='100 0 10' sizeAbove='6' typeAbove='WELD_TYPE_FILLET' sizeBelow='6' typeBelow='WELD_TYPE_FILLET'/>"));
            Auto.Run(x_Drawer.Run);
            XElement side = Auto.View(file, 1194);
            // Both triangles lie on the fillet faces (view x = ±5) at z = 10 and depth 100. That
            // is the far end of weld 406, nearest a viewer on +X; none is kept for 401's ends at
            // −100 and −10.
            Assert.Equal(new[] { "-5 10 100", "5 10 100" }, Auto.Symbols(side, 19));
            Assert.Equal(new[] { "10 0 150", "-10 0 150" }, Auto.Symbols(side, 20));
        }

        [Fact]
        public void VectorAnglesFoldAndStayDefinedAndDirectionsCompareWithinTheirLimits()
        {
            var v = new Vector(0.1, 0.1, 0.3);
            // A vector with itself, not of unit length, must give exactly 0, a defined number.
            Assert.Equal(0, x_Math.Vector.Angle_180(v, v));
            // (−1, √3, 0) makes 120° with X. Angle_90 folds this to 60° (in radians, converted
            // here and checked to six places).
            Assert.Equal(60, x_Math.Vector.Angle_90(new Vector(1, 0, 0), new Vector(-1, 1.7320508075688772, 0)) * 180 / System.Math.PI, 6);
            // These near-unit vectors have dot products of 0.01 and 0.03, so the orthogonality
            // limit lies between the two.
            Assert.True(x_Math.Vector.IsOrtogonal(new Vector(1, 0, 0), new Vector(0.01, 1, 0)));
            Assert.False(x_Math.Vector.IsOrtogonal(new Vector(1, 0, 0), new Vector(0.03, 1, 0)));
            // A right angle still counts as co-directional, while a dot product of −0.01 does not.
            Assert.True(x_Math.Vector.CoDirectional(new Vector(1, 0, 0), new Vector(0, 1, 0)));
            Assert.False(x_Math.Vector.CoDirectional(new Vector(1, 0, 0), new Vector(-0.01, 1, 0)));
            Assert.False(x_Math.Vector.CoDirectionalStrong(new Vector(1, 0, 0), new Vector(1, 1.01, 0)));
            Assert.True(x_Math.Vector.IsZero(new Vector(0.05, -0.05, 0)));
            // The limit is per coordinate, not on distance. Offsets of 0.04 on each axis (0.069
            // apart) count as equal, while 0.06 on one axis does not.
            Assert.True(x_Math.Compare.Points(new Point(1, 1, 1), new Point(1.04, 0.96, 1.04)));
            Assert.False(x_Math.Compare.Points(new Point(1, 1, 1), new Point(1, 1, 1.06)));
        }

        [Fact]
        public void TranslationsProjectionsAndIntersectionsGiveNewOrMovedGeometryAsNamed()
        {
            var p = new Point(1, 2, 3);
            // The vector gives only the direction and the number the distance: (0,0,5) with 2
            // moves z from 3 to 5. A zero vector with 0 leaves the point as it is.
            x_Math.Translate.Point(p, new Vector(0, 0, 5), 2);
            x_Math.Translate.Point(p, new Vector(0, 0, 0), 0);
            Assert.Equal("1 2 5", S(p));
            var segment = new LineSegment(new Point(0, 0, 0), new Point(10, 0, 0));
            // Moved in place one unit along (0,2,0), so y becomes 1.
            x_Math.Translate.Segment(segment, new Vector(0, 2, 0), 1);
            Assert.Equal("0 1 0 10 1 0", S(segment.Point1) + " " + S(segment.Point2));

            // Projecting a vector onto a plane with normal Z drops the z part. The plane's point
            // plays no part.
            Assert.Equal("3 4 0", S(x_Math.Projection.VectorNew(new Vector(3, 4, 5), new GeometricPlane(new Point(7, 7, 7), new Vector(0, 0, 1)))));

            var across = new LineSegment(new Point(5, -5, 0), new Point(5, 5, 0));
            // The result is a segment whose Point1 is the crossing point.
            Assert.Equal("5 0 0", S(x_Math.Intersection.SegmentAndSegment(new LineSegment(new Point(0, 0, 0), new Point(10, 0, 0)), across).Point1));
            // The first segment stops at x = 4, short of the crossing at x = 5, so no point is
            // found.
            Assert.Null(x_Math.Intersection.SegmentAndSegment(new LineSegment(new Point(0, 0, 0), new Point(4, 0, 0)), across));
            Assert.Null(x_Math.Intersection.SegmentAndSegment(new LineSegment(new Point(0, 0, 0), new Point(0, 10, 0)), across));
            // Parallel lines do not meet.
            Assert.Null(x_Math.Intersection.LineAndVector(new Line(new Point(0, 5, 0), new Vector(1, 0, 0)), new Vector(2, 0, 0)));
        }

        [Fact]
        public void NearestPointSearchesKeepToTheirLimitsAndSkipTheExcludedPoint()
        {
            var a = new Point(0, 0, 0);
            var list = new ArrayList { new Point(5, 0, 0), new Point(2, 0, 0), new Point(40, 0, 0) };
            Point second;
            // With a limit of 30, the point at 40 is left out. The nearest is the point at 2 and
            // the second nearest the point at 5.
            Assert.Equal("2 0 0", S(x_Algorithm.PointList.NearestPoint(list, a, 30, out second)));
            Assert.Equal("5 0 0", S(second));
            // A limit of 2.0 also rejects the point exactly 2 away.
            Assert.Null(x_Algorithm.PointList.NearestPoint(list, a, 2.0));
            // (2.04,0,0) differs from (2,0,0) by 0.04, within the tolerance shown at 449, and
            // still excludes it.
            Assert.Equal("5 0 0", S(x_Algorithm.PointList.NearestPoint(list, a, new Point(2.04, 0, 0))));
            // The point at −1 lies behind a along (1,0,0), so the point at 40 is returned.
            Assert.Equal("40 0 0", S(x_Algorithm.PointList.NearestPoint(new ArrayList { new Point(-1, 0, 0), new Point(40, 0, 0) }, a, new Vector(1, 0, 0))));
            // Coincident points have no extreme pair.
            Point p1, p2;
            x_Algorithm.PointList.ExtremePoints(new System.Collections.Generic.List<Point> { a, new Point(0, 0, 0) }, out p1, out p2);
            // Two coincident points leave both outputs null.
            Assert.True(p1 == null && p2 == null);
        }
    }
}
