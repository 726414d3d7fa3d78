/*
 * DrawingKeys pairs a mark with a drawing type as editable search keys, and SelectDrawingsArgs
 * hands a list of such keys to an event handler.
 */
using System.Collections.Generic;

namespace EvdaRo.AdvancedDrawingManager.Components
{
    /// <summary>
    /// Ключи поиска
    /// </summary>
    public class DrawingKeys
    {
        public string Mark { get { return _Mark; } set { _Mark = value; } }
        public string DrawingType { get { return _DrawingType; } set { _DrawingType = value; } }

        private string _DrawingType = "";
        private string _Mark = "";

        public DrawingKeys(string mark, string drawingtype)
        {
            _Mark = mark;
            _DrawingType = drawingtype;
        }
        /// <summary>
        /// The parameterless form sets both keys to empty strings.
        /// </summary>
        public DrawingKeys():this("","")
        {

        }
    }
    public class SelectDrawingsArgs
    {
        private readonly List<DrawingKeys> _Keys = null;

        /// <summary>
        /// The list is kept by reference, not copied, so later changes by the caller show through
        /// Keys; null is accepted.
        /// </summary>
        public SelectDrawingsArgs(List<DrawingKeys> keys)
        {
            _Keys = keys;
        }

        public List<DrawingKeys> Keys
        {
            get { return _Keys; }
        }

    }
}
