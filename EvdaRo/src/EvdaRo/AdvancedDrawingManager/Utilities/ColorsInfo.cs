/*
 * Records a cell colour for one field of one mark within one drawing type, and writes it to and
 * reads it back from a single XML element. ToString gives the text key "type=mark=field" built by
 * GetColorInfoStr.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Xml;


namespace EvdaRo.AdvancedDrawingManager.Utilities
{
    public class ColorsInfo
    {
        static ColorConverter _CC = new ColorConverter();

        private string _Mark = "";
        private string _FieldName = "";
        private string _DrawingType = "";
        private Color _CellColor = Color.White;

        public ColorsInfo(string drawingtype, string mark, string fieldname, Color cellcolor)
        {
            _Mark = mark;
            _FieldName = fieldname;
            _DrawingType  = drawingtype;
            _CellColor = cellcolor;
        }

        public ColorsInfo(XmlNode node)
        {
            // All four attributes must be present; for a missing one, Attributes[...] returns null
            // and reading Value throws.
            _Mark = node.Attributes["Mark"].Value;
            _FieldName = node.Attributes["FieldName"].Value;
            _DrawingType = node.Attributes["DrawingType"].Value;
            _CellColor = Color.FromName(node.Attributes["CellColor"].Value);
            // A colour picked in the dialog has no name: GetXMLPart writes its ARGB in hex, which
            // FromName does not read back.
            int argb;
            // For example, the saved text "ffc80000" parses as hex to that ARGB value and becomes
            // alpha 255, red 200, green 0, blue 0. Named colours such as "Red" are already known
            // and skip this step.
            if (!_CellColor.IsKnownColor && int.TryParse(_CellColor.Name, System.Globalization.NumberStyles.HexNumber, null, out argb))
                _CellColor = Color.FromArgb(argb);
        }

        public ColorsInfo(string drawingtype, string mark, string fieldname)
	:this(drawingtype, mark, fieldname, Color.White)
        {
        }



        public string Mark
        {
            get
            {
                return _Mark;
            }
        }

        public string FieldName
        {
            get { return _FieldName;}

        }

        public string DrawingType 
        {
            get
            {
                return _DrawingType;
            }   
        }

        public Color CellColor
        {
            get
            {
                return _CellColor;
            }
            // The colour is the only value that can change after construction.
            set { _CellColor = value; }
        }

        

        public static string GetColorInfoStr(string drawingtype, string mark, string fieldname)
        {
            // For instance ("A", "B1", "Length") gives "A=B1=Length".
            return string.Format("{0}={1}={2}", drawingtype, mark, fieldname);
        }

        public override string ToString()
	{
            return GetColorInfoStr(_DrawingType, _Mark, _FieldName);
	}


        /// <summary>
        /// Values are XML-escaped, so a field name or mark may hold quotes, '&lt;' or '&amp;'.
        /// </summary>
        public string GetXMLPart()
        {
            return string.Format("<ColorsInfo DrawingType=\"{0}\" Mark=\"{1}\" FieldName=\"{2}\" CellColor=\"{3}\"/>", 
                                System.Security.SecurityElement.Escape(DrawingType), System.Security.SecurityElement.Escape(Mark), System.Security.SecurityElement.Escape(FieldName), CellColor.Name);
        }

    }

}
