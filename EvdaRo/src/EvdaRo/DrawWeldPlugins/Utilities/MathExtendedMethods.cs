using System;

namespace EvdaRo.DrawWeldPlugins.Utilities
{
    /// <summary>
    /// Вспомогательные вычисления для дуг и окружностей
    /// </summary>
    public static class MathExtendedMethods
    {
        /// <summary>
        /// X of the centre of the circle through three points.
        /// </summary>
        public static double CircleCenterX(double x1, double y1, double x2, double y2, double x3, double y3)
        {
            return ((x1 * x1 + y1 * y1) * (y2 - y3) + (x2 * x2 + y2 * y2) * (y3 - y1) + (x3 * x3 + y3 * y3) * (y1 - y2)) / CircleDenominator(x1, y1, x2, y2, x3, y3);
        }

        /// <summary>
        /// Y of the centre of the circle through three points.
        /// </summary>
        public static double CircleCenterY(double x1, double y1, double x2, double y2, double x3, double y3)
        {
            return ((x1 * x1 + y1 * y1) * (x3 - x2) + (x2 * x2 + y2 * y2) * (x1 - x3) + (x3 * x3 + y3 * y3) * (x2 - x1)) / CircleDenominator(x1, y1, x2, y2, x3, y3);
        }

        private static double CircleDenominator(double x1, double y1, double x2, double y2, double x3, double y3)
        {
            return 2 * (x1 * (y2 - y3) + x2 * (y3 - y1) + x3 * (y1 - y2));
        }

        /// <summary>
        /// Polar angle of (px, py) around (cx, cy) in radians, from 0 up to 2*PI, counterclockwise
        /// from the X axis.
        /// </summary>
        public static double GetAngle(double cx, double cy, double px, double py)
        {
            double angle = Math.Atan2(py - cy, px - cx);
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }
    }
}
