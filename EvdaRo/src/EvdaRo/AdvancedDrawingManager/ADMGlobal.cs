using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using EvdaRo.AdvancedDrawingManager.Utilities;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using v8 = Tekla.Structures.Model;

/// <summary>
/// Системная реализация расширенного диспетчера чертежей
/// </summary>
/// <remarks>
/// +Создан класс AdvancedDrawingManager для реализации расширенного
/// менеджера чертежей
/// </remarks>
namespace EvdaRo.AdvancedDrawingManager
{
  /// <summary>
  /// Глобальные переменные и методы для АРМ.
  /// </summary>
  public class ADMGlobal
  {
    /// <summary>
    /// Запрет конструктора класса по умолчанию.
    /// </summary>
    private ADMGlobal()
    {
    }
    /// <summary>
    /// Признак запуска формы АРМа
    /// </summary>
    private static bool _IsRunning = false;
    /// <summary>
    /// Информация о виде списка чертежей
    /// (Имя, тип, отображение в диспетчере, видимость по умолчению)
    /// </summary>
    private static Dictionary<string, DrawingColumnsInfo> _Columns = null;
    /// <summary>
    /// Информация о цветах в виде списка чертежей
    /// (Свойство, условие, цвет текста, цвет фона).
    /// </summary>
    private static Dictionary<string, ColorsInfo> _Colors = null;
    /// <summary>
    /// ДатаСет для связанного с гридом источника данных
    /// </summary>
    private static DataSet _DrawingsDS = null;
    /// <summary>
    /// Таблица из ДатаСета для связанного с гридом источника данных
    /// </summary>
    private static DataTable _DrawingsTable = null;
    /// <summary>
    /// Модель Tekla Structures
    /// </summary>
    private static v8.Model _TSModel = null;
    /// <summary>
    /// Обработчик чертежей Tekla Structures
    /// </summary>
    private static DrawingHandler _DrawingHand = null;
    /// <summary>
    /// Перечислитель по чертежам модели
    /// </summary>
    private static DrawingEnumerator _DrawingEnum = null;

    /// <summary>
    /// Список чертежей.
    /// </summary>
    private static Dictionary<string, DrawingInfo> _Drawings = null;
    /// <summary>
    /// Номер ID последнего загруженного чертежа (для механизма инкрементирования ID)
    /// </summary>
    private static int _NextDrawingId = 0;
    /// <summary>
    /// Экземпляр класса XML-документа для работы с конфигурационными
    /// файлами
    /// </summary>
    private static XmlDocument ColumnsPD = null;
    /// <summary>
    /// Фильтр для гридов диспетчера чертежей
    /// </summary>
    private static GridFilter _GFltr = null;

    /// <summary>
    /// Список сборок с ключами ModelID
    /// </summary>
    private static Dictionary<int, v8.Assembly> _Assemblies = null;
    /// <summary>
    /// Классификатор атрибутов сборок.
    /// </summary>
    private static Dictionary<string, AssemlyProperiesClassifierItem> _AssemlyProperiesClassifier = null;
    /// <summary>
    /// Инициализация класса.
    /// </summary>
    public static void Init()
    {
      // The counter is reset on every Init, so row ids start again from zero whenever the whole
      // list is reloaded.
      _NextDrawingId = 0;
      // Order matters here: columns must exist before InitDrawings builds the table from them, and
      // the drawing list must be loaded before LoadDrawingDataSet copies it into rows.
      InitColumns();
      InitColors();
      // InitDrawings adds each DrawingColumnsInfo.Column object to the new table, so InitColumns
      // and InitDynamicColumns must have finished first or later columns will be missing from the
      // grid.
      InitDrawings();
      InitAssemlyProperiesClassifier();
      // Needs the drawing handler set by InitTeklaModel; with a null model _DrawingHand is null
      // and this call throws.
      LoadDrawingList();
      LoadDrawingDataSet();
      _GFltr = new GridFilter();
    }

