namespace EvdaRo.DrawWeldPlugins.Utilities {

    /// <summary>
    /// Перечисление режимов проставлений, необходимо для правильной
    /// работы класса определённых функций
    /// </summary>
    public enum WeldLineType {
        /// <summary>
        /// Лнейный вид шва
        /// </summary>
        wltLine,
        /// <summary>
        /// Кругловой вид шва
        /// </summary>
        wltCircle,
        /// <summary>
        /// Дугообразный вид шва
        /// </summary>
        wldArc,
        /// <summary>
        /// Раставлялка маркировок
        /// </summary>
        wldPoint
    }

    /// <summary>
    /// Перечисление всех действий над швами
    /// </summary>
    public enum WeldAction {
        /// <summary>
        /// Обычный угловой шве
        /// </summary>
        waT1V1 = 1,
        /// <summary>
        /// Обычный угловой шве с изменениями
        /// </summary>
        waT1V2=2,
        /// <summary>
        /// Угловой шов с перевершиванием на "лицевую" сторону
        /// </summary>
        waT1V3=3,
        /// <summary>
        /// Угловой шов с перевершиванием на "лицевую" сторону с изменениями
        /// </summary>
        waT1V4=4,
        /// <summary>
        /// Механизированный угловой шов
        /// </summary>
        waT2V1=5,
        /// <summary>
        /// Механизированный угловой шов с изменениями
        /// </summary>
        waT2V2=6,
        /// <summary>
        /// Механизированный угловой шов с перевершиванием на "лицевую" сторону
        /// </summary>
        waT2V3=7,
        /// <summary>
        /// Механизированный угловой шов с перевершиванием на "лицевую" сторону с изменениями
        /// </summary>
        waT2V4=8,
        /// <summary>
        /// Одностороннее прерывистое сварное соединение
        /// </summary>
        waLBT1 = 9,
        /// <summary>
        /// Механизированное одностороннее прерывистое сварное соединение
        /// </summary>
        waLBT2 = 10
    }

    /// <summary>
    /// Перечисление потолочного и нижнего положения сварки (8.7)
    /// </summary>
    public enum RenderingType {
        /// <summary>
        /// Потолочное
        /// </summary>
        rtUp,
        /// <summary>
        /// Нижнее
        /// </summary>
        rtDown
    }

    /// <summary>
    /// Перечисление типа заполнения таблиц
    /// </summary>
    public enum x_TableType {
        /// <summary>
        /// Минимальные штампы
        /// </summary>
        tMin,
        /// <summary>
        /// Полные штампы
        /// </summary>
        tMax
    }

    /// <summary>
    /// Перечисление типа заполнения размера
    /// </summary>
    public enum x_AutoSizeType {
        /// <summary>
        /// Заполнять размер только из первого столбца
        /// </summary>
        Value,
        /// <summary>
        /// Заполнять размер из второго либо первого столбца в зависимости от совподения калькуляции
        /// </summary>
        Any
    }

    /// <summary>
    /// Структура элементов изменения вида
    /// </summary>
    public struct x_Appearance {
        /// <summary>
        /// Маркировка
        /// </summary>
        public bool isMark;
        /// <summary>
        /// Условный знак
        /// </summary>
        public bool isSymbol;
    }

    /// <summary>
    /// Структура для настроек вида
    /// </summary>
    public struct x_AppearanceWeld {
        /// <summary>
        /// Угловой шов
        /// </summary>
        public x_Appearance Fillet;
        /// <summary>
        /// Угловой шов
        /// </summary>
        public x_Appearance FilletHide;
        /// <summary>
        /// Стыковой шов
        /// </summary>
        public x_Appearance Butt;
        /// <summary>
        /// Стыковой шов
        /// </summary>
        public x_Appearance ButtHide;
        /// <summary>
        /// Отображать +Z + Границы
        /// </summary>
        public bool isSection;
        /// <summary>
        /// Цвета сварных швов
        /// </summary>
        public int ColorIndex;
    }

    /// <summary>
    /// Структура для настроек меток
    /// </summary>
    public struct x_MarkParams {
        /// <summary>
        /// Модификатор маркировки перед размером
        /// </summary>
        public bool isPrefixMod;

        /// <summary>
        /// Префикс
        /// </summary>
        public bool isPrefixCustom;

        /// <summary>
        /// Постфикс
        /// </summary>
        public bool isPostfix;

        /// <summary>
        /// Фиктор расчёта высоты текста маркировки
        /// </summary>
        public bool isSize;

        /// <summary>
        /// Высота текста равна автоматически расчитанной с указанием приписки фиктора
        /// </summary>
        public bool isAutoSize;

        /// <summary>
        /// Признак длинны шва
        /// </summary>
        public bool isLength;

        /// <summary>
        /// Префикс
        /// </summary>
        public string Prefix;

        /// <summary>
        /// Постфикс
        /// </summary>
        public string Postfix;

        /// <summary>
        /// Шрифт маркировки
        /// </summary>
        public string Font;
        /// <summary>
        /// Цвет
        /// </summary>
        public int ColorIndex;

        /// <summary>
        /// Стиль
        /// </summary>
        public bool isBold;
        /// <summary>
        /// Style flags are independent, so bold, italic and underline can all be true at once.
        /// </summary>
        public bool isItalic;
        /// <summary>
        /// A default x_MarkParams has every flag false, ColorIndex 0 and null strings for Prefix,
        /// Postfix and Font.
        /// </summary>
        public bool isUnderline;
    }
}
