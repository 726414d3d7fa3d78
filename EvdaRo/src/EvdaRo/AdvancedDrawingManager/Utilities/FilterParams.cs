/*
 * Holds one mark and drawing-type pair for the grid filter. IsCorrect needs both parts non-empty.
 * GetXMLString escapes XML special characters and writes the element that GridFilter.LoadFromFile
 * reads back by its Mark and DrawingType attributes.
 */
using System.Windows.Forms;



namespace EvdaRo.AdvancedDrawingManager.Utilities
{
	public class FilterParams
	{
		private string _Mark = "";
		private string _DrawingType = "";

		public FilterParams(string mark, string drawingtype)
		{
			_Mark = mark;
			_DrawingType = drawingtype;
		}

		public FilterParams():this("","")
		{

		}

		#region Properties

		public string Mark
		{
			get { return _Mark; }
			set { _Mark = value; }
		}

		public string DrawingType
		{
			get { return _DrawingType; }
			set { _DrawingType = value; }
		}

		#endregion 

		#region Public methods

		public bool IsCorrect()
		{
			// GridFilter leaves a pair out of its filter expression when either part is empty.
			return ((_Mark != "") && (_DrawingType != ""));
		}

		public string GetXMLString()
		{
			return string.Format("<FilterParams DrawingType=\"{0}\" Mark=\"{1}\"></FilterParams>", System.Security.SecurityElement.Escape(_DrawingType), System.Security.SecurityElement.Escape(_Mark));
		}

		#endregion


	}
}
