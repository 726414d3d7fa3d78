namespace EvdaRo.AdvancedDrawingManager.Utilities
{
    /// <summary>
    /// Файл сохраненного отбора чертежей: полный путь, в списке показывается имя файла
    /// </summary>
    public class DrawingFilterFileInfo
    {
        public DrawingFilterFileInfo(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        /// <summary>
        /// The model folder paths are built with backslashes, so both separators end a folder name.
        /// </summary>
        public override string ToString()
        {
            return Path.Substring(Path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }
    }
}
