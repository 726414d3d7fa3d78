/*
 * Represents one table cell drawn into a Tekla Structures drawing view. Draw builds the four
 * border lines and a centred text object from Point, Width and Height without inserting them, and
 * InsertInDraw inserts them later, so Draw must run first. SetupTextHeight sizes the text: it
 * measures the text with System.Drawing through Global.Graphics, then wraps words onto more lines
 * or lowers the static MinFont in 0.25 steps until the text fits. Font name, style, colour and the
 * TextAttributes built from them are static. Every cell shares them, so a font shrunk for one cell
 * carries over to cells processed after it. Text longer than 500 characters is written through
 * TextOut instead of a single Text object.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Drawing;
using GO = Tekla.Structures.Drawing.GraphicObject.GraphicObjectAttributes;
using Tekla.Structures.Geometry3d;
using System.Drawing;
using TextAttributes = Tekla.Structures.Drawing.Text.TextAttributes;
using FontStyle = System.Drawing.FontStyle;
using Point = Tekla.Structures.Geometry3d.Point;
using Line = Tekla.Structures.Drawing.Line;

namespace TSDTable
{
    /// <summary>
    /// Ячейка таблицы предоставляет параметры для прорисовки и создания объектов в чертеже Tekla Stuctures
    /// </summary>
    public class Cell
    {
        /// <param name="text">Параметры, которые хранятся в ячейке таблицы</param>
        /// <param name="row">Ссылка на строку таблицы, которая содержит данную ячейку</param>
        /// <param name="prevcell">Ссылка на предыдущую ячейку</param>
        /// <param name="width">Ширина ячейки</param>
        /// <param name="height">Высота ячейки</param>
        /// <param name="columnspan">Кол-во столбцоы в ячейке</param>
        /// <param name="rowspan">Кол-во строк в ячейке</param>
        public Cell(string text, Row row = null, Cell prevcell = null, double width = 0, double height = 0, int columnspan = 1, int rowspan = 1)
        {
            // No value is checked. With Width or Height left at 0 nothing ever fits, so
            // SetupTextHeight keeps shrinking MinFont until it reaches 1 or less.
            PrevCell = prevcell;
            TableRow = row;
            Text = text;
            Width = width;
            ColumnSpan = columnspan;
            RowSpan = rowspan;
            Height = height;

        }

        /// <summary>
        /// Конструктор по умолчанию. Создает ячейку без ссылки на строку и на предыдущую ячейку.
        /// </summary>
        public Cell() : this("")
        {


        }

#region Поля и свойства объектов
        private int _ColumnSpan;

        /// <summary>
        /// Кол-во столбцоы в ячейке
        /// </summary>
        public int ColumnSpan
        {
            get { return _ColumnSpan; }
            set { _ColumnSpan = value; }
        }


        private int _RowSpan;

        /// <summary>
        /// Кол-во строк в ячейке
        /// </summary>
        public int RowSpan
        {
            get { return _RowSpan; }
            set { _RowSpan = value; }
        }


        /// <summary>
        /// Border lines created by Draw and inserted by InsertInDraw. Each Draw call replaces the
        /// list.
        /// </summary>
        private List<Line> _Lines = new List<Line>();
        /// <summary>
        /// Stays null until Draw runs on text of 500 characters or fewer. InsertInDraw then skips
        /// text insertion for short text.
        /// </summary>
        private Tekla.Structures.Drawing.Text _TextObj = null;
        private ViewBase _ViewBase = null;
        private double _Width;

        /// <summary>
        /// Ширина ячейки
        /// </summary>
        public double Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        private double _Height;

        /// <summary>
        /// Высота ячейки
        /// </summary>
        public double Height
        {
            get { return _Height; }
            set { _Height = value; }
        }

        private string _Text;

        /// <summary>
        /// Параметры, которые хранятся в ячейке таблицы
        /// </summary>
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        private Row _Row;

        /// <summary>
        /// Ссылка на строку таблицы, которая содержит данную ячейку.
        /// </summary>
        public Row TableRow
        {
            get { return _Row; }
            set { _Row = value; }
        }

        private Cell _PrevCell;

        /// <summary>
        /// Ссылка на предыдущую ячейку
        /// </summary>
        public Cell PrevCell
        {
            get { return _PrevCell; }
            set { _PrevCell = value; }
        }

        private Point _Point;

        /// <summary>
        /// Точка начала прорисовки ячейки таблицы.
        /// </summary>
        public Point Point
        {
            get { return _Point; }
            set { _Point = value; }
        }

        private static int _FontHeight = 8;

        /// <summary>
        /// Размер шрифта
        /// </summary>
        public static int FontHeight
        {
            get { return _FontHeight; }
            set { _FontHeight = value; }
        }

        /// <summary>
        /// Starts at 20 and is only ever lowered, in 0.25 steps, by SetupTextHeight. Because it is
        /// static, the size left after one cell becomes the starting size for the next.
        /// </summary>
        private static double _MinFont = 20;

        /// <summary>
        /// Минимальный размер шрифта при проставлении. В случае если выбранный размер шрифта будет слишком высоким, цифра будет уменьшена. В случае нижней границы, система создаст текст в многострочном режиме.
        /// </summary>
        public static double MinFont
        {
            get { return _MinFont; }
            set { _MinFont = value; }
        }

        private static string _FontName = "";

        /// <summary>
        /// Имя шрифта
        /// </summary>
        public static string FontName
        {
            get { return _FontName; }
            set { _FontName = value; }
        }

        private static int _FontStyle = 0;

        /// <summary>
        /// Стиль написания шрифта. 0 - обычный, 1 - курсив, 2 - жирный, 3 - курсив жирный.
        /// </summary>
        public static int FontStyle
        {
            get { return _FontStyle; }
            set { _FontStyle = value; }
        }

        /// <summary>
        /// Built once by the first Draw that has a Point. Later changes to FontName, FontStyle or
        /// Color have no effect until this is set back to null.
        /// </summary>
        private static TextAttributes _TextAttribs = null;

        /// <summary>
        /// Объект настроек вывода текста. Создается на основании настроек шрифта.
        /// </summary>
        public static TextAttributes TextAttribs
        {
            get 
            {

                return _TextAttribs;
            }
            set { _TextAttribs = value; }
        }

        /// <summary>
        /// The System.Drawing style used for measuring. It is set in the same branch that sets the
        /// Tekla font flags, so measured and drawn text use the same style.
        /// </summary>
        private static FontStyle _RSFontStyle = System.Drawing.FontStyle.Regular;
        private static int _Color = 1;

        /// <summary>
        /// Код цвета строки вывода
        /// </summary>
        public static int Color
        {
            get { return _Color; }
            set { _Color = value; }
        }
        /// <summary>
        /// Used for both the border lines and the font colour. It is recomputed only when
        /// TextAttribs is built in Draw, and stays Red otherwise.
        /// </summary>
        private static DrawingColors _DColor = DrawingColors.Red;
#endregion

        /// <summary>
        /// Возвращает строковое описание ячейки
        /// </summary>
        public override string ToString()
        {
            return string.Format("Ячейка таблицы Текст = {0}; Длина={1}; Высота = {2}; Кол-во строк = {3}; Кол-во столбцов = {4}", Text.Trim(), Width, Height, RowSpan, ColumnSpan);
        }

        /// <summary>
        /// Выполняет прорисовку ячейки таблицы
        /// </summary>
        /// <param name="view">View в котором будет вестись проставка объектов текста и линий</param>
        public void Draw(ViewBase view)
        {
            // Point is treated as the top-left corner, and Y decreases downward. A null Point
            // leaves _Lines empty and creates no text object.
            _ViewBase = view;
            _Lines = new List<Line>();
            if (Point != null)
            {
                if (_TextAttribs == null)
                {
                    _TextAttribs = new TextAttributes();
                    if (_FontName != "") _TextAttribs.Font.Name = _FontName;
                    _TextAttribs.Frame = new Tekla.Structures.Drawing.Frame(Tekla.Structures.Drawing.FrameTypes.None, DrawingColors.Red);
                    // Style 0, or any value outside 1–3, leaves the font regular.
                    if (FontStyle == 1) { _RSFontStyle = System.Drawing.FontStyle.Italic; _TextAttribs.Font.Italic = true; }
                    else
                        if (FontStyle == 2) { _RSFontStyle = System.Drawing.FontStyle.Bold; _TextAttribs.Font.Bold = true; }
                        else
                            if (FontStyle == 3) { _RSFontStyle = System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic; _TextAttribs.Font.Bold = true; _TextAttribs.Font.Italic = true; }
                    _TextAttribs.Alignment = TextAlignment.Center;
                    // Codes 0–13 map to drawing colours. Any other code falls back to Red, the
                    // same as the initial value.
                    switch (_Color)
                    {
                        case 0:
                            _DColor = DrawingColors.Black;
                            break;
                        case 1:
                            _DColor = DrawingColors.Red;
                            break;
                        case 2:
                            _DColor = DrawingColors.Green;
                            break;
                        case 3:
                            _DColor = DrawingColors.Blue;
                            break;
                        case 4:
                            _DColor = DrawingColors.Cyan;
                            break;
                        case 5:
                            _DColor = DrawingColors.Yellow;
                            break;
                        case 6:
                            _DColor = DrawingColors.Magenta;
                            break;
                        case 7:
                            _DColor = DrawingColors.Brown;
                            break;
                        case 8:
                            _DColor = DrawingColors.DarkGreen;
                            break;
                        case 9:
                            _DColor = DrawingColors.DarkBlue;
                            break;
                        case 10:
                            _DColor = DrawingColors.ForestGreen;
                            break;
                        case 11:
                            _DColor = DrawingColors.Orange;
                            break;
                        case 12:
                            _DColor = DrawingColors.Gray;
                            break;
                        case 13:
                            _DColor = DrawingColors.Invisible;
                            break;
                        default:
                            _DColor = DrawingColors.Red;
                            break;
                    }
                    _TextAttribs.Font.Color = _DColor;
                }
                // Top edge, then the left edge, right edge and bottom edge, running from Point to
                // (X+Width, Y−Height). The lines are only created here and not yet inserted.
                Line l = new Line(_ViewBase, Point, new Point(Point.X + Width, Point.Y));
                l.Attributes.Line.Type = LineTypes.SolidLine;
                l.Attributes.Line.Color = _DColor;
                _Lines.Add(l);
                l = new Line(_ViewBase, Point, new Point(Point.X, Point.Y - Height));
                l.Attributes.Line.Type = LineTypes.SolidLine;
                l.Attributes.Line.Color = _DColor;
                _Lines.Add(l);
                l = new Line(_ViewBase, new Point(Point.X + Width, Point.Y), new Point(Point.X + Width, Point.Y - Height));
                l.Attributes.Line.Type = LineTypes.SolidLine;
                l.Attributes.Line.Color = _DColor;
                _Lines.Add(l);
                l = new Line(_ViewBase, new Point(Point.X, Point.Y - Height), new Point(Point.X + Width, Point.Y - Height));
                l.Attributes.Line.Type = LineTypes.SolidLine;
                l.Attributes.Line.Color = _DColor;
                _Lines.Add(l);
                // Existing line breaks become spaces so that SetupTextHeight alone decides the
                // wrapping with its own "\r\n".
                Text = Text.Replace("\r\n", " ");
                // If no font name was set, the name from the Tekla attributes is adopted, so the
                // System.Drawing font used for measuring uses that name.
                if (_FontName == "") _FontName = _TextAttribs.Font.Name;

                if (Text.Length <= 500)
                {
                    // The text is anchored at the cell centre with centred alignment. For example,
                    // Point (0,0) with Width 40 and Height 10 gives (20,−5).
                    _TextObj = new Tekla.Structures.Drawing.Text(_ViewBase, new Tekla.Structures.Geometry3d.Point(Point.X + Width / 2, Point.Y - Height / 2), Text, _TextAttribs);
                }
                // The false pass does not change Text. It only lowers the shared MinFont until the
                // text fits, which presets the size for the final pass in InsertInDraw.
                SetupTextHeight(false);
            }
        }

        /// <summary>
        /// Основной метод для настройки высоты шрифта
        /// </summary>
        /// <param name="afinal">При истинном значении осуществляет настройку выводимой строки</param>
        public void SetupTextHeight(bool afinal)
        {
            // S keeps the unwrapped text that every new wrapping is built from. CheckText is the
            // candidate currently being measured, and RowCount is the number of lines in that
            // candidate.
            string S = Text;
            bool isok = false;
            string CheckText = S;
            int RowCount = 1;
            char[] delimiter = { ' ' };
            while (!isok)
            {
                System.Drawing.Font f = new System.Drawing.Font(_FontName, (float)_MinFont, _RSFontStyle);
                // The measured size is compared directly with Width and Height, with no unit
                // conversion.
                SizeF sizef = Global.Graphics.MeasureString(CheckText, f);
                f.Dispose();
                // && binds tighter: it stops at MinFont 1 or below whatever the fit, or when the text
                // fits both ways. Starting from 20, size 1 is reached after 76 steps.
                if (MinFont <= 1 || sizef.Height < Height && sizef.Width < Width)
                {
                    isok = true;
                    S = CheckText;
                }
                else
                    if (sizef.Height < Height || sizef.Width >= Width)
                    {
                        RowCount += 1;
                        string[] words = S.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
                        // There are not enough words for another line, so the font shrinks by 0.25
                        // and the text goes back to a single line.
                        if (words.Length < RowCount)
                        {
                            _MinFont -= 0.25;
                            RowCount = 1;
                            CheckText = S;
                        }
                        else
                        {
                            string[] lines = new string[RowCount];

                            // Words are spread as evenly as possible, and the first lines take the
                            // remainder. For example, 7 words in 3 lines gives div 2 and ost 1, so
                            // the lines hold 3, 2 and 2 words.
                            int div = words.Length / RowCount;
                            int ost = words.Length - div * RowCount;
                            int curitem = 0;
                            for (int i = 0; i < lines.Length; i++)
                            {
                                int count = div + (ost > 0 ? 1 : 0);
                                lines[i] = "";
                                for (int j = curitem; j < curitem + count; j++)
                                {
                                    lines[i] += (lines[i] == "" ? "" : " ") + words[j].Trim();
                                }
                                curitem += count;
                                ost -= 1;
                            }
                            CheckText = "";
                            foreach (var item in lines)
                            {
                                CheckText += (CheckText == "" ? "" : "\r\n") + item.Trim();

                            }

                        }

                    }
                    else
                    {
                        // The text fits in width but is still too tall. The final pass accepts the
                        // current wrapping as it is, while the measuring pass shrinks the font and
                        // restarts from one line.
                        if (afinal)
                        {
                            isok = true;
                            S = CheckText;
                        }
                        else
                        {
                            RowCount = 1;
                            _MinFont -= 0.25;
                            CheckText = S;
                        }
                    }
            }
            // Only the final pass writes the wrapped text, with "\r\n" between lines, back into
            // Text.
            if (afinal) Text = S;
        }
        /// <summary>
        /// Осуществляет проставку объектов в чертеж
        /// </summary>
        public void InsertInDraw()
        {
            // Depends on Draw having filled _Lines. On a cell that was never drawn, this loop
            // inserts nothing.
            foreach (Line l in _Lines)
            {
                l.Insert();
            }
            if (Text.Length <= 500)
            {
                if (_TextObj != null)
                {
                    // Finishes the fit starting from whatever MinFont earlier cells left behind.
                    // It then applies that same shared value as this text's height.
                    SetupTextHeight(true);
                    _TextObj.Attributes.Font.Height = MinFont;
                    _TextObj.TextString = Text;
                    _TextObj.Insert();
                    _TextObj.Modify();
                }
            }
            else
            {
                // Long text is handed to TextOut with the static font settings and the current
                // MinFont, instead of using a Text object.
                TextOut tstext = new TextOut(FontName, _FontStyle, Color, (float)MinFont, 0.5f);

                // TextOut begins just left of and below the top-left corner. For example, MinFont
                // 20 gives a start point of (X−0.5, Y−11), and it ends at the top-right corner.
                tstext.BeginPoint = new Point(Point.X - 0.5, Point.Y - MinFont / 2 - 1);
                tstext.EndPoint = new Point(Point.X + Width, Point.Y);
                tstext.ViewBase = _ViewBase;
                tstext.SourceText = Text;
                tstext.Run(false, true);

            }

        }
    }
}