    /// <summary>
    /// Инициализация классификатора атрибутов сборок.
    /// </summary>
    public static void InitAssemlyProperiesClassifier()
    {
      _AssemlyProperiesClassifier = new Dictionary<string,
                                                   AssemlyProperiesClassifierItem>();
      _AssemlyProperiesClassifier.Add("zakaz",
                                      new AssemlyProperiesClassifierItem("zakaz",
                                                                         "Заказ",
                                                                         PropertyType.ptString,
                                                                         false));
      _AssemlyProperiesClassifier.Add("shifr",
                                      new AssemlyProperiesClassifierItem("shifr",
                                                                         "Шифр",
                                                                         PropertyType.ptString,
                                                                         false));
      _AssemlyProperiesClassifier.Add("ASSEMBLY_POS",
                                      new AssemlyProperiesClassifierItem("ASSEMBLY_POS",
                                                                         "ASSEMBLY_POS",
                                                                         PropertyType.ptString,
                                                                         false));

    }

    /// <summary>
    /// Инициализация состава столбцов списка чертежей
    /// </summary>
    public static void InitColumns()
    {
      // Each call replaces the dictionary, so columns added from the file by an earlier call are
      // dropped and read again below.
      _Columns = new Dictionary<string, DrawingColumnsInfo>();

      // The key must equal the first constructor argument, because SetupGridColumn looks grid
      // columns up by FieldName while InitDynamicColumns matches file entries by this key.
      _Columns.Add("DrawingType", new DrawingColumnsInfo("DrawingType",
                                                         "Тип",
                                                         true,
                                                         true,
                                                         true,
                                                         PropertyType.ptString,
                                                         false));
      _Columns.Add("Name", new DrawingColumnsInfo("Name",
                                                 "Имя",
                                                 true,
                                                 false,
                                                 true,
                                                 PropertyType.ptString,
                                                 false));
      _Columns.Add("UpToDateStatus", new DrawingColumnsInfo("UpToDateStatus",
                                                            "Соответствует текущему моменту",
                                                            true,
                                                            true,
                                                            true,
                                                            PropertyType.ptInt,
                                                            false));
      _Columns.Add("Title1", new DrawingColumnsInfo("Title1",
                                                    "Заголовок 1",
                                                    true,
                                                    false,
                                                    true,
                                                    PropertyType.ptString,
                                                    false));
      _Columns.Add("Title2", new DrawingColumnsInfo("Title2",
                                                    "Заголовок 2",
                                                    true,
                                                    false,
                                                    true,
                                                    PropertyType.ptString,
                                                    false));
      _Columns.Add("Title3", new DrawingColumnsInfo("Title3",
                                                    "Заголовок 3",
                                                    true,
                                                    false,
                                                    true,
                                                    PropertyType.ptString,
                                                    false));
      _Columns.Add("Mark", new DrawingColumnsInfo("Mark",
                                                  "Метка",
                                                  true,
                                                  true,
                                                  true,
                                                  PropertyType.ptString,
                                                  false));
      _Columns.Add("OldNumber", new DrawingColumnsInfo("OldNumber",
                                                       "Старый номер",
                                                       true,
                                                       true,
                                                       true,
                                                       PropertyType.ptInt,
                                                       false));
      _Columns.Add("NewNumber", new DrawingColumnsInfo("NewNumber",
                                                       "Новый номер",
                                                       true,
                                                       false,
                                                       true,
                                                       PropertyType.ptInt,
                                                       false));
      _Columns.Add("CopyNumberInAssembly", new DrawingColumnsInfo("CopyNumberInAssembly",
                                                                  "Копировать номер в сборку",
                                                                  true,
                                                                  false,
                                                                  true,
                                                                  PropertyType.ptBool,
                                                                  false));
      _Columns.Add("CreationDate", new DrawingColumnsInfo("CreationDate",
                                                          "Дата создания",
                                                          true,
                                                          true,
                                                          true,
                                                          PropertyType.ptDateTime,
                                                          false));
      _Columns.Add("ModificationDate", new DrawingColumnsInfo("ModificationDate",
                                                              "Дата изменения",
                                                              true,
                                                              true,
                                                              true,
                                                              PropertyType.ptDateTime,
                                                              false));
      _Columns.Add("IssuingDate", new DrawingColumnsInfo("IssuingDate",
                                                         "Дата выдачи",
                                                         true,
                                                         true,
                                                         true,
                                                         PropertyType.ptDateTime,
                                                         false));
      _Columns.Add("IsFrozen", new DrawingColumnsInfo("IsFrozen",
                                                      "Заморожен",
                                                      true,
                                                      true,
                                                      true,
                                                      PropertyType.ptBool,
                                                      false));
      _Columns.Add("IsIssued", new DrawingColumnsInfo("IsIssued",
                                                      "Выдан",
                                                      true,
                                                      true,
                                                      true,
                                                      PropertyType.ptBool,
                                                      false));
      _Columns.Add("IsLocked", new DrawingColumnsInfo("IsLocked",
                                                      "Блокирован",
                                                      true,
                                                      true,
                                                      true,
                                                      PropertyType.ptBool,
                                                      false));
      _Columns.Add("IsMasterDrawing", new DrawingColumnsInfo("IsMasterDrawing",
                                                             "Основной",
                                                             true,
                                                             true,
                                                             true,
                                                             PropertyType.ptBool,
                                                             false));
      // Service column: the place of the drawing's mark in the mark ordering. The grid sorts by it
      // when sorting by Mark, since the table's own sort compares marks as plain text.
      _Columns.Add("MarkOrder", new DrawingColumnsInfo("MarkOrder",
                                                       "Порядок метки",
                                                       false,
                                                       true,
                                                       true,
                                                       PropertyType.ptInt,
                                                       true));
      // Must run after the built-in columns are added so that file entries with the same name
      // extend them instead of being added twice; Dictionary.Add would throw on a duplicate key.
      InitDynamicColumns();

    } // InitColumns()

