/*
 * Reads an HTML table from the clipboard into rows and cells, works out each cell's width and
 * drawing position, and inserts the cells into a Tekla Structures drawing view. LoadFromClipboard
 * must run first to fill _Rows. The DrawInDrawing overloads then pick a point and a view.
 * CalcCoords turns the row and column spans into a grid and places each cell, and the cells are
 * then drawn and inserted. DrawInDrawingBy2Point also rescales every stored size so that the first
 * row spans the distance between two picked points. _ViewBase is set only by point picking, and
 * DrawInDrawing(Point) does nothing while it is null.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Drawing;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Geometry3d;
using System.Windows.Forms;
using HtmlAgilityPack;
using System.Linq;
namespace TSDTable
{
    public class TSDTable : CoreTable
    {
        /// <summary>
        /// Only stored and returned through Border; nothing in this class reads it for drawing.
        /// </summary>
        int _Border;
        protected Point _StartPoint = null;
        protected DrawingHandler _DrawingHandler = new DrawingHandler();
        protected ViewBase _ViewBase = null;
        /// <summary>
        /// Raw clipboard HTML from the last LoadFromClipboard; it is reset to empty at the start
        /// and stays empty when the clipboard has no HTML.
        /// </summary>
        protected string _Html = "";
        /// <summary>
        /// Set by the first CalcCoords call, so that later calls know the cell points from an
        /// earlier layout must be cleared.
        /// </summary>
        private bool _IsCalc = false;
        /// <summary>
        /// Widths from the table's col elements in document order; a col without a width attribute
        /// contributes 0.
        /// </summary>
        List<double> _Cols = new List<double>();
        public TSDTable(int border = 1)
        {
            Border = border;
        }

        public int Border
        {
            get { return _Border; }
            set { _Border = value; }
        }

        public Point StartPoint
        {
            get { return _StartPoint; }
        }

        public string Html
        {
            get { return _Html; }
        }

        /// <summary>
        /// Rebuilds _Rows and _Cols from the clipboard's HTML table. It returns false, after a
        /// message box, only when no HTML is present.
        /// </summary>
        public bool LoadFromClipboard()
        {
            _Rows = new List<Row>();
            _Html = "";
            // Mono answers ContainsData for any clipboard content, and GetData with null when no
            // HTML is there.
            if (!System.Windows.Forms.Clipboard.ContainsData("HTML Format") || System.Windows.Forms.Clipboard.GetData("HTML Format") == null)
            {
                MessageBox.Show("Буфер омена не содержит данных в формате HTML", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            _Html = System.Windows.Forms.Clipboard.GetData("HTML Format").ToString();
            var doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(_Html);
            // The HTML must nest html, body and table as direct children; First throws if any of
            // them is missing.
            var html = doc.DocumentNode.ChildNodes.Where(x => x.Name.ToLower() == "html").First();
            var body = html.ChildNodes.Where(x => x.Name.ToLower() == "body").First();
            var tableHtml = body.ChildNodes.Where(x => x.Name.ToLower() == "table").First();
            _Cols = new List<double>();
            foreach (var node in tableHtml.ChildNodes)
            {
                if (node.Name.ToLower() == "col")
                {
                    _Cols.Add(0.0);
                    foreach (var attr in node.Attributes)
                    {
                        if (attr.Name.ToLower() == "width")
                        {
                            _Cols[_Cols.Count - 1] = Convert.ToDouble(attr.Value);
                            break;
                        }
                    }
                }
                else if (node.Name.ToLower() == "tr")
                {
                    // Rows default to left alignment, and an align value other than the four
                    // listed keeps that default.
                    var row = new Row(null, eTextAlign.alLeft);
                    foreach (var attr in node.Attributes)
                    {
                        if (attr.Name.ToLower() == "align")
                        {
                            if (attr.Value.ToLower() == "left")
                                row.TextAlign = eTextAlign.alLeft;
                            else if (attr.Value.ToLower() == "right")
                                row.TextAlign = eTextAlign.alRight;
                            else if (attr.Value.ToLower() == "center")
                                row.TextAlign = eTextAlign.alCenter;
                            else if (attr.Value.ToLower() == "justify")
                                row.TextAlign = eTextAlign.alJustify;
                        }
                        if (attr.Name.ToLower() == "height")
                        {
                            row.Height = Convert.ToInt32(attr.Value);
                        }
                    }
                    foreach (var cellnode in node.ChildNodes)
                    {
                        // The cell text is InnerText with entities decoded, so any markup inside a
                        // cell is dropped.
                        if (cellnode.Name.ToLower() == "td" || cellnode.Name.ToLower() == "th")
                        {
                            var cell = new Cell(HtmlEntity.DeEntitize(cellnode.InnerText), row);
                            row.Cells.Add(cell);
                            foreach (var attr in cellnode.Attributes)
                            {
                                if (attr.Name.ToLower() == "rowspan")
                                    cell.RowSpan = Convert.ToInt32(attr.Value);
                                else if (attr.Name.ToLower() == "colspan")
                                    cell.ColumnSpan = Convert.ToInt32(attr.Value);
                                else if (attr.Name.ToLower() == "width")
                                    cell.Width = Convert.ToInt32(attr.Value);
                                else if (attr.Name.ToLower() == "height")
                                    cell.Height = Convert.ToInt32(attr.Value);
                            }
                            // The loop also sees the cell itself, which was added above, so an
                            // explicit height wins. Otherwise the first earlier cell in the row
                            // with a height and the same RowSpan lends its height, and the row
                            // height is the last fallback. Example: two RowSpan 1 cells with
                            // heights 12 and 0 leave the second at 12.
                            foreach (var other in row.Cells)
                                if (other.Height > 0 && other.RowSpan == cell.RowSpan)
                                {
                                    cell.Height = other.Height;
                                    break;
                                }
                            if (cell.Height == 0)
                                cell.Height = row.Height;
                        }
                    }
                    // Rows with no td or th children are dropped.
                    if (row.Cells.Count > 0)
                    {
                        _Rows.Add(row);
                    }
                }
            }

            // Column widths are spread only over rows whose ColumnSpan total equals the col count,
            // meaning rows not partly covered by a rowspan from above. j walks the columns: with
            // cols 50, 30 and 20 and cells spanning 2 and 1, the cells get 80 and 20. A cell that
            // already had a width keeps it.
            foreach (var row in _Rows)
            {
                int spanSum = 0;
                foreach (var cell in row.Cells)
                    spanSum += cell.ColumnSpan;
                if (spanSum == _Cols.Count)
                {
                    var j = 0;
                    for (var i = 0; i < row.Cells.Count; i++)
                    {
                        if (row.Cells[i].Width == 0)
                        {
                            for (var n = 0; n < row.Cells[i].ColumnSpan; n++)
                            {
                                row.Cells[i].Width += _Cols[j + n];
                            }
                        }
                        j += row.Cells[i].ColumnSpan;
                    }
                }
            }

            // Cells still at width 0 copy the width of the cell at the same index in the row
            // above, but only when both rows have the same number of cells. Row 0 is never filled
            // this way.
            for (var i = 0; i < _Rows.Count; i++)
            {
                for (var j = 0; j < _Rows[i].Cells.Count; j++)
                    if (_Rows[i].Cells[j].Width == 0)
                    {
                        if (i > 0 && _Rows[i - 1].Cells.Count == _Rows[i].Cells.Count)
                            _Rows[i].Cells[j].Width = _Rows[i - 1].Cells[j].Width;
                    }
            }

            return true;
        }

        /// <summary>
        /// Lays out every cell from _StartPoint, which must be set. X grows to the right, and Y
        /// falls by each row's Height.
        /// </summary>
        protected void CalcCoords()
        {
            // A cell with a point counts as placed, so the points of an earlier layout are cleared
            // and each call lays the rows out again from the start point.
            if (_IsCalc)
                foreach (var row in _Rows)
                    foreach (var cell in row.Cells)
                        cell.Point = null;
            _IsCalc = true;
            if (_Rows.Count > 0)
            {
                // The column count comes from the first row's spans, so that row must not contain
                // cells covered by a rowspan.
                int countcolumn = 0;
                foreach (var cell in _Rows[0].Cells)
                    countcolumn += cell.ColumnSpan;
                if (countcolumn > 0)
                {
                    Cell[,] grid = new Cell[_Rows.Count, countcolumn];
                    for (int i = 0; i < _Rows.Count; i++)
                        for (int j = 0; j < countcolumn; j++)
                            grid[i, j] = null;

                    // Each cell takes the first free slot in its grid row and claims RowSpan by
                    // ColumnSpan slots. Cells pushed right by a rowspan from above therefore land
                    // in the correct columns.
                    for (int i = 0; i < _Rows.Count; i++)
                    {
                        for (int j = 0; j < _Rows[i].Cells.Count; j++)
                            for (int n = 0; n < countcolumn; n++)
                            {
                                if (grid[i, n] == null)
                                {

                                    int colSpan = _Rows[i].Cells[j].ColumnSpan;
                                    int rowSpan = _Rows[i].Cells[j].RowSpan;
                                    for (int k = 0; k < rowSpan; k++)
                                    {
                                        for (int r = 0; r < colSpan; r++)
                                            grid[i + k, n + r] = _Rows[i].Cells[j];
                                    }
                                    break;
                                }
                            }

                    }

                    // Example: row 0 holds A (RowSpan 2, width 40) and B (width 60), and row 1
                    // holds C. Row 0 places A at the start and B 40 to the right. In row 1, A
                    // already has a point, so only its width is added, and C lands 40 right and
                    // one row height down.
                    double curtop = 0;
                    for (int i = 0; i < _Rows.Count; i++)
                    {
                        double curleft = 0;
                        for (int j = 0; j < countcolumn; j++)
                        {
                            if (grid[i, j].Point != null)
                            {
                                // A spanned cell fills several slots, and its width is added only
                                // at its leftmost slot so that a ColumnSpan cell is not counted
                                // twice.
                                if (j == 0 || grid[i, j - 1] != grid[i, j])
                                    curleft += grid[i, j].Width;
                                continue;
                            }
                            grid[i, j].Point = new Point(_StartPoint.X + curleft, _StartPoint.Y - curtop);
                            curleft += grid[i, j].Width;
                        }
                        curtop += _Rows[i].Height;
                    }
                }
            }
        }

        /// <summary>
        /// Needs _ViewBase from an earlier pick; with a null point or a null view nothing happens.
        /// </summary>
        public void DrawInDrawing(Point pointbegin)
        {
            if (pointbegin != null && _ViewBase != null)
            {
                _StartPoint = pointbegin;
                CalcCoords();
                // Static settings shared by all cells are set before any cell draws.
                Cell.MinFont = 20;
                Cell.TextAttribs = null;
                foreach (var row in _Rows)
                    foreach (var cell in row.Cells)
                        cell.Draw(_ViewBase);
                // Every cell is drawn before any cell is inserted into the drawing.
                foreach (var row in _Rows)
                    foreach (var cell in row.Cells)
                        cell.InsertInDraw();
            }
        }

        public bool CheckConnection()
        {
            return _DrawingHandler.GetConnectionStatus();
        }

        /// <summary>
        /// Errors while picking or drawing are shown in a message box rather than thrown.
        /// </summary>
        public void DrawInDrawing()
        {
            if (CheckConnection())
            {
                try
                {
                    DrawInDrawing(PickPoint());
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ошибка при попытке вставить таблицу на чертеж: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
                MessageBox.Show("Соединение с Tekla Structures не установлено", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void DrawInDrawingBy2Point()
        {
            if (CheckConnection())
            {
                try
                {
                    // Both picks overwrite _ViewBase, so the view of the second pick is the one
                    // used.
                    Point p1 = null;
                    Point p2 = null;
                    Picker picker = _DrawingHandler.GetPicker();
                    picker.PickPoint("Точка для вставки таблицы", out p1, out _ViewBase);
                    picker.PickPoint("Точка для определния ширины таблицы", out p2, out _ViewBase);
                    // The scale is the horizontal pick distance over the first row's total width:
                    // widths 100 and 50 with points 300 apart give 2, which doubles every height
                    // and width. Sizes change in place, so each call scales the already scaled
                    // values. With no rows, _Rows[0] throws and the message box reports it.
                    double w = 0;
                    foreach (Cell cell in _Rows[0].Cells)
                        w += cell.Width;
                    var sc = Math.Abs(p1.X-p2.X)/w;
                    foreach (Row row in _Rows)
                    {
                        row.Height = row.Height*sc;
                        foreach (Cell cell in row.Cells)
                        {
                            cell.Height = cell.Height*sc;
                            cell.Width = cell.Width * sc;
                        }
                    }
                    DrawInDrawing(p1);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ошибка при попытке вставить таблицу на чертеж: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
                MessageBox.Show("Соединение с Tekla Structures не установлено", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Stores the view of the pick in _ViewBase, which DrawInDrawing(Point) requires.
        /// </summary>
        public Point PickPoint()
        {
            Point p = null;
            Picker picker = _DrawingHandler.GetPicker();
            picker.PickPoint("Точка для вставки таблицы", out p, out _ViewBase);
            return p;
        }

    }

}
