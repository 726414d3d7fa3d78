/*
 * Drives the WeldApp main window as a user would. Each test queues picks in the model copy at Dir
 * and fires a button, hot key, tab change or control event. It then reads the drawn symbols,
 * texts, lines and arcs back through Harness.Objects and Attrs. Jobs use the queued picks in
 * order, so a test queues exactly the points the next job needs. The messages a job shows come
 * back from Click, RunInBackground or Harness.Modal and are compared with expected arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WeldApp.Controls;
using Xunit;
using Settings = WeldApp.Properties.Settings;

namespace Tests.WeldApp
{
    /// <summary>
    /// The jobs of WeldApp, each through its main window as Program.Main creates it: clicks on its controls, picks
    /// queued in a model copy, results read back from model.xml. Settings at their defaults: line mode, height 2,
    /// step 2.
    /// </summary>
    public class JobTests : WeldAppTest
    {
        [Fact]
        public void WeldButtonsDrawTheirKindAlongThePickedLineAndBreakLineButtonsTheirLines()
        {
            var kinds = new List<string>();
            foreach (string button in new[] { "bT1V1", "bT1V2", "bT1V3", "bT1V4", "bT2V1", "bT2V2", "bT2V3", "bT2V4" })
            {
                // Each weld button needs the line's two ends, then a point that gives the side.
                Harness.Pick(Dir, 1101, 0, 0, 20, 0, 10, 5);
                kinds.Add(string.Join(",", Drawn(button).Select(s => s.Attribute("index").Value).Distinct()));
            }
            // V1 and V3 draw the same symbol index, and so do V2 and V4, for both types.
            Assert.Equal(new[] { "6", "3", "6", "3", "7", "1", "7", "1" }, kinds);

            Harness.Pick(Dir, 1101, 100, 0, 0, 0);
            Click("bLineBreakType1");
            Harness.Pick(Dir, 1101, 100, 0, 0, 0, 50, 20);
            Click("bLineBreakType2");
            // Together the two break-line types draw 5 lines and 3 arcs.
            Assert.Equal(5, Harness.Objects(Dir, "line").Length);
            Assert.Equal(3, Harness.Objects(Dir, "arc").Length);

            // Circle mode: centre, a point on the circle (r 20), the side.
            C<RadioButton>("rbWeldByCircle").Checked = true;
            // The radius comes from (0, 80) to (20, 80). The side point (0, 130) lies outside the
            // circle.
            Harness.Pick(Dir, 1101, 0, 80, 20, 80, 0, 130);
            var circle = Drawn("bT1V1");
            Assert.Equal(63, circle.Length);
            Assert.All(circle, s => Assert.Equal(20, Math.Sqrt(Math.Pow(Harness.Pt(s)[0], 2) + Math.Pow(Harness.Pt(s)[1] - 80, 2)), 4));
            // The circle job used all three queued picks.
            Assert.Equal(0, PicksLeft());
        }

        [Fact]
        public void FlipTurnsTheLastRowToTheOtherSideAndDeleteRemovesIt()
        {
            Harness.Pick(Dir, 1101, 0, 0, 20, 0, 10, 5);
            // Before the flip the row's symbols all have angle 180; bReturn changes them to 360.
            Assert.Equal(new[] { "180" }, Drawn("bT1V1").Select(s => s.Attribute("angle").Value).Distinct());
            Click("bReturn");
            Assert.Equal(new[] { "360" }, Attrs("symbol", "angle").Distinct());
            Click("bDelete");
            Assert.Empty(Harness.Objects(Dir, "symbol"));
        }

        [Fact]
        public void TextMarksPutTheCheckedLegPlainOrFramedAtTheChosenHeight()
        {
            C<RadioButton>("rb7").Checked = true;
            C<NumericUpDown>("nudTextHeight").Value = 3.5m;
            Harness.Pick(Dir, 1101, 10, 10);
            Click("bInsertTextType1");
            C<RadioButton>("rb10").Checked = true;
            Harness.Pick(Dir, 1101, 20, 20);
            Click("bInsertTextType2");
            // rb7 and rb10 choose the text. Type 1 has no frame and type 2 a rectangular one, both
            // at the chosen height of 3.5.
            Assert.Equal(new[] { "7|None|3.5", "10|Rectangular|3.5" }, Harness.Objects(Dir, "text")
                .Select(t => t.Attribute("text").Value + "|" + t.Attribute("frame").Value + "|" + t.Attribute("height").Value));
        }

        [Fact]
        public void SectionButtonsDrawTheFiveKindsTheHiddenOnesInTheHiddenColour()
        {
            var drawn = new List<string>();
            foreach (string button in new[] { "weld1", "weld2", "weld3", "weld4", "weld5" })
            {
                Harness.Pick(Dir, 1101, -100, 150);
                drawn.AddRange(Drawn(button).Select(s => s.Attribute("index").Value + " " + s.Attribute("color").Value));
            }
            Assert.Equal(new[] { "22 Black", "20 Black", "19 Black", "19 Hidden", "20 Hidden" }, drawn);
        }

        [Fact]
        public void AutomaticMarkingFillsTheViewsWithTheBarRunningUpAndClearingEmptiesThem()
        {
            var bar = new List<int>();
            Assert.Empty(RunInBackground("x_Button_run", bar));
            // View 1101 gets 14 symbols and view 1102 gets 28, all marked with the default size 6.
            Assert.Equal(new[] { 14, 28 }, new[] { 1101, 1102 }.Select(v => Harness.Objects(Dir, "symbol", v).Length));
            Assert.Equal(new[] { "6" }, Attrs("text", "text").Concat(Attrs("text", "text", 1102)).Distinct());
            // The bar values reported during the run; the bar is back at 0 afterwards.
            Assert.Equal(new[] { 12, 25, 25, 50, 75, 100 }, bar);
            Assert.Equal(0, C<ProgressBar>("progressBar1").Value);

            Assert.Empty(RunInBackground("bClearDrw"));
            // After clearing, each view holds only its two parts.
            Assert.All(new[] { 1101, 1102 }, v => Assert.Equal(new[] { "part", "part" }, ViewContent(v)));

            // A general arrangement drawing with no view selected: the library's message is shown.
            Edit(root => root.Element("active").SetAttributeValue("drawing", 1004));
            // Drawing 1004 is a general arrangement drawing with no view selected.
            Assert.Equal(new[] { "Для чертежей общего вида, перед запуском, необходимо\nвыделить виды в которых будет нарисована сварка." },
                RunInBackground("x_Button_run"));
        }

        [Fact]
        public void SettingsPanelValuesReachTheAutomaticMarking()
        {
            // The panel opens below while bWeldParams is pressed (it flips on the click, the layout follows on MouseUp).
            var press = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            Call(C<Button>("bWeldParams"), "OnMouseClick", press);
            Call(C<Button>("bWeldParams"), "OnMouseUp", press);
            // With the panel open, the client area grows to 495 by 800.
            Assert.Equal(new System.Drawing.Size(495, 800), Form.ClientSize);

            C<CheckBox>("checkBox_Prefix").Checked = true;
            C<TextBox>("textBox_Prefix").Text = "S";
            C<CheckBox>("checkBox_AutoSize").Checked = true;
            C<NumericUpDown>("numericUpDown_10").Value = 9;
            C<CheckBox>("checkBox_Length").Checked = true;
            RunInBackground("x_Button_run");
            // Prefix S, the fixed size 9 and the length make up the mark.
            Assert.Equal(new[] { "S9-200" }, Attrs("text", "text").Distinct());

            // Shop fillet welds with neither mark nor symbol: the run only clears the views.
            C<CheckBox>("checkBox_ShopFillet_Mark").Checked = false;
            C<CheckBox>("checkBox_ShopFillet_Symb").Checked = false;
            RunInBackground("x_Button_run");
            // Both views hold only their parts again.
            Assert.All(new[] { 1101, 1102 }, v => Assert.Equal(new[] { "part", "part" }, ViewContent(v)));
        }

        [Fact]
        public void TableFromTheClipboardIsDrawnAtOnePointAndScaledToTwo()
        {
            C<TabControl>("pcMain").SelectedIndex = 1;
            Application.DoEvents();
            // The draw button stays disabled until a table is loaded.
            Assert.False(C<Button>("bDrawTableInDrawing").Enabled);
            Tables.Host.CopyTable("<col width=100><col width=50><tr height=20><td>Pos</td><td>Qty</td></tr>");
            Click("bLoadFromClipboard");
            C<ComboBox>("cbColors").SelectedIndex = 3;
            Harness.Pick(Dir, 1101, 10, 20);
            Assert.Empty(Click("bDrawTableInDrawing"));
            // Pos centres at x = 10 + 100/2 = 60, y = 20 - 20/2 = 10. Qty centres at x = 10 + 100
            // + 50/2 = 135. Colour index 3 is drawn as Blue.
            Assert.Equal(new[] { "Pos 60 10 0", "Qty 135 10 0" }, Harness.Objects(Dir, "text").Select(t => t.Attribute("text").Value + " " + t.Attribute("point").Value));
            Assert.Equal(new[] { "Blue" }, Attrs("line", "color").Distinct());

            // Loaded again and drawn by two points, 75 wide.
            Click("bLoadFromClipboard");
            // Picks 75 apart against a table 150 wide scale it by 0.5: Pos centres at x = 10 + 25
            // = 35, y = -50 - 5 = -55; Qty at x = 10 + 50 + 12.5 = 72.5.
            Harness.Pick(Dir, 1101, 10, -50, 85, 0);
            Assert.Empty(Click("bDrawiInDrawingBy2Point"));
            Assert.Equal(new[] { "Pos 35 -55 0", "Qty 72.5 -55 0" }, Harness.Objects(Dir, "text").Skip(2).Select(t => t.Attribute("text").Value + " " + t.Attribute("point").Value));
        }

        [Fact]
        public void TextFromTheClipboardIsWrappedToThePickedWidthOrPutAsItIs()
        {
            C<TabControl>("pcMain").SelectedIndex = 2;
            Application.DoEvents();
            Clipboard.SetText("one two three four\r\nfive");
            Harness.Pick(Dir, 1101, 0, 0);
            Assert.Empty(Click("bbTextOut_RunSimple"));
            // The simple run keeps the clipboard lines as they are.
            Assert.Equal(new[] { "one two three four", "five" }, Attrs("text", "text"));

            C<ComboBox>("cbTextOut_Color").SelectedIndex = 11;
            C<NumericUpDown>("nudTextOut_Size").Value = 5;
            Harness.Pick(Dir, 1101, 0, -50, 30, -50);
            // Wrapped to a width of 30, with colour index 11 drawn as Red and size 5. Skip(2)
            // leaves out the simple run's two texts.
            Assert.Empty(Click("bTextOut_Run"));
            var wrapped = Harness.Objects(Dir, "text").Skip(2).ToArray();
            Assert.True(wrapped.Length > 2);
            Assert.Equal("one two three four five", string.Join(" ", wrapped.Select(t => t.Attribute("text").Value)));
            Assert.All(wrapped, t => Assert.Equal("Red 5", t.Attribute("color").Value + " " + t.Attribute("height").Value));
        }

        [Fact]
        public void RenumberingTabGrowsTheWindowAndListsTheDrawings()
        {
            EvdaRo.RenumDrawings.RDS.Default.Filter = 0;
            C<TabControl>("pcMain").SelectedIndex = 3;
            Application.DoEvents();
            // Opening this tab grows the client area to 758 by 735.
            Assert.Equal(new System.Drawing.Size(758, 735), Form.ClientSize);
            Assert.Equal(10, Harness.Field<DataGridView>(C<Control>("RDS"), "dgvDrawings").Rows.Count);
        }

        [Fact]
        public void HotKeysReachingTheWindowRunTheirAction()
        {
            Harness.Pick(Dir, 1101, 0, 0, 20, 0, 10, 5);
            HotKey(1);
            Harness.Pick(Dir, 1101, -100, 150);
            HotKey(12);
            // Hot key 1 draws what bT1V1 draws (index 6), and hot key 12 what weld1 draws (index
            // 22).
            Assert.Equal(new[] { "6", "22" }, Attrs("symbol", "index").Distinct());
            // Alt+W: break line type 2, as its button draws it.
            Harness.Pick(Dir, 1101, 100, 0, 0, 0, 50, 20);
            HotKey(10);
            Assert.Equal(3, Harness.Objects(Dir, "arc").Length);
        }

        void HotKey(int id)
        {
            // 0x0312 is the Windows WM_HOTKEY message, and the hot key id goes in wParam. WndProc
            // is protected, so it is called through reflection.
            var args = new object[] { Message.Create(Form.Handle, 0x0312, (IntPtr)id, IntPtr.Zero) };
            Assert.Empty(Harness.Modal(() => typeof(global::WeldApp.MainForm).GetMethod("WndProc",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Form, args)));
        }

        [Fact]
        public void OpacityFollowsTheTrackBarInTenths()
        {
            var bar = C<TrackBar>("trackBar1");
            Assert.Equal(new[] { 1, 10, 10 }, new[] { bar.Minimum, bar.Maximum, bar.Value });
            Assert.Equal(1, Form.Opacity, 6);
            bar.Value = 4;
            // Setting Value does not raise Scroll, so OnScroll is called directly. Value 4 gives
            // opacity 4/10.
            Call(bar, "OnScroll", EventArgs.Empty);
            Assert.Equal(0.4, Form.Opacity, 6);
        }

        [Fact]
        public void ABadNumberInAWeldFieldShowsItsMessageAndNothingRuns()
        {
            C<TextBox>("tbPropWeldHeight").Text = "abc";
            Harness.Pick(Dir, 1101, 0, 0, 20, 0, 10, 5);
            const string message = "Высота засечки должна быть вещественным числом";
            Assert.Equal(new[] { message }, Click("bT1V1"));
            Assert.Equal(new[] { message }, RunInBackground("x_Button_run"));
            Assert.Empty(Harness.Objects(Dir, "symbol"));
            // The height is checked before any pick, so all three queued picks are still left.
            Assert.Equal(3, PicksLeft());
        }

        [Fact]
        public void SettingsAreSavedOnCloseAndComeBackAtTheNextStart()
        {
            // A flip saves the settings at once, every other value still at its default; closed with a bad number,
            // nothing more is stored. Mono would have saved those defaults empty and the next start would fail.
            Harness.Pick(Dir, 1101, 0, 0, 20, 0, 10, 5);
            Click("bT1V1");
            Click("bReturn");
            C<TextBox>("tbPropWeldHeight").Text = "abc";
            // The bad number stops the close path with its message.
            Assert.Equal(new[] { "Высота засечки должна быть вещественным числом" }, Harness.Modal(Form.Close));
            Settings.Default.Reload();
            // The table setting keeps its default, while the font and rendering type stored by the
            // flip are there.
            Assert.Equal(Settings.Default.Properties["awDefTableMax"].DefaultValue, Settings.Default.awDefTableMax);
            Assert.Equal("DejaVu Sans", Settings.Default.comboBox_Font);
            Assert.Equal(1, Settings.Default.RenderingType);
            Form = Start();

            C<TextBox>("tbScale").Text = "1.5";
            C<TextBox>("tbPropWeldStep").Text = "3";
            C<CheckBox>("cbUseDrawingScale").Checked = true;
            C<RadioButton>("rbWeldByPoint").Checked = true;
            C<x_Button>("x_Button_italic").Checked = true;
            C<RadioButton>("radioButton_tMin").Checked = true;
            C<NumericUpDown>("numericUpDown_45").Value = 20;
            Form.Close();
            Settings.Default.Reload();
            Form = Start();
            // Both weld number boxes come back disabled under these restored settings.
            Assert.Equal("1.5 3 True True True True 20 DejaVu Sans False False", string.Join(" ", C<TextBox>("tbScale").Text, C<TextBox>("tbPropWeldStep").Text,
                C<CheckBox>("cbUseDrawingScale").Checked, C<RadioButton>("rbWeldByPoint").Checked, C<x_Button>("x_Button_italic").Checked,
                C<RadioButton>("radioButton_tMin").Checked, C<NumericUpDown>("numericUpDown_45").Value, C<ComboBox>("comboBox_font").SelectedItem,
                C<TextBox>("tbPropWeldHeight").Enabled, C<TextBox>("tbPropWeldStep").Enabled));
        }
    }
}
