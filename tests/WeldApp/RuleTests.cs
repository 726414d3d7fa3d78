/*
 * Checks what GetWeldProperties reads from the main window. It returns weld properties and also
 * fills the static x_AutoWeldParams used by automatic marking. It also checks how the 45 thickness
 * boxes show and store the min and max tables. Further tests check that a flip after a bad number
 * is refused until the number is mended, and the angle given to a row too short for inner symbols.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using EvdaRo.DrawWeldPlugins.Utilities;
using x_AutoWelding;
using Xunit;
using Settings = WeldApp.Properties.Settings;

namespace Tests.WeldApp
{
    /// <summary>
    /// The rules WeldApp's jobs rest on: the weld properties snapshot read from the window, and the thickness
    /// tables shown in and edited through the boxes of the settings panel; a flip after a bad number, and the angle of a
    /// row with no inner symbols.
    /// </summary>
    public class RuleTests : WeldAppTest
    {
        [Fact]
        public void SnapshotTakesTheLineModeTheNumbersAndFillsTheAutomaticMarkingSettings()
        {
            var modes = new[] { "rbWeldByLine", "rbWeldByCircle", "rbWeldByArc", "rbWeldByPoint" }.Select(rb =>
            {
                C<RadioButton>(rb).Checked = true;
                // Each radio button gives its own line type.
                return Form.GetWeldProperties().WeldLine;
            }).ToArray();
            Assert.Equal(new[] { WeldLineType.wltLine, WeldLineType.wltCircle, WeldLineType.wldArc, WeldLineType.wldPoint }, modes);

            // The scale is given with a comma and the step with a point; both are read as
            // decimals.
            C<TextBox>("tbScale").Text = "1,5";
            C<TextBox>("tbPropWeldHeight").Text = "3";
            C<TextBox>("tbPropWeldStep").Text = "4.5";
            C<CheckBox>("cbUseDrawingScale").Checked = true;
            C<TextBox>("textBox_AutoSize").Text = "6";
            C<RadioButton>("radioButton_AutoSizeValue").Checked = true;
            C<CheckBox>("checkBox_SiteButt_Symb").Checked = false;
            C<ComboBox>("comboBox_SiteColor").SelectedIndex = 12;
            C<CheckBox>("checkBox_G").Checked = false;
            C<CheckBox>("checkBox_I").Checked = false;
            WeldProperties p = Form.GetWeldProperties();
            Assert.Equal(new[] { 1.5, 3, 4.5 }, new[] { p.Scale, p.Height, p.Step });
            Assert.True(p.UseDrawingScale);
            Assert.Equal(RenderingType.rtUp, p.Rendering);
            Assert.Equal("PL L RHS CHS D U T Z", string.Join(" ", x_AutoWeldParams.ProfileList));
            Assert.Equal(x_AutoSizeType.Value, x_AutoWeldParams.AutoSizeType);
            Assert.Equal(6, x_AutoWeldParams.AutoSizeText);
            Assert.False(x_AutoWeldParams.Site.Butt.isSymbol);
            Assert.True(x_AutoWeldParams.Site.Butt.isMark);
            Assert.Equal(12, x_AutoWeldParams.Site.ColorIndex);
            Assert.Equal("DejaVu Sans", x_AutoWeldParams.Mark.Font);

            C<CheckBox>("checkBox_G").Checked = true;
            Form.GetWeldProperties();
            // Once checked, G is added at the end of the list.
            Assert.Equal(x_Profile.Type.G, x_AutoWeldParams.ProfileList.Last());
        }

        [Fact]
        public void BoxesShowTheTableOfTheChosenTypeAndAnEditGoesIntoThatTableOnly()
        {
            decimal[] max = Settings.Default.awDefTableMax.Split(';').Select(decimal.Parse).ToArray();
            decimal[] min = Settings.Default.awDefTableMin.Split(';').Select(decimal.Parse).ToArray();
            Assert.Equal(max, Boxes());
            C<RadioButton>("radioButton_tMin").Checked = true;
            Assert.Equal(min, Boxes());

            C<NumericUpDown>("numericUpDown_45").Value = 20;
            Form.GetWeldProperties();
            Assert.Equal(x_TableType.tMin, x_AutoWeldParams.TableType);
            // The stored table has a leading 0 before the 45 boxes, so box 45's new value 20 is
            // entry 45, after the first 44 min values.
            Assert.Equal(new decimal[] { 0 }.Concat(min.Take(44)).Concat(new decimal[] { 20 }), x_AutoWeldParams.Table);

            C<RadioButton>("radioButton_tMax").Checked = true;
            Assert.Equal(max, Boxes());
            Assert.Equal(max, C<decimal[]>("fld_TableMax"));
            // Box i is stored at index i - 1 of the min array, so the edit reached only the min
            // table and the max table is unchanged.
            Assert.Equal(20, C<decimal[]>("fld_TableMin")[44]);
        }

        [Fact]
        public void AFlipAfterABadNumberShowsOnlyItsMessageAndOnceTheNumberIsMendedTurnsTheLastRow()
        {
            Harness.Pick(Dir, 1101, 0, 0, 20, 0, 10, 5);
            Click("bT1V1");
            C<TextBox>("tbPropWeldHeight").Text = "abc";
            const string message = "Высота засечки должна быть вещественным числом";
            Assert.Equal(new[] { message }, Click("bT1V1"));
            Assert.Equal(new[] { message }, Click("bReturn"));
            // Both clicks were refused, so the drawn row still faces 180.
            Assert.Equal(new[] { "180" }, Attrs("symbol", "angle").Distinct());
            C<TextBox>("tbPropWeldHeight").Text = "2";
            Assert.Empty(Click("bReturn"));
            Assert.Equal(new[] { "360" }, Attrs("symbol", "angle").Distinct());
        }

        [Fact]
        public void ARowTooShortForInnerSymbolsTakesTheAngleOfItsOwnSlopedLine()
        {
            Harness.Pick(Dir, 1101, 0, 0, 30, 30, 0, 30);
            Click("bT1V1");
            // This row is only sqrt(1.8² + 2.4²) = 3 long.
            Harness.Pick(Dir, 1101, 120, 100, 121.8, 97.6, 125, 100);
            var ends = Drawn("bT1V1");
            Assert.Equal(2, ends.Length);
            // The angle is atan2(-2.4, 1.8) in degrees plus 180: -53.13 + 180 ≈ 126.87.
            Assert.All(ends, s => Assert.Equal(Math.Atan2(-2.4, 1.8) * 180 / Math.PI + 180, double.Parse(s.Attribute("angle").Value, CultureInfo.InvariantCulture), 6));
        }

        decimal[] Boxes()
        {
            // The values of the 45 thickness boxes, in box order.
            return Enumerable.Range(1, 45).Select(i => C<NumericUpDown>("numericUpDown_" + i).Value).ToArray();
        }
    }
}