    /// <summary>
    /// Инициализация списка цветов в виде списка,
    /// </summary>
    public static void InitColors()
    {
      // With no colours file the dictionary stays empty rather than null, so callers can always
      // enumerate it.
      _Colors = new Dictionary<string, ColorsInfo>();
      if (System.IO.File.Exists(ColorsFile))
      {
        XmlDocument xdoc = new XmlDocument();
        // A null resolver stops the loader from fetching external entities or DTDs named in the
        // file.
        xdoc.XmlResolver = null;
        xdoc.Load(ColorsFile);
        ColorsInfo ci;
        // LastChild is taken as the root element, because the XML declaration comes first in a
        // file written by SaveColorsInfo.
        foreach( XmlNode xChild in xdoc.LastChild.ChildNodes)
        {
          ci = new ColorsInfo(xChild);
          // The key comes from ColorsInfo.ToString(); two entries with the same string would make
          // Add throw and stop the load.
          _Colors.Add(ci.ToString(), ci);
        } // foreach(XmlNode xChild in xdoc.LastChild.ChildNodes)
      } // Файл колонок есть
    } // InitColors()

    /// <summary>
    /// Загрузка дополнительных свойств колонок для исключительных случаев
    /// определения свойств колонок.
    /// Если определен пользователем, то присваиваем, иначе лоадим из
    /// файла
    /// </summary>
    public static void InitDynamicColumns()
    {
      // Without the file only the built-in columns are used.
      if (System.IO.File.Exists(ColumnsFile))
      {
        ColumnsPD = new XmlDocument();
        ColumnsPD.XmlResolver = null;
        ColumnsPD.Load(ColumnsFile);
        string columnName;
        DrawingColumnsInfo dci;
        foreach (XmlNode xChild in ColumnsPD.LastChild.ChildNodes)
        {
          // Every child element must carry a Name attribute; a missing one gives a null reference
          // here.
          columnName = xChild.Attributes["Name"].Value;
          dci = null;
          if (_Columns.TryGetValue(columnName, out dci))
          {
            // For a built-in column only the extra properties are taken from the file, and only
            // when IsSystem is set; its other settings stay as coded above.
            if (dci.IsSystem)
            {
              dci.SetupExtProperties(xChild);
            }
          }
          else
          {
            // Names not built in become new user-defined columns built wholly from the XML node.
            _Columns.Add(columnName, new DrawingColumnsInfo(xChild));
          }
        } // Цикл по колонкам из файла
      }
    } // InitDynamicColumns

