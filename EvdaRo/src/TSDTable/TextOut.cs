/*
 * Turns plain text into one or more Tekla Structures drawing text objects, stacked line under line
 * downward from a start point. The constructor fixes font, style, color and size for both the
 * drawing attributes and a System.Drawing font used only to measure lines. Run either takes the
 * clipboard text and picks points, or it uses the preset SourceText, BeginPoint, EndPoint and
 * ViewBase. DrawText wraps words to the width between two points. DrawTextSimple keeps each source
 * line and splits only lines of MaxCharCount or more characters.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Drawing;
using DrawingText = Tekla.Structures.Drawing.Text;

namespace TSDTable
{
    public class TextOut
    {
        /// <summary>
        /// Upper bound on characters per inserted text object; both drawing methods split text to
        /// stay under it where word breaks allow.
        /// </summary>
        public const int MaxCharCount = 255;
        Point _pointbegin;
        Point _pointend;
        string _SourceText = "";
        DrawingHandler _DrawingHandler = null;
        ViewBase _ViewBase = null;
        /// <summary>
        /// Empty unless the constructor sets it; the first drawing call then reads the default font
        /// name from a test text object.
        /// </summary>
        string _FontName = "";
        /// <summary>
        /// Line heights and widths are measured with a font of this size and used directly as
        /// drawing distances.
        /// </summary>
        float _FontSize = 10.0f;
        float _FontInterval = 1.0f;
        System.Drawing.FontStyle _FontStyle = System.Drawing.FontStyle.Regular;
        DrawingText.TextAttributes _TextAttribs = null;
        /// <summary>
        /// fontstyle 1 is italic, 2 bold and 3 both; anything else stays regular. color 0 to 13
        /// picks a DrawingColors value, and any other value falls back to Blue.
        /// </summary>
        public TextOut(string fontname, int fontstyle, int color, float size, float interval)
        {
            _FontName = fontname;
            _TextAttribs = new DrawingText.TextAttributes();
            _TextAttribs.Font.Name = fontname;
            if (fontstyle == 1)
            {
                _FontStyle = System.Drawing.FontStyle.Italic;
                _TextAttribs.Font.Italic = true;
            }
            else if (fontstyle == 2)
            {
                _FontStyle = System.Drawing.FontStyle.Bold;
                _TextAttribs.Font.Bold = true;
            }
            else if (fontstyle == 3)
            {
                _FontStyle = System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic;
                _TextAttribs.Font.Italic = true;
                _TextAttribs.Font.Bold = true;
            }
            switch (color)
            {
                case 0: _TextAttribs.Font.Color = DrawingColors.Black; break;
                case 1: _TextAttribs.Font.Color = DrawingColors.Blue; break;
                case 2: _TextAttribs.Font.Color = DrawingColors.Cyan; break;
                case 3: _TextAttribs.Font.Color = DrawingColors.Dyn; break;
                case 4: _TextAttribs.Font.Color = DrawingColors.DynCut; break;
                case 5: _TextAttribs.Font.Color = DrawingColors.Green; break;
                case 6: _TextAttribs.Font.Color = DrawingColors.Hidden; break;
                case 7: _TextAttribs.Font.Color = DrawingColors.LightBlue; break;
                case 8: _TextAttribs.Font.Color = DrawingColors.Magenta; break;
                case 9: _TextAttribs.Font.Color = DrawingColors.Orange; break;
                case 10: _TextAttribs.Font.Color = DrawingColors.Purple; break;
                case 11: _TextAttribs.Font.Color = DrawingColors.Red; break;
                case 12: _TextAttribs.Font.Color = DrawingColors.Sel; break;
                case 13: _TextAttribs.Font.Color = DrawingColors.White; break;
                default: _TextAttribs.Font.Color = DrawingColors.Blue; break;
            }

            _FontSize = size;
            _FontInterval = interval;
            _TextAttribs.Font.Height = size;

            _TextAttribs.Frame = new Frame(FrameTypes.None, DrawingColors.Blue);
            _TextAttribs.Alignment = TextAlignment.Left;
            _DrawingHandler = new DrawingHandler();
        }

        public string SourceText
        {
            get { return _SourceText; }
            set { _SourceText = value; }
        }

        public Point BeginPoint
        {
            get { return _pointbegin; }
            set { _pointbegin = value; }
        }

        public Point EndPoint
        {
            get { return _pointend; }
            set { _pointend = value; }
        }

        public ViewBase ViewBase
        {
            get { return _ViewBase; }
            set { _ViewBase = value; }
        }

        /// <summary>
        /// With fromclipboard, the clipboard text replaces SourceText and the points are picked.
        /// Without it, every needed property must be set beforehand, or the call silently does
        /// nothing. withscale chooses wrapping to a picked width over plain line output.
        /// </summary>
        public void Run(bool fromclipboard = true, bool withscale = true)
        {
            if (fromclipboard)
            {
                _SourceText = System.Windows.Forms.Clipboard.GetText();
                if (_SourceText != "")
                {
                    if (CheckConnection())
                    {
                        try
                        {
                            // C# evaluates arguments left to right, so the start point is picked
                            // before the width point.
                            if (withscale)
                                DrawText(PickPoint("Начальная точка для вставки текста"), PickPoint("Точка для определения ширины текста"));
                            else
                                DrawTextSimple(PickPoint("Начальная точка для вставки текста"));
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Ошибка при попытке вставить текст на чертеж: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                        MessageBox.Show("Соединение с Tekla Structures не установлено", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Буфер обмена не содержит текст для вставки", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (_SourceText != null && _pointbegin != null && (_pointend != null || withscale == false) && _ViewBase != null)
            {
                if (withscale)
                {
                    DrawText(_pointbegin, _pointend);
                }
                else
                {
                    DrawTextSimple(_pointbegin);
                }
            }
        }

        public bool CheckConnection()
        {
            return _DrawingHandler.GetConnectionStatus();
        }
               
        /// <summary>
        /// Overwrites _ViewBase with the view of the pick, which the drawing methods then use.
        /// </summary>
        public Point PickPoint(string prompt)
        {
            Point p = null;
            _DrawingHandler.GetPicker().PickPoint(prompt, out p, out _ViewBase);
            return p;
        }

        public void DrawTextSimple(Point pointbegin)
        {
            // The test text object is created only to read its default font name and is not
            // inserted. This method also switches alignment to Center, and that setting stays in
            // the shared attributes for later calls.
            if (_FontName == "")
            {
                _FontName = new DrawingText(_ViewBase, pointbegin, "XOX").Attributes.Font.Name;
                _TextAttribs.Font.Name = _FontName;
                _TextAttribs.Alignment = TextAlignment.Center;
            }

            System.Drawing.Font font = new System.Drawing.Font(_FontName, _FontSize, _FontStyle);
            // Only "\r\n" splits lines, and empty entries are removed, so blank lines in the
            // source leave no gap.
            var sep = new string[1] { "\r\n" };
            var sepspace = new char[1] { ' '};
            var list = _SourceText.Split(sep, StringSplitOptions.RemoveEmptyEntries);
            double posX = pointbegin.X, posY = pointbegin.Y;
            foreach (string item in list)
            {
                if (item.Length < MaxCharCount)
                {
                    var size = Global.Graphics.MeasureString(item, font);
                    // The anchor X is the start plus half the measured line width. Each following
                    // line moves down by the measured height plus _FontInterval.
                    var text = new DrawingText(_ViewBase, new Point(posX + (size.Width / 2.0), posY), item, _TextAttribs);
                    text.Insert();
                    posY -= size.Height + _FontInterval;
                }
                else
                {
                    // Long lines are cut at spaces. Words gather in newitem until adding the next
                    // word would pass MaxCharCount, and then the chunk is inserted. A single word
                    // longer than the limit still goes out whole.
                    string newitem = "";
                    var words = item.Split(sepspace, StringSplitOptions.RemoveEmptyEntries);
                    for (var i = 0; i < words.Length; i++)
                    {
                        if (words[i].Trim() == "")
                            continue;
                        if (newitem == "")
                            newitem = words[i].Trim();
                        else
                            newitem += " " + words[i].Trim();

                        // The last word is never flushed inside the loop; the block after the loop
                        // inserts the remainder.
                        if (i == words.Length-1)
                            continue;
                        var withNextWord = newitem + " " + words[i + 1].Trim();
                        if (withNextWord.Length > MaxCharCount)
                        {
                            var size = Global.Graphics.MeasureString(newitem, font);
                            var text = new DrawingText(_ViewBase, new Point(posX + (size.Width / 2.0), posY), newitem, _TextAttribs);
                            text.Insert();
                            posY -= size.Height + _FontInterval;
                            newitem = "";
                        }
                    }

                    if (newitem != "")
                    {
                        var size = Global.Graphics.MeasureString(newitem, font);
                        var text = new DrawingText(_ViewBase, new Point(posX + (size.Width / 2.0), posY), newitem, _TextAttribs);
                        text.Insert();
                        posY -= size.Height + _FontInterval;
                    }
                }
            }
            font.Dispose();
        }

        /// <summary>
        /// Wraps each source line so that its measured width stays within the horizontal distance
        /// between the two points and its length stays within MaxCharCount.
        /// </summary>
        public void DrawText(Point pointbegin, Point pointend)
        {
            if (_FontName == "")
            {
                _FontName = new DrawingText(_ViewBase, pointbegin, "XOX").Attributes.Font.Name;
                _TextAttribs.Font.Name = _FontName;
            }

            System.Drawing.Font font = new System.Drawing.Font(_FontName, _FontSize, _FontStyle);
            var sep = new string[1] { "\r\n"};
            var sepspace = new char[1] {' '};
            var list = _SourceText.Split(sep, StringSplitOptions.RemoveEmptyEntries);
            var newlist = new System.Collections.Generic.List<string>();
            var w = Math.Abs(pointbegin.X - pointend.X);
            foreach (var s in list)
            {
                var items = s.Split(sepspace, StringSplitOptions.RemoveEmptyEntries);
                var newitem = "";
                var olditem = "";
                // olditem holds the last line that fit. When adding a word overflows, olditem is
                // emitted and the word starts a new line; if nothing fit yet, the overflowing text
                // is emitted alone. Example with width 100 and words measuring 40, 40 and 40: the
                // first two fit together, the third overflows, and two lines result.
                foreach (var item in items)
                {
                    if (item != "")
                    {
                        newitem += (newitem == "" ? "" : " ") + item.Trim();
                        var size = Global.Graphics.MeasureString(newitem, font);
                        if (size.Width > w || newitem.Length > MaxCharCount)
                        {
                            if (olditem == "")
                            {
                                newlist.Add(newitem);
                                olditem = "";
                                newitem = "";
                            }
                            else
                            {
                                newlist.Add(olditem);
                                newitem = item.Trim();
                                olditem = newitem;
                            }
                        }
                        else
                            olditem = newitem;
                    }
                }
                if (olditem != "")
                    newlist.Add(olditem);
            }

            // posX - (w - width) / 2 reduces to start + width / 2, so lines are anchored as in
            // DrawTextSimple whatever w is.
            double posX = pointbegin.X + (w / 2.0), posY = pointbegin.Y;
            foreach (string item in newlist)
            {
                var size = Global.Graphics.MeasureString(item, font);
                var text = new DrawingText(_ViewBase, new Point(posX - ((w - size.Width) / 2.0), posY), item, _TextAttribs);
                text.Insert();
                posY -= size.Height + _FontInterval;
            }
            font.Dispose();
        }
        
    }

}
