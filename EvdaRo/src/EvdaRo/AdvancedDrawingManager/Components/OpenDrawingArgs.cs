/*
 * Carries a drawing mark and drawing type as read-only values fixed in the constructor.
 */
using EvdaRo.AdvancedDrawingManager.Utilities;

namespace EvdaRo.AdvancedDrawingManager.Components
{
    public class OpenDrawingArgs
    {
        public string Mark { get { return _Mark; } }
        public string DrawingType { get { return _DrawingType; } }

        private readonly string _Mark = "";
        private readonly string _DrawingType = "";

        /// <summary>
        /// Both arguments are stored as given, so a null replaces the empty-string default.
        /// </summary>
        public OpenDrawingArgs(string mark, string drawingtype)
        {
            _Mark = mark;
            _DrawingType = drawingtype;
        }
    }
}
