/*
 * Checks TextOut, which draws clipboard text into a model copy as one text object per line. With
 * the scale flag it wraps words to the width between two picks; without it, it keeps the
 * clipboard's lines and only splits long ones. The tests queue picks, run TextOut, and compare the
 * drawn texts, their points and attributes, and the messages shown.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TSDTable;
using Xunit;

namespace Tests.Tables
{
    /// <summary>
    /// The text jobs: clipboard text wrapped to a picked width or drawn line by line, one Text per
    /// line, and their messages.
    /// </summary>
    public class TextOutTests
    {
        static string[] Lines(string dir)
        {
            return Harness.Objects(dir, "text").Select(t => t.Attribute("text").Value).ToArray();
        }

        [Fact]
        public void RunWithScaleWrapsTheClipboardTextToThePickedWidthLeftAlignedLineUnderLine()
        {
            string dir = Harness.NewModel();
            Clipboard.SetText("The quick brown fox jumps over the lazy dog and keeps running far away\r\n\r\nSecond line");
            Harness.Pick(dir, 1101, 0, 0, 150, -40);
            // Two picks 150 apart set the wrap width; the font size is 10.
            Assert.Empty(Harness.Modal(() => new TextOut("DejaVu Sans", 0, 0, 10, 1).Run(true, true)));

            var lines = Lines(dir);
            // The empty line between paragraphs produces no text object, and the wrapped lines
            // rejoin into the original words.
            Assert.Equal("The quick brown fox jumps over the lazy dog and keeps running far away Second line", string.Join(" ", lines));
            Assert.Equal("Second line", lines.Last());
            var font = new Font("DejaVu Sans", 10);
            var texts = Harness.Objects(dir, "text");
            double y = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                SizeF size = Global.Graphics.MeasureString(lines[i], font);
                Assert.True(size.Width <= 150, lines[i]);
                // Lines are filled greedily: adding the next line's first word would pass 150. The
                // last two lines are skipped because the one before Second line closes a
                // paragraph, and the last line has nothing after it.
                if (i < lines.Length - 2)
                    Assert.True(Global.Graphics.MeasureString(lines[i] + " " + lines[i + 1].Split(' ')[0], font).Width > 150, lines[i]);
                // Each point is a line centre, so the left edge is at x 0. Each next line sits
                // lower by the measured height plus 1.
                Assert.Equal(new[] { size.Width / 2, y, 0 }, Harness.Pt(texts[i]), new Tolerance());
                Assert.Equal("DejaVu Sans 10 Black", string.Join(" ", new[] { "font", "height", "color" }.Select(a => texts[i].Attribute(a).Value)));
                y -= size.Height + 1;
            }
        }

        [Fact]
        public void AWordWiderThanThePickedWidthIsALineOfItsOwn()
        {
            string dir = Harness.NewModel();
            Clipboard.SetText("a Supercalifragilistic b\r\nSupercalifragilistic a");
            Harness.Pick(dir, 1101, 0, 0, 30, 0);
            Assert.Empty(Harness.Modal(() => new TextOut("DejaVu Sans", 0, 0, 10, 1).Run(true, true)));
            // A word wider than 30 ends the line before it and takes a line of its own.
            Assert.Equal(new[] { "a", "Supercalifragilistic", "b", "Supercalifragilistic", "a" }, Lines(dir));
        }

        [Fact]
        public void RunWithoutScaleDrawsLinesAsTheyAreSplittingThemAt255Characters()
        {
            string dir = Harness.NewModel();
            string words = string.Join(" ", Enumerable.Range(0, 80).Select(i => "word" + i.ToString("D3")));
            Clipboard.SetText(words + "\r\nshort");
            Harness.Pick(dir, 1101, 0, 0);
            Assert.Empty(Harness.Modal(() => new TextOut("", 2, 11, 10, 1).Run(true, false)));

            var lines = Lines(dir);
            // 639 characters split into 255 + 255 + 127. The space at each split is dropped, which
            // accounts for the missing 2, so joining with spaces gives back the text.
            Assert.Equal(new[] { 255, 255, 127, 5 }, lines.Select(l => l.Length));
            Assert.Equal(words + " short", string.Join(" ", lines));
            var text = Harness.Objects(dir, "text")[3];
            // With these arguments the text comes out as Arial, bold, red and centred.
            Assert.Equal("Arial true Red Center", string.Join(" ", new[] { "font", "bold", "color", "alignment" }.Select(a => text.Attribute(a).Value)));
        }

        [Fact]
        public void AnEmptyClipboardNoConnectionAndACancelledPickSaySoAndDrawNothing()
        {
            string dir = Harness.NewModel();
            Clipboard.Clear();
            Harness.Pick(dir, 1101, 0, 0);
            Assert.Equal(new[] { "Буфер обмена не содержит текст для вставки" }, Harness.Modal(() => new TextOut("DejaVu Sans", 0, 0, 10, 1).Run(true, false)));

            Clipboard.SetText("text");
            // With scaling, a second pick is needed and fails, so only the error message appears.
            var messages = Harness.Modal(() => new TextOut("DejaVu Sans", 0, 0, 10, 1).Run(true, true));
            Assert.StartsWith("Ошибка при попытке вставить текст на чертеж: ", Assert.Single(messages));
            Assert.Empty(Lines(dir));

            Harness.NoModel();
            Assert.Equal(new[] { "Соединение с Tekla Structures не установлено" }, Harness.Modal(() => new TextOut("DejaVu Sans", 0, 0, 10, 1).Run(true, false)));
        }

        /// <summary>
        /// Compares doubles within 0.001. GetHashCode returns a constant so that values counted as
        /// equal also hash alike.
        /// </summary>
        class Tolerance : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double a, double b) { return System.Math.Abs(a - b) < 1e-3; }
            public int GetHashCode(double a) { return 0; }
        }
    }
}
