using System.Collections.Generic;

namespace TSDTable
{
    /// <summary>
    /// Строка таблицы
    /// </summary>
    public class Row
    {
        /// <summary>
        /// Adding a cell here does not link it back. Callers set each cell's TableRow and PrevCell
        /// themselves.
        /// </summary>
        protected List<Cell> _Cells = null;
        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        /// <param name="prevrow">Ссылка на предыдущую строку.</param>
        /// <param name="align">Выравнивание ячеек.</param>
        public Row(Row prevrow = null, eTextAlign align = eTextAlign.alLeft)
        { 
            TextAlign = align;
            _Cells = new List<Cell>();
            PrevRow = prevrow;
        }
        /// <summary>
        /// Получает или устанавливает список ячеек строки
        /// </summary>
        public List<Cell> Cells
        {
            get { return _Cells; }
            set { _Cells = value; }
        }

        private eTextAlign _TextAlign;

        /// <summary>
        /// Получает или устанавливает Выравнивание ячеек.
        /// </summary>
        public eTextAlign TextAlign
        {
            get { return _TextAlign; }
            set { _TextAlign = value; }
        }

        private Row _PrevRow;

        /// <summary>
        /// Получает или устанавливает ссылку на предыдущую строку в списке строк таблицы.
        /// </summary>
        public Row PrevRow
        {
            get { return _PrevRow; }
            set { _PrevRow = value; }
        }

        private double _Height;

        /// <summary>
        /// Получает или устанавливает высоту строки таблицы.
        /// </summary>
        public double Height
        {
            get { return _Height; }
            set { _Height = value; }
        }

        /// <summary>
        /// Строковое описание объекта. Выводит описание ячеек, которые содержат строку.
        /// </summary>
        public override string ToString()
        {
            // Each cell's ToString trims its Text, so every cell here needs a non-null Text.
            string S = "Строка таблицы";
            foreach (Cell cell in _Cells) S += "\n" + cell.ToString();
            return S;
        }
    }
}
