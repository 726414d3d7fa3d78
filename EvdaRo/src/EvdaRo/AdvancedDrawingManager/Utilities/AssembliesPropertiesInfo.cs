/*
 * Holds one named property value together with the value it had when created, so callers can tell
 * whether it was edited. The Value setter keeps only text that CheckValue accepts for the declared
 * type. The marker MultyValue is accepted for any type and never counts as an edit.
 */
using System;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model;

namespace EvdaRo.AdvancedDrawingManager.Utilities
{
    public class AssembliesPropertiesInfo
    {
        public const string MultyValue = "???";

        private string _Name = "";
        private string _Title = "";
        private string _Value = "";
        private string _OldValue = "";
        private PropertyType _PropType = PropertyType.ptString;

        public AssembliesPropertiesInfo(string name, string title, string value, PropertyType proptype = PropertyType.ptString)
        {
            _Name = name;
            _Title = title;
            _Value = value;
            _OldValue = value;
            _PropType = proptype;
        }

        public string Name { get { return _Name; } }
        /// <summary>
        /// Falls back to Name when no title was given.
        /// </summary>
        public string Title 
        {
            get
            {
                if (_Title != "")
                    return _Title;
                else
                    return _Name;
            } 
        }
        public string Value 
        {
            get
            {
                return _Value;
            }
            set
            {
                if(_Value != value)
                {
                    // Rejected text is dropped silently: setting "12.5" on an int property leaves
                    // the old value.
                    if (CheckValue(value)) _Value = value;
                }
            }
        }

        public PropertyType PropType { get { return _PropType; } }

        /// <summary>
        /// True when the value differs from the one passed to the constructor; the marker never
        /// counts as an edit, even if the start value was different.
        /// </summary>
        public bool IsModify { get { return (_OldValue != _Value && _Value != MultyValue); } }

        public bool CheckValue(string value)
        {
            if(value != MultyValue)
            {
                // Int and double text is checked with Convert, which uses the current culture, so
                // whether "1,5" or "1.5" passes as a double depends on it. A null string converts
                // to 0 and passes.
                if(_PropType == PropertyType.ptInt)
                {
                    try 
                    {
                        int temp = Convert.ToInt32(value);
                        return true;
                    }
                    catch
                    {
                        return false;
                    }

                }
                else
                    if(_PropType == PropertyType.ptDouble)
                    {
                        try 
                        {
                            double temp = Convert.ToDouble(value);
                            return true;
                        }
                        catch
                        {
                            return false;
                        }
                    }
                    else
                        return true;
            }
            else
                return true;
        }
    }
}
