/*
 * Wraps the list of DrawingInfo entries for a selection-changed event; the list is held by
 * reference as passed and may be null.
 */
using System.Collections.Generic;
using EvdaRo.AdvancedDrawingManager.Utilities;

namespace EvdaRo.AdvancedDrawingManager.Components
{
    public class SelectedDrawingsChangedArgs
    {
        private readonly List<DrawingInfo> _Drawings = null;

        public SelectedDrawingsChangedArgs(List<DrawingInfo> drawings)
        {
            _Drawings = drawings;
        }

        public List<DrawingInfo> Drawings
        {
            get { return _Drawings; }
        }
    }
}
