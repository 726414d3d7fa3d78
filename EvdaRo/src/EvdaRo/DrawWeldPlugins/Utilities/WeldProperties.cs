namespace EvdaRo.DrawWeldPlugins.Utilities
{
    /// <summary>
    /// Свойства линии сварного шва
    /// </summary>
    public class WeldProperties
    {
        /// <summary>
        /// Run writes Rendering, and with UseDrawingScale also Height and Step, back into this same
        /// instance.
        /// </summary>
        public WeldProperties() { }

        public WeldLineType WeldLine { get; set; }
        public double Scale { get; set; }
        public double Height { get; set; }
        public double Step { get; set; }
        public RenderingType Rendering { get; set; }
        public bool UseDrawingScale { get; set; }
    }
}