    /// <summary>
    /// Сохранение информации о колонках в xml - файл
    /// </summary>
    /// <remarks>
    /// Структура файла:
    /// <![CDATA[
    /// <Properties>
    ///   <Name title="Имя" visible="true" type="3" IsSystem="true"/>
    /// </Properties>
    /// ]]>
    /// </remarks>
    public static void SaveDrawingColumnsInfo()
    {
      // The document is rebuilt from the current columns each time, so the file always holds every
      // column, built-in ones included.
      ColumnsPD = new XmlDocument();
      string xmlStr = @"<?xml version=""1.0"" encoding=""utf-8""?><Properties>{0}</Properties>";
      string chldNodes = "";
      string columnXml;
      foreach (KeyValuePair<string, DrawingColumnsInfo> kvp in _Columns)
      {
        columnXml = kvp.Value.GetXmlStr();
        // Entries are joined with a newline, so each column element sits on its own line of the
        // saved file.
        if (chldNodes != "") chldNodes = String.Format(@"{0}" + "\n" + @"{1}", chldNodes, columnXml);
        else chldNodes = columnXml;
      }
      xmlStr = String.Format(xmlStr, chldNodes);
      // LoadXml parses the combined text, so a malformed fragment from GetXmlStr throws here and
      // the file is left as it was.
      ColumnsPD.LoadXml(xmlStr);
      ColumnsPD.Save(ColumnsFile);
    } // SaveDrawingColumnsInfo()

    /// <summary>
    /// Сохранение в xml методом уже сформированных строчек с определением
    /// </summary>
    public static void SaveColorsInfo()
    {
      XmlDocument xdoc = new XmlDocument();
      string chldNodes = "";
      foreach (KeyValuePair<string, ColorsInfo> kvp in _Colors)
      {
        // Fragments are joined with no separator; the result is only well formed if each
        // GetXMLPart returns complete elements.
        chldNodes = String.Format(@"{0}{1}", chldNodes, kvp.Value.GetXMLPart());
      }
      xdoc.LoadXml(String.Format(@"<?xml version=""1.0"" encoding=""utf-8""?><Colors>{0}</Colors>", chldNodes));
      xdoc.Save(ColorsFile);
    } // SaveColorsInfo()

    /// <summary>
    /// Загрузка списка чертежей в список объектов
    /// </summary>
    public static void LoadDrawingList()
    {
      // A fresh enumerator is taken every time, so a reload shows drawings added or removed since
      // the last call.
      _DrawingEnum = _DrawingHand.GetDrawings();
      _Drawings = new Dictionary<string, DrawingInfo>();

      while (_DrawingEnum.MoveNext())
      {
        DrawingInfo di = new DrawingInfo(_DrawingEnum.Current);
        // The key is DrawingInfo.ToString(); two drawings giving the same string would make Add
        // throw and abort the load.
        _Drawings.Add(di.ToString(), di);
      } // while
    } // LoadDrawingList()

    /// <summary>
    /// Загрузка таблицы чертежей
    /// </summary>
    public static void LoadDrawingDataSet()
    {
      // BeginLoadData turns off notifications, index upkeep and constraints while rows are
      // bulk-added; EndLoadData checks them all again at the end.
      _DrawingsTable.BeginLoadData();
      DataRow dr;
      // The marks in the mark ordering; a row's MarkOrder is its mark's place among them.
      MarkComparer mc = new MarkComparer();
      string[] marks = new string[_Drawings.Count];
      int m = 0;
      foreach (KeyValuePair<string, DrawingInfo> kvp in _Drawings)
        marks[m++] = kvp.Value.Mark;
      Array.Sort(marks, mc);
      foreach (KeyValuePair<string, DrawingInfo> kvp in _Drawings)
      {
        dr = _DrawingsTable.NewRow();
        // The row is attached before SetupDataRow so that the DrawingInfo can fill its own row and
        // keep a link to it for later edits.
        kvp.Value.Row = dr;
        kvp.Value.SetupDataRow();
        dr["MarkOrder"] = Array.BinarySearch(marks, kvp.Value.Mark, mc);
        _DrawingsTable.Rows.Add(dr);
      }
      _DrawingsTable.EndLoadData();
      // Accepting here marks the loaded values as original, so RejectChanges later goes back to
      // them rather than to empty rows.
      _DrawingsTable.AcceptChanges();
    } // LoadDrawingDataSet()

