/*
 * Turns one Tekla weld, or one segment of a polygon weld, into up to three x_Weld drawing records:
 * above, below, and a second below weld used for two-sided profile welds. The shared Constructor
 * runs in a fixed order. It clears positions, sets shop or site place, builds mark text and side
 * types, and then locates the weld geometrically. Location probes each part's wall with lines cast
 * from the weld midpoint into the other part's solid, and tries four connection patterns before a
 * ray-based fallback. Probing leaves shared state in fld_checkLength, fld_checkedPart, fld_edge2
 * and fld_edge3, which CheckWeldLength then uses to trim weld ends to the profile faces.
 * CalcNormalSite is a separate public step that reads the located directions afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using x_AutoWelding;
using System.Windows.Forms;
using EvdaRo.DrawWeldPlugins.Utilities;


namespace x_AutoWelding
{
	/// <summary>
	/// Each instance writes its results straight into the three x_Weld objects handed to its
	/// constructor, so callers read those objects once construction has returned.
	/// </summary>
	class x_WeldParser
	{
		/// <summary>
		/// Geometry of one part's wall near the weld. Middle runs through mid-thickness, AboveEdge
		/// and BelowEdge lie on the two faces, and Above and Below sit further outside them. The P
		/// fields are where those lines meet the other part's solid; each stays null when there is
		/// no hit within the search limit.
		/// </summary>
		class SideLines
		{
			/// <summary>
			/// Plate thickness for contour plates, or the measured distance between the two wall
			/// faces found in WeldSideLine_Part; used as a search tolerance and as an offset.
			/// </summary>
			public double Thickness;

			public Line  Middle;
			/// <summary>
			/// Nearest hit of Middle on the other part; SimplConnection, Connection_Half_T and
			/// WeldSideLine itself test it for null to tell the connection patterns apart.
			/// </summary>
			public Point PM;

			public Line  Above;
			public Line  AboveEdge;
			/// <summary>
			/// PA_1 is the extra point returned through the out parameter of the same NearestPoint
			/// call; the vector PA_1→PA_0 serves as a direction in SimplConnection,
			/// Connection_Half_T and the P_Cros_1 probe.
			/// </summary>
			public Point PA_0;
			public Point PA_1;
			/// <summary>
			/// Hit of the face line itself; WeldSideLine rebuilds it when only the outer probes
			/// hit.
			/// </summary>
			public Point PA_corner;

			public Line  Below;
			public Line  BelowEdge;
			public Point PB_0;
			public Point PB_1;
			public Point PB_corner;

			/// <summary>
			/// Hits of a line across the wall at a point a quarter further along the weld; P_Cros_1
			/// comes from the same line moved rayMax sideways, and both Connection_Half_T and
			/// Connection_ConerToConer give up when it exists.
			/// </summary>
			public Point P_Cros_0;
			public Point P_Cros_1;
		}

		/// <summary>
		/// Per-side groove class. WeldTypeByTekla produces L, V, W or Butt, and None stays for a
		/// side whose size is zero. Butt turns off the triangle in SetType, and V, K, W and X flip
		/// direction vectors in Connection_Half_T.
		/// </summary>
		enum Type
		{
			None=0,
			L=1,
			V=2,
			K=3,
			W=4,
			X=5,
			Butt
		}

		/// <summary>
		/// w1 takes the above side of the Tekla weld, w2 the below side, and w3 a second copy of
		/// the below side that CheckWeldLength fills for two-sided profile welds.
		/// </summary>
		private x_Weld fld_w1;
		private x_Weld fld_w2;
		private x_Weld fld_w3;


		/// <summary>
		/// Set to true by WeldSideLine_Part when it finds a profile wall, cleared by Default; the
		/// constructor runs CheckWeldLength only when it is true.
		/// </summary>
		private bool fld_checkLength=false;
		/// <summary>
		/// Part whose side lines were last built by WeldSideLine; read by the tube branch of
		/// SimplConnection and by CheckWeldLength, and cleared by Default.
		/// </summary>
		private Part fld_checkedPart=null;
		private Line fld_edge2;
		private Line fld_edge3;
		/// <summary>
		/// Written by SetType before WeldLocation runs, because Connection_Half_T reads them to
		/// decide whether to flip direction vectors.
		/// </summary>
		private Type fld_typeAbowe = Type.None;
		private Type fld_typeBelow = Type.None;
		

		/// <summary>
		/// Base weld parser
		/// </summary>
		/// <param name="weldRef">weld</param>
		/// <param name="w1">above weld</param>
		/// <param name="w2">below weld</param>
		/// <param name="w3">second below weld</param>
		public  x_WeldParser(Weld weldRef,
							x_Weld w1,
							x_Weld w2,
							x_Weld w3
							)
		{
			fld_w1 = w1;
			fld_w2 = w2;
			fld_w3 = w3;

			// The weld's X axis length is taken as the weld length, and the two ends are placed
			// half of it either side of the origin; for example, an AxisX length of 400 puts p1
			// and p2 200 back and 200 forward along AxisX.
			CoordinateSystem s = weldRef.GetCoordinateSystem();
			double lenght = x_Math.Vector.Length(s.AxisX)/2.0;
			
			Point p1 = x_Math.Translate.PointNew(s.Origin, s.AxisX, -lenght);
			Point p2 = x_Math.Translate.PointNew(s.Origin, s.AxisX, lenght);

			Constructor(weldRef, p1,p2);
		}

		/// <summary>
		/// PolygonWeldParser
		/// </summary>
		/// <param name="weldRef"></param>
		public x_WeldParser(PolygonWeld weldRef,
							Point p1,
							Point p2,
							x_Weld w1,
							x_Weld w2,
							x_Weld w3)
		{
			// The caller supplies the segment ends here, so one parser handles one straight piece
			// of the polygon weld.
			fld_w1 = w1;
			fld_w2 = w2;
			fld_w3 = w3;

			Constructor(weldRef, p1, p2);
		}

		/// <summary>
		/// construktor
		/// </summary>
		/// <param name="weldRef"></param>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		private void Constructor(BaseWeld weldRef,
								 Point p1,
								 Point p2)
		{
			// Positions start at None so that later tests, such as the early return in
			// CheckWeldLength, see only positions placed during this run, even if the x_Weld
			// objects were used before.
			fld_w1.PartPos = x_Weld.RelativePosition.None;
			fld_w2.PartPos = x_Weld.RelativePosition.None;
			fld_w3.PartPos = x_Weld.RelativePosition.None;

			// Marks and side types must exist before WeldLocation, because the half-T branch reads
			// fld_typeAbowe and fld_typeBelow.
			SetWeldPlace(weldRef);
			SetType(weldRef);

			fld_w1.isRound=weldRef.AroundWeld;
			fld_w2.isRound=weldRef.AroundWeld;
			fld_w3.isRound=weldRef.AroundWeld;

			// Places points and directions, and as a side effect sets fld_checkLength,
			// fld_checkedPart and the edge lines used just below.
			WeldLocation(weldRef, p1, p2);

			// Trimming happens only after a profile wall was found and no fallback cleared the
			// flag again.
			if(fld_checkLength)
			CheckWeldLength();

			// Each placed weld's middle point is moved 15 percent of its length from start toward
			// end, in place; for a weld from 0 to 1000 the middle goes from 500 to 650. The null
			// test skips a side that location never filled.
			if (fld_w1.MiddlePoint != null)
			{
				Vector dir=x_New.Vector(fld_w1.StartPoint, fld_w1.EndPoint);
				double  dist = Distance.PointToPoint(fld_w1.StartPoint, fld_w1.EndPoint) * 0.15;
				x_Math.Translate.Point(fld_w1.MiddlePoint, dir, dist);
			}
			
			if (fld_w2.MiddlePoint != null)
			{
				Vector dir = x_New.Vector(fld_w2.StartPoint, fld_w2.EndPoint);
				double dist = Distance.PointToPoint(fld_w2.StartPoint, fld_w2.EndPoint) * 0.15;
				x_Math.Translate.Point(fld_w2.MiddlePoint, dir, dist);
			}

			if (fld_w3.MiddlePoint != null)
			{
				Vector dir = x_New.Vector(fld_w3.StartPoint, fld_w3.EndPoint);
				double dist = Distance.PointToPoint(fld_w3.StartPoint, fld_w3.EndPoint) * 0.15;
				x_Math.Translate.Point(fld_w3.MiddlePoint, dir, dist);
			}
		}

		/// <summary>
		/// set type weld (Site or Shop). All welds - is same type
		/// </summary>
		/// <param name="weldRef"></param>
		void SetWeldPlace(BaseWeld weldRef)
		{
			// Shop by default; any weld not flagged ShopWeld becomes Site, and all three records
			// share the value.
			x_Weld.Place place = x_Weld.Place.Shop;

			if (!weldRef.ShopWeld)
				place = x_Weld.Place.Site;

			fld_w1.Site = place;
			fld_w2.Site = place;
			fld_w3.Site = place;
		}

		/// <summary>
		/// setType
		/// </summary>
		/// <param name="weld"></param>
		void SetType(BaseWeld weld)
		{			
			// Both sides are reset so that a side with size zero keeps None and so no Butt or
			// triangle choice from earlier input remains.
			fld_typeAbowe = Type.None;
			fld_typeBelow = Type.None;

			string mark1 = "";
			string mark2 = "";

			if (weld.SizeAbove != 0)
			fld_typeAbowe = WeldTypeByTekla(weld.TypeAbove);

			if (weld.SizeBelow != 0)
			fld_typeBelow = WeldTypeByTekla(weld.TypeBelow);
			

			// The mark is built by appending in a fixed order: model prefix, custom prefix, size,
			// length, postfix. With only a custom prefix "a", size 6 and a reported length of
			// 300.4, the above mark becomes "a6-300".
			if (x_AutoWeldParams.Mark.isPrefixMod)
			{
				// This is an assignment rather than an append, which is safe only because it is
				// the first step to touch the marks.
				mark1 = weld.PrefixAboveLine;
				mark2 = weld.PrefixBelowLine;
			}

			if (x_AutoWeldParams.Mark.isPrefixCustom)
			{
				mark1 += x_AutoWeldParams.Mark.Prefix;
				mark2 += x_AutoWeldParams.Mark.Prefix;
			}
				
			if (x_AutoWeldParams.Mark.isSize)
			{
				string aboveSize = weld.SizeAbove.ToString();
				string belowSize = weld.SizeBelow.ToString();

				// Replaces the model sizes with values from the auto-size table when the settings
				// allow, leaving the model sizes in place when CalcAutoSize returns early.
				if(x_AutoWeldParams.Mark.isAutoSize)
				CalcAutoSize(weld, out aboveSize, out belowSize);

				mark1 += aboveSize;
				mark2 += belowSize;
			}
				
			if (x_AutoWeldParams.Mark.isLength)
			{
				double len = 0;
				// len starts at 0, and the int cast truncates toward zero, so 299.9 is written as
				// 299.
				weld.GetReportProperty("LENGTH", ref len);

				int lenInt = (int)len;

				// An explicit side length from the model wins over the reported total length, and
				// each side is decided separately.
				if (weld.LengthAbove > 0)
					mark1 = mark1 + "-" + weld.LengthAbove.ToString();
				else
					mark1 = mark1 + "-" + lenInt.ToString();

				if (weld.LengthBelow > 0)
					mark2 = mark2 + "-" + weld.LengthBelow.ToString();
				else
					mark2 = mark2 + "-" + lenInt.ToString();
			}
				

			if (x_AutoWeldParams.Mark.isPostfix)
			{
				mark1 += x_AutoWeldParams.Mark.Postfix;
				mark2 += x_AutoWeldParams.Mark.Postfix;
			}

			// The second below record w3 shares the below mark because it describes the other half
			// of the same below weld.
			fld_w1.Mark = mark1;
			fld_w2.Mark = mark2;
			fld_w3.Mark = mark2;

			// Square butt welds get no triangle; fillet and groove classes leave the Triangle flag
			// as it was.
			if (fld_typeAbowe == Type.Butt)
				fld_w1.Triangle = false;
			
			if (fld_typeBelow == Type.Butt)
			{	
				fld_w2.Triangle = false;
				fld_w3.Triangle = false;
			}
		}

		/// <summary>
		/// set weld type by welding type in tekla model
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		Type WeldTypeByTekla(BaseWeld.WeldTypeEnum type)
		{				
			// Fillet maps to L; the single-V family (plain, broad root, U, flare V) maps to W; the
			// single-bevel family (plain, broad root, J, flare bevel) maps to V; square butt maps
			// to Butt; any other Tekla type falls through to L.
			switch (type)
			{
				// fillet
				case BaseWeld.WeldTypeEnum.WELD_TYPE_FILLET:
					return Type.L;

				// bevel groove
				case BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_GROOVE_SINGLE_V_BUTT:
					return Type.W;

				case BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_GROOVE_SINGLE_BEVEL_BUTT:
					return Type.V;
					
				// butt
				case BaseWeld.WeldTypeEnum.WELD_TYPE_SQUARE_GROOVE_SQUARE_BUTT:
					return Type.Butt;
			

				// broad root face
				case BaseWeld.WeldTypeEnum.WELD_TYPE_SINGLE_V_BUTT_WITH_BROAD_ROOT_FACE:
					return Type.W;

				case BaseWeld.WeldTypeEnum.WELD_TYPE_SINGLE_BEVEL_BUTT_WITH_BROAD_ROOT_FACE:
					return Type.V;


				// U and J groove
				case BaseWeld.WeldTypeEnum.WELD_TYPE_U_GROOVE_SINGLE_U_BUTT:
					return Type.W;
				
				case BaseWeld.WeldTypeEnum.WELD_TYPE_J_GROOVE_J_BUTT:
					return Type.V;

				// flare groove
				case BaseWeld.WeldTypeEnum.WELD_TYPE_FLARE_V_GROOVE:
					return Type.W;
				
				case BaseWeld.WeldTypeEnum.WELD_TYPE_FLARE_BEVEL_GROOVE:
					return Type.V;			
			}
			return Type.L;

		}

		/// <summary>
		/// autosize by AutoWeld.xml
		/// </summary>
		/// <param name="weld"></param>
		/// <param name="aboveSize"></param>
		/// <param name="belowSize"></param>
		/// <returns></returns>
		void CalcAutoSize(BaseWeld weld, out string aboveSize, out string belowSize)
		{
			// Both outputs start as the model sizes. An early return therefore leaves the model
			// size in the mark.
			aboveSize = weld.SizeAbove.ToString();
			belowSize = weld.SizeBelow.ToString();

			// Sizes come from the thickness of both connected parts, read through x_Profile by
			// profile type.
			Part commonPart1 = weld.MainObject as Part;
			Part commonPart2 = weld.SecondaryObject as Part;

			x_Profile.Type type1 = x_Profile.GetProfileType(commonPart1);
			x_Profile.Type type2 = x_Profile.GetProfileType(commonPart2);
				
			double thickness1 =x_Profile.GetThickness(commonPart1, type1);
			double thickness2 =x_Profile.GetThickness(commonPart2, type2);

			int index = 0;
				
			// With tMax the thicker part decides: its profile type must be in ProfileList or the
			// model size stays. With 10 and 8, type1 is checked and index becomes 10. Equal
			// thicknesses skip both checks.
			if (x_AutoWeldParams.TableType == x_TableType.tMax)
			{				
				if (thickness1 > thickness2)
				if (!x_AutoWeldParams.ProfileList.Contains(type1))
					return;

				if (thickness2 > thickness1)
				if (!x_AutoWeldParams.ProfileList.Contains(type2))
					return;

				index = (int)Math.Max(thickness1, thickness2);
			}
				
				
			// tMin mirrors tMax with the thinner part; if TableType is neither, index stays 0 and
			// Table[0] is used.
			if (x_AutoWeldParams.TableType == x_TableType.tMin)
			{
				if (thickness1 < thickness2)
				if (!x_AutoWeldParams.ProfileList.Contains(type1))
					return;

				if (thickness2 < thickness1)
				if (!x_AutoWeldParams.ProfileList.Contains(type2))
					return;

				index = (int)Math.Min(thickness1, thickness2);
			}

			// The table is indexed by whole thickness, so 12.7 reads Table[12]. The same value
			// goes to both sides.
			aboveSize = x_AutoWeldParams.Table[index].ToString();
			belowSize = x_AutoWeldParams.Table[index].ToString();

			// In Value mode a side takes the table value only when its model size equals
			// AutoSizeText; for example, with AutoSizeText 1, a model size of 1 takes the table
			// value and a size of 6 stays "6".
			if (x_AutoWeldParams.AutoSizeType == x_AutoSizeType.Value)
			{
				if (x_AutoWeldParams.AutoSizeText != weld.SizeAbove)
				aboveSize = weld.SizeAbove.ToString();

				if (x_AutoWeldParams.AutoSizeText != weld.SizeBelow)
				belowSize = weld.SizeBelow.ToString();
			}			
		}

		// locate weld by weld:main:contour:secondary
		void WeldLocation(BaseWeld weldRef, Point wp1, Point wp2)
		{
			// Part order: a secondary contour plate goes first, then a main contour plate;
			// otherwise the secondary part goes first. parts[0] is probed as the wall for side1.
			List<Part> parts = new List<Part>();
			Part p1=weldRef.MainObject as Part;
			Part p2 = weldRef.SecondaryObject as Part;

			ContourPlate cp1 = weldRef.MainObject as ContourPlate;
			ContourPlate cp2 = weldRef.SecondaryObject as ContourPlate;

			if (cp2 != null)
			{
				parts.Add(p2);
				parts.Add(p1);
			}
			else
				if (cp1 != null)
				{
					parts.Add(p1);
					parts.Add(p2);
				}
				else
				{
					parts.Add(p2);
					parts.Add(p1);
				}

			// WeldSideLine sets fld_checkedPart to the part it probed, so each SimplConnection
			// call sees the part whose lines it gets. The order of tests matters: the first
			// pattern that matches places the welds and stops, and Default always places w1 when
			// nothing matched.
			SideLines side1 = WeldSideLine(parts[0],parts[1], weldRef, wp1, wp2);
			if (SimplConnection(side1, weldRef, wp1, wp2))
				return;

			// Roles are swapped so the second part's wall is probed against the first part's
			// solid.
			SideLines side2 = WeldSideLine(parts[1],parts[0], weldRef, wp1, wp2);
			if (SimplConnection(side2, weldRef, wp1, wp2))
				return;

			// Half-T is tried both ways because the test is not symmetric: lines2 must have a
			// middle hit and face hits.
			if (Connection_Half_T(parts[0], parts[1], side1, side2, weldRef, wp1, wp2))
				return;

			if (Connection_Half_T(parts[1], parts[0], side2, side1, weldRef, wp1, wp2))
				return;
			
			if (Connection_ConerToConer(parts[0], parts[1], side1, side2, weldRef, wp1, wp2))
				return;

			Default(parts[0],parts[1], weldRef, wp1, wp2);
		}

		SideLines WeldSideLine(  Part part1, Part part2, 
								 BaseWeld weldRef, Point w1, Point w2)
		{
			// Builds wall lines in part1 and casts them into part2's solid; returns null when
			// part1 gives no wall, leaving fld_checkedPart unchanged.
			SideLines lines = null;

			ContourPlate plate = part1 as ContourPlate;
			if (plate != null)
			lines = WeldSideLine_ContourPlate(plate, weldRef, w1, w2);
			else
			lines = WeldSideLine_Part(part1, weldRef, w1, w2);

			if (lines == null)
				return lines;

			// Passed to NearestPoint as the search limit, so hits farther than 30 from a line's
			// origin do not count.
			double rayMax = 30;
			Solid solid = part2.GetSolid();

			ArrayList inter = x_Math.Intersection.SolidAndLine(solid, lines.Above, lines.Above.Origin);
			lines.PA_0 = x_Algorithm.PointList.NearestPoint(inter, lines.Above.Origin, rayMax, out lines.PA_1);
			
			inter = x_Math.Intersection.SolidAndLine(solid, lines.AboveEdge, lines.AboveEdge.Origin);
			lines.PA_corner = x_Algorithm.PointList.NearestPoint(inter, lines.AboveEdge.Origin, rayMax);
			
			
			// When both the outer above probe and the above face hit, Middle, BelowEdge and Below
			// are restarted where they meet the line through those two hits, so the later probes
			// start on the same line as the above hits.
			if ((lines.PA_0 != null) && (lines.PA_corner != null))
			{
				Line lineA = x_New.Line(lines.PA_0, lines.PA_corner);
				lines.Middle.Origin = Intersection.LineToLine(lineA, lines.Middle).Point1;
				lines.BelowEdge.Origin = Intersection.LineToLine(lineA, lines.BelowEdge).Point1;
				lines.Below.Origin = Intersection.LineToLine(lineA, lines.Below).Point1;
			}
			
			inter = x_Math.Intersection.SolidAndLine(solid, lines.Middle, lines.Middle.Origin);
			lines.PM = x_Algorithm.PointList.NearestPoint(inter, lines.Middle.Origin, rayMax);

			inter = x_Math.Intersection.SolidAndLine(solid, lines.Below, lines.Below.Origin);
			lines.PB_0 = x_Algorithm.PointList.NearestPoint(inter, lines.Below.Origin, rayMax, out lines.PB_1);

			inter = x_Math.Intersection.SolidAndLine(solid, lines.BelowEdge, lines.BelowEdge.Origin);
			lines.PB_corner = x_Algorithm.PointList.NearestPoint(inter, lines.BelowEdge.Origin, rayMax);


			// Probe point for the cross lines: the midpoint moved a quarter of the weld length
			// toward w2, so a weld from 0 to 800 is probed at 600.
			double dist = Distance.PointToPoint(w1, w2);
			Vector dir = x_New.Vector(w1, w2);
			Point p = x_Math.Middel.Point(w1, w2);
			x_Math.Translate.Point(p, dir, dist / 4);

			Vector dirN = x_New.Vector(lines.Above.Origin, lines.Below.Origin);
			Line line = x_New.Line(p, dirN);

			inter = x_Math.Intersection.SolidAndLine(solid, line, line.Origin);
			// The limit is widened by half the wall thickness, for example to 35 for a 10 mm wall.
			lines.P_Cros_0 = x_Algorithm.PointList.NearestPoint(inter, p, rayMax + (lines.Thickness / 2.0));

				// A second cross line moved rayMax along the outer-probe direction gives P_Cros_1;
				// no direction means no second probe and P_Cros_1 stays null.
				Vector vec = null;
				if ((lines.PA_0 != null) && (lines.PA_1 != null))
					vec = x_New.Vector(lines.PA_1, lines.PA_0);
				else
					if ((lines.PB_0 != null) && (lines.PB_1 != null))
						vec = x_New.Vector(lines.PB_1, lines.PB_0);

				if (vec != null)
				{
					x_Math.Translate.Line(ref line, vec, rayMax);
					inter = x_Math.Intersection.SolidAndLine(solid, line, line.Origin);
					lines.P_Cros_1 = x_Algorithm.PointList.NearestPoint(inter, line.Origin, rayMax + (lines.Thickness / 2.0));
				}

			// Recorded here for SimplConnection's tube branch and for CheckWeldLength.
			fld_checkedPart = part1;

			// When both outer probes hit but neither face nor middle does, the corners are rebuilt
			// where the line between the outer hits meets the face lines, which lets
			// SimplConnection's first branch accept the case.
			if ((lines.PA_0 != null) && (lines.PB_0 != null) && (lines.PA_corner == null) && (lines.PB_corner == null) && (lines.PM == null))
			{
				Line lineAB = x_New.Line(lines.PA_0, lines.PB_0);
				lines.PA_corner = Intersection.LineToLine(lineAB, lines.AboveEdge).Point1;
				lines.PB_corner = Intersection.LineToLine(lineAB, lines.BelowEdge).Point1;
			}           
			return lines;
		}

		SideLines WeldSideLine_ContourPlate(ContourPlate plate, BaseWeld weldRef, Point w1, Point w2)
		{
			// The weld midpoint is projected onto the plane through the plate coordinate origin
			// with normal AxisOZ; vecToW points from there back to the weld, and falls back to
			// AxisOZ when the midpoint lies in that plane.
			Point p = x_Math.Middel.Point(w1, w2);
			Vector dir = x_New.Vector(w1, w2);

			x_CoordinateSystem c = new x_CoordinateSystem(plate);
			double thik = x_Profile.GetPlateThickness(plate);
		
			GeometricPlane plane = x_New.GeometricPlane(c.Origin, c.AxisOZ);
			Point p2 = Projection.PointToPlane(p, plane);

			Vector vecToW = x_New.Vector(p2, p);

			if (x_Math.Vector.IsZero(vecToW))
				vecToW = c.AxisOZ;

			double rayMax = 3;
			SideLines lines = new SideLines();
			lines.Thickness = thik;

			// Middle runs in the plate plane across the weld direction. The face lines sit half
			// the thickness to either side along vecToW, and the probes sit 3 beyond them; with a
			// thickness of 10 that is 5 and 8.
			lines.Middle = x_New.Line(p2, dir.Cross(c.AxisOZ));

			lines.AboveEdge = x_Math.Translate.LineNew(lines.Middle, vecToW, thik / 2);
			lines.Above = x_Math.Translate.LineNew(lines.AboveEdge, vecToW, rayMax);

			lines.BelowEdge = x_Math.Translate.LineNew(lines.Middle, vecToW, -thik / 2);
			lines.Below = x_Math.Translate.LineNew(lines.BelowEdge, vecToW, -rayMax);

			return lines;
		}


		SideLines WeldSideLine_Part(Part part, BaseWeld weldRef, Point w1, Point w2)
		{
			// If the weld X axis is not parallel to the given segment, axes are rebuilt: the old X
			// becomes Y, the segment becomes X, and Z is X×Y.
			x_CoordinateSystem c = new x_CoordinateSystem(weldRef.GetCoordinateSystem());

			Vector v = x_New.Vector(w1, w2);
			if (!x_Math.Vector.IsParallel(c.AxisOX, v))
			{
				c.AxisOY = x_New.Vector(c.AxisOX);
				c.AxisOX = x_New.Vector(w1, w2);
				c.AxisOZ = c.AxisOX.Cross(c.AxisOY);
			}

			// rayMax is the outward step for the second probe line; lineSizeZ offsets the four
			// probe lines; lineSizeX limits the face search; SearchMaxSize is the thickest wall
			// accepted; PointStep places Above and Below outside the faces.
			double rayMax = 3;
			double lineSizeZ = 30;
			double lineSizeX = 15;
			double SearchMaxSize = 30;
			double PointStep = 3;

			x_Profile.Type t = x_Profile.GetProfileType(part);
			Point offset = x_Math.Middel.Point( w1,  w2 );
			double len;
			switch (t)
			{               
				// shift along the weld for I beams
				case x_Profile.Type.I:
				len=Distance.PointToPoint(w1, w2);
				x_Math.Translate.Point(offset,c.AxisOX, len*0.25);
				break;
						
				case x_Profile.Type.RHS:
				break;

				case x_Profile.Type.CHS:
				break;				
			}

			// make 4 line for crossect with solid
			List<Line> lines = new List<Line>();
			Point dirP;
			Point l2;
	
			// Four lines form a square around the weld in its cross-section: two along Z at ±30 in
			// Y, and two along Y at ±30 in Z. The first one that yields a valid wall decides the
			// result.
			dirP = x_Math.Translate.PointNew(offset, c.AxisOY, lineSizeZ);
			l2 = x_Math.Translate.PointNew(dirP, c.AxisOZ, lineSizeZ);
			lines.Add(x_New.Line(dirP, l2));

			dirP = x_Math.Translate.PointNew(offset, c.AxisOY, -lineSizeZ);
			l2 = x_Math.Translate.PointNew(dirP, c.AxisOZ, -lineSizeZ);
			lines.Add(x_New.Line(dirP, l2));

			dirP = x_Math.Translate.PointNew(offset, c.AxisOZ, lineSizeZ);
			l2 = x_Math.Translate.PointNew(dirP, c.AxisOY, lineSizeZ);
			lines.Add(x_New.Line(dirP, l2));

			dirP = x_Math.Translate.PointNew(offset, c.AxisOZ, -lineSizeZ);
			l2 = x_Math.Translate.PointNew(dirP, c.AxisOY, -lineSizeZ);
			lines.Add(x_New.Line(dirP, l2));

			// crossect line whis Solid
			Solid solid = part.GetSolid();
			foreach (Line l in lines)
			{
				// v1 points from the probe point out to this line and is the outward direction for
				// the shifted copies below.
				Point projection = Projection.PointToLine(offset, l);
				Vector v1 = x_New.Vector(offset, projection); 		

				ArrayList inter = x_Math.Intersection.SolidAndLine(solid, l, projection);
				if (inter.Count == 0)
					continue;

				// An odd hit count is rejected because the line should enter and leave the solid
				// in pairs.
				if (inter.Count % 2 != 0)
				{
					continue;
				}
				
				// Copies shifted by 1 outward and by 1 along the weld give three nearby hits whose
				// cross product is a local normal. The plane through the probe point with that
				// normal picks the face hits.
				Line l1_Ray = x_Math.Translate.LineNew(l, v1, 1);
				Line l1_SizeX = x_Math.Translate.LineNew(l, c.AxisOX, 1);
				
				ArrayList rayInter = x_Math.Intersection.SolidAndLine(solid, l1_Ray, l1_Ray.Origin);
				ArrayList sizeXInter = x_Math.Intersection.SolidAndLine(solid, l1_SizeX, l1_SizeX.Origin);

				Point P0 = x_Algorithm.PointList.NearestPoint(inter, projection);
				Point Pray = x_Algorithm.PointList.NearestPoint(rayInter, projection);
				Point PX = x_Algorithm.PointList.NearestPoint(sizeXInter, projection);

				if (P0 == null || Pray == null || PX == null)
				{
					continue;
				}
				
				Vector v2 = x_New.Vector(P0, Pray);
				Vector v3 = x_New.Vector(P0, PX);

				Vector normal = v2.Cross(v3);
				GeometricPlane plane  = x_New.GeometricPlane(offset, normal);

				Line l3 = x_Math.Translate.LineNew(l, v1, rayMax);
				Point proj = Projection.PointToLine(offset, l3);
				ArrayList interRay = x_Math.Intersection.SolidAndLine(solid, l3, proj);

				if (interRay.Count == 0)
				{
					continue;
				}

				//  P1 and P2 - crossect of line with solid on plane
				Point P1 = x_Algorithm.PointList.NearestPointToPlane(inter, plane, lineSizeX);
				
				if (P1 == null)
				{
					continue;
				}

				Point P2 = x_Algorithm.PointList.NearestPointToPlane(inter, plane, P1);

				if (P2 == null)
				{
					continue;
				}

				Point P3 = x_Algorithm.PointList.NearestPointToPlane(interRay, plane, lineSizeX);

				if (P3 == null)
				{
					continue;
				}

				Point P4 = x_Algorithm.PointList.NearestPointToPlane(interRay, plane, P3);

				if (P4 == null)
				{
					continue;
				}

				// A wall thicker than 30 on either line is rejected, so hits from far sides of
				// large sections are not taken as one wall.
				if (Distance.PointToPoint(P1, P2) > SearchMaxSize)
				{
					continue;
				}

				if (Distance.PointToPoint(P3, P4) > SearchMaxSize)
				{
					continue;
				}

				
				SideLines sideLines = new SideLines();
				sideLines.Thickness = Distance.PointToPoint(P1, P2);

				
				// Each face line runs through matching hits on the two probe lines, and Above and
				// Below sit PointStep outside them along P2→P1. All origins are projected from the
				// probe point so the lines start in one cross-section.
				v1 = x_New.Vector(P2, P1);
				sideLines.AboveEdge = x_New.Line(P1, P3);
				sideLines.Above = x_Math.Translate.LineNew(sideLines.AboveEdge, v1, PointStep);


				sideLines.AboveEdge.Origin = Projection.PointToLine(offset, sideLines.AboveEdge);
				sideLines.Above.Origin = Projection.PointToLine(offset, sideLines.Above);
				

				sideLines.BelowEdge = x_New.Line(P2, P4);
				sideLines.Below = x_Math.Translate.LineNew(sideLines.BelowEdge, v1, -PointStep);

				sideLines.BelowEdge.Origin = Projection.PointToLine(offset, sideLines.BelowEdge);
				sideLines.Below.Origin = Projection.PointToLine(offset, sideLines.Below);
								

				sideLines.Middle = x_New.Line(x_Math.Middel.Point(P1, P2), sideLines.Above.Direction);
				sideLines.Middle.Origin = Projection.PointToLine(offset, sideLines.Middle);

				// Edge lines are projected into this plane through the probe point, facing the
				// current probe line.
				GeometricPlane plane_1 = x_New.GeometricPlane(offset, x_New.Vector(offset, projection));
				
				//if cross tube beam,begin-end point on width beam
				if (t == x_Profile.Type.U || t == x_Profile.Type.I)
				{
					Line lineWidthBeam = x_Math.Translate.LineNew(l, c.AxisOX, rayMax);
					Point P6 = GetBackPoint(solid, lineWidthBeam, offset);
					
					if (P6 != null)
					{
						fld_edge2 = x_New.Line(P2, P6);
						x_Math.Projection.Line(fld_edge2, plane_1);
					}
				}

				// only I-beam, place begin-end point to the center of beam
				if (t == x_Profile.Type.I)
				{
					len = Distance.PointToPoint(w1, w2);
					Line lineWidthBeam1 = x_Math.Translate.LineNew(l, c.AxisOX, -len*0.5);
					Line lineWidthBeam2 = x_Math.Translate.LineNew(lineWidthBeam1, c.AxisOX, -rayMax);

					Point P7 = GetBackPoint(solid, lineWidthBeam1, offset);
					Point P8 = GetBackPoint(solid, lineWidthBeam2, offset);

					if (P7 != null && P8 != null)
					{
						fld_edge3 = x_New.Line(P7, P8);
						x_Math.Projection.Line(fld_edge3, plane_1);
					}
				}

				fld_checkLength = true;

				return sideLines;
			}
			// None of the four probe lines produced a wall, so the caller treats this part as
			// having no side lines.
			return null;
		}

		/// <summary>
		/// length to part footprint in direction
		/// </summary>
		/// <param name="solid"></param>
		/// <param name="line"></param>
		/// <param name="wm"></param>
		/// <returns></returns>
		Point GetBackPoint(Solid solid, Line line, Point wm)
		{
			// The search starts from wm projected onto the line. The first hit is passed back into
			// NearestPoint, the same pattern that finds a wall's second face, and null is returned
			// when there are no hits.
			Point proj = Projection.PointToLine(wm, line);
			ArrayList inter = x_Math.Intersection.SolidAndLine(solid, line, proj);
			
			if (inter.Count == 0)
				return null;

			Point p = x_Algorithm.PointList.NearestPoint(inter, proj);
			if (p == null)
				return null;

			return x_Algorithm.PointList.NearestPoint(inter, proj, p);
		}

		/// <summary>
		/// Part-to-Part
		/// Simpl Connection
		/// </summary>
		/// <param name="lines"></param>
		/// <param name="weldRef"></param>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		private bool SimplConnection(SideLines lines,
										BaseWeld weldRef,
										Point p1,
										Point p2)
		{
			// Tries three patterns in order: all four above, below and corner hits; middle hit
			// only; no hit at all with a checked part. It returns false when none applies.
			if (lines == null)
				return false;

			Vector dirWeld = x_New.Vector(p1, p2);
			Point middlePoint = x_Math.Middel.Point(p1, p2);

			// Butt and Fillet if profile->Profile
			if ((lines.PA_0 != null) && (lines.PB_0 != null) && (lines.PA_corner != null) && (lines.PB_corner != null))
			{
				// Dir1 follows the outer-probe direction and Dir2 points from the below hit to the
				// above hit; each weld line runs through its corner parallel to the weld, and
				// DirOut is the sum of the unit directions.
				Vector Dir1=x_New.Vector(lines.PA_1, lines.PA_0);
				Vector Dir2=x_New.Vector(lines.PB_0, lines.PA_0);

				Dir1.Normalize();
				Dir2.Normalize();

				if ((weldRef.SizeAbove > 0) && (weldRef.TypeAbove != BaseWeld.WeldTypeEnum.WELD_TYPE_NONE))
				{
					fld_w1.Dir1=x_New.Vector(Dir1);
					fld_w1.Dir2=x_New.Vector(Dir2);

					Line line = x_New.Line(lines.PA_corner, dirWeld);
					fld_w1.StartPoint = Projection.PointToLine(p1, line);
					fld_w1.EndPoint = Projection.PointToLine(p2, line);
					fld_w1.MiddlePoint = x_Math.Middel.Point(fld_w1.StartPoint, fld_w1.EndPoint);
					fld_w1.DirOut = x_Math.Vector.Summ(fld_w1.Dir1, fld_w1.Dir2);
					
					fld_w1.PartPos = x_Weld.RelativePosition.T_conn;					
				}
				
				if ((weldRef.SizeBelow > 0) && (weldRef.TypeBelow != BaseWeld.WeldTypeEnum.WELD_TYPE_NONE))
				{
					fld_w2.Dir1=x_New.Vector(Dir1);
					// The below weld uses Dir2 reversed, so its DirOut points to the other side of
					// the wall.
					fld_w2.Dir2 = x_Math.Opposite.VectorNew(Dir2);

					Line line = x_New.Line(lines.PB_corner, dirWeld);
					fld_w2.StartPoint = Projection.PointToLine(p1, line);
					fld_w2.EndPoint = Projection.PointToLine(p2, line);
					fld_w2.MiddlePoint = x_Math.Middel.Point(fld_w2.StartPoint, fld_w2.EndPoint);
					fld_w2.DirOut = x_Math.Vector.Summ(fld_w2.Dir1, fld_w2.Dir2);

					fld_w2.PartPos = x_Weld.RelativePosition.T_conn;
				}
				return true;
			}
			
			// Only Corner, Middle
			else
				if ((lines.PA_0 == null) && (lines.PB_0 == null) && lines.PM!=null )
				{
					// Middle-only hit: the weld meets the wall edge on. w1 stays on the given
					// segment, w2 moves to BelowEdge, and both are marked Butt with DirOut
					// pointing away from each other.
					Point cross=Projection.PointToLine(middlePoint, lines.BelowEdge);
					
					if ((weldRef.SizeAbove > 0) && (weldRef.TypeAbove != BaseWeld.WeldTypeEnum.WELD_TYPE_NONE))
					{
						fld_w1.StartPoint = x_New.Point(p1);
						fld_w1.EndPoint = x_New.Point(p2);
						fld_w1.MiddlePoint = x_New.Point(middlePoint);

						fld_w1.Dir1= x_New.Vector(lines.Above.Direction);
						fld_w1.Dir2 = x_Math.Opposite.VectorNew(fld_w1.Dir1);
						fld_w1.DirOut = x_New.Vector(cross, middlePoint);
				
						fld_w1.Dir1.Normalize();
						fld_w1.Dir2.Normalize();
						fld_w1.DirOut.Normalize();

						fld_w1.PartPos = x_Weld.RelativePosition.Butt;
					}
					
					if ((weldRef.SizeBelow > 0) && (weldRef.TypeBelow != BaseWeld.WeldTypeEnum.WELD_TYPE_NONE))
					{
						Line line = x_New.Line(cross, dirWeld);
						fld_w2.StartPoint = Projection.PointToLine(p1, line);
						fld_w2.EndPoint = Projection.PointToLine(p2, line);
						fld_w2.MiddlePoint = x_Math.Middel.Point(fld_w2.StartPoint, fld_w2.EndPoint);
						
						fld_w2.Dir1 = x_New.Vector(lines.Below.Direction);
						fld_w2.Dir2 = x_Math.Opposite.VectorNew(fld_w2.Dir1);
						fld_w2.DirOut = x_New.Vector(middlePoint, cross);

						fld_w2.Dir1.Normalize();
						fld_w2.Dir2.Normalize();
						fld_w2.DirOut.Normalize();

						fld_w2.PartPos = x_Weld.RelativePosition.Butt;
					}
					return true;
				}
				// Tube to part
				else
					if ((fld_checkedPart != null) && (lines.P_Cros_0 == null) && (lines.P_Cros_1 == null) && (lines.PM==null) && (lines.PA_0 == null) && (lines.PB_0 == null))
					{
						// Tube branch: the checked part is cut by a plane normal to the weld at
						// its midpoint, and the centre of that section projected onto Above sets
						// Dir2. The below weld is w1 moved back by the wall thickness along v2.
						GeometricPlane plane = new GeometricPlane(middlePoint, dirWeld);

						ArrayList inter = x_Math.Intersection.SolidAndPlaneArray(fld_checkedPart.GetSolid(), plane);
						Point tempP = Projection.PointToLine(p1, lines.Above);
						Point p = x_Algorithm.PointList.PointListCOG(inter);

						p = Projection.PointToLine(p, lines.Above);

						Vector v2=x_New.Vector(lines.Below.Origin, lines.Above.Origin);
						Vector v3=x_New.Vector(tempP, p);
						

						if ((weldRef.SizeAbove > 0) && (weldRef.TypeAbove != BaseWeld.WeldTypeEnum.WELD_TYPE_NONE))
						{
							fld_w1.StartPoint = x_New.Point(p1);
							fld_w1.EndPoint = x_New.Point(p2);
							fld_w1.MiddlePoint = x_Math.Middel.Point(fld_w1.StartPoint, fld_w1.EndPoint);
							fld_w1.Dir1 = x_New.Vector(v2);
							fld_w1.Dir2 = x_New.Vector(v3);
							fld_w1.Dir1.Normalize();
							fld_w1.Dir2.Normalize();

							fld_w1.DirOut = x_Math.Vector.Summ(fld_w1.Dir1, fld_w1.Dir2);
							fld_w1.PartPos = x_Weld.RelativePosition.T_conn;
						}
						
						if ((weldRef.SizeBelow > 0) && (weldRef.TypeBelow != BaseWeld.WeldTypeEnum.WELD_TYPE_NONE))
						{
							fld_w2.StartPoint = x_Math.Translate.PointNew(p1, v2, -lines.Thickness);
							fld_w2.EndPoint = x_Math.Translate.PointNew(p2, v2, -lines.Thickness);
							fld_w2.MiddlePoint = x_Math.Middel.Point(fld_w2.StartPoint, fld_w2.EndPoint);
							fld_w2.Dir1 = x_Math.Opposite.VectorNew(v2);
							fld_w2.Dir2 = x_New.Vector(v3);
							fld_w2.Dir1.Normalize();
							fld_w2.Dir2.Normalize();
							
							fld_w2.DirOut = x_Math.Vector.Summ(fld_w2.Dir1, fld_w2.Dir2);
							fld_w2.PartPos = x_Weld.RelativePosition.T_conn;
						}
						return true;
					}
					else
						return false;
		}

		/// <summary>
		/// part-to-part
		/// Half T - CCC
		/// </summary>
		/// <param name="part1"></param>
		/// <param name="part2"></param>
		/// <param name="lines1"></param>
		/// <param name="lines2"></param>
		/// <param name="weldRef"></param>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		private bool Connection_Half_T(Part part1,
										Part part2,
										SideLines lines1,
										SideLines lines2,
										BaseWeld weldRef,
										Point p1, Point p2)
		{
			// Preconditions: both sides exist, lines2 has a middle hit and at least one outer hit,
			// and neither side has a P_Cros_1 hit.
			if (lines1 == null)
				return false;

			if (lines2 == null)
				return false;

			if (lines2.PM == null)
				return false;

			if (lines1.P_Cros_1 != null)
				return false;

			if (lines2.P_Cros_1 != null)
				return false;

			if ((lines2.PA_0 == null) && (lines2.PB_0 == null))
				return false;

			// The two middle lines must be at least 80 degrees apart after conversion from
			// radians; 85 passes and 60 returns false.
			double angle = x_Math.Vector.Angle_90(lines1.Middle.Direction, lines2.Middle.Direction) * 180.0 / Math.PI;
			if (angle < 80.0)
				return false;

			Vector dirW = x_New.Vector(p1, p2);
			Point p = x_Math.Middel.Point(p1, p2);

			LineSegment intersect = Intersection.LineToLine(lines1.Middle, lines2.Middle);

			GeometricPlane plane = new GeometricPlane();
			// Part1 is cut by a plane normal to the weld at the point where the middles meet. The
			// section point nearest the midpoint must lie within the summed thicknesses, for
			// example 10+12=22.
			plane.Origin = Projection.PointToLine(intersect.Point1, lines2.Middle);
			plane.Normal = x_New.Vector(p1, p2);

			p = Projection.PointToPlane(p, plane);
			ArrayList inter = x_Math.Intersection.SolidAndPlaneArray(part1.GetSolid(), plane);
			Point p1_1 = x_Algorithm.PointList.NearestPoint(inter, p, lines1.Thickness + lines2.Thickness);

			if (p1_1 == null)
				return false;


			double distL1 = Distance.PointToLine(p1_1, lines2.AboveEdge);
			double distL2 = Distance.PointToLine(p1_1, lines2.BelowEdge);

			// That section point must lie within 0.5 of one of lines2's faces, meaning part1 ends
			// flush with one face.
			if ((distL1 > 0.5) && (distL2 > 0.5))
				return false;

			// Only section points within the same limit are kept; more than two left also flips
			// Dir2 for groove types.
			inter = x_Algorithm.PointList.NearestPointList(inter, p, lines1.Thickness + lines2.Thickness);
			bool aboveIsButt = true;

			// v1 points from lines2's below face to its above face. When the above outer probe
			// hit, v2 comes from the above hits and the below weld becomes the butt one; otherwise
			// the below hits give v2 and the above weld is butt.
			Vector v1 = x_New.Vector(lines2.BelowEdge.Origin, lines2.AboveEdge.Origin);
			Vector v2 = new Vector();
			
			// B
			if (lines2.PA_0 != null)
			{
				v2 = x_New.Vector(lines2.PA_1, lines2.PA_0);
				aboveIsButt = false;
			}
			else	// A
			{
				v2 = x_New.Vector(lines2.PB_1, lines2.PB_0);
				aboveIsButt = true;
			}

			Point p_x = lines2.PA_0;

			if (p_x == null)
				p_x = lines2.PB_0;


			// above weld
			if ((weldRef.SizeAbove > 0) && (weldRef.TypeAbove != BaseWeld.WeldTypeEnum.WELD_TYPE_NONE))
			{
				// Each weld runs parallel to the weld through the reference hit projected onto its
				// own face of lines2.
				Line dwLine = new Line(Projection.PointToLine(p_x, lines2.AboveEdge), dirW);
				fld_w1.StartPoint = Projection.PointToLine(p1, dwLine);
				fld_w1.EndPoint = Projection.PointToLine(p2, dwLine);
				fld_w1.MiddlePoint = x_Math.Middel.Point(fld_w1.StartPoint, fld_w1.EndPoint);
				fld_w1.Dir1 = x_New.Vector(v1);
				fld_w1.Dir2 = x_New.Vector(v2);

				// Groove classes reverse Dir1, and Dir2 too when more than two section points were
				// kept.
				if (fld_typeAbowe == Type.V || fld_typeAbowe == Type.K || fld_typeAbowe == Type.W || fld_typeAbowe == Type.X)
				{
					x_Math.Opposite.Vector(fld_w1.Dir1);
					if (inter.Count > 2)
						x_Math.Opposite.Vector(fld_w1.Dir2);
				}
							
				fld_w1.Dir1.Normalize();
				fld_w1.Dir2.Normalize();
				fld_w1.DirOut = x_Math.Vector.Summ(fld_w1.Dir1, fld_w1.Dir2);
				fld_w1.PartPos = x_Weld.RelativePosition.T_conn;
			
				// The butt side discards the T directions: Dir1 is v2, Dir2 is its reverse, DirOut
				// follows the face normal v1, and the position becomes Butt.
				if (aboveIsButt)
				{
					fld_w1.Dir1 = x_New.Vector(v2);
					fld_w1.Dir2 = x_Math.Opposite.VectorNew(fld_w1.Dir1);
					fld_w1.DirOut = x_New.Vector(v1);

					fld_w1.Dir1.Normalize();
					fld_w1.Dir2.Normalize();
					fld_w1.DirOut.Normalize();
					fld_w1.PartPos = x_Weld.RelativePosition.Butt;
				}
			}


			// below weld
			if ((weldRef.SizeBelow > 0) && (weldRef.TypeBelow != BaseWeld.WeldTypeEnum.WELD_TYPE_NONE))
			{
				Line dwLine = new Line(Projection.PointToLine(p_x, lines2.BelowEdge), dirW);
				fld_w2.StartPoint = Projection.PointToLine(p1, dwLine);
				fld_w2.EndPoint = Projection.PointToLine(p2, dwLine);
				fld_w2.MiddlePoint = x_Math.Middel.Point(fld_w2.StartPoint, fld_w2.EndPoint);
				fld_w2.Dir1 = x_Math.Opposite.VectorNew(v1);
				fld_w2.Dir2 = x_New.Vector(v2);

				if (fld_typeBelow == Type.V || fld_typeBelow == Type.K || fld_typeBelow == Type.W || fld_typeBelow == Type.X)
				{
					x_Math.Opposite.Vector(fld_w2.Dir1);
					if (inter.Count > 2)
						x_Math.Opposite.Vector(fld_w2.Dir2);
				}

				fld_w2.Dir1.Normalize();
				fld_w2.Dir2.Normalize();
				fld_w2.DirOut = x_Math.Vector.Summ(fld_w2.Dir1, fld_w2.Dir2);
				fld_w2.PartPos = x_Weld.RelativePosition.T_conn;

				if (!aboveIsButt)
				{
					fld_w2.Dir1 = x_New.Vector(v2);
					fld_w2.Dir2 = x_Math.Opposite.VectorNew(fld_w2.Dir1);
					fld_w2.DirOut = x_Math.Opposite.VectorNew(v1);


					fld_w2.Dir1.Normalize();
					fld_w2.Dir2.Normalize();
					fld_w2.DirOut.Normalize();
					fld_w2.PartPos = x_Weld.RelativePosition.Butt;
				}
			}
			return true;
		}

		/// <summary>
		/// part-to-part
		/// Cerner To Cerner - CC-CC
		/// </summary>
		/// <param name="part1"></param>
		/// <param name="part2"></param>
		/// <param name="lines1"></param>
		/// <param name="lines2"></param>
		/// <param name="weldRef"></param>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		private bool Connection_ConerToConer(Part part1,
											Part part2,
											SideLines lines1,
											SideLines lines2,
											BaseWeld weldRef,
											Point p1, Point p2)
		{
			// Preconditions: both sides exist, at least one has a P_Cros_0 hit, neither has
			// P_Cros_1, and each has an outer hit.
			if (lines1 == null)
				return false;

			if (lines2 == null)
				return false;
			
			if (lines1.P_Cros_0 == null && lines2.P_Cros_0 == null)
				return false;

			if (lines1.P_Cros_1 != null)
				return false;

			if (lines2.P_Cros_1 != null)
				return false;
			
			if ((lines1.PA_0 == null) && (lines1.PB_0 == null))
				return false;

			if ((lines2.PA_0 == null) && (lines2.PB_0 == null))
				return false;


			Vector wv = x_New.Vector(p1, p2);
			Point p = x_Math.Middel.Point(p1, p2);

			// The section plane sits a quarter further along the weld; for a weld 1000 long it is
			// 250 past the midpoint.
			x_Math.Translate.Point(p, wv, 0.25 * Distance.PointToPoint(p1, p2));
			GeometricPlane plane = new GeometricPlane(p, wv);
			
			ArrayList inter1 = IntersectSolid(part1, plane, lines1);
			ArrayList inter2 = IntersectSolid(part2, plane, lines2);

			// Twice each wall's thickness, for example 16 for 8, limits both the search and the
			// span between a section's two nearest points.
			double tolaranse1 = lines1.Thickness * 2;
			double tolaranse2 = lines2.Thickness * 2;

			Point x = x_Algorithm.PointList.NearestPoint(inter1, p, tolaranse1);
			if (x == null)
				return false;

			Point y = x_Algorithm.PointList.NearestPoint(inter1, p, x);
			if (y == null)
				return false;
						
			if (Distance.PointToPoint(x, y) > tolaranse1)
				return false;


			Point x1 = x_Algorithm.PointList.NearestPoint(inter2, p, tolaranse2);
			if (x1 == null)
				return false;

			Point y1 = x_Algorithm.PointList.NearestPoint(inter2, p, x1);
			if (y1 == null)
				return false;

			if (Distance.PointToPoint(x1, y1) > tolaranse2)
				return false;

			Line l1 = x_New.Line(x, y);
			Line l2 = x_New.Line(x1, y1);

			// Lines through each part's two nearest section points must meet within 1.0 of one of
			// those four points, so the parts touch at a corner; otherwise, or with a null result,
			// the pattern is rejected.
			LineSegment linS = Intersection.LineToLine(l1, l2);
			if (linS == null)
				return false;

			Point r = linS.Point1;
			if (Distance.PointToPoint(r, x) > 1.0)
				if (Distance.PointToPoint(r, y) > 1.0)
					if (Distance.PointToPoint(r, x1) > 1.0)
						if (Distance.PointToPoint(r, y1) > 1.0)
							return false;

			// опорные точки (центр плат)
			// support point (middle plate)
			Point pp1 = x_Algorithm.PointList.PointListCOG(inter1);
			Point pp2 = x_Algorithm.PointList.PointListCOG(inter2);

			Point l1p = Projection.PointToLine(p, lines1.Middle);
			Point l2p = Projection.PointToLine(p, lines2.Middle);

			pp1 = Projection.PointToLine(pp1, lines1.Middle);
			pp2 = Projection.PointToLine(pp2, lines2.Middle);

			Vector v1 = x_New.Vector(l1p, pp1);
			Vector v2 = x_New.Vector(l2p, pp2);


			Point p3 = x;
			Point p4 = x1;

			// p3 is whichever of x and y lies nearer part2's centre, and p4 whichever of x1 and y1
			// lies nearer part1's centre.
			if (Distance.PointToPoint(y, pp2) < Distance.PointToPoint(x, pp2))
				p3 = y;

			if (Distance.PointToPoint(y1, pp1) < Distance.PointToPoint(x1, pp1))
				p4 = y1;

			// If p4 lies on segment x–y, its distances to the ends add up to the length within 1.
			// For example, a length of 10 with p4 at 4 and 6 swaps p3 and p4.
			double d1 = Distance.PointToPoint(x, y);
			double d2 = Distance.PointToPoint(p4, x) + Distance.PointToPoint(p4, y);

			if (Math.Abs(d1 - d2) < 1.0)
			{
					Point pT=p3;
					p3 = p4;
					p4 = pT;
			}
			
			if ((weldRef.SizeAbove > 0) && (weldRef.TypeAbove != BaseWeld.WeldTypeEnum.WELD_TYPE_NONE))
			{
				// The above weld runs through p3 with both inward directions reversed; the below
				// weld runs through p4 with them as they are.
				Line l_1 = new Line(p3, wv);

				fld_w1.StartPoint = Projection.PointToLine(p1, l_1);
				fld_w1.EndPoint = Projection.PointToLine(p2, l_1);
				fld_w1.MiddlePoint = x_Math.Middel.Point(fld_w1.StartPoint, fld_w1.EndPoint);
				fld_w1.Dir1 = x_Math.Opposite.VectorNew(v1);				
				fld_w1.Dir2 = x_Math.Opposite.VectorNew(v2);
				fld_w1.Dir1.Normalize();
				fld_w1.Dir2.Normalize();

				fld_w1.DirOut = x_Math.Vector.Summ(fld_w1.Dir1, fld_w1.Dir2);
				fld_w1.PartPos = x_Weld.RelativePosition.T_conn;
			}

			if ((weldRef.SizeBelow > 0) && (weldRef.TypeBelow != BaseWeld.WeldTypeEnum.WELD_TYPE_NONE))
			{
				Line l_2 = new Line(p4, wv);
								
				fld_w2.StartPoint = Projection.PointToLine(p1, l_2);
				fld_w2.EndPoint = Projection.PointToLine(p2, l_2);
				fld_w2.MiddlePoint = x_Math.Middel.Point(fld_w2.StartPoint, fld_w2.EndPoint);
				fld_w2.Dir1 = x_New.Vector(v1);
				fld_w2.Dir2 = x_New.Vector(v2);
				fld_w2.Dir1.Normalize();
				fld_w2.Dir2.Normalize();

				fld_w2.DirOut = x_Math.Vector.Summ(fld_w2.Dir1, fld_w2.Dir2);
				fld_w2.PartPos = x_Weld.RelativePosition.T_conn;
			}			
			return true;
		}

		ArrayList IntersectSolid(Part part, GeometricPlane plane, SideLines lines)
		{
			// For CHS and RHS sections each cut point is replaced by its projections onto both
			// face lines, doubling the list, so the corner search works on the probed wall lines.
			ArrayList inter=x_Math.Intersection.SolidAndPlaneArray(part.GetSolid(), plane);
			x_Profile.Type type = x_Profile.GetProfileType(part); 

			if (type==x_Profile.Type.CHS || type == x_Profile.Type.RHS)
			{
                ArrayList projectP = new ArrayList();
				foreach(Point p in inter)
				{
					projectP.Add(Projection.PointToLine(p, lines.AboveEdge));
					projectP.Add(Projection.PointToLine(p, lines.BelowEdge));
				}
				inter = projectP;
			}
			return inter;
		}
		
		/// <summary>
		/// Один-к-одному
		/// </summary>
		/// <param name="part1"></param>
		/// <param name="part2"></param>
		/// <param name="weldRef"></param>
		/// <returns></returns>
		void Default(Part part1, Part part2, BaseWeld weldRef,
							Point p1, Point p2)
		{		
			// The fallback clears the trimming state, so CheckWeldLength returns without trimming
			// afterwards.
			fld_checkLength = false;
			fld_checkedPart = null;
			x_CoordinateSystem c = new x_CoordinateSystem(weldRef.GetCoordinateSystem());
			Vector v = x_New.Vector(p1, p2);
			if (!x_Math.Vector.IsParallel(c.AxisOX, v))
			{
				c.AxisOY = x_New.Vector(c.AxisOX);
				c.AxisOX = x_New.Vector(p1, p2);
				c.AxisOZ = c.AxisOX.Cross(c.AxisOY);
			}

			Solid solid1 = part1.GetSolid();
			Solid solid2 = part2.GetSolid();
			
			c.AxisOY.Normalize(1.0);
			c.AxisOZ.Normalize(1.0);

			// After normalising Y and Z, the sums Y+Z and Y−Z are the two diagonals of the
			// cross-section, giving four rays from 5 to 50000 out from the midpoint.
			Vector dir1 = x_Math.Vector.Summ(c.AxisOY, c.AxisOZ);
			Vector dir2 = x_Math.Vector.Summ(c.AxisOY, x_Math.Opposite.VectorNew(c.AxisOZ));

			Point p = x_Math.Middel.Point(p1, p2);
			double rayMin = 5.0;
			double rayMax = 50000.0;

			List<LineSegment> rays = new List<LineSegment>();
			LineSegment l1 = new LineSegment();
			l1.Point1 = x_Math.Translate.PointNew(p, dir1, rayMin);
			l1.Point2 = x_Math.Translate.PointNew(p, dir1, rayMax);
			
			LineSegment l2 = new LineSegment();
			l2.Point1 = x_Math.Translate.PointNew(p, dir1, -rayMin);
			l2.Point2 = x_Math.Translate.PointNew(p, dir1, -rayMax);

			LineSegment l3 = new LineSegment();
			l3.Point1 = x_Math.Translate.PointNew(p, dir2, rayMin);
			l3.Point2 = x_Math.Translate.PointNew(p, dir2, rayMax);

			LineSegment l4 = new LineSegment();
			l4.Point1 = x_Math.Translate.PointNew(p, dir2, -rayMin);
			l4.Point2 = x_Math.Translate.PointNew(p, dir2, -rayMax);

			rays.Add(l1);
			rays.Add(l2);
			rays.Add(l3);
			rays.Add(l4);

			List<Vector> vectorCros = new List<Vector>();
			
			foreach (LineSegment ray in rays)
			{
				ArrayList interPoint1 = solid1.Intersect(ray.Point1, ray.Point2);
				ArrayList interPoint2 = solid2.Intersect(ray.Point1, ray.Point2);

				// Each ray is compared with a copy shifted 1 sideways and 1 along the weld;
				// differing hit counts mean it grazes an edge, so it is skipped.
				Vector v1 = c.AxisOX.Cross(ray.GetDirectionVector());
				LineSegment ray1 = x_Math.Translate.SegmentNew(ray, v1, 1);
				ray1 = x_Math.Translate.SegmentNew(ray1, c.AxisOX, 1);

				ArrayList interPoint1_ray = solid1.Intersect(ray1.Point1, ray1.Point2);
				ArrayList interPoint2_ray = solid2.Intersect(ray1.Point1, ray1.Point2);


				if (interPoint1.Count != interPoint1_ray.Count || interPoint2.Count != interPoint2_ray.Count)
				{
					continue;
				}

				// A ray is kept when both solids give even hit counts, zero included; when no ray
				// is kept, the first diagonal is used.
				if (interPoint1.Count % 2 == 0 && interPoint2.Count % 2 == 0 )
					vectorCros.Add(x_New.Vector(ray.Point1, ray.Point2));
			}

			if (vectorCros.Count == 0)
				vectorCros.Add(dir1);

			// w1 always stays on the given segment in this fallback.
			fld_w1.StartPoint = x_New.Point(p1);
			fld_w1.EndPoint = x_New.Point(p2);
			fld_w1.MiddlePoint = x_Math.Middel.Point(fld_w1.StartPoint, fld_w1.EndPoint);

			// One clean ray gives a T position: DirOut is the ray, and Dir1 and Dir2 are its
			// projections onto the planes normal to Y and Z.
			if (vectorCros.Count == 1)
			{
				GeometricPlane plane1 = x_New.GeometricPlane(fld_w1.MiddlePoint, c.AxisOY);
				GeometricPlane plane2 = x_New.GeometricPlane(fld_w1.MiddlePoint, c.AxisOZ);
				
				fld_w1.DirOut = x_New.Vector(vectorCros[0]);
				fld_w1.Dir1 = x_Math.Projection.VectorNew(fld_w1.DirOut, plane1);
				fld_w1.Dir2 = x_Math.Projection.VectorNew(fld_w1.DirOut, plane2);
				fld_w1.PartPos = x_Weld.RelativePosition.T_conn;
			}
			else
				if(x_Math.Vector.IsParallel(vectorCros[0],vectorCros[1]))
				{
					if ((weldRef.SizeAbove > 0) && (weldRef.TypeAbove != BaseWeld.WeldTypeEnum.WELD_TYPE_NONE))
					fld_w1.PartPos = x_Weld.RelativePosition.T_conn;

					if ((weldRef.SizeBelow > 0) && (weldRef.TypeBelow != BaseWeld.WeldTypeEnum.WELD_TYPE_NONE))
					fld_w2.PartPos = x_Weld.RelativePosition.T_conn;

					fld_w1.DirOut = x_New.Vector(vectorCros[0]);
					fld_w2.DirOut = x_New.Vector(vectorCros[1]);
					
					GeometricPlane plane1 = x_New.GeometricPlane(fld_w1.MiddlePoint, c.AxisOY);
					GeometricPlane plane2 = x_New.GeometricPlane(fld_w1.MiddlePoint, c.AxisOZ);
					
					fld_w1.Dir1 = x_Math.Projection.VectorNew(fld_w1.DirOut, plane1);
					fld_w1.Dir2 = x_Math.Projection.VectorNew(fld_w1.DirOut, plane2);

					fld_w2.Dir1 = x_Math.Projection.VectorNew(fld_w2.DirOut, plane1);
					fld_w2.Dir2 = x_Math.Projection.VectorNew(fld_w2.DirOut, plane2);

					fld_w2.Dir1.Normalize();
					fld_w2.Dir2.Normalize();
					fld_w2.DirOut.Normalize();

					fld_w2.StartPoint = x_New.Point(p1);
					fld_w2.EndPoint = x_New.Point(p2);
					fld_w2.MiddlePoint = x_Math.Middel.Point(fld_w2.StartPoint, fld_w2.EndPoint);
				}
				else
				{
					fld_w1.DirOut = x_Math.Vector.Summ(vectorCros[0], vectorCros[1]);
					GeometricPlane plane2 = x_New.GeometricPlane(fld_w1.MiddlePoint, fld_w1.DirOut);

					fld_w1.Dir1 = x_Math.Projection.VectorNew(vectorCros[0], plane2);
					fld_w1.Dir2 = x_Math.Projection.VectorNew(vectorCros[1], plane2);
					fld_w1.PartPos = x_Weld.RelativePosition.Butt;
				}

			fld_w1.Dir1.Normalize();
			fld_w1.Dir2.Normalize();
			fld_w1.DirOut.Normalize();
		}

		/// <summary>
		/// Weld length for welds to profile
		/// Beam, I beam, Tube
		/// </summary>
		void CheckWeldLength()
		{
			// Nothing is trimmed when the below weld was not placed or no part was checked. The
			// PLANECUTTED solid is used so that cuts in the part affect the result.
			if ((fld_w2.PartPos==x_Weld.RelativePosition.None))
				return;

			if(fld_checkedPart==null)
				return;
			
			Solid s = fld_checkedPart.GetSolid(Solid.SolidCreationTypeEnum.PLANECUTTED);
			Point p_s;
			Point p_e;
			LineSegment seg;
			ArrayList inter;
			Line l;
			
			// tuning web 1
			if (fld_w1.PartPos != x_Weld.RelativePosition.None)
			{
				// The w1 segment is nudged 0.1 along DirOut before intersecting. Its own ends are
				// added as candidates, and the two candidates nearest the middle become the new
				// ends. Hits at 100 and 900 on a 0–1000 weld trim it to 100–900.
				seg = x_New.LineSegment(fld_w1.StartPoint, fld_w1.EndPoint);
				x_Math.Translate.Segment(seg, fld_w1.DirOut, 0.1);
				inter = s.Intersect(seg.Point1, seg.Point2);

				if (inter.Count != 0)
				{
					inter.Add(seg.Point1);
					inter.Add(seg.Point2);
					p_s = x_Algorithm.PointList.NearestPoint(inter, fld_w1.MiddlePoint);
					p_e = x_Algorithm.PointList.NearestPoint(inter, fld_w1.MiddlePoint, p_s);
					l = x_New.Line(fld_w1.StartPoint, fld_w1.EndPoint);
					fld_w1.StartPoint = Projection.PointToLine(p_s, l);
					fld_w1.EndPoint = Projection.PointToLine(p_e, l);
					fld_w1.MiddlePoint = x_Math.Middel.Point(fld_w1.StartPoint, fld_w1.EndPoint);
				}
			}

			if (
					(fld_edge2 == null) ||
					(fld_w2.StartPoint == null) ||
					(fld_w2.EndPoint == null)
				)
				return;

			// tuning web 2
			seg = new LineSegment();
			// The w2 ends are projected onto fld_edge2 and nudged 0.1 along DirOut; no hit leaves
			// w2 as it is.
			seg.Point1 = Projection.PointToLine(fld_w2.StartPoint, fld_edge2);
			seg.Point2 = Projection.PointToLine(fld_w2.EndPoint, fld_edge2);
			x_Math.Translate.Segment(seg, fld_w2.DirOut, 0.1);
			inter = s.Intersect(seg.Point1, seg.Point2);
			if (inter.Count == 0)
				return;

			inter.Add(seg.Point1);
			inter.Add(seg.Point2);

			if (fld_edge3 != null)
			{
				// The inner test moves w2 15 along DirOut and cuts 20 percent off each end, so a
				// weld 1000 long is tested from 200 to 800. No hit there drops fld_edge3 and the
				// one-sided path runs.
				LineSegment seg_internal = new LineSegment(fld_w2.StartPoint, fld_w2.EndPoint);
				seg_internal = x_Math.Translate.SegmentNew(seg_internal, fld_w2.DirOut, 15);

				double segLenght = Distance.PointToPoint(seg_internal.Point1, seg_internal.Point2);
				Vector v = x_New.Vector(seg_internal.Point1, seg_internal.Point2);

				seg_internal.Point1 = x_Math.Translate.PointNew(seg_internal.Point1, v, segLenght * 0.2);
				seg_internal.Point2 = x_Math.Translate.PointNew(seg_internal.Point2, v, -segLenght * 0.2);

				ArrayList inter_internal = s.Intersect(seg_internal.Point1, seg_internal.Point2);
				if (inter_internal.Count == 0)
					fld_edge3 = null;
			}

			if (fld_edge3 != null)
			{
				LineSegment seg_external = new LineSegment();
				seg_external.Point1 = Projection.PointToLine(fld_w2.StartPoint, fld_edge3);
				seg_external.Point2 = Projection.PointToLine(fld_w2.EndPoint, fld_edge3);
				x_Math.Translate.Segment(seg_external, fld_w2.DirOut, 0.1);
				ArrayList inter_external = s.Intersect(seg_external.Point1, seg_external.Point2);
				if (inter_external.Count == 0)
					return;

				inter_external.Add(seg_external.Point1);
				inter_external.Add(seg_external.Point2);

				// The hits along fld_edge2 and fld_edge3 are split: the set whose nearest hit lies
				// closer to w1's start gives w2, and the other set gives w3. w3 first copies w2,
				// then takes its own ends from hits nearest w1's end.
				Point i_1 = x_Algorithm.PointList.NearestPoint(inter, fld_w1.StartPoint);
				Point i_2 = x_Algorithm.PointList.NearestPoint(inter_external, fld_w1.StartPoint);

				ArrayList hitsW2 = inter;
				ArrayList hitsW3 = inter_external;

				if (Distance.PointToPoint(fld_w1.StartPoint, i_1) > Distance.PointToPoint(fld_w1.StartPoint, i_2))
				{
					hitsW2 = inter_external;
					hitsW3 = inter;
				}

				p_s = x_Algorithm.PointList.NearestPoint(hitsW2, fld_w1.StartPoint);
				p_e = x_Algorithm.PointList.NearestPoint(hitsW2, fld_w1.StartPoint, p_s);
				

				fld_w2.StartPoint = x_New.Point(p_s);
				fld_w2.EndPoint = x_New.Point(p_e);
				fld_w2.MiddlePoint = x_Math.Middel.Point(fld_w2.StartPoint, fld_w2.EndPoint);
				
				p_s = x_Algorithm.PointList.NearestPoint(hitsW3, fld_w1.EndPoint);
				p_e = x_Algorithm.PointList.NearestPoint(hitsW3, fld_w1.EndPoint, p_s);
				
				// correct inner welds for 2 sided profile welds
				fld_w3.CopyFrom(fld_w2);
				fld_w3.StartPoint = x_New.Point(p_s);
				fld_w3.EndPoint = x_New.Point(p_e);
				fld_w3.MiddlePoint = x_Math.Middel.Point(fld_w3.StartPoint, fld_w3.EndPoint);
			}
			else
			{
				// tuning web 2 without inner I or U line
				Vector p1p2 = x_New.Vector(fld_w2.StartPoint, fld_w2.EndPoint);
				// Without an inner edge, the nearest hits on each side of the middle, searched
				// along the two opposite directions, become w2's ends after projection back onto
				// fld_edge2.
				Vector p2p1 = x_New.Vector(fld_w2.EndPoint, fld_w2.StartPoint);
				p_s = x_Algorithm.PointList.NearestPoint(inter, fld_w2.MiddlePoint, p1p2);
				p_e = x_Algorithm.PointList.NearestPoint(inter, fld_w2.MiddlePoint, p2p1);
				
				fld_w2.StartPoint = Projection.PointToLine(p_s, fld_edge2);
				fld_w2.EndPoint = Projection.PointToLine(p_e, fld_edge2);
				fld_w2.MiddlePoint = x_Math.Middel.Point(fld_w2.StartPoint,fld_w2.EndPoint);
			}
		}

		/// <summary>
		/// mark by settings index
		/// </summary>
		/// <param name="index"></param>
		/// <param name="weld"></param>
		/// <param name="mark"></param>
		/// <param name="size"></param>
		/// <returns></returns>
		string PrefixByIndex(int index, BaseWeld weld, string mark, string size)
		{
			string pr = "";
			// Index 0 gives the size alone, 1 the mark plus size, 2 a fixed prefix plus size, and
			// 3 the reference text or the size when that text is empty; any other index gives an
			// empty string.
			switch (index)
			{
				case 0:
				pr = size;
				break;

				case 1:
				pr = mark+size;
				break;

				case 2:
				pr = "Kf" + size;
				break;

				case 3:
				if (weld.ReferenceText != "")
					pr = weld.ReferenceText;
				else
					pr = size;
				break;
			}
			return pr;
		}

		/// <summary>
		/// Normal weld for Shop and Site
		/// </summary>
		/// <param name="weldRef">weld</param>
		/// <param name="assembly">assembly</param>
		public void CalcNormalSite(BaseWeld weldRef, Assembly assembly)
		{
			Part partMain = weldRef.MainObject as Part;
			// The main part is used unless it belongs to another assembly by ID, in which case the
			// secondary part is used.
			if (partMain.GetAssembly().Identifier.ID != assembly.Identifier.ID)
				partMain = weldRef.SecondaryObject as Part;

			// Nothing is set when neither w1 nor w2 has a DirOut from location.
			Vector dirOut = fld_w1.DirOut;
			if (dirOut == null)
				dirOut = fld_w2.DirOut;

			if (dirOut == null)
				return;
			
			
			ContourPlate plate = partMain as ContourPlate;
			// For a contour plate all three records take the plate's Z axis as their normal; other
			// part types leave NormalSite unchanged.
			if (plate != null)
			{
				x_CoordinateSystem c = new x_CoordinateSystem(plate.GetCoordinateSystem());
				fld_w1.NormalSite = x_New.Vector(c.AxisOZ);
				fld_w2.NormalSite = x_New.Vector(c.AxisOZ);
				fld_w3.NormalSite = x_New.Vector(c.AxisOZ);
			}
		}		
	}
}
