/*
 * Shared helpers for the weld-drawing plugins: a modal error box, a static slot for the active
 * WeldRunner, fixed default weld properties and action, and a small 2D line-equation model.
 * Equations keeps up to three points. EquationLine turns two of them into y = K·x + B with a slope
 * angle. Callers must set the points and call Calc before FuncValue, K, B or Angle are meaningful;
 * the line length can be read without Calc.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Remoting;

using Tekla.Structures.Geometry3d;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model.Operations;


namespace EvdaRo.DrawWeldPlugins.Utilities
{
    /// <summary>
    /// Static-only holder; the private constructor stops instances from being created.
    /// </summary>
    class Global
    {
        private Global() { }

        /// <summary>
        /// Blocks the calling thread until the user presses OK, so it must run on a thread that can
        /// show UI.
        /// </summary>
        public static void ShowError(string mes)
        {
            MessageBox.Show(mes, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    public class GlobalPlugins
    {
        private GlobalPlugins() { }

        /// <summary>
        /// One static value shared by every caller in the process; it stays null until something
        /// assigns Runner.
        /// </summary>
        private static WeldRunner _Runner = null;
        public static WeldRunner Runner { get { return _Runner; } set { _Runner = value; } }

        /// <summary>
        /// Builds a new object on each call, so a caller may change the result without affecting
        /// later calls; all values are fixed constants.
        /// </summary>
        public static WeldProperties GetWeldProperties()
        {
                WeldProperties dp = new WeldProperties();
                dp.WeldLine = WeldLineType.wltLine;
                dp.Scale = 1;
                dp.Height = 2;
                dp.Step = 2;
                dp.Rendering = RenderingType.rtUp;
                dp.UseDrawingScale = false;
                return dp;
        }

        public static WeldAction GetAction()
        {
            return WeldAction.waT1V1;
        }

    }

    public abstract class BaseDraw
    {
        protected BaseDraw()
        {
        }
    }

    /// <summary>
    /// Base for curve equations defined by up to three points; subclasses decide how many points
    /// they use and when Calc can succeed.
    /// </summary>
    public abstract class Equations
    {
        protected Point _P1 = null;
        protected Point _P2 = null;
        protected Point _P3 = null;

        public Equations(Point p1, Point p2, Point p3)  {_P1 = p1; _P2 = p2; _P3 = p3;}
        public Equations() : this (null, null, null)    { }

        public Point P1  {  set { _P1 = value; }   get { return _P1; }  }
        public Point P2  {  set { _P2 = value; }   get { return _P2; }  }
        public Point P3  {  set { _P3 = value; }   get { return _P3; }  }

        /// <summary>
        /// Calc derives coefficients from the points, FuncValue evaluates the curve at X using
        /// them, and IsPossibleCalculate reports whether the current points allow Calc.
        /// </summary>
        public abstract void     Calc();
        public abstract double   FuncValue (double X);
        public abstract bool     IsPossibleCalculate ();
    }

    /// <summary>
    /// Straight line in slope-intercept form that uses only P1 and P2; P3 stays null.
    /// </summary>
    public class EquationLine : Equations
    {
        protected double _K = 0;
        protected double _B = 0;
        protected double _Angel;

        public EquationLine (Point p1, Point p2) : base (p1, p2, null){}
        public EquationLine () : this (null, null){}

        /// <summary>
        /// Setting K also recomputes the angle, so Angle stays consistent with a hand-set slope;
        /// setting B does not touch the angle.
        /// </summary>
        public virtual double K     {set { _K = value; _Angel = Math.Atan(value); } get { return _K; } }
        public virtual double B     {set { _B = value; }                            get { return _B; } }
        public virtual double Angle {                                               get { return _Angel; } }    //в радианах
        /// <summary>
        /// Angle converted to degrees, for example atan(1) = 0.785 rad gives 45.
        /// </summary>
        public virtual double GAngle{                                               get { return _Angel*180/Math.PI; } }
        
        /// <summary>
        /// When the points are missing or vertical, nothing changes and K, B and the angle keep
        /// their previous values.
        /// </summary>
        public override    void     Calc()
        {
            if (IsPossibleCalculate())
            {
                // Slope from the two points, for example P1 (0,1) and P2 (2,5): K = (1 − 5)/(0 −
                // 2) = 2, B = 1 − 2·0 = 1, angle = atan(2) ≈ 1.107 rad (63.4°).
                _K = (_P1.Y - _P2.Y) / (_P1.X - _P2.X);
                _B = _P1.Y - _K * _P1.X;
                _Angel = Math.Atan(_K);
            }
        }
        
        /// <summary>
        /// Vertical lines (equal X) are rejected because their slope would divide by zero.
        /// </summary>
        public override    bool     IsPossibleCalculate ()
        {
            return _P1 != null && _P2 != null && _P1.X != _P2.X;
        }
        
        /// <summary>
        /// Distance in the XY plane only, with Z ignored; for example (3,4) to (0,0) gives 5, and a
        /// missing point gives 0.
        /// </summary>
        public virtual double Length ()
        {
            if (P1 != null && P2 != null)
                return Math.Sqrt(Math.Pow((P1.X - P2.X),2) + Math.Pow((P1.Y - P2.Y),2));
            return 0f;
        }
        
        /// <summary>
        /// Uses whatever K and B hold now; it does not call Calc, so stale or zero coefficients
        /// give a stale or zero result.
        /// </summary>
        public override double   FuncValue (double X)
        {
            return K*X + B;
        }
    }
}
