namespace EvdaRo.AdvancedDrawingManager
{
    /// <summary>
    /// Plain file and folder names without paths; FilterStandartFileName is the default filter
    /// file.
    /// </summary>
    public class Consts
    {
        // имя файла для сохранения и считывания настроек для списока набора чертежей
        public const string ColumnFileName = "ADMColumns.xml";
        // имя файла для сохранения и считывания настроек для цветового отображения
        public const string ColorsFileName = "ADMColors.xml";

        /// <summary>
        /// Папка с настройками фильтра
        /// </summary>
        public const string FilterDir = "ADMF";
        /// <summary>
        /// Настройки филтра по умолчанию
        /// </summary>
        public const string FilterStandartFileName = "standart.xml";
    }
}
