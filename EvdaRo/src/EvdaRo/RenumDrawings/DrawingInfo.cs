namespace EvdaRo.RenumDrawings
{
    /// <summary>
    /// Строка списка чертежей нумератора. NewNumber и CopyNumberInAssembly правятся в таблице.
    /// </summary>
    public class DrawingInfo
    {
        public DrawingInfo(int id, string name, string title, string mark, int number, string type)
        {
            ID = id;
            Name = name;
            Title = title;
            Mark = mark;
            OldNumber = number;
            DrawingType = type;
        }

        /// <summary>
        /// 1-based position of the drawing in the host's drawing list.
        /// </summary>
        public int ID { get; private set; }
        public string Name { get; private set; }
        public string Title { get; private set; }
        public string Mark { get; private set; }
        /// <summary>
        /// The number read when the list was loaded, -1 when there was none.
        /// </summary>
        public int OldNumber { get; private set; }
        public int? NewNumber { get; set; }
        public bool? CopyNumberInAssembly { get; set; }
        /// <summary>
        /// W, A, M or G.
        /// </summary>
        public string DrawingType { get; private set; }
    }
}