    /// <summary>
    /// Очистка всех данных
    /// </summary>
    public static void Clear()
    {
      // The dictionaries are emptied before the references are dropped, which also empties them
      // for any code still holding them through the Columns or Drawings properties.
      _Columns.Clear();
      _Drawings.Clear();
      _DrawingsTable = null;
      _DrawingsDS = null;
      _TSModel = null;
      _DrawingEnum = null;
      _DrawingHand = null;
      _Drawings = null;
      _Columns = null;
      _Assemblies = null;
      // Expects Init to have run; if _GFltr or the dictionaries are null this throws.
      _GFltr.ClearFilter();
      _GFltr = null;
    } // Clear()

    #region Properties
    /// <summary>
    /// Получение и задание признака запуска диспетчера в текущей сессии
    /// </summary>
    public static bool IsRunning
    {
      get { return _IsRunning; }
      set { _IsRunning = value; }
    } // IsRunning

    /// <summary>
    /// Получение списка колонок(столбцов) списка чертежей
    /// </summary>
    public static Dictionary<string, DrawingColumnsInfo> Columns
    {
      get
      {
        return _Columns;
      }
    } // Columns

    /// <summary>
    /// Получение DataSet для грида чертежей
    /// </summary>
    public static DataSet DrawingsDS
    {
      get
      {
        return _DrawingsDS;
      }
    } // DrawingsDS

    /// <summary>
    /// Получение таблицы чертежей ваз DataSet для грида чертежей
    /// </summary>
    public static DataTable DrawingsTable
    {
      get
      {
        return _DrawingsTable;
      }
    } // DrawingsTable

    /// <summary>
    /// Получение списка объектов чертежей
    /// </summary>
    public static Dictionary<string, DrawingInfo> Drawings
    {
      get
      {
        return _Drawings;
      }
    } // Drawings

    /// <summary>
    /// Получение Id для следующего благоприятного вызова
    /// </summary>
    /// <remarks>
    /// Использутеся при перестроении ДатаСета и перезагрузке всей табличной инфы
    /// </remarks>
    public static int NextDrawingId
    {
      get { return _NextDrawingId; }
    } // NextRowID

    /// <summary>
    /// Получение или задание модели Tekla Structures
    /// </summary>
    public static v8.Model TSModel
    {
      get { return _TSModel; }
      set
      {
        // Assigning the model also replaces the drawing handler, or clears it when null is given.
        InitTeklaModel(value);
      }
    } // TSModel

    /// <summary>
    /// Обработчик чертежей Tekla Structures
    /// </summary>
    public static DrawingHandler DrawingHand
    {
      get { return _DrawingHand; }
    } // DrawingHand
    /// <summary>
    /// Перечислитель по чертежам модели
    /// </summary>
    public static DrawingEnumerator DrawingEnum
    {
      get { return _DrawingEnum; }
    } // DrawingEnum

    /// <summary>
    /// Список цветов для раскрашивания
    /// </summary>
    public static Dictionary<string, ColorsInfo> Colors
    {
      get { return _Colors; }
    }

    /// <summary>
    /// Фильтр для грида чертежей
    /// </summary>
    public static GridFilter GFltr
    {
      get
      {
        return _GFltr;
      }
      set
      {
        _GFltr = value;
      }
    } // GFltr

    /// <summary>
    /// Сборки модели
    /// Ключи - ModelID
    /// Значения - сборка
    /// </summary>
    public static Dictionary<int, v8.Assembly> Assemblies
    {
      get
      {
        // Assemblies are loaded lazily on first access and cached; later model changes are not
        // seen until _Assemblies is rebuilt.
        if (_Assemblies == null)
          LoadAssemblies();
        return _Assemblies;
      }
    }

    /// <summary>
    /// Классификатор атрибутов сборок.
    /// </summary>
    public static Dictionary<string, AssemlyProperiesClassifierItem> AssemlyProperiesClassifier
    {
      get
      {
        return (_AssemlyProperiesClassifier);
      }
      set
      {
        _AssemlyProperiesClassifier = value;
      }
    } // AssemlyProperiesClassifier

    #endregion Properties

