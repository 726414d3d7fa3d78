/*
 * Plain data holder describing one property: its name, display title, value type and a report
 * flag, all readable and writable.
 */
namespace EvdaRo.AdvancedDrawingManager.Utilities
{
    public class AssemlyProperiesClassifierItem
    {
        private string _Name = "";
        private string _Title = "";
        private PropertyType _PropType = PropertyType.ptString;
        private bool _IsReport = false;

        public AssemlyProperiesClassifierItem(string name, string title, PropertyType proptype = PropertyType.ptString, bool isreport = false)
        {
            _Name = name;
            _Title = title;
            _PropType = proptype;
            _IsReport = isreport;
        }

        /// <summary>
        /// The parameterless form gives an empty name and title, string type and no report flag;
        /// the properties are then set one by one.
        /// </summary>
        public AssemlyProperiesClassifierItem() : this("", "", PropertyType.ptString)
        {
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

        public string Title
        {
            get
            {
                return _Title;
            }
            set
            {
                _Title = value;
            }

        }

        public PropertyType PropType
        {
            get
            {
                return _PropType;
            }
            set
            {
                _PropType = value;
            }
        }

        public bool IsReport
        {
            get
            {
                return _IsReport;
            }
            set
            {
                _IsReport = value;
            }
        }
    }
}
