/*
 * Deletes the polygons, lines, texts, circles and symbols in the active drawing's views and
 * reports progress to a BackgroundWorker after each view. The views processed are the drawing
 * objects currently selected or, when nothing is selected, every view on the sheet. Run returns an
 * empty string on every path.
 */
using Tekla.Structures.Drawing;
using TSM = Tekla.Structures.Model;

using System.ComponentModel;
using System.Windows.Forms;

namespace x_AutoWelding
{
    public static class x_ClearViews 
    {
        /// <summary>
        /// Shared static state: Run resets both fields at the start of each call, before anything
        /// is reported.
        /// </summary>
        static BackgroundWorker fld_backgroundWorker = null;
        static double fld_progress;

        public static string Run(BackgroundWorker worker, int progresMax)
        {
            fld_backgroundWorker = worker;
            fld_progress = 0;

            TSM.Model model = new TSM.Model();
            DrawingHandler drawingHandler = new DrawingHandler();

            // With no model or drawing connection, Run returns before touching the worker.
            if (!model.GetConnectionStatus() || !drawingHandler.GetConnectionStatus())
                return "";

            Tekla.Structures.Drawing.Drawing drawing = drawingHandler.GetActiveDrawing();
            if (drawing == null)
                return "";

            DrawingObjectEnumerator doEnumSelect = drawingHandler.GetDrawingObjectSelector().GetSelected();

            if (doEnumSelect.GetSize() == 0)
                doEnumSelect = drawing.GetSheet().GetViews();
                 
            // The step is per enumerated object, so selected non-view objects count in the divisor
            // but add no progress; with progresMax 100 and three views, the step is 33.33 and the
            // reports are 33, then 66.
            double progress = (double)progresMax / doEnumSelect.GetSize();

            while (doEnumSelect.MoveNext())
            {
                ViewBase view = doEnumSelect.Current as ViewBase;
                if (view == null)
                    continue;

                DrawingObjectEnumerator doEnum = view.GetObjects();

                while (doEnum.MoveNext())
                {
                    // Each object is tested against all five types, and only matches are deleted;
                    // any other object type stays in the view.
                    Polygon pol = doEnum.Current as Polygon;
                    Line line = doEnum.Current as Line;
                    Text text = doEnum.Current as Text;
                    Circle circle = doEnum.Current as Circle;
                    Symbol symbol = doEnum.Current as Symbol;

                    if (pol != null)
                        pol.Delete();

                    if (line != null)
                        line.Delete();

                    if (text != null)
                        text.Delete();

                    if (circle != null)
                        circle.Delete();

                    if (symbol != null)
                        symbol.Delete();
                }

                fld_progress += progress;
                // The running total is kept as a double so fractional steps add up, and it is
                // truncated only when reported.
                fld_backgroundWorker.ReportProgress((int)fld_progress);
            }

            return "";
        }

    }
}
