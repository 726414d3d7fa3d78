/*
 * Pairs a named nullable int's original value with its current one so a caller can tell whether it
 * changed.
 */
namespace EvdaRo.AdvancedDrawingManager.Utilities
{
    /// <summary>
    /// Свойство со значением типа int
    /// Значение может быть null
    /// </summary>
    public class DrawingIntProperies
    {
        private int? _NewValue = null;
        private int? _OldValue = null;
        private string _Name = "";

        public DrawingIntProperies(string name, int? Value)
        {
            _Name = name;
            // Both start equal, so a new object reports no change until NewValue is set.
            _OldValue = Value;
            _NewValue = Value;

        }

        public DrawingIntProperies()
            : this("", null)
        {
        }

        public int? NewValue
        {
            get { return _NewValue; }
            set { _NewValue = value; }
        }

        public int? OldValue
        {
            get { return _OldValue; }
            set { _OldValue = value; }
        }

        public bool IsModified()
        {
            // Two nulls count as unchanged; null against 0 counts as changed, as does any
            // differing value.
            return !(_NewValue == _OldValue);
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }





    }
}