    #region Private Methods
    /// <summary>
    /// Инициализация чертежного пространства
    /// </summary>
    public static void InitDrawings()
    {
      _DrawingsDS = new DataSet("DrawingsDS");
      _DrawingsTable = new DataTable("Drawings");
      _DrawingsDS.Tables.Add(_DrawingsTable);
      foreach (KeyValuePair<string, DrawingColumnsInfo> kvp in _Columns)
      {
        // Only the built-in and file-defined columns known at this moment become table columns.
        _DrawingsTable.Columns.Add(kvp.Value.Column);
      }
    } // InitDrawings()

    /// <summary>
    /// Применить все внесенные изменения
    /// </summary>
    public static void Apply()
    {
      if (_Drawings != null)
      {
        foreach (KeyValuePair<string, DrawingInfo> kvp in _Drawings)
        {
          // Each drawing pushes its own edits first; the table is accepted only afterwards, so
          // pending row changes are still there while the drawings apply them.
          kvp.Value.Apply();
        }
      }
      if (_DrawingsTable != null)
        _DrawingsTable.AcceptChanges();
    } // Apply()

    /// <summary>
    /// Отменить все внесенные изменения
    /// </summary>
    public static void RejectChanges()
    {
      // This only rolls back the grid table; anything already written by Apply is not undone.
      if (_DrawingsTable != null)
        _DrawingsTable.RejectChanges();
    } // RejectChanges()

    /// <summary>
    /// Задание модели Tekla
    /// </summary>
    /// <param name="model">
    /// Модель Tekla
    /// </param>
    public static void InitTeklaModel(v8.Model model)
    {
      if (model == null)
      {
        _TSModel = null;
        _DrawingHand = null;
        _DrawingEnum = null;
      }
      else
      {
        _TSModel = model;
        // The enumerator is not renewed here; LoadDrawingList takes a new one.
        _DrawingHand = new DrawingHandler();
      }

    } // InitTeklaModel()

    /// <summary>
    /// Задание вида и отображения колонок грида
    /// </summary>
    /// <param name="dgw">Грид</param>
    public static void SetupGridColumn(DataGridView dgw)
    {
      foreach (KeyValuePair<string, DrawingColumnsInfo> kvp in _Columns)
      {
        // Every column in _Columns must exist in the grid under FieldName, or the indexer throws.
        dgw.Columns[kvp.Value.FieldName].HeaderText = kvp.Value.Title;
        // Service columns stay hidden even when marked visible.
        dgw.Columns[kvp.Value.FieldName].Visible = (kvp.Value.Visible && !kvp.Value.IsServiceColumn);
        if (kvp.Value.ColumnType == PropertyType.ptInt)
        {
          // N0 shows integers with group separators and no decimals, e.g. 12345 as "12,345" under
          // an English culture.
          dgw.Columns[kvp.Value.FieldName].DefaultCellStyle.Format = "N0";
        }
        else if (kvp.Value.ColumnType == PropertyType.ptDouble)
          dgw.Columns[kvp.Value.FieldName].DefaultCellStyle.Format = "N4";
        if (kvp.Value.Name == "Mark")
          dgw.Columns[kvp.Value.FieldName].SortMode = DataGridViewColumnSortMode.Programmatic;
      }

    } // SetupGridColumn()

    /// <summary>
    /// Директория открытой модели Tekla Structures
    /// </summary>
    /// <returns>Абсолютный путь к модели</returns>
    public static string ModelDirectory
    {
      get
      {
        if (_TSModel != null)
          return _TSModel.GetInfo().ModelPath;
        else
          return "";
      }
    } // ModelDirectory

