/*
 * Describes one grid column: its name, caption, value type, and read-only, system, visibility and
 * service flags. FieldName is Name with punctuation replaced by underscores, kept current by the
 * constructors and the Name setter. Column builds a DataColumn of the matching .NET type from it
 * on first use. GetXmlStr and the XmlNode constructor write and read the column as a Property
 * element.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using System.Xml;


namespace EvdaRo.AdvancedDrawingManager.Utilities
{
    public class DrawingColumnsInfo
    {
        /// <summary>
        /// Derived from _Name; set only through SetupFieldName.
        /// </summary>
        private string _FieldName;
        private string _Name = "";
        private string _Title = "";
        private bool _IsReadOnly = false;
        private bool _IsSystem = false;
        private bool _Visible = true;
        /// <summary>
        /// Created on the first read of Column and cached; later changes to name, title, type or
        /// read-only flag do not reach an already built column.
        /// </summary>
        private DataColumn _Column = null;
        private PropertyType _ColumnType = PropertyType.ptString;
        private bool _IsServiceColumn = false;


        public DrawingColumnsInfo(string name, string title, bool visible, bool isreadonly, bool issystem, PropertyType columntype, bool isservicecolumn = false)
        {
            _Name = name;
            _Title = title;
            _IsReadOnly = isreadonly;
            _IsSystem = issystem;
            _ColumnType = columntype;
            _Visible = visible;
            _IsServiceColumn = isservicecolumn;

            SetupFieldName();
        }

        /// <summary>
        /// Нициализирует класс из узла XMLNode, который имеет следующую структуру:
        /// <Property Name =""
        ///  Caption =""
        ///  IsSystem=""
        ///  Type=""
        ///  Visible=""
        /// BackgroundColor="Red"></Property>
        /// </summary>
        /// <param name="node"></param>
        public DrawingColumnsInfo(XmlNode node)
        {
            // Name, Caption, Visible and Type are required. IsSystem in the XML is not read and
            // always ends up false, and the read-only and service flags keep their default of
            // false.
            _Name = node.Attributes["Name"].Value;
            SetupExtProperties(node);

            _IsSystem = false;

            string Type = node.Attributes["Type"].Value;
            // Type is matched ignoring case, so "DateTime" and "datetime" both give ptDateTime;
            // any other text, such as "text", gives ptString.
            if (Type.ToLower() == "int") _ColumnType = PropertyType.ptInt;
            else if (Type.ToLower() == "double") _ColumnType = PropertyType.ptDouble;
            else if (Type.ToLower() == "bool") _ColumnType = PropertyType.ptBool;
            else if (Type.ToLower() == "datetime") _ColumnType = PropertyType.ptDateTime;
            else _ColumnType = PropertyType.ptString;


            SetupFieldName();
           
        }

        /// <summary>
        /// Empty name and title, visible, writable, string type, not a service column.
        /// </summary>
        public DrawingColumnsInfo()
            :this("", "",true, false, false, PropertyType.ptString, false)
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
                // Keeps FieldName in step with the new name.
                SetupFieldName();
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

        public bool IsReadOnly
        {
            get
            {
                return _IsReadOnly;
            }
            set
            {
                _IsReadOnly = value;
            }
        }

        public bool IsSystem
        {
            get
            {
                return _IsSystem;
            }
            set
            {
                _IsSystem = value;
            }
        }

        public PropertyType ColumnType
        {
            get
            {
                return _ColumnType;
            }
            set
            {
                _ColumnType = value;
            }
        }

        
        public string FieldName 
        { 
            get 
            {
                return _FieldName;
            } 
        }

        /// <summary>
        /// Видимость колокни в DataBoundGrid
        /// </summary>
        public bool Visible
        {
            get
            {
                return _Visible;
            }
            set
            {
                _Visible = value;
            }
        }

        public bool IsServiceColumn
        {
            get 
            {
                return _IsServiceColumn;
            }
            set
            {
                _IsServiceColumn = value;
            }

        }

        /// <summary>
        /// Возвращает DataColumn для записи в DataSource
        /// </summary>
        public DataColumn Column 
        { 
            get 
            {
                if (_Column == null)
                {              
                    // Each type handled here maps to a DataColumn type: int to Int32, double to
                    // Double, string to String, bool to Boolean and DateTime to DateTime.
                    switch (ColumnType)
                    {
                        case PropertyType.ptInt:
                            {
                                _Column = new DataColumn(FieldName, typeof(Int32));
                                break;
                            }
                        case PropertyType.ptDouble:
                            {
                                _Column = new DataColumn(FieldName, typeof(Double));
                                break;
                            }
                        case PropertyType.ptString:
                            {
                                _Column = new DataColumn(FieldName, typeof(String));
                                break;
                            }
                        case PropertyType.ptBool:
                            {
                                _Column = new DataColumn(FieldName, typeof(Boolean));
                                break;
                            }
                        case PropertyType.ptDateTime:
                            {
                                _Column = new DataColumn(FieldName, typeof(DateTime));
                                break;
                            }

                    }

                    // Read-only and caption are taken from the values current at first use.
                    _Column.ReadOnly = IsReadOnly;
                    _Column.Caption = _Title;

                }

                return _Column;
            } 
            
        }


        private void SetupFieldName()
        {
            _FieldName = GetFieldName(Name);
        }

        public static string GetFieldName(string name)
        {
            // Each listed character becomes '_', e.g. "Mark-1.2" gives "Mark_1_2"; spaces and
            // letters stay. Different names can give the same field name: "A-1" and "A+1" both
            // give "A_1".
            string result = name;

            result = result.Replace("#", "_");
            result = result.Replace("+", "_");
            result = result.Replace("-", "_");
            result = result.Replace("*", "_");
            result = result.Replace("/", "_");
            result = result.Replace("!", "_");
            result = result.Replace("@", "_");
            result = result.Replace(".", "_");
            result = result.Replace(",", "_");
            result = result.Replace("\\", "_");
            result = result.Replace("|", "_");
            result = result.Replace("*", "_");
            result = result.Replace("&", "_");
            result = result.Replace("^", "_");
            result = result.Replace("%", "_");
            result = result.Replace("$", "_");
            result = result.Replace("№", "_");
            result = result.Replace("#", "_");
            result = result.Replace("<", "_");
            result = result.Replace(">", "_");
            return result;
        }

        public void Apply()
        {
        }


        public override string ToString()
        {
	        // The title is what lists such as the column settings dialog show for this column.
	        return _Title;
        }

        /// <summary>
        /// Writes what the XmlNode constructor reads. IsSystem and BackgroundColor are written but
        /// ignored when read back. Name and caption are XML-escaped, and bool.ToString gives
        /// "True"/"False", which Convert.ToBoolean accepts.
        /// </summary>
        public virtual string GetXmlStr()
        {
            string result = "<Property Name =\"{0}\" Caption =\"{1}\" IsSystem=\"{2}\" Type=\"{3}\" Visible=\"{4}\" BackgroundColor =\"Red\"></Property>";
            result = string.Format(result, System.Security.SecurityElement.Escape(Name), System.Security.SecurityElement.Escape(Title), IsSystem.ToString(), GetTypeStr(), Visible.ToString());
            return result;

        }

        protected virtual string GetTypeStr()
        {
            // Gives the Type text that the XmlNode constructor accepts; "DateTime" is matched
            // there regardless of case.
            if (_ColumnType == PropertyType.ptDouble)
                return "double";
            else
                if (_ColumnType == PropertyType.ptInt)
                    return "int";
                else
                    if (_ColumnType == PropertyType.ptBool)
                        return "bool";
                    else
                        if (_ColumnType == PropertyType.ptDateTime)
                            return "DateTime";
                        else
                            return "string";
        }



        public void SetupExtProperties(XmlNode node)
        {
            // Reads only Caption and Visible. Convert.ToBoolean accepts "True" or "false" in any
            // case and throws FormatException for other text such as "1".
            _Title = node.Attributes["Caption"].Value;
            _Visible = Convert.ToBoolean(node.Attributes["Visible"].Value);
        }
    }
}
