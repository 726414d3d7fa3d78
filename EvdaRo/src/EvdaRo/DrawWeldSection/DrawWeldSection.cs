using Tekla.Structures.Drawing;
using EvdaRo.DrawWeldPlugins.Utilities;

namespace EvdaRo.DrawWeldSection
{
    /// <summary>
    /// Условные обозначения шва в разрезе: вставляются в каждую указанную точку
    /// </summary>
    public class DrawWeldSection
    {
        private DrawingHandler _DrawingHandler = new DrawingHandler();

        /// <summary>
        /// Asks for points one after another until a pick is cancelled and puts the section
        /// symbol of the kind at each. Does nothing without properties.
        /// </summary>
        public void Run(DrawWeldSectionType kind, WeldProperties properties)
        {
            if (properties == null) return;
            if (!_DrawingHandler.GetConnectionStatus())
            {
                Global.ShowError(ErrorsList.Default.NoConnection);
                return;
            }
            // Sized as WeldRunner sizes its symbols: with the drawing scale the height is 1.5, and
            // the height is doubled as for the plain weld kinds.
            double height = (properties.UseDrawingScale ? 1.5 : properties.Height) * 2;
            while (true)
            {
                Tekla.Structures.Geometry3d.Point point = null;
                ViewBase view = null;
                try
                {
                    _DrawingHandler.GetPicker().PickPoint("Укажите положение", out point, out view);
                }
                catch { return; }
                if (point == null) return;

                Symbol sym = new Symbol(view, point, new SymbolInfo(UProperties.Default.SymbolFile, GetSymbolIndex(kind)));
                sym.Attributes.Height = height;
                sym.Attributes.Angle = GetCornerAngle(GetCorner(view, point));
                // The hidden kinds differ from the visible ones by the hidden colour.
                if (kind == DrawWeldSectionType.ShopTouch || kind == DrawWeldSectionType.SiteTouch)
                    sym.Attributes.Color = DrawingColors.Hidden;
                if (!sym.Insert()) return;
            }
        }

        /// <summary>
        /// The section symbols of the automatic marking: 19 shop, 20 site, 22 the circle of the
        /// section data.
        /// </summary>
        public static int GetSymbolIndex(DrawWeldSectionType kind)
        {
            if (kind == DrawWeldSectionType.Data) return 22;
            if (kind == DrawWeldSectionType.Site || kind == DrawWeldSectionType.SiteTouch) return 20;
            return 19;
        }

        /// <summary>
        /// The corner of the view the point lies in, taken from the centre of the view's restriction
        /// box; dwsCalc when the picked view is not a view with a box.
        /// </summary>
        public static DrawWeldSectionType GetCorner(ViewBase view, Tekla.Structures.Geometry3d.Point point)
        {
            View v = view as View;
            if (v == null || v.RestrictionBox == null) return DrawWeldSectionType.dwsCalc;
            bool left = point.X < (v.RestrictionBox.MinPoint.X + v.RestrictionBox.MaxPoint.X) / 2;
            bool top = point.Y >= (v.RestrictionBox.MinPoint.Y + v.RestrictionBox.MaxPoint.Y) / 2;
            if (top) return left ? DrawWeldSectionType.dwsTopLeft : DrawWeldSectionType.dwsTopRight;
            return left ? DrawWeldSectionType.dwsBottomLeft : DrawWeldSectionType.dwsBottomRight;
        }

        /// <summary>
        /// The symbol is turned to face its corner; dwsCalc keeps it unturned.
        /// </summary>
        public static double GetCornerAngle(DrawWeldSectionType corner)
        {
            switch (corner)
            {
                case DrawWeldSectionType.dwsTopLeft: return 90;
                case DrawWeldSectionType.dwsBottomLeft: return 180;
                case DrawWeldSectionType.dwsBottomRight: return 270;
                default: return 0;
            }
        }
    }
}
