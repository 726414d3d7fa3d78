/*
 * Supplies interface and message strings: each method returns Russian text when lng is exactly
 * "RUSSIAN" and English text for any other value, null included. Every method is a single switch
 * with those two cases, so supporting another language means adding a case to each method, and a
 * method missed there falls back to English.
 */
namespace x_AutoWelding
{
  static class x_TextList
  {
    /// <summary>
    /// The match is case-sensitive and exact, so "Russian" or "russian" gets the English text.
    /// </summary>
    public static string Сварные_швы(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "Сварные швы 18.1";
        default: return "Welds 18.1";
      }
    }

    public static string Выполнить(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "Выполнить";
        default: return "Create";
      }
    }

    public static string Удалить_сварку(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "Удалить сварку";
        default: return "Delete welds";
      }
    }

    public static string Отмена(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "Отмена";
        default: return "Cancel";
      }
    }

    public static string Готов(string lng)
    {
      switch (lng)
      {
        // The trailing spaces are part of the returned text in both languages, and callers receive
        // them unchanged.
        case "RUSSIAN" : return "Готов            ";
        default: return "Ready            ";
      }
    }

    public static string Выполняю(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "Выполняю...";
        default: return "Progress...";
      }
    }

    public static string Разработка_плагинов(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "разработка плагинов - pellerio.example";
        default: return "Plugins development - pellerio.example";
      }
    }

  
    public static string Сварка(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "Свака";
        default: return "Welds";
      }
    }

    public static string Размер_катета_по_умолчанию(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "Размер катета по умолчанию";
        // Only the English text carries leading spaces; the Russian text has none.
        default: return "                    Default welds size";
      }
    }

    public static string Заводская_сварка(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "Заводская сварка";
        default: return "Workshop welds";
      }
    }

    public static string Монтажная_сварка(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "Монтажная сварка";
        default: return "Site welds";
      }
    }

    public static string Подписывать_сварку(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "Подписывать сварку";
        default: return "Marking";
      }
    }

    public static string Подпись_сварки(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "Подпись сварки";
        default: return "Marking type";
      }
    }

    public static string Катет(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "+ Катет";
        default: return "+ Size";
      }
    }

    public static string Длина(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "Длина";
        default: return "Length";
      }
    }

    public static string Примечание(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "Примечание";
        default: return "Reference text";
      }
    }

    public static string Символ_сварки_в_разрезе(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "Символ сварки в разрезе";
        default: return "Marking weld sections";
      }
    }

    public static string Параметры(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "Параметры";
        default: return "Properties";
      }
    }

    public static string Файл_атрибутов_текста(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "Файл атрибутов текста";
        default: return "File of text attributes";
      }
    }

    public static string Цвет_линии(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN" : return "Цвет линии";
        default: return "Color of lines";
      }
    }
    /// <summary>
    /// The returned message spans two lines, broken by the embedded \n, in both languages.
    /// </summary>
    public static string Ошибка_1(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN":
          return "Запуск программы не возможен - отсутствует набор плагинов \"pellerio\".\nНеобходимо скачать с сайта http://pellerio.example и установить.";
        default: return "Running the program is not possible - there is no set of plug-ins \"pellerio\".\nYou need to download from http://pellerio.example and install it.";
      }
    }

    /// <summary>
    /// The returned message spans three lines, broken by the embedded \n characters, in both
    /// languages.
    /// </summary>
    public static string Ошибка_2(string lng)
    {
      switch (lng)
      {
        case "RUSSIAN":
          return "Срок действия лицензии закончен.\nПрограмма работает в демонстрационном режиме.\nПовторное использование программы возможно после перезапуска Теклы.";
        default: return "Validity of the license is completed.\nThe programs will works in demo mode.\nYou can run and use program after restarting Tekla.";
      }
    }
  }
}
