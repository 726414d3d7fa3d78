/*
 * Drives the renumbering window end to end. Each test copies the sample model, sets the
 * renumbering settings, opens the form as the plugin setup does, works controls found by their
 * private field names, and then reads back grid rows or model.xml. The RenumberingTest base resets
 * RenumDrawingComponent.IsLoaded and closes open forms around each test, so every test starts
 * without a window. Settings live in RDS.Default, so tests of persistence reload it between two
 * openings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using EvdaRo;
using EvdaRo.RenumDrawings;
using Xunit;

namespace Tests.Renumbering
{
    public class JobTests : RenumberingTest
    {
        [Fact]
        public void OpenListsEveryDrawingRefusesASecondSetupAndAsksForAModelWithoutOne()
        {
            Harness.NewModel();
            RenumberingDrawingsForms form = Open();

            // The ten drawings of the sample model are listed; each row gives name, type, title,
            // mark and the old number read from the default field.
            Assert.Equal(new[] { "A1 A BASE PLATE [A1] 1", "A2 A FLAT BAR [A2] 2", "B1 A BEAM [B1] 3",
                "GA front G GENERAL ARRANGEMENT [G1] 4", "GA plan G GENERAL ARRANGEMENT [G2] 5", "M1 M PLATES [M1] 6",
                "M2 M BARS [M2] 7", "P1 W BASE PLATE [P1] 8", "P2 W WEB PLATE [P2] 9", "P3 W FLAT BAR [P3] 10" }, Rows(form));
            // While the first window is open, a second Setup is refused.
            Assert.False(new RenumDrawingsPluginSetup().Setup(new RenumDrawingComponent()));

            form.Close();
            Harness.NoModel();
            // With no model open, Setup returns false and shows exactly one message asking for a
            // project to be opened.
            var messages = Harness.Modal(() => Assert.False(new RenumDrawingsPluginSetup().Setup(new RenumberingDrawingsForms().RDC)));
            Assert.Contains("необходимо открыть проект", Assert.Single(messages));
        }

        [Fact]
        public void TypeFilterShowsOneTypeAndIsRestoredAtTheNextStart()
        {
            Harness.NewModel();
            // The saved settings are cleared, so the index restored at the end comes from this
            // test's own choice.
            Harness.FirstStart(RDS.Default);
            RenumberingDrawingsForms form = Open();
            var filter = Control<ComboBox>(form, "cbTypeFilter");

            // Index 1 shows only the W drawings; index 0 shows all ten.
            filter.SelectedIndex = 1;
            Assert.Equal(new[] { "P1", "P2", "P3" }, Rows(form).Select(r => r.Split(' ')[0]));
            filter.SelectedIndex = 0;
            Assert.Equal(10, Rows(form).Length);
            // Choosing the same type again after "all" must filter again.
            filter.SelectedIndex = 1; // the same type again
            Assert.Equal(new[] { "P1", "P2", "P3" }, Rows(form).Select(r => r.Split(' ')[0]));
            filter.SelectedIndex = 4;
            // The G names contain a space, so the name is cut before " G " instead of at the first
            // space.
            Assert.Equal(new[] { "GA front", "GA plan" }, Rows(form).Select(r => r.Substring(0, r.IndexOf(" G "))));

            form.Close();
            // Reload reads the saved settings, so the type chosen last survives closing and
            // reopening the window.
            RDS.Default.Reload();
            form = Open();
            Assert.Equal(4, Control<ComboBox>(form, "cbTypeFilter").SelectedIndex);
            Assert.Equal(new[] { "GA front G GENERAL ARRANGEMENT [G1] 4", "GA plan G GENERAL ARRANGEMENT [G2] 5" }, Rows(form));
        }

        [Fact]
        public void NumberingGivesTheSelectedRowsNumbersFromTheStartValueAndTheCopyFlag()
        {
            Harness.NewModel();
            RenumberingDrawingsForms form = Open();
            var grid = Control<DataGridView>(form, "dgvDrawings");
            grid.ClearSelection();
            // Rows 1 and 2 are A2 and B1.
            grid.Rows[1].Selected = true;
            grid.Rows[2].Selected = true;
            // A start value of 5 with the copy flag set gives the two selected rows 5 and 6, each
            // flagged.
            Control<NumericUpDown>(form, "nStartValue").Value = 5;
            Control<CheckBox>(form, "cbCopyNumberInAssembly").Checked = true;
            Control<Button>(form, "bRenum").PerformClick();

            // Reversing SelectedRows gives the order in which the rows were selected, so 5 and 6
            // line up with the selection.
            var selected = grid.SelectedRows.Cast<DataGridViewRow>().Reverse().Select(r => (DrawingInfo)r.DataBoundItem).ToList();
            Assert.Equal(new[] { "A2", "B1" }, selected.Select(d => d.Name).OrderBy(n => n));
            Assert.Equal(new int?[] { 5, 6 }, selected.Select(d => d.NewNumber));
            Assert.All(selected, d => Assert.True(d.CopyNumberInAssembly));
            // A row that is not selected keeps both its number and its flag unset.
            var first = (DrawingInfo)grid.Rows[0].DataBoundItem;
            Assert.Null(first.NewNumber);
            Assert.Null(first.CopyNumberInAssembly);
        }

        [Fact]
        public void ApplyWritesTheNumbersAndCopiesThemToTheAssemblyOfFlaggedRows()
        {
            string dir = Harness.NewModel();
            // Filter index 2 limits the grid to three rows, and the numbers go to the user field
            // "list".
            Settings(2, 0, "list");
            RenumberingDrawingsForms form = Open();
            var grid = Control<DataGridView>(form, "dgvDrawings");
            var start = Control<NumericUpDown>(form, "nStartValue");
            var copy = Control<CheckBox>(form, "cbCopyNumberInAssembly");
            var renum = Control<Button>(form, "bRenum");
            grid.ClearSelection();
            // Row 0 gets 20 without the copy flag; row 1 then gets 30 with it.
            grid.Rows[0].Selected = true;
            start.Value = 20;
            renum.PerformClick();
            grid.ClearSelection();
            grid.Rows[1].Selected = true;
            start.Value = 30;
            copy.Checked = true;
            renum.PerformClick();
            Control<Button>(form, "bApply").PerformClick();

            XElement model = XDocument.Load(Path.Combine(dir, "model.xml")).Root;
            // The third drawing had no new number and keeps its old 3.
            Assert.Equal(new[] { "20", "30", "3" }, new[] { 1001, 1002, 1003 }.Select(id => User(model, id, "list")));
            // Only the assembly of the flagged drawing gets 30 as DRAW_NUMBER; the other
            // assemblies keep 1 and 3.
            Assert.Equal(new[] { "1", "30", "3" }, new[] { 100, 200, 500 }.Select(id => User(model, id, "DRAW_NUMBER")));
            Assert.Equal(3, Rows(form).Length); // the type filter is kept
        }

        [Fact]
        public void SettingsDialogSavesTheFieldAndTheNextOpenReadsIt()
        {
            string dir = Harness.NewModel();
            // A title field is chosen first, so the dialog has to switch to the user field.
            Settings(0, 2, "list");
            // Gives drawing 1009 a user value nr = 42, which the reopened grid must show.
            Edit(dir, root => Element(root, 1009).Add(new XElement("user", new XAttribute("name", "nr"), new XAttribute("value", "42"))));
            RenumberingDrawingsForms form = Open();

            // Harness.Modal passes the settings dialog to the handler, which picks the user field,
            // types its name and confirms; message-box texts are collected separately.
            var messages = Harness.Modal(() => Control<ToolStripMenuItem>(form, "tsmSettings").PerformClick(), f =>
            {
                Harness.Field<RadioButton>(f, "rbUseUserField").Checked = true;
                Harness.Field<TextBox>(f, "tbUserField").Text = "nr";
                Harness.Field<Button>(f, "bOk").PerformClick();
            });
            // Saving says that the window must be reopened.
            Assert.Contains("переоткрыть", Assert.Single(messages));

            form.Close();
            RDS.Default.Reload();
            // UseFieldType 0 is the user field.
            Assert.Equal(new object[] { 0, "nr" }, new object[] { RDS.Default.UseFieldType, RDS.Default.NumberField });
            form = Open();
            // The last three rows: only the middle one, the drawing given nr, shows 42; the others
            // have no value and show -1.
            Assert.Equal(new[] { -1, 42, -1 }, Rows(form).Skip(7).Select(r => int.Parse(r.Split(' ').Last())));
        }
    }
}
