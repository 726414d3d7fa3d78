using System.Collections.Generic;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;

namespace TSDTable
{
    /// <summary>
    /// Обеспечивает доступ к строкам таблицы
    /// </summary>
    public class CoreTable
    {
        /// <summary>
        /// Starts empty. ToString enumerates it, so any list assigned through Rows should be
        /// non-null.
        /// </summary>
        protected List<Row> _Rows = null;
        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public CoreTable()
        {
            _Rows = new List<Row>();
        }
        /// <summary>
        /// Строки таблицы
        /// </summary>
        public List<Row> Rows
        {
            get { return _Rows; }
            set { _Rows = value; }
        }
        /// <summary>
        /// Описание таблицы строками
        /// </summary>
        public override string ToString()
        {
            string S = "Таблица";
            foreach (Row row in _Rows) S += "\n" + row.ToString();
            return S;
        }
    }
}
