using System.Drawing;

namespace TSDTable
{
    /// <summary>
    /// Глобальный класс, для подготовки глобальных свойств и объектов
    /// </summary>
    public class Global
    {
        /// <summary>
        /// Закрытый конструктор
        /// </summary>
        private Global()
        { }
        /// <summary>
        /// Объект графики
        /// </summary>
        public static System.Drawing.Graphics Graphics
        { 
            get
            {
                // Created lazily once and shared. The 10000×1000 bitmap only provides a surface
                // for MeasureString, and nothing is drawn on it.
                if(_Graphics == null) 
                {
                    Bitmap bitmap = new Bitmap(10000, 1000);
                    _Graphics = System.Drawing.Graphics.FromImage(bitmap);
                
                }
                return _Graphics; 
            }
        }
        protected static System.Drawing.Graphics _Graphics = null;
        protected static Bitmap _bitmap = null;
    }
}
