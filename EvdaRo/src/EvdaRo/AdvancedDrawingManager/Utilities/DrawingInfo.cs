/*
 * Wraps one Tekla drawing, holding its attributes and user properties in fields and tracking a
 * status: not loaded, loaded or modified. Load copies everything from the drawing. SetupDataRow
 * copies the cached values into a grid DataRow. Apply reads the edited row back through the
 * setters, which mark the status as modified. Save then writes only what changed and calls Modify
 * once. Custom properties are the non-system columns in ADMGlobal.Columns, kept in three typed
 * dictionaries keyed by column FieldName.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Drawing;
using System.Data;
using Tekla.Structures.Model;

namespace EvdaRo.AdvancedDrawingManager.Utilities
{
	/// <summary>
	/// Класс DrawingInfo вмещает в себя все сама информацию по отдельному чертежу, в том числе новыйе значения атрибутов
	/// Также включает в себя методы обновляения информации о чертеже, метод обновления информации о чертеже в моделе и обновления его стутуса
	/// </summary>
	public class DrawingInfo
	{
		/// <summary>
		/// Load gives this a new value from ADMGlobal.NextDrawingId each time it runs with a
		/// drawing, so reloading changes the id; it stays 0 when there is no drawing.
		/// </summary>
		private int _Id = 0;
		private string _Name = "";
		private string _Title1 = "";
		private string _Title2 = "";
		private string _Title3 = "";
		private string _Mark = "";

		private DrawingTypeEnum _DrawingType;
		/// <summary>
		/// Load sets dsLoaded or dsNoLoaded, and the Name, Title, Mark and NewNumber setters set
		/// dsModified. Save writes the standard attributes only in dsModified.
		/// </summary>
		private DrawinStatusEnum _DrawingStatus = DrawinStatusEnum.dsNoLoaded;
		/// <summary>
		/// Holds the "list" user property read by Load; it is 0 when the drawing lacks that
		/// property.
		/// </summary>
		private int? _OldNumber = null;
		/// <summary>
		/// Load resets this to null and only Apply fills it from the row; SaveProperties writes the
		/// number to the drawing only when it is not null.
		/// </summary>
		private int? _NewNumber = null;
		private System.DateTime _ModificationDate;
		private System.DateTime _IssuingDate;
		private System.DateTime _CreationDate;
		private bool _IsMasterDrawing;
		private bool _IsLocked;
		private bool _IsIssued;
		private bool _IsFrozen;
		/// <summary>
		/// Null for non-assembly drawings and true or false for assembly drawings, as the setter
		/// enforces.
		/// </summary>
		private bool? _CopyNumberInAssembly = false;

		private Drawing _Drawing = null;
		private Dictionary<string, DrawingIntProperies> _iProperties = new Dictionary<string, DrawingIntProperies>();
		private Dictionary<string, DrawingDoubleProperies> _dProperties = new Dictionary<string, DrawingDoubleProperies>();
		private Dictionary<string, DrawingStringProperies> _sProperties = new Dictionary<string, DrawingStringProperies>();
		/// <summary>
		/// Must be set by the caller before SetupDataRow or Apply can do anything; with it null,
		/// IsModified is false.
		/// </summary>
		private DataRow _Row = null;

		/// <summary>
		/// With a null drawing, Load only sets the status to dsNoLoaded, so every other field keeps
		/// its initial value.
		/// </summary>
		public DrawingInfo(Drawing drawing)
		{
			_Drawing = drawing;
			Load();
		}

		public DrawingInfo() : this(null)
		{

		}

		#region Properties

		/// <summary>
		/// Assigning a drawing does not reload the cached values; call Load afterwards to read
		/// them.
		/// </summary>
		public Drawing Drawing
		{
			get { return _Drawing; }
			set { _Drawing = value; }
		}

		public string Name
		{
			get { return _Name; }
			// Only a real change marks the drawing modified, so Apply can write back an unchanged
			// row value without forcing a save.
			set
			{
				if (_Name != value)
				{
					_Name = value;
					_DrawingStatus = DrawinStatusEnum.dsModified;
				}
			}
		}

		public string Title1
		{
			get { return _Title1; }
			set
			{
				if (_Title1 != value)
				{
					_Title1 = value;
					_DrawingStatus = DrawinStatusEnum.dsModified;
				}
			}
		}

		public string Title2
		{
			get { return _Title2; }
			set
			{
				if (_Title2 != value)
				{
					_Title2 = value;
					_DrawingStatus = DrawinStatusEnum.dsModified;
				}
			}
		}


		public string Title3
		{
			get { return _Title3; }
			set
			{
				if (_Title3 != value)
				{
					_Title3 = value;
					_DrawingStatus = DrawinStatusEnum.dsModified;
				}
			}
		}

		public string Mark
		{
			get { return _Mark; }
			set
			{
				if (_Mark != value)
				{
					_Mark = value;
					_DrawingStatus = DrawinStatusEnum.dsModified;
				}
			}
		}

		public int? OldNumber
		{
			get { return _OldNumber; }
		}

		public bool IsFrozen
		{
			get { return _IsFrozen; }
			set { _IsFrozen = value; }
		}


		public bool IsIssued
		{
			get { return _IsIssued; }
			set { _IsIssued = value; }
		}

		public bool IsLocked
		{
			get { return _IsLocked; }
			set { _IsLocked = value; }
		}

		public bool IsMasterDrawing
		{
			get { return _IsMasterDrawing; }
			set { _IsMasterDrawing = value; }
		}

		public System.DateTime CreationDate
		{
			get { return _CreationDate; }
			set { _CreationDate = value; }
		}

		public System.DateTime IssuingDate
		{
			get { return _IssuingDate; }
			set { _IssuingDate = value; }
		}

		public System.DateTime ModificationDate
		{
			get { return _ModificationDate; }
			set { _ModificationDate = value; }
		}

		public int ID
		{
			get { return _Id; }
		}

		public int? NewNumber
		{
			get { return _NewNumber; }
			// Unlike the string setters, this marks the drawing modified even when the value, null
			// included, is unchanged, so every Apply leaves the status dsModified.
			set
			{
				_NewNumber = value;
				_DrawingStatus = DrawinStatusEnum.dsModified;
			}
		}
		
		public DrawingTypeEnum DrawingType
		{
			get { return _DrawingType; }
		}

		public DrawingUpToDateStatus UpToDateStatus
		{
			// With no drawing attached, the status reported is up to date.
			get
			{
				if (_Drawing != null)
					return _Drawing.UpToDateStatus;
				else
					return DrawingUpToDateStatus.DrawingIsUpToDate;
			}
		}

		public string DrawingTypeTitle
		{
			// Gives a one-letter code used in the row's DrawingType column and in GetDrawingKey:
			// assembly "A", GA "G", multi "M", detail "W"; any other enum value gives "".
			get
			{
				string Result = "";

				switch (_DrawingType)
				{
					case DrawingTypeEnum.dtAssemblyDrawing:
						Result = "A";
						break;
					case DrawingTypeEnum.dtGADrawing:
						Result = "G";
						break;
					case DrawingTypeEnum.dtMultiDrawing:
						Result = "M";
						break;
					case DrawingTypeEnum.dtDetail:
						Result = "W";
						break;
				}

				return Result;
			}
		}

		public bool? CopyNumberInAssembly
		{
			get { return _CopyNumberInAssembly; }
			// Reads _DrawingType, so the type must be set before this is assigned. Non-assembly
			// drawings always get null, and a null for an assembly drawing becomes false.
			set
			{
				if (_DrawingType != DrawingTypeEnum.dtAssemblyDrawing)
					_CopyNumberInAssembly = null;
				else
				{
					if (value == null)
						_CopyNumberInAssembly = false;
					else
						_CopyNumberInAssembly = value;
				}
			}
		}

		public Dictionary<string, DrawingIntProperies> iProperties
		{
			get { return _iProperties; }
		}

		public Dictionary<string, DrawingDoubleProperies> dProperties
		{
			get { return _dProperties; }
		}

		public Dictionary<string, DrawingStringProperies> sProperties
		{
			get { return _sProperties; }
		}

		public DrawinStatusEnum Status
		{
			get { return _DrawingStatus; }
		}

		public DataRow Row
		{
			get { return _Row; }
			set { _Row = value; }
		}

		public int AssemblyId
		{
			// Returns -1 for every drawing that is not an assembly drawing.
			get
			{
				if (_DrawingType == DrawingTypeEnum.dtAssemblyDrawing)
				{
					return (_Drawing as AssemblyDrawing).AssemblyIdentifier.ID;
				}
				else
				{
					return -1;
				}
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Refreshes all cached values from the drawing and drops pending edits, which is why
		/// ClearChanges calls it.
		/// </summary>
		public void Load()
		{
			if (_Drawing != null)
			{
				_Id = ADMGlobal.NextDrawingId;
				_Name = _Drawing.Name;
				_Title1 = _Drawing.Title1;
				_Title2 = _Drawing.Title2;
				_Title3 = _Drawing.Title3;
				_Mark = _Drawing.Mark;
				_CreationDate = _Drawing.CreationDate;
				_ModificationDate = _Drawing.ModificationDate;
				_IssuingDate = _Drawing.IssuingDate;
				_IsFrozen = _Drawing.IsFrozen;
				_IsIssued = _Drawing.IsIssued;
				_IsLocked = _Drawing.IsLocked;
				_IsMasterDrawing = _Drawing.IsMasterDrawing;

				int listNumber = 0;
				// If the property is absent, listNumber keeps its starting 0, so OldNumber becomes
				// 0.
				if (_Drawing.GetUserProperty("list", ref listNumber))
					_OldNumber = listNumber;
				else
					_OldNumber = listNumber;

				// Any drawing that is not an assembly, GA or multi drawing is classed as a detail.
				if (_Drawing is AssemblyDrawing)
					_DrawingType = DrawingTypeEnum.dtAssemblyDrawing;
				else if (_Drawing is GADrawing)
					_DrawingType = DrawingTypeEnum.dtGADrawing;
				else if (_Drawing is MultiDrawing)
					_DrawingType = DrawingTypeEnum.dtMultiDrawing;
				else
					_DrawingType = DrawingTypeEnum.dtDetail;

				// This must run after the type is set above, because the setter checks
				// _DrawingType.
				if (DrawingType == DrawingTypeEnum.dtAssemblyDrawing)
					CopyNumberInAssembly = false;
				else
					CopyNumberInAssembly = null;

				// Ends with no pending number and status dsLoaded, so a fresh load has nothing to
				// save.
				_DrawingStatus = DrawinStatusEnum.dsLoaded;
				_NewNumber = null;
				LoadExtproperties();
			}
			else
			{
				_DrawingStatus = DrawinStatusEnum.dsNoLoaded;
			}
		}

		/// <summary>
		/// Runs only when the row's RowState is Modified. It copies the edited values through the
		/// setters, fills the custom properties' new values, then saves. Mark is not read back from
		/// the row.
		/// </summary>
		public void Apply()
		{
			if (IsModified())
			{
				Name = _Row["Name"].ToString();
				Title1 = _Row["Title1"].ToString();
				Title2 = _Row["Title2"].ToString();
				Title3 = _Row["Title3"].ToString();

				if (_Row["NewNumber"] is DBNull)
					NewNumber = null;
				else
					NewNumber = (int)_Row["NewNumber"];

				// The row value is taken only for assembly drawings and only when the cell is not
				// DBNull; otherwise the current value stays.
				if ((_Row["CopyNumberInAssembly"] != DBNull.Value) && DrawingType == DrawingTypeEnum.dtAssemblyDrawing)
					CopyNumberInAssembly = Convert.ToBoolean(_Row["CopyNumberInAssembly"]);

				ApplayExtProperties();
				Save();
			}
		}

		/// <summary>
		/// Row columns are looked up by the dictionary keys, which are the FieldNames. The (int)
		/// and (double) casts unbox, so a cell holding a boxed value of any other type throws
		/// InvalidCastException.
		/// </summary>
		protected void ApplayExtProperties()
		{
			foreach(KeyValuePair<string, DrawingIntProperies> iprop in iProperties)
			{
				if (_Row[iprop.Key] is DBNull)
					iprop.Value.NewValue = null;
				else
					iprop.Value.NewValue = (int)_Row[iprop.Key];
			}

			foreach (KeyValuePair<string, DrawingDoubleProperies> dprop in dProperties)
			{
				if (_Row[dprop.Key] is DBNull)
					dprop.Value.NewValue = null;
				else
					dprop.Value.NewValue = (double)_Row[dprop.Key];
			}

			foreach (KeyValuePair<string, DrawingStringProperies> sprop in sProperties)
			{
				sprop.Value.NewValue = _Row[sprop.Key].ToString();
			}
		}

		public void RefreshDrawing()
		{
			// Modify commits the changed attributes and user properties of the drawing to the
			// model.
			_Drawing.Modify();
		}

		public void LoadExtproperties()
		{
			string stmp;
			int? itmp;
			int itp;
			double? dtmp;
			double dtp;

			// Only non-system columns become custom properties. Each is keyed by FieldName and
			// read from the drawing by Name. A missing string reads as "", and a missing int or
			// double reads as null. A second Load reads them again from an empty start.
			_sProperties.Clear();
			_iProperties.Clear();
			_dProperties.Clear();
			// Add throws ArgumentException if two non-system columns share a FieldName of the same
			// type.
			foreach (KeyValuePair<string, DrawingColumnsInfo> col in ADMGlobal.Columns)
			{
				if (!col.Value.IsSystem)
				{
					switch (col.Value.ColumnType)
					{
						case PropertyType.ptString:
							stmp = "";
							if (!_Drawing.GetUserProperty(col.Value.Name,ref stmp))
								stmp = "";
							_sProperties.Add(col.Value.FieldName, new DrawingStringProperies(col.Value.Name, stmp));
							break;

						case PropertyType.ptInt:
							// itmp stays null when the property is absent, which keeps a missing
							// int distinct from a stored 0.
							itmp = null;
							itp = 0;
							if (_Drawing.GetUserProperty(col.Value.Name, ref itp))
								itmp = itp;
							_iProperties.Add(col.Value.FieldName, new DrawingIntProperies(col.Value.Name, itmp) );
							break;

						case PropertyType.ptDouble:
							dtmp = null;
							dtp = 0;
							if (_Drawing.GetUserProperty(col.Value.Name, ref dtp))
								dtmp = dtp;
							_dProperties.Add(col.Value.FieldName, new DrawingDoubleProperies(col.Value.Name, dtmp));
							break;
					}
				}
			}
		}

		/// <summary>
		/// Example: if only a custom string changed, the status is still dsLoaded, so
		/// SaveProperties is skipped, SaveExtProperties runs, and Modify is called once.
		/// </summary>
		public void Save()
		{
			bool NeedModify = false;

			if (_DrawingStatus == DrawinStatusEnum.dsModified)
			{
				NeedModify = true;
				SaveProperties();
			}

			if (IsExtPropertiesModidied())
			{
				NeedModify = true;
				SaveExtProperties();
			}

			if (NeedModify)
				RefreshDrawing();
		}

		protected void SaveExtProperties()
		{
			// Every string property is written, including unchanged ones. Ints and doubles are
			// written only when their new value is not null, so a null leaves the drawing's stored
			// value as it is.
			foreach (KeyValuePair<string, DrawingStringProperies> sprop in sProperties)			
				_Drawing.SetUserProperty(sprop.Value.Name,sprop.Value.NewValue);

			foreach (KeyValuePair<string, DrawingIntProperies> iprop in iProperties)
			{
				if (iprop.Value.NewValue != null)
					_Drawing.SetUserProperty(iprop.Value.Name, (int)iprop.Value.NewValue);
			}

			foreach (KeyValuePair<string, DrawingDoubleProperies> dprop in dProperties)
			{
				if (dprop.Value.NewValue != null)
					_Drawing.SetUserProperty(dprop.Value.Name, (double)dprop.Value.NewValue);
			}
		}

		protected void SaveProperties()
		{
			// Mark is not written back, so a changed Mark stays only in this object.
			_Drawing.Title1 = this.Title1;
			_Drawing.Title2 = this.Title2;
			_Drawing.Title3 = this.Title3;
			_Drawing.Name = this.Name;

			if (_NewNumber != null)
			{
				// The number is stored as an int under "list", the type Load reads.
				_Drawing.SetUserProperty("list", (int)_NewNumber);

				// Comparing with true makes a null CopyNumberInAssembly count as false.
				if (DrawingType == DrawingTypeEnum.dtAssemblyDrawing && CopyNumberInAssembly == true)
				{
					// Для сборки чертежа также сохраняем номер детали в свою сборку
					Assembly TopAssembly =
						ADMGlobal.GetAssemblyById((_Drawing as AssemblyDrawing).AssemblyIdentifier.ID);

					if (TopAssembly != null)
					{
						// The number is stored as text under DRAW_NUMBER, and Modify commits it to
						// the assembly. If the lookup returns null, this step is skipped.
						TopAssembly.SetUserProperty("DRAW_NUMBER",_NewNumber.ToString());
						TopAssembly.Modify();
					}
				}
			}
		}

		public void ClearChanges()
		{
			Load();
		}

		public void SetupDataRow()
		{
			// Copies cached values into the row. NewNumber is not written. An int or double custom
			// property whose old value is null leaves its cell unchanged.
			if (_Row != null)
			{
				_Row["Name"] = Name;
				_Row["Mark"] = Mark;
				_Row["Title1"] = Title1;
				_Row["Title2"] = Title2;
				_Row["Title3"] = Title3;
				_Row["OldNumber"] = OldNumber;
				_Row["DrawingType"] = DrawingTypeTitle;
				_Row["CreationDate"] = CreationDate;
				_Row["ModificationDate"] = ModificationDate;
				_Row["IssuingDate"] = IssuingDate;
				_Row["IsFrozen"] = IsFrozen;
				_Row["IsIssued"] = IsIssued;
				_Row["IsLocked"] = IsLocked;
				_Row["IsMasterDrawing"] = IsMasterDrawing;
				_Row["UpToDateStatus"] = UpToDateStatus;

				foreach (KeyValuePair<string, DrawingIntProperies> iprop in _iProperties)
				{
					if (iprop.Value.OldValue != null)
						_Row[iprop.Key] = iprop.Value.OldValue;
				}

				foreach (KeyValuePair<string, DrawingDoubleProperies> dprop in _dProperties)
				{
					if (dprop.Value.OldValue != null)
						_Row[dprop.Key] = dprop.Value.OldValue;
				}

				foreach (KeyValuePair<string, DrawingStringProperies> sprop in _sProperties)
				{
					_Row[sprop.Key] = sprop.Value.OldValue;
				}



			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Проверка наличения модификаци в строке источнике
		/// </summary>
		public bool IsModified()
		{
			// An added row that has not been accepted reports Added rather than Modified, so Apply
			// skips it.
			return ((_Row != null) && (_Row.RowState == DataRowState.Modified));
		}

		public bool IsExtPropertiesModidied()
		{
			// Checks string, then double, then int properties, and stops at the first one that
			// reports a change.
			bool Result = false;
			foreach (KeyValuePair<string, DrawingStringProperies> sprop in _sProperties)
			{
				if (sprop.Value.IsModified())
				{
					Result = true;
					break;
				}
			}

			if (!Result)
			{
				foreach (KeyValuePair<string, DrawingDoubleProperies> dprop in _dProperties)
				{
					if (dprop.Value.IsModified())
					{
						Result = true;
						break;
					}
				}
			}

			if (!Result)
			{
				foreach (KeyValuePair<string, DrawingIntProperies> iprop in _iProperties)
				{
					if (iprop.Value.IsModified())
					{
						Result = true;
						break;
					}
				}
			}

			return Result;
		}
		public static string GetDrawingKey(string mark, string drawingtype)
		{
			// Example: mark "12" with type "A" gives "A=12"; GridFilter builds its keys in the
			// same form.
			return string.Format("{0}={1}", drawingtype, mark);
		}

		#endregion

		#region Override

		public override string ToString()
		{
			// Returns the GetDrawingKey key, so two drawings with the same mark and type print
			// alike.
			return GetDrawingKey(Mark, DrawingTypeTitle);
		}

		#endregion





	}
}
