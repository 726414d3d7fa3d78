/*
 * Pairs a named string's original value with its current one so a caller can tell whether it
 * changed.
 */
namespace EvdaRo.AdvancedDrawingManager.Utilities
{
    /// <summary>
    /// Свойство со значением string
    /// Значение может быть null
    /// </summary>
    public class DrawingStringProperies
    {
        private string _NewValue = null;
        private string _OldValue = null;
        private string _Name = "";

        public DrawingStringProperies(string name, string Value)
        {
            _Name = name;

            // Both start equal, so a new object reports no change until NewValue is set.
            _OldValue = Value;
            _NewValue = Value;

        }

        public DrawingStringProperies()
            : this("", null)
        {
        }


        public string NewValue
        {
            get { return _NewValue; }
            set { _NewValue = value; }
        }

        public string OldValue
        {
            get { return _OldValue; }
            set { _OldValue = value; }
        }

        public bool IsModified()
        {
            // String inequality compares characters exactly: "a" and "A" differ, and null against
            // the empty string counts as changed, while two nulls do not.
            return (_NewValue != _OldValue);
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
