/*
 * Keeps a set of mark and drawing-type pairs, keyed "type=mark" as in DrawingInfo.GetDrawingKey,
 * plus an optional selected type. GetFilterString turns them into a DataColumn expression over the
 * DrawingType and Mark columns. SaveToFile and LoadFromFile keep the pairs in an XML file of
 * FilterParams elements under a Properties root.
 */
using System;

using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

namespace EvdaRo.AdvancedDrawingManager.Utilities
{
	public class GridFilter
	{
		private Dictionary<string, FilterParams> _Params = new Dictionary<string, FilterParams>();
		private string _SelectedDrawingType = "";

		public GridFilter()
		{

		}


		#region Properties

		public Dictionary<string, FilterParams> Params
		{
			get { return _Params; }
			set { _Params = value; }
		}

		public string SelectedDrawingType
		{
			get { return _SelectedDrawingType; }
			set { _SelectedDrawingType = value; }
		}

		#endregion
		#region public methods

		public void ClearFilter()
		{
			_SelectedDrawingType = "";
			_Params.Clear();
		}

		public void AddDrawingFilter(string mark, string drawingtype)
		{
			// A pair already in the set is ignored, so adding the same mark and type twice keeps
			// one entry.
			string Key = string.Format("{0}={1}", drawingtype, mark);

			FilterParams FParams = null;
			if (!_Params.TryGetValue(Key, out FParams))
			{
				_Params.Add(Key, new FilterParams(mark, drawingtype));
			}
		}

		public string GetFilterString()
		{
			string Result = "";
			string DType = "";
			string DrawingsFilter = "";

			if (_SelectedDrawingType != "")
			{
				DType = string.Format("(DrawingType = '{0}')", EscapeValue(_SelectedDrawingType));
			}


			// Pairs with an empty part are skipped. Example: pairs A/12 and G/3 give
			// "((DrawingType = 'A') and (Mark = '12')) or ((DrawingType = 'G') and (Mark = '3'))",
			// in dictionary order, before the outer parentheses are added.
			foreach (KeyValuePair<string, FilterParams> fp in _Params)
			{
				if (fp.Value.IsCorrect())
				{
					if (DrawingsFilter == "")
						DrawingsFilter = string.Format("((DrawingType = '{0}') and (Mark = '{1}'))", EscapeValue(fp.Value.DrawingType), EscapeValue(fp.Value.Mark));
					else
						DrawingsFilter = string.Format("{2} or ((DrawingType = '{0}') and (Mark = '{1}'))", EscapeValue(fp.Value.DrawingType), EscapeValue(fp.Value.Mark), DrawingsFilter);
				}
			}

			if (DrawingsFilter != "")
				DrawingsFilter = string.Format("({0})", DrawingsFilter);


			// The type and the pairs are joined with "and". When neither is set the result is "",
			// which selects no restriction.
			if ((DType != "") && (DrawingsFilter != ""))
			{
				Result = string.Format("{0} and {1}", DType, DrawingsFilter);
			}
			else if (DType != "")
				Result = DType;
			else if (DrawingsFilter != "")
				Result = DrawingsFilter;


			return Result;
		}

		public void SaveToFile(string path)
		{
			XmlDocument doc = new XmlDocument();

			string dataxml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Properties>{0}</Properties>";

			string paramsXML = "";
			string paramXml;

			foreach (KeyValuePair<string, FilterParams> fp in _Params)
			{
				paramXml = fp.Value.GetXMLString();
				if (paramsXML != "")
					paramsXML = string.Format("{0}\n{1}", paramsXML, paramXml);
				else
					paramsXML = paramXml;
			}

			dataxml = string.Format(dataxml, paramsXML);
			// Parsing the assembled text here checks the escaped elements before the file is
			// written.
			doc.LoadXml(dataxml);
			doc.Save(path);
		}

		public void LoadFromFile(string path)
		{
			// A missing file leaves the current pairs untouched.
			if (File.Exists(path))
			{
				Dictionary<string, FilterParams> loadedParams = new Dictionary<string, FilterParams>();

				try
				{
					XmlDocument doc = new XmlDocument();
					// With no resolver, the load does not fetch external resources referenced by
					// the file.
					doc.XmlResolver = null;
					doc.Load(path);

					// The XML declaration comes first, so the last child is the Properties root.
					XmlNode root = doc.LastChild;
					string mrk, dtype, key;
					FilterParams fp;


					foreach (XmlNode node in root.ChildNodes)
					{
						// A node without these attributes throws here, and the catch below then
						// keeps the old pairs.
						mrk = node.Attributes["Mark"].Value;
						dtype = node.Attributes["DrawingType"].Value;
						key = string.Format("{0}={1}", dtype, mrk);
						fp = null;
						if (!loadedParams.TryGetValue(key, out fp))
						{
							loadedParams.Add(key, new FilterParams(mrk, dtype));
						}
					}

					// Pairs are replaced only after the whole file has been read, so any failure
					// leaves the previous filter in place.
					_Params = loadedParams;					
				}
				catch
				{
					MessageBox.Show("Не удалось загрузить настройки фильтра", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error); 
				}
			}
		}

		#endregion

		private static string EscapeValue(string value)
		{
			// In expression syntax a quote inside a literal is written twice; null becomes "".
			return value == null ? "" : value.Replace("'", "''");
		}

		
	}
}
