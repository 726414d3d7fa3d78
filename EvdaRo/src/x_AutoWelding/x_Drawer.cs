/*
 * Draws weld marks onto the active Tekla assembly or general-arrangement drawing. Run gathers the
 * target views and their assemblies and clears old weld graphics in each view. It then collects
 * the model welds of the assemblies' parts once and, for each view, projects, filters, de-overlaps
 * and draws them. During collection the model work plane is global, and it is switched to each
 * view's display system while drawing. Progress goes through the static BackgroundWorker, and the
 * static assembly-drawing flag set in Run decides how welds are parsed, so Run must be called
 * before the other methods.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

using Tekla.Structures.Model;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;

namespace x_AutoWelding
{
    public static class x_Drawer
    {
        /// <summary>
        /// Set by Run on each call and used later for progress reports; these static fields make
        /// concurrent Run calls share state.
        /// </summary>
        static BackgroundWorker fld_backgroundWorker = null;
        static double fld_progress = 0;
        /// <summary>
        /// Only assigned in the assembly and GA branches of Run and read in GetWeldsFromPart, where
        /// it enables the site-normal calculation.
        /// </summary>
        static bool fld_isAssemblyDWG = false;
        /// <summary>
        /// Returns an empty string on success and also on a silent abort (no connection or no open
        /// drawing); any other text is a message for the user.
        /// </summary>
        public static string Run(BackgroundWorker worker, int progresMax)        
        { 
            fld_backgroundWorker = worker;
            fld_progress = 0;

            // Initialize Tekla model and drawing handlers
            Model _model = new Model();
            DrawingHandler _drawingHandler = new DrawingHandler();
            // Both the model and the drawing connection are needed: model objects supply weld
            // geometry and drawing objects receive the marks.
            if (!_model.GetConnectionStatus() ||
                !_drawingHandler.GetConnectionStatus())
                return "";

            // Get active drawing
            Drawing activedrawing = _drawingHandler.GetActiveDrawing();
            if (activedrawing == null) 
                return "";

            List<Assembly>  assemblyList    = new  List<Assembly>();
            DrawingObjectEnumerator  viewEnum     = null; 
            // For an assembly drawing the one assembly comes from the drawing itself; the selected
            // views are used, or every sheet view when nothing is selected.
            if(activedrawing is AssemblyDrawing)
            {
                Assembly drawingAssembly = _model.SelectModelObject(((AssemblyDrawing)activedrawing).AssemblyIdentifier) as Assembly;
                assemblyList.Add(drawingAssembly);
                
                viewEnum = _drawingHandler.GetDrawingObjectSelector().GetSelected();
                if(viewEnum.GetSize()==0)
                    viewEnum = activedrawing.GetSheet().GetViews();
                fld_isAssemblyDWG = true; 
            }
            // A GA drawing has no single assembly, so views must be selected and the assemblies
            // are gathered from the parts shown in them.
            if(activedrawing is GADrawing)
            {
                viewEnum = _drawingHandler.GetDrawingObjectSelector().GetSelected();
                if(viewEnum.GetSize()==0)
                    return "Для чертежей общего вида, перед запуском, необходимо\nвыделить виды в которых будет нарисована сварка.";

                assemblyList = GetAssemblyFromG(_model, viewEnum);
                fld_isAssemblyDWG = false;
            }
            // Any other drawing type leaves the list empty and ends here with a message.
            if (assemblyList.Count == 0)
                return "Программа работает только для сборочных чертежей\nи чертежей общего вида.";


            // ---------------- МОДЕЛЬ ПЕРЕВОДИТСЯ В ГЛОБАЛЬНУЮ СК ----------------
            TransformationPlane viewPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            // Weld and part coordinates are read in the global system; the saved plane is restored
            // once all views are drawn.
            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());

            List<x_View> viewList = GetViewList(viewEnum);
            // Progress is split as 25% for clearing old welds, 25% for collecting welds and 50%
            // for drawing. For example, with progresMax 100 and 4 views, each view adds 6.25 while
            // clearing, the count is 50 after collection, and each view then adds (100 − 50)/4 =
            // 12.5.
            double delProg = 0.25 * progresMax / viewList.Count;
            foreach (x_View v in viewList) 
            {
                v.DeleteOldWeld();
                fld_progress += delProg;
                fld_backgroundWorker.ReportProgress((int)fld_progress);
            }
            fld_backgroundWorker.ReportProgress((int)(0.25 * progresMax));

            // Welds are collected once for all assemblies and reused for every view; each view
            // transforms its own copies.
            x_Assembly  assembly    = new x_Assembly(assemblyList);
            List<x_Weld> weldList    = GetWeldsFromAssambly(assembly);
            fld_progress += 0.25 * progresMax;

            delProg = (progresMax - fld_progress) / viewList.Count;
            foreach (x_View view in viewList) 
            {
                // Reported before each view is drawn, so the bar shows the share of views started.
                fld_backgroundWorker.ReportProgress((int)fld_progress);
                DrawWeldsToView(_model, assembly, view, weldList);
                fld_progress += delProg;
            }
            fld_backgroundWorker.ReportProgress(progresMax);

            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(viewPlane);
            return "";
        }

        /// <summary>
        /// Collects each assembly shown in the given views once by following every drawing part to
        /// its model part and that part's assembly; the table keyed by assembly ID drops repeats.
        /// This advances the enumerator, which is why GetViewList resets it.
        /// </summary>
        static List<Assembly> GetAssemblyFromG(Model model, DrawingObjectEnumerator viewEnum)
        {
            List<Assembly>      assemblyList    = new List<Assembly>();
            Hashtable       hashTable       = new Hashtable();

            while (viewEnum.MoveNext())
            {
                ViewBase view = viewEnum.Current as ViewBase;
                if (view == null)
                    continue;

                DrawingObjectEnumerator part = view.GetAllObjects(typeof(Tekla.Structures.Drawing.Part));
                while (part.MoveNext())
                {
                    Tekla.Structures.Drawing.Part p1 = part.Current as Tekla.Structures.Drawing.Part;
                    Tekla.Structures.Model.Part p = model.SelectModelObject(p1.ModelIdentifier) as Tekla.Structures.Model.Part;
                    Tekla.Structures.Model.Assembly assembly = p.GetAssembly();
                    if (hashTable.Contains(assembly.Identifier.ID))
                        continue;
                
                    hashTable.Add(assembly.Identifier.ID, null);
                    assemblyList.Add(assembly);
                }
            }
            return assemblyList;
        }

        /// <summary>
        /// One table is shared across all parts, so a weld joining two parts of the assembly is
        /// added once.
        /// </summary>
        static List<x_Weld> GetWeldsFromAssambly(x_Assembly assembly)
        {
            List<x_Weld> weldList            = new List<x_Weld>();
            Hashtable hashTable          = new Hashtable();
            foreach (Tekla.Structures.Model.Part part in assembly.PartList)
                GetWeldsFromPart(assembly, part, ref weldList, ref hashTable);
            return weldList;
        }

        /// <summary>
        /// Adds the qualifying welds of one part to weldList and records their IDs in hashTable.
        /// Shop or site welds are skipped entirely when none of the four symbol flags for that kind
        /// is set. Welds of size 1 or less are skipped.
        /// </summary>
        static void GetWeldsFromPart(x_Assembly assembly, Tekla.Structures.Model.Part part, ref List<x_Weld> weldList, ref Hashtable hashTable)
        {
            ModelObjectEnumerator welds = part.GetWelds();
            bool needShop   = true;
            bool needSite   = true;
            if ( !EvdaRo.DrawWeldPlugins.Utilities.x_AutoWeldParams.Shop.Fillet.isSymbol &&
                 !EvdaRo.DrawWeldPlugins.Utilities.x_AutoWeldParams.Shop.FilletHide.isSymbol &&
                 !EvdaRo.DrawWeldPlugins.Utilities.x_AutoWeldParams.Shop.Butt.isSymbol &&
                 !EvdaRo.DrawWeldPlugins.Utilities.x_AutoWeldParams.Shop.ButtHide.isSymbol ) needShop  = false;
            if ( !EvdaRo.DrawWeldPlugins.Utilities.x_AutoWeldParams.Site.Fillet.isSymbol &&
                 !EvdaRo.DrawWeldPlugins.Utilities.x_AutoWeldParams.Site.FilletHide.isSymbol &&
                 !EvdaRo.DrawWeldPlugins.Utilities.x_AutoWeldParams.Site.Butt.isSymbol &&
                 !EvdaRo.DrawWeldPlugins.Utilities.x_AutoWeldParams.Site.ButtHide.isSymbol ) needSite  = false;

            while (welds.MoveNext())
            {
                Tekla.Structures.Model.Weld weld = welds.Current as Tekla.Structures.Model.Weld;
                if (weld != null)
                {
                    if (weld.SizeAbove <= 1)                        continue;
                    if (weld.ShopWeld && !needShop)                 continue;
                    if (!weld.ShopWeld && !needSite)                continue;
                    if (hashTable.Contains(weld.Identifier.ID))     continue;

                    x_Weld w0 = new x_Weld();
	                x_Weld w1 = new x_Weld();
	                x_Weld w2 = new x_Weld();
                    x_WeldParser weldParser = new x_WeldParser(weld, w0, w1, w2);
                    // The site normal is computed only for assembly drawings; DrawWeldsToView uses
                    // it to filter site welds when it is present.
                    if(fld_isAssemblyDWG) weldParser.CalcNormalSite(weld, assembly.Ref);

                    // The parser can yield up to three pieces; only those given a relative
                    // position other than None are kept.
                    if (w0.PartPos != x_Weld.RelativePosition.None) weldList.Add(w0);
                    if (w1.PartPos != x_Weld.RelativePosition.None) weldList.Add(w1);
                    if (w2.PartPos != x_Weld.RelativePosition.None) weldList.Add(w2);
                    hashTable.Add(weld.Identifier.ID, null);
                    continue;
                }

                PolygonWeld polygonWeld = welds.Current as PolygonWeld;
                if (polygonWeld != null)
                {
                    if (polygonWeld.SizeAbove <= 1)                     continue;
                    if (polygonWeld.ShopWeld &&  !needShop)             continue;
                    if (!polygonWeld.ShopWeld && !needSite)             continue;
                    if (hashTable.Contains(polygonWeld.Identifier.ID))  continue;

                    // Recorded before the segments are parsed, so the polygon weld is handled once
                    // even if another part lists it too.
                    hashTable.Add(polygonWeld.Identifier.ID, null);

                    Point p0 = polygonWeld.Polygon.Points[0] as Point;
                    // Each pair of neighbouring points becomes its own weld piece; points A, B, C
                    // give A–B and B–C, and no closing C–A segment is made.
                    for (int i = 1; i < polygonWeld.Polygon.Points.Count; ++i)
                    {
                        Point  p1 = polygonWeld.Polygon.Points[i] as Point;
                        x_Weld w0 = new x_Weld();
		                x_Weld w1 = new x_Weld();
		                x_Weld w2 = new x_Weld();
                        x_WeldParser weldParser = new x_WeldParser(polygonWeld, p0, p1, w0, w1, w2);
                        if(fld_isAssemblyDWG) weldParser.CalcNormalSite(polygonWeld, assembly.Ref);

                        if (w0.PartPos != x_Weld.RelativePosition.None) weldList.Add(w0);
                        if (w1.PartPos != x_Weld.RelativePosition.None) weldList.Add(w1);
                        if (w2.PartPos != x_Weld.RelativePosition.None) weldList.Add(w2);

                        p0 = p1;
                    }
                    continue;
                }
            }
        }

        /// <summary>
        /// Keeps the views whose view X or Y axis is orthogonal to the display normal (the cross
        /// product of the display X and Y axes); other views are skipped.
        /// </summary>
        static List<x_View> GetViewList(DrawingObjectEnumerator viewEnum)
        {
            // Reset is needed because GetAssemblyFromG or an earlier GetSize check may have moved
            // the enumerator.
            viewEnum.Reset();
            List<x_View> viewList = new List<x_View>();
            while (viewEnum.MoveNext())
            {
                View view = viewEnum.Current as View;
                if (view == null)
                    continue;

                Vector dY = view.DisplayCoordinateSystem.AxisX.Cross(view.DisplayCoordinateSystem.AxisY);
                if (!x_Math.Vector.IsOrtogonal(view.ViewCoordinateSystem.AxisX, dY) &&
                    !x_Math.Vector.IsOrtogonal(view.ViewCoordinateSystem.AxisY, dY))
                    continue;
                viewList.Add(new x_View(view));
            }
            return viewList;
        }

        /// <summary>
        /// Moves the work plane into the view's display system, sorts the welds that fall in the
        /// view into visible ones (drawn as lines) and end-on ones (drawn as triangles), removes
        /// overlaps, tests each against the assembly solids for cover, draws it, and then restores
        /// the previous plane.
        /// </summary>
        static void DrawWeldsToView(Model model, x_Assembly assemly, x_View view, List<x_Weld> weldList)
        {
            TransformationPlane viewPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(view.Ref.DisplayCoordinateSystem));

            List<x_Weld>        visibleWeldList    = new List<x_Weld>();
            List<x_Weld>        hiddenWeldList     = new List<x_Weld>();

            // The matrix maps global weld points into display coordinates, where Z is the screen
            // normal.
            Matrix matrix  = MatrixFactory.ToCoordinateSystem(view.Ref.DisplayCoordinateSystem);
            Vector dZ      = new Vector(0.0, 0.0, 1.0);
            // 5° in radians (≈ 0.0873); a weld closer than this to the screen normal is treated as
            // seen end-on.
            double angZ    = 5 * Math.PI/180;
            foreach (x_Weld weld in weldList)
            {
                Point p1  = matrix.Transform(weld.StartPoint);
                Point p2  = matrix.Transform(weld.EndPoint);

                // Clips the weld to the view; null means it lies outside the view and is skipped.
                LineSegment l = view.Intersection(p1, p2);
                if (l == null)
                    continue;

                // A copy is transformed so that the shared weldList stays in global coordinates
                // for the next view.
                x_Weld weldNew = new x_Weld(weld);
                weldNew.Transform(matrix);
                weldNew.StartPoint = l.Point1;
                weldNew.EndPoint   = l.Point2;
            
                Vector side = x_New.Vector(weldNew.StartPoint, weldNew.EndPoint);
                double dA   = x_Math.Vector.Angle_90(dZ, side);
                if(dA < angZ)
                { // паралелен нормали к экрану
                    hiddenWeldList.Add(weldNew);
                }
                else
                {
                    // Only site welds with a known normal are filtered: those whose normal is more
                    // than 40° from the screen normal are dropped.
                    if(weldNew.Site == x_Weld.Place.Site)
                    if(weldNew.NormalSite != null)
                    {
                        dA = x_Math.Vector.Angle_90(dZ, weldNew.NormalSite) * 180 / Math.PI;
                        if( dA > 40 ) continue;
                    }

                    // Only T-connection and butt welds are kept as visible lines; any other
                    // position is dropped here.
                    if (weldNew.PartPos == x_Weld.RelativePosition.T_conn)
                    { // нормальная сварка
                        visibleWeldList.Add(weldNew);
                        continue;
                    }

                    if (weldNew.PartPos == x_Weld.RelativePosition.Butt)
                    { // встык
                        // A butt weld is kept only when its outward direction is less than 80°
                        // from the screen normal.
                        dA = x_Math.Vector.Angle_90(weldNew.DirOut, dZ) * 180 / Math.PI;
                        if(dA < 80)
                            visibleWeldList.Add(weldNew);
                        continue;
                    }
                }
            }

            // Overlapping lines are merged, and end-on triangles that collide are thinned, before
            // any cover test.
            visibleWeldList = DelColladeWeld_Line(visibleWeldList, view);
            hiddenWeldList  = DelColladeWeld_Orto(hiddenWeldList, view);
           
            List<Solid>  solidList = assemly.GetSolidList();
            foreach (x_Weld weld in visibleWeldList)
            {
                // The probe point sits 2 units outward from the weld's middle, with butt welds
                // also shifted 1 along Dir1, so the ray starts just off the weld's own parts.
                Point p1   = x_Math.Translate.PointNew(weld.MiddlePoint, weld.DirOut, 2);
                if(weld.PartPos == x_Weld.RelativePosition.Butt) x_Math.Translate.Point(p1, weld.Dir1, 1.0);
                
                // The ray runs straight up in display Z to the top of the view's restriction box,
                // toward the viewer.
                Point p2   = new Point(p1.X, p1.Y, view.Ref.RestrictionBox.MaxPoint.Z);
                // 0 solids hit means the weld is drawn solid, 1 means dashed; at 2 the count stops
                // early and a second probe is tried.
                int count = CalcHideParts(solidList, p1, p2, 2);
                if (count == 0)
                {
                    weld.InsertLine_Visible(view);
                    continue;
                }
                if (count == 1)
                {
                    weld.InsertLine_Invisible(view);
                    continue;
                }
                //count == 2
                Vector side = x_New.Vector(weld.StartPoint, weld.EndPoint);
                double length = Distance.PointToPoint(weld.StartPoint, weld.EndPoint);

                // Second probe a quarter of the weld length along the weld, for example 50 for a
                // 200-long weld; if it still hits two solids, the weld is not drawn.
                x_Math.Translate.Point(p1, side, length * 0.25);
                p2 = new Point(p1.X, p1.Y, view.Ref.RestrictionBox.MaxPoint.Z);
                count = CalcHideParts(solidList, p1, p2, 2);
                if (count == 0)
                {
                    weld.InsertLine_Visible(view);
                    continue;
                }
                if (count == 1)
                {
                    weld.InsertLine_Invisible(view);
                    continue;
                }
                //count == 2
                continue;
            }

            foreach (x_Weld weld in hiddenWeldList)
            {
                Point p1   = x_Math.Translate.PointNew(weld.MiddlePoint, weld.DirOut, 2);
                // The probe height is the weld end nearest the viewer, and one solid above it is
                // enough to hide the triangle.
                p1.Z = Math.Max(weld.StartPoint.Z, weld.EndPoint.Z);
                Point p2   = new Point(p1.X, p1.Y, view.Ref.RestrictionBox.MaxPoint.Z);
                int count = CalcHideParts(solidList, p1, p2, 1);
                if (count == 0)
                {
                    weld.InsertTriangle(view);
                    continue;
                }
                continue;
            }

            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(viewPlane);
        }

        /// <summary>
        /// Sorts the visible welds, cuts overlapping parts so each stretch of screen is covered
        /// once, and then picks a text position for each remaining weld that avoids the other weld
        /// lines.
        /// </summary>
        static List<x_Weld> DelColladeWeld_Line(List<x_Weld> weldList, x_View view)
        {
            List<x_Weld>        resultList = new List<x_Weld>();
            if(weldList.Count==0) return resultList;
            weldList.Sort(x_Weld.Compare);

            List<x_WeldArea>    areaList = new List<x_WeldArea>();
            // делим концы сварных швов
            double halfWidth = (EvdaRo.DrawWeldPlugins.Utilities.x_AutoWeldParams.ShopWidth) * view.Ref.Attributes.Scale;
            // Each area is a strip of half-width ShopWidth × scale around a weld; CheckArea adds
            // it or only its uncovered pieces.
            for (int i = 0; i < weldList.Count; i++)
            {
                x_Weld w = weldList[i];
                x_WeldArea area = new x_WeldArea(w, halfWidth);
                CheckArea(areaList, area, halfWidth, view);
            }
            foreach (x_WeldArea area in areaList)
            {
                resultList.Add(area.Weld);
            }

            // ищем пересечения линий букв и знаков с линиями сварки
            double distance = (EvdaRo.DrawWeldPlugins.Utilities.x_AutoWeldParams.ShopWidth + 4) * view.Ref.Attributes.Scale;
            // TextPoint is set on the weld objects held by the areas, so the change is seen by the
            // welds later drawn.
            foreach (x_Weld w in resultList)
            {
                // Marks shorter than 3 characters get 2 extra units of width; for example mark "6"
                // at scale 20 gives (2 + 1) × 20 = 60.
                int width = 0;
                if (w.Mark.Length < 3) width = 2;
                double markWidth  = (width + w.Mark.Length) * view.Ref.Attributes.Scale;

                Point p1    = new Point(w.StartPoint.X, w.StartPoint.Y, 0);
                Point p2    = new Point(w.EndPoint.X, w.EndPoint.Y, 0);
                Point pos   = x_Math.Middel.Point(p1, p2);
                Point textPoint = x_New.Point(pos);

                double sideLength  = Distance.PointToPoint(p1, p2);
                double halfSide    = sideLength * 0.25;
                // The outward offset is flattened to XY; if it has no XY part, Dir2 is used so the
                // label still moves off the line.
                Vector dirOut = new Vector(w.DirOut.X, w.DirOut.Y, 0);
                Vector side   = x_New.Vector(p1, p2);
                if(dirOut.X == 0 && dirOut.Y == 0) dirOut = new Vector(w.Dir2.X, w.Dir2.Y, 0);

                // The label footprint is a segment of markWidth centred on the weld middle, pushed
                // (ShopWidth + 4) × scale outward.
                LineSegment line = new LineSegment();
                line.Point1 = x_Math.Translate.PointNew(pos, side, markWidth * 0.5);
                line.Point2 = x_Math.Translate.PointNew(pos, side, -markWidth * 0.5);
                x_Math.Translate.Segment(line, dirOut, distance);
                // At the first area the label hits, it tries a quarter-length shift forward and,
                // if that still hits, backward; the first clear shift moves pos and ends the
                // search.
                foreach (x_WeldArea area in areaList)
                {
                    if (area.IntersectionSegment(line))
                    {
                        LineSegment line2 = x_Math.Translate.SegmentNew(line, side, halfSide);
                        if (area.IntersectionSegment(line2))
                        {
                            LineSegment line3 = x_Math.Translate.SegmentNew(line, side, -halfSide);
                            if (!area.IntersectionSegment(line3))
                            {
                                x_Math.Translate.Point(pos, side, -halfSide);
                                break;
                            }
                        }
                        else
                        {
                            x_Math.Translate.Point(pos, side, halfSide);
                            break;
                        }
                    }
                }
                // If no shift was made and the weld is over four label widths long, the label
                // still moves one width along; for example 300 / 60 = 5 > 4 moves it 60.
                if (x_Math.Compare.Points(pos, textPoint))
                    if (sideLength / markWidth > 4) x_Math.Translate.Point(pos, side, markWidth);

                w.TextPoint = x_New.Point(pos);
            }
    
            return resultList;
        }

        /// <summary>
        /// Recursive insert: for each existing area, a null result means no overlap and the next
        /// area is checked; an empty list means the new area is fully covered and dropped; segments
        /// are the uncovered pieces, and each is re-checked as its own area instead of the whole
        /// weld.
        /// </summary>
        static void CheckArea(List<x_WeldArea> listArea, x_WeldArea area, double width, x_View view)
        {
            List<LineSegment>   listLine = null;
            bool addArea = true;
            for(int  ind=0; ind<listArea.Count; ++ind)
            {
                x_WeldArea area2 = listArea[ind];
                listLine = area2.Intersection(area, view);
                if (listLine == null)
                    continue;
                
                if (listLine.Count == 0)
                {
                    addArea = false;
                    break;
                }
                foreach (LineSegment segment in listLine)
                {
                    // Each piece copies all weld attributes and only gets new ends and a
                    // recomputed middle.
                    x_Weld newWeld = new x_Weld(area.Weld);
                    newWeld.StartPoint = x_New.Point(segment.Point1);
                    newWeld.EndPoint = x_New.Point(segment.Point2);
                    newWeld.MiddlePoint = x_Math.Middel.Point(newWeld.StartPoint, newWeld.EndPoint);

                    x_WeldArea w = new x_WeldArea(newWeld, width);
                    CheckArea(listArea, w, width, view);
                }
                addArea = false;
                break;
            }
            if (addArea)
                listArea.Add(area);
        }

        /// <summary>
        /// Thins end-on welds: each gets a box reaching ShopWidth × scale × 1.4 outward from just
        /// past its middle, and colliding boxes keep one weld.
        /// </summary>
        static List<x_Weld> DelColladeWeld_Orto(List<x_Weld> weldList, x_View view)
        {
            List<x_AABB>    booxList    = new List<x_AABB>();
            double          width       = EvdaRo.DrawWeldPlugins.Utilities.x_AutoWeldParams.ShopWidth * view.Ref.Attributes.Scale * 1.4;
            foreach (x_Weld weld in weldList)
            {
                Point vertUp    = x_Math.Translate.PointNew(weld.MiddlePoint, weld.DirOut, 0.10);
                Point vertDown  = x_Math.Translate.PointNew(vertUp, weld.DirOut, width);
                // Every box spans Z −1 to 1, so the collision test depends only on X and Y; depth
                // is compared through box.Z instead.
                vertUp.Z = 1;
                vertDown.Z = -1;
                x_AABB box = new x_AABB(vertDown, vertUp, weld.MiddlePoint.Z, weld);
                bool addBox = true;
                foreach (x_AABB b1 in booxList)
                {
                    if (box.IsCollide(b1))
                    {
                        // Of two colliding welds, the one with the larger middle Z takes the
                        // existing box's place; only the first collision is handled.
                        if (box.Z > b1.Z) b1.Copy(box);
                        addBox = false;
                        break;
                    }
                }
                if (addBox) booxList.Add(box);
            }
            List<x_Weld>        resultList  = new List<x_Weld>();
            foreach (x_AABB area in booxList)
            {
                resultList.Add(area.Weld);
            }
            return resultList;
        }

        /// <summary>
        /// Counts the solids the segment m1–m2 passes through and returns as soon as stopCount is
        /// reached, so the result never exceeds stopCount.
        /// </summary>
        static int CalcHideParts(List<Solid> solidList, Point m1, Point m2, int stopCount)
        {
            int count = 0;
            ArrayList intersections;
            foreach (Solid s in solidList)
            {
                intersections = s.Intersect(m1, m2);
                if (intersections.Count > 0) ++count;
                if (count == stopCount) return count;
            }            
            return count;
        }

    }
}
