/*
 * Gives the rest of the program static access to the drawing settings and to one shared
 * WeldRunner. Each setting is read from and written to the application's user settings. Every
 * setter saves at once, so a change is kept across runs without a separate save call. The runner
 * is created only on the first read of Runner.
 */
using System.Windows.Forms;

using EvdaRo.DrawWeldPlugins.Utilities;

namespace WeldApp
{
    public class Global
    {
        private static WeldRunner _Runner = null;
        /// <summary>
        /// Private, so the class is used only through its static members.
        /// </summary>
        private Global()
        {
        }
        public static double Scale
        {
            get
            {
                return Properties.Settings.Default.Scale;
            }
            set
            {
                Properties.Settings.Default.Scale = value;
                Properties.Settings.Default.Save();
            }
        }
        public static RenderingType Rendering
        {
            get
            {
                // The stored integer is cast to the enum without a range check, so a value outside
                // the enum comes back as it is.
                return (RenderingType)Properties.Settings.Default.RenderingType;
            }
            set
            {
                Properties.Settings.Default.RenderingType = (int)value;
                Properties.Settings.Default.Save();
            }
        }
        public static WeldLineType WeldLine
        {
            get
            {
                return (WeldLineType)Properties.Settings.Default.WeldLineType;
            }
            set
            {
                Properties.Settings.Default.WeldLineType = (int)value;
                Properties.Settings.Default.Save();
            }
        }
        public static double WeldHeight
        {
            get { return Properties.Settings.Default.WeldHeight; }
            set
            {
                Properties.Settings.Default.WeldHeight = value;
                Properties.Settings.Default.Save();
            }
        }
        public static double WeldStep
        {
            get { return Properties.Settings.Default.WeldStep; }
            set
            {
                Properties.Settings.Default.WeldStep = value;
                Properties.Settings.Default.Save();
            }
        }
        public static bool UseDrawingScale
        {
            get { return Properties.Settings.Default.UseDrawingScale; }
            set
            {
                Properties.Settings.Default.UseDrawingScale = value;
                Properties.Settings.Default.Save();
            }
        }
        public static WeldRunner Runner
        {
            get
            {
                // Created on the first read and reused afterwards, so all callers share one
                // instance.
                if (_Runner == null)
                {
                    _Runner = new WeldRunner();
                }
                return _Runner;
            }
        }
        public static bool IsExistsRelatedSymbols()
        {
            // Checks without creating the runner. Before Runner has ever been read, this returns
            // false instead of building a WeldRunner just to ask it.
            if (_Runner == null)
                return false;
            return _Runner.IsExistsRelatedSym();
        }
        public static void LoadAssembly()
        {
        }
    }
}