    /// <summary>
    /// Директория хранения файлов отбора открытой модели Tekla Structures
    /// </summary>
    /// <returns>Пусто - ошибка, иначе директория для хранения файлов отбора</returns>
    public static string ModelFilterDirecory
    {
      get
      {
        string modelDir = ModelDirectory;
        // An empty result means no model is open; callers must check for it before building paths.
        if (modelDir == "") return "";
        // For a model in C:\M this gives C:\M\ADMF\ with a trailing backslash, so file names are
        // appended directly.
        return String.Format(@"{0}\{1}\", modelDir, Consts.FilterDir);
      }
    } // ModelFilterDirecory

    /// <summary>
    /// Получение пути для сохранения файла стандартного отбора
    /// </summary>
    public static string FilterStandartFileName
    {
      get
      {
        return String.Format(@"{0}{1}", ModelFilterDirecory, Consts.FilterStandartFileName);

      }
    } // FilterStandartFileName

    /// <summary>
    /// Имя файла для сохранения колонок
    /// </summary>
    public static string ColumnsFile
    {
      get
      {
        return String.Format(@"{0}\{1}", ModelDirectory, Consts.ColumnFileName);
      }
    }

    /// <summary>
    /// Имя файла для сохранения раскраски строк грида
    /// </summary>
    public static string ColorsFile
    {
      get
      {
        return String.Format(@"{0}\{1}", ModelDirectory, Consts.ColorsFileName);
      }
    } 
    #endregion Private Methods

    /// <summary>
    /// Загрузка списка всех сборок модели
    /// </summary>
    public static void LoadAssemblies()
    {
      // Needs a model; with _TSModel null the selector call throws.
      _Assemblies = new Dictionary<int, v8.Assembly>();
      v8.ModelObjectEnumerator e =
        _TSModel.GetModelObjectSelector().GetAllObjectsWithType(v8.ModelObject.ModelObjectEnum.ASSEMBLY);
      while (e.MoveNext())
      {
        // Objects are keyed by model identifier, which is unique, so Add does not meet duplicates.
        _Assemblies.Add((e.Current as v8.Assembly).Identifier.ID, e.Current as v8.Assembly);
      }
    } // LoadAssemblies()

    /// <summary>
    /// Получение сборки по модельному Id
    /// </summary>
    /// <param name="Id">Модельный Id</param>
    /// <returns>Сборка или null, если не найдено</returns>
    public static v8.Assembly GetAssemblyById(int Id)
    {
      v8.Assembly a = null;
      // Loads the cache on first use, just as the Assemblies property does.
      if (_Assemblies == null) LoadAssemblies();
      if (_Assemblies.TryGetValue(Id, out a))
        return a;
      else return null;
    } // GetAssemblyById()

    #region Drawing Manager Commands
    /// <summary>
    /// Открытие чертежа
    /// </summary>
    /// <param name="di">Информация об открываемом чертеже</param>
    public static void OpenDrawing(DrawingInfo di)
    {
      _DrawingHand.SetActiveDrawing(di.Drawing);
    } // OpenDrawing()

    /// <summary>
    /// Открытие чертежа
    /// </summary>
    /// <param name="key">Ключ в списке чертежей</param>
    public static void OpenDrawing(string key)
    {
      DrawingInfo di = null;
      if (_Drawings.TryGetValue(key, out di))
        OpenDrawing(di);
    } // OpenDrawing()

    /// <summary>
    /// Печать чертежа
    /// </summary>
    /// <param name="di">Информация о печатаемом чертеже</param>
    public static void PrintDrawing(DrawingInfo di)
    {
      PrintAttributes pa = new PrintAttributes();
      // A drawing that is currently open in the editor is skipped and not printed.
      if (di.Drawing != _DrawingHand.GetActiveDrawing())
        _DrawingHand.PrintDrawing(di.Drawing, pa);
    } // PrintDrawing()

    /// <summary>
    /// Печать чертежа
    /// </summary>
    /// <param name="key">Ключ в списке чертежей</param>
    public static void PrintDrawing(string key)
    {
      DrawingInfo di = null;
      if (_Drawings.TryGetValue(key, out di))
        PrintDrawing(di);
    } // PrintDrawing()

    /// <summary>
    /// Обновление вида чертежа, позиций и слоя
    /// </summary>
    /// <param name="key">Ключ информации о чертеже</param>
    public static void RefreshDrawing(string key)
    {
      DrawingInfo di = null;
      if (_Drawings.TryGetValue(key, out di))
      {
        // The found drawing is not passed on; the macro acts on whatever the application has
        // selected or active.
        v8.Operations.Operation.RunMacro(@"UpdateDrawing.cs");
      } // Находим в списке чертежей
    } // RefreshDrawing()

    /// <summary>
    /// Обновление списка чертежей
    /// </summary>
    /// <param name="keys">Ключи информации о чертежах</param>
    public static void RefreshDrawings(List<string> keys)
    {
      // The keys are ignored; one macro run covers whatever the application has selected.
      v8.Operations.Operation.RunMacro(@"UpdateDrawing.cs");
    } // RefreshDrawings()

    #endregion
  }
}
