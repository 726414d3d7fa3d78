/*
 * Checks the clipboard table reader and drawer of TSDTable end to end. Each test puts an HTML
 * table on the clipboard through Host.CopyTable and loads it. It then either compares the sizes
 * read back or draws the table into a model copy and reads the drawn text and line objects.
 * Expected text points are cell centres, worked out from the pick point, the column widths and the
 * row heights.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TSDTable;
using Xunit;

namespace Tests.Tables
{
    /// <summary>
    /// The table jobs: a spreadsheet selection read from the clipboard and drawn at one pick or
    /// scaled to two picks, and the rules of spans, widths, heights and cell text wrapping.
    /// </summary>
    public class TableTests
    {
        // Three columns; the header spans two of them, P1 spans two rows.
        const string Parts = @"<col width=100>
 <col width=80>
 <col width=120>
 <tr height=20 align=center>
  <th height=20 width=100>Pos</th>
  <th colspan=2>Name of the part</th>
 </tr>
 <tr height=15>
  <td rowspan=2 height=30>P1</td>
  <td>PL10</td>
  <td>2</td>
 </tr>
 <tr height=15 align=right>
  <td width=80>PL20</td>
  <td width=120>1</td>
 </tr>";

        /// <summary>
        /// Flattens the table into one string so a whole layout is compared at once: rows are
        /// joined by a bar, and each cell is its text and its width by height.
        /// </summary>
        static string Sizes(TSDTable.TSDTable table)
        {
            return string.Join(" | ", table.Rows.Select(r => string.Join(" ", r.Cells.Select(c => c.Text + " " + c.Width + "x" + c.Height))));
        }

        /// <summary>
        /// Loading must succeed. The static Cell font settings are shared by all cells, so they are
        /// reset after loading; a test that needs other values sets them after calling Load.
        /// </summary>
        static TSDTable.TSDTable Load(string rows)
        {
            Host.CopyTable(rows);
            var table = new TSDTable.TSDTable(1);
            Assert.True(table.LoadFromClipboard());
            Cell.FontName = "DejaVu Sans";
            Cell.FontStyle = 0;
            Cell.Color = 1;
            return table;
        }

        static string Texts(string dir)
        {
            return string.Join(" | ", Harness.Objects(dir, "text").Select(t => t.Attribute("text").Value + " " + t.Attribute("point").Value));
        }

        [Fact]
        public void LoadFromClipboardReadsRowsCellsAndSizesAndWithoutHtmlSaysSo()
        {
            // Name of the part spans columns 2 and 3, so 80 + 120 = 200. P1 spans two rows and
            // keeps its own height of 30 instead of the row's 15. PL20's row starts at column 2,
            // so PL20 is 80 wide.
            var table = Load(Parts);
            Assert.Equal("Pos 100x20 Name of the part 200x20 | P1 100x30 PL10 80x15 2 120x15 | PL20 80x15 1 120x15", Sizes(table));
            Assert.Equal(new[] { eTextAlign.alCenter, eTextAlign.alLeft, eTextAlign.alRight }, table.Rows.Select(r => r.TextAlign).ToArray());
            Assert.Equal(new[] { 20.0, 15, 15 }, table.Rows.Select(r => r.Height));
            Assert.Equal(2, table.Rows[0].Cells[1].ColumnSpan);
            Assert.Equal(2, table.Rows[1].Cells[0].RowSpan);
            Assert.StartsWith("Version:0.9", table.Html);

            // Plain text has no HTML format. Loading must fail, show one message and leave the
            // table with no rows, so the rows loaded earlier are dropped.
            Clipboard.SetText("Pos\tName");
            bool loaded = true;
            Assert.Equal(new[] { "Буфер омена не содержит данных в формате HTML" }, Harness.Modal(() => loaded = table.LoadFromClipboard()));
            Assert.False(loaded);
            Assert.Empty(table.Rows);
        }

        [Fact]
        public void ColWidthsGoToRowsWhoseSpansMatchTheColsOtherCellsTakeTheWidthAboveAndHeightsComeFromTheRowOrASameSpanCell()
        {
            var table = Load(@"<col width=30><col width=20><col width=50>
<tr height=10><td colspan=2>a</td><td>b&amp;c</td></tr>
<tr height=10><td>c</td><td width=7>d</td></tr>
<tr height=12><td rowspan=2 height=30>e</td><td>f</td><td rowspan=2>g</td></tr>
<tr height=12><td>h</td></tr>");
            // In row 1 a spans cols 1 and 2, so 30 + 20 = 50. Row 2 matches no col layout: c takes
            // the 50 of a above it and d keeps its own 7. Row 3 matches the cols, and g, which has
            // no height, takes 30 from e, which has the same row span. Row 4's single cell h ends
            // at width 0.
            Assert.Equal("a 50x10 b&c 50x10 | c 50x10 d 7x10 | e 30x30 f 20x12 g 50x30 | h 0x12", Sizes(table));
        }

        [Fact]
        public void DrawInDrawingPutsEachCellsFrameAndCentredTextAtThePickWithTheChosenFont()
        {
            string dir = Harness.NewModel();
            var table = Load(Parts);
            // Set after Load, which resets them. Style 3 is drawn as bold and italic, and colour 3
            // as Blue.
            Cell.FontStyle = 3;
            Cell.Color = 3;
            Harness.Pick(dir, 1101, 10, 20);
            // Pos centres at x = 10 + 100/2 = 60, y = 20 - 20/2 = 10. PL10 centres at x = 10 + 100
            // + 80/2 = 150, y = 20 - 20 - 15/2 = -7.5.
            Assert.Empty(Harness.Modal(() => table.DrawInDrawing()));

            // PL20 goes to the second column: the first is taken by P1 from the row above.
            Assert.Equal("Pos 60 10 0 | Name of the part 210 10 0 | P1 60 -15 0 | PL10 150 -7.5 0 | 2 250 -7.5 0 | PL20 150 -22.5 0 | 1 250 -22.5 0", Texts(dir));
            Assert.All(Harness.Objects(dir, "text"), t => Assert.Equal("DejaVu Sans true true Blue", string.Join(" ",
                new[] { "font", "bold", "italic", "color" }.Select(a => t.Attribute(a).Value))));
            var lines = Harness.Objects(dir, "line");
            // Four frame lines for each of the seven cells make 28.
            Assert.Equal(28, lines.Length);
            Assert.All(lines, l => Assert.Equal("Blue", l.Attribute("color").Value));
            Assert.Equal(new[] { "10 0 0-110 0 0", "10 0 0-10 -30 0", "110 0 0-110 -30 0", "10 -30 0-110 -30 0" },
                lines.Skip(8).Take(4).Select(l => l.Attribute("start").Value + "-" + l.Attribute("end").Value));

            // Drawn again, the table goes to the new pick; a table loaded into it after a draw is drawn too.
            Harness.Pick(dir, 1101, 10, -100);
            Assert.Empty(Harness.Modal(() => table.DrawInDrawing()));
            Host.CopyTable("<col width=40><tr height=10><td>Qty</td></tr>");
            Assert.True(table.LoadFromClipboard());
            Harness.Pick(dir, 1101, 0, 0);
            Assert.Empty(Harness.Modal(() => table.DrawInDrawing()));
            // The second draw at (10, -100) moves every point 120 below the first draw. Qty is one
            // 40 by 10 cell drawn at (0, 0), so it centres at (20, -5).
            Assert.EndsWith("| Pos 60 -110 0 | Name of the part 210 -110 0 | P1 60 -135 0 | PL10 150 -127.5 0 | 2 250 -127.5 0 | PL20 150 -142.5 0 | 1 250 -142.5 0 | Qty 20 -5 0", Texts(dir));

            Harness.NoModel();
            Assert.Equal(new[] { "Соединение с Tekla Structures не установлено" }, Harness.Modal(() => table.DrawInDrawing()));
        }

        [Fact]
        public void DrawInDrawingBy2PointScalesTheTableToThePickedWidthAndACancelledPickSaysSo()
        {
            string dir = Harness.NewModel();
            var table = Load(Parts);
            Harness.Pick(dir, 1101, 10, 20, 160, 0);
            Assert.Empty(Harness.Modal(() => table.DrawInDrawingBy2Point()));

            // Picks 150 apart against a table 300 wide scale everything by 0.5: Pos centres at x =
            // 10 + 50/2 = 35, y = 20 - 10/2 = 15.
            Assert.Equal("Pos 35 15 0 | Name of the part 110 15 0 | P1 35 2.5 0 | PL10 80 6.25 0 | 2 130 6.25 0 | PL20 80 -1.25 0 | 1 130 -1.25 0", Texts(dir));
            var points = Harness.Objects(dir, "line").SelectMany(l => new[] { Harness.Pt(l, "start"), Harness.Pt(l, "end") }).ToList();
            // The frame fills the picked x range. The height uses the same factor, 50 * 0.5 = 25,
            // going down from y 20 to -5, so the second pick's y does not set the height.
            Assert.Equal(new[] { 10.0, 160, -5, 20 }, new[] { points.Min(p => p[0]), points.Max(p => p[0]), points.Min(p => p[1]), points.Max(p => p[1]) });

            table = Load(Parts);
            Harness.Pick(dir, 1101, 10, 20);
            var messages = Harness.Modal(() => table.DrawInDrawingBy2Point());
            Assert.StartsWith("Ошибка при попытке вставить таблицу на чертеж: ", Assert.Single(messages));
            // Only one pick is queued, so the second pick fails. The count stays at the first
            // draw's 28 lines, so the failed draw added none.
            Assert.Equal(28, Harness.Objects(dir, "line").Length);
        }

        [Fact]
        public void CellTextIsWrappedInLinesOfEvenWordCountsAndTextOver500CharactersInLinesWithinTheCell()
        {
            string dir = Harness.NewModel();
            string words = string.Join(" ", Enumerable.Range(0, 80).Select(i => "word" + i.ToString("D3")));
            // The second cell holds eighty 7-character words and 79 spaces, 639 characters in all,
            // which is over 500.
            var table = Load("<col width=60><col width=300><tr height=40><td>one two three\r\nfour five six seven</td><td>" + words + "</td></tr>");
            Harness.Pick(dir, 1101, 0, 0);
            Assert.Empty(Harness.Modal(() => table.DrawInDrawing()));

            var texts = Harness.Objects(dir, "text");
            var lines = texts[0].Attribute("text").Value.Split(new[] { "\r\n" }, StringSplitOptions.None).Select(l => l.Split(' ').Length).ToList();
            Assert.True(lines.Count > 1);
            Assert.Equal(7, lines.Sum());
            // The first cell's seven words are spread over lines whose word counts differ by at
            // most one, with the longer lines first.
            Assert.True(lines.Max() - lines.Min() <= 1 && lines.SequenceEqual(lines.OrderByDescending(n => n)), string.Join(",", lines));

            // The long cell's lines start 0.5 left of the cell and are no wider than the cell.
            Assert.True(texts.Length > 2);
            Assert.Equal(words, string.Join(" ", texts.Skip(1).Select(t => t.Attribute("text").Value)));
            foreach (var t in texts.Skip(1))
            {
                float width = Global.Graphics.MeasureString(t.Attribute("text").Value,
                    new Font("DejaVu Sans", float.Parse(t.Attribute("height").Value, System.Globalization.CultureInfo.InvariantCulture))).Width;
                // The centre minus half the measured width gives the left edge at 59.5, half a
                // unit left of where the second column starts at 60.
                Assert.Equal(59.5, Harness.Pt(t)[0] - width / 2, 3);
                Assert.True(width <= 300.5);
            }

            // A starting size off the 0.25 steps stops shrinking at 1 too, for text that never fits.
            Cell.MinFont = 10.1;
            // Starting from 10.1, the size drops in 0.25 steps until it is below 1: 10.1 - 37 *
            // 0.25 = 0.85.
            new Cell("one two", null, null, 1, 1).SetupTextHeight(true);
            Assert.Equal(0.85, Cell.MinFont, 6);
        }
    }
}
