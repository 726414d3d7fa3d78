/*
 * Pairs a named nullable double's original value with its current one so a caller can tell whether
 * it changed.
 */
namespace EvdaRo.AdvancedDrawingManager.Utilities
{
    /// <summary>
    /// Свойство со значением double
    /// Значение может быть null
    /// </summary>
    public class DrawingDoubleProperies
    {
        private double? _NewValue = null;
        private double? _OldValue = null;
        private string _Name = "";

        public DrawingDoubleProperies(string name, double? Value)
        {
            _Name = name;

            // Both start equal, so a new object reports no change until NewValue is set.
            _OldValue = Value;
            _NewValue = Value;

        }

        public DrawingDoubleProperies()
            : this("", null)
        {
           
        }
        public double? NewValue
        {
            get { return _NewValue; }
            set { _NewValue = value; }
        }

        public double? OldValue
        {
            get { return _OldValue; }
            set { _OldValue = value; }
        }

        public bool IsModified()
        {
            // Uses nullable equality: two nulls count as unchanged and null against 0 as changed.
            // Values must match exactly, so one that differs only by rounding counts as changed,
            // and so does NaN against NaN.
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
