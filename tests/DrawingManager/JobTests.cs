/*
 * Runs the drawing manager's window against a fresh copy of the sample model and drives it as a
 * user would. Each test gets its own folder in dir. Run starts ADMRun.Run, which stays in the
 * window's message loop; a WinForms timer finds the form, runs the test body on the UI thread and
 * closes the form so that Run returns. Controls are reached by their private field names through
 * Harness.Field and pressed with PerformClick, and modal dialogs are handled by Harness.Modal.
 * After the window closes, results are read back from model.xml, ADMColumns.xml, ADMColors.xml and
 * the ADMF folder. Model reloads the file on every read.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml.Linq;
using EvdaRo;
using EvdaRo.AdvancedDrawingManager;
using EvdaRo.AdvancedDrawingManager.Components;
using EvdaRo.AdvancedDrawingManager.Utilities;
using Xunit;

namespace Tests.DrawingManager
{
    /// <summary>
    /// The drawing manager's jobs: started as the example starts it (ADMRun.Run) on a copy of the
    /// sample model, driven through the window's controls, results read back from the model folder.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so every test gets a model copy of its own.
        /// </summary>
        readonly string dir = Harness.NewModel();
        /// <summary>
        /// The colour PickPink puts in the colour dialog; checked by ARGB after a restart.
        /// </summary>
        static readonly Color Pink = Color.FromArgb(255, 128, 128);

        /// <summary>
        /// Read from disk on every use, so it reflects what the manager has saved. Edits to the
        /// returned element are lost unless they are written back, as ChangeModel does.
        /// </summary>
        XElement Model { get { return XElement.Load(Path.Combine(dir, "model.xml")); } }

        XElement Element(string kind, string id)
        {
            // Single fails if the id is missing or appears twice.
            return Model.Elements(kind).Single(d => (string)d.Attribute("id") == id);
        }

        static string User(XElement e, string name)
        {
            // The value of the one user element with that name; zero or several fail.
            return e.Elements("user").Where(u => (string)u.Attribute("name") == name).Select(u => (string)u.Attribute("value")).Single();
        }

        void ChangeModel(Action<XElement> change)
        {
            // Load, change and save happen before Run, so the manager reads the changed file at
            // start.
            XElement model = Model;
            change(model);
            model.Save(Path.Combine(dir, "model.xml"));
        }

        /// <summary>
        /// One user column of that type in ADMColumns.xml, with the value on the first drawing ([A1]).
        /// </summary>
        void UserColumn(string name, string caption, string type, string value)
        {
            // The drawing gets its value before the manager starts, so the column shows it when
            // the window opens.
            ChangeModel(m => m.Elements("drawing").First().Add(new XElement("user", new XAttribute("name", name), new XAttribute("value", value))));
            // Replaces the whole columns file with this one property. Name and caption go in
            // without escaping, so they must contain no quotes, < or &.
            File.WriteAllText(Path.Combine(dir, "ADMColumns.xml"), "<Properties><Property Name=\"" + name + "\" Caption=\"" + caption
                + "\" Type=\"" + type + "\" Visible=\"true\"/></Properties>");
        }

        /// <summary>
        /// Starts the manager as the host does and hands body its window, drawing list and grid
        /// once shown; the window is closed afterwards.
        /// </summary>
        static void Run(Action<AdvancedDrawingManagerForm, DrawingsControl, DataGridView> body)
        {
            // Captures the body's exception so it can be rethrown with its stack trace once Run
            // has returned.
            ExceptionDispatchInfo error = null;
            // A WinForms timer ticks on the UI thread from the message loop, so its ticks come
            // while ADMRun.Run shows the window. It is started before Run for that reason.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<AdvancedDrawingManagerForm>().FirstOrDefault();
                // Polls every 50 ms until the form has opened.
                if (form == null) return;
                // Stopped before the body runs, since dialogs in the body keep pumping messages
                // and would otherwise bring in more ticks.
                timer.Stop();
                try
                {
                    var dc = Harness.Field<DrawingsControl>(form, "dc");
                    body(form, dc, Harness.Field<DataGridView>(dc, "dgw"));
                }
                catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
                // The form is closed even after a failed body, so ADMRun.Run can return and the
                // test does not hang.
                form.Close();
            };
            timer.Start();
            try { ADMRun.Run(); }
            finally { timer.Dispose(); }
            // Rethrown only after the window is gone and the timer disposed.
            if (error != null) error.Throw();
        }

        static DataGridViewRow Row(DataGridView dgw, string mark)
        {
            // The mark must appear on exactly one visible row.
            return dgw.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Mark"].Value == mark);
        }

        static string[] Marks(DataGridView dgw)
        {
            // Marks in the grid's current order, which the filter and sort tests compare.
            return dgw.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Mark"].Value).ToArray();
        }

        static void Select(DataGridView dgw, params string[] marks)
        {
            // Clears first, so only the named rows end up selected.
            dgw.ClearSelection();
            foreach (string mark in marks) Row(dgw, mark).Selected = true;
        }

        static void Click(object owner, string name)
        {
            object control = Harness.Field<object>(owner, name);
            // Only Button and ToolStripItem fields are expected; any other type fails on the cast.
            if (control is Button) ((Button)control).PerformClick();
            else ((ToolStripItem)control).PerformClick();
        }

        [Fact]
        public void OpenListsEveryDrawingWithAUserColumnAndASecondStartReturnsAtOnce()
        {
            UserColumn("zakaz", "Заказ", "string", "Z-7");
            // With no model, ADMRun.Run throws instead of opening a window.
            Harness.NoModel();
            Assert.ThrowsAny<Exception>(() => ADMRun.Run());
            // Points the host back at the copy, so the next start opens it.
            Environment.SetEnvironmentVariable("HOST_MODEL", dir);
            Run((form, dc, dgw) =>
            {
                // Every drawing of model.xml appears, in the file's order.
                Assert.Equal(Model.Elements("drawing").Select(d => (string)d.Attribute("mark")), Marks(dgw));
                Assert.Equal("GENERAL ARRANGEMENT", Row(dgw, "[G2]").Cells["Title1"].Value);
                Assert.Equal("Z-7", Row(dgw, "[A1]").Cells["zakaz"].Value);
                Assert.Equal(new[] { "Имя", "Заказ" }, new[] { dgw.Columns["Name"].HeaderText, dgw.Columns["zakaz"].HeaderText });
                bool second = false;
                // Watches for a second manager window while the first is open, records it and
                // closes it.
                var watch = new Timer { Interval = 50 };
                watch.Tick += (s, e) =>
                {
                    foreach (var other in Application.OpenForms.OfType<AdvancedDrawingManagerForm>().Where(f => f != form).ToList())
                    {
                        second = true;
                        other.Close();
                    }
                };
                watch.Start();
                // A second start and the plugin's Run both return while the first window is open,
                // and the plugin reports true.
                ADMRun.Run();
                Assert.True(new AdvancedDrawingManagerPlugin().Run());
                watch.Dispose();
                Assert.False(second);
                Assert.Single(Application.OpenForms.OfType<AdvancedDrawingManagerForm>());
            });
            // Closing the window clears the running flag.
            Assert.False(ADMGlobal.IsRunning);
            // The user column and its caption are written back to ADMColumns.xml, and a colours
            // file exists afterwards.
            Assert.Equal("Заказ", XElement.Load(Path.Combine(dir, "ADMColumns.xml")).Elements().Single(c => (string)c.Attribute("Name") == "zakaz").Attribute("Caption").Value);
            Assert.True(File.Exists(Path.Combine(dir, "ADMColors.xml")));
        }

        [Fact]
        public void TypeFilterSelectedRowsFilterAndAFilterFileSavedAndLoadedBack()
        {
            Run((form, dc, dgw) =>
            {
                var save = Harness.Field<SaveDrawingListComponet>(form, "compSaveDrawingList");
                // Index 2 of the type filter leaves three drawings.
                Harness.Field<ComboBox>(dc, "cbTypeFilter").SelectedIndex = 2;
                Assert.Equal(new[] { "[A1]", "[A2]", "[B1]" }, Marks(dgw));
                Select(dgw, "[A1]", "[B1]");
                // Adding a filter narrows the list to the selected rows.
                Click(dc, "tsbFilterAdd");
                Assert.Equal(new[] { "[A1]", "[B1]" }, Marks(dgw));
                Harness.Field<ComboBox>(save, "cbSaveFileName").Text = "beams";
                // Saved under the name typed without extension; loaded below as beams.xml from the
                // ADMF folder.
                Click(save, "bSave");
                // Removing the filter brings back the type filter's three rows.
                Click(dc, "tsbFilterDelete");
                Assert.Equal(new[] { "[A1]", "[A2]", "[B1]" }, Marks(dgw));
                Harness.Field<ComboBox>(dc, "cbTypeFilter").SelectedIndex = 0;
                // Type filter 0 shows all ten drawings.
                Assert.Equal(10, dgw.Rows.Count);
                Harness.Field<ComboBox>(save, "cbLoadFileName").Text = "beams.xml";
                Click(save, "bLoad");
                Assert.Equal(new[] { "[A1]", "[B1]" }, Marks(dgw));
            });
            // The file lists [B1] before [A1], while the loaded grid shows [A1] first.
            Assert.Equal(new[] { "[B1]", "[A1]" }, XElement.Load(Path.Combine(dir, "ADMF", "beams.xml")).Elements().Select(e => (string)e.Attribute("Mark")));
        }

        [Fact]
        public void EditedTitleAndNumbersFromTheStartValueAreSavedAndRollBackRestoresTheGrid()
        {
            Run((form, dc, dgw) =>
            {
                Row(dgw, "[A2]").Cells["Title3"].Value = "REV B";
                // Renumbering the three selected drawings from 7 gives 7, 8 and 9. With the copy
                // box ticked, the assemblies' DRAW_NUMBER gets the same numbers.
                Select(dgw, "[A1]", "[A2]", "[P1]");
                Harness.Field<NumericUpDown>(form, "nStartValue").Value = 7;
                Harness.Field<CheckBox>(form, "cbCopyNumberInAssembly").Checked = true;
                Click(form, "bRenum");
                // Saving before the next edit means the rollback below undoes only the G1 title.
                Click(dc, "tsbSave");
                Row(dgw, "[G1]").Cells["Title1"].Value = "DRAFT";
                Click(dc, "tsbRollback");
                Assert.Equal("GENERAL ARRANGEMENT", Row(dgw, "[G1]").Cells["Title1"].Value);
                // The renumbered value survives the rollback because it was saved.
                Assert.Equal(8, Row(dgw, "[A2]").Cells["NewNumber"].Value);
            });
            Assert.Equal("REV B", (string)Element("drawing", "1002").Attribute("title3"));
            Assert.Equal(new[] { "7", "8", "9" }, new[] { "1001", "1002", "1008" }.Select(id => User(Element("drawing", id), "list")));
            // Assembly 500 keeps its DRAW_NUMBER of 3.
            Assert.Equal(new[] { "7", "8", "3" }, new[] { "100", "200", "500" }.Select(id => User(Element("assembly", id), "DRAW_NUMBER")));
            // The rolled-back title never reaches the file.
            Assert.Equal("GENERAL ARRANGEMENT", (string)Element("drawing", "1004").Attribute("title1"));
        }

        static void PickPink(Form dialog)
        {
            // The colour dialog's form holds its ColorDialog in the private field owner. The
            // colour is set there, then the dialog's OK button is pressed.
            var owner = (ColorDialog)dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            owner.Color = Pink;
            dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
        }

        [Fact]
        public void MultiEditCellColoursAndColumnSettingsAreKeptAfterARestart()
        {
            Run((form, dc, dgw) =>
            {
                dgw.ClearSelection();
                // Title2 of [M1] and [M2] is selected, so the multi-edit and the colour apply to
                // both cells.
                Row(dgw, "[M1]").Cells["Title2"].Selected = true;
                Row(dgw, "[M2]").Cells["Title2"].Selected = true;
                Harness.Modal(() => Click(dc, "tsbMultiEdit"), f =>
                {
                    Harness.Field<TextBox>(f, "tbValue").Text = "SET";
                    f.DialogResult = DialogResult.OK;
                });
                Assert.Equal(new[] { "SET", "SET" }, new[] { "[M1]", "[M2]" }.Select(m => Row(dgw, m).Cells["Title2"].Value));
                Harness.Modal(() => Click(dc, "tsbSetColors"), PickPink);
                // Only [M2]'s cell stays selected, so clearing removes its colour and [M1] keeps
                // pink.
                Row(dgw, "[M1]").Cells["Title2"].Selected = false;
                Click(dc, "tsbClearColorSelCell");
                Harness.Modal(() => Click(dc, "tsbColumnsProperties"), f =>
                {
                    var clb = Harness.Field<CheckedListBox>(f, "clb");
                    // Unticking Title3 hides that column.
                    clb.SetItemChecked(clb.Items.Cast<DrawingColumnsInfo>().ToList().FindIndex(c => c.Name == "Title3"), false);
                    Click(f, "bOk");
                });
                Assert.False(dgw.Columns["Title3"].Visible);
            });
            // A second start reads everything back from the files, so the colour, the hidden
            // column and the edits must have been saved.
            Run((form, dc, dgw) =>
            {
                Assert.Equal("M=[M1]=Title2", ADMGlobal.Colors.Values.Single().ToString());
                Assert.Equal(Pink.ToArgb(), ADMGlobal.Colors.Values.Single().CellColor.ToArgb());
                Assert.False(dgw.Columns["Title3"].Visible);
                // Title1 of [M2] is unchanged, because the multi-edit touched Title2 only.
                Assert.Equal("BARS", Row(dgw, "[M2]").Cells["Title1"].Value);
                // Clearing all colours leaves the colours file with no entries.
                Click(dc, "tsbClearColorAllCells");
            });
            Assert.Empty(XElement.Load(Path.Combine(dir, "ADMColors.xml")).Elements());
        }

        [Fact]
        public void AMultiEditValueThatAnIntColumnCannotHoldShowsTheMessageAndTheWindowStays()
        {
            UserColumn("sheets", "Листов", "int", "3");
            Run((form, dc, dgw) =>
            {
                dgw.ClearSelection();
                Row(dgw, "[A1]").Cells["sheets"].Selected = true;
                // Harness.Modal returns the messages shown; "x" cannot go into the int column,
                // which gives exactly one message.
                Assert.Equal(new[] { "Введено некорректное значение" }, Harness.Modal(() => Click(dc, "tsbMultiEdit"), f =>
                {
                    Harness.Field<TextBox>(f, "tbValue").Text = "x";
                    f.DialogResult = DialogResult.OK;
                }));
                // The cell keeps its int value of 3 and the window stays open.
                Assert.Equal(3, Row(dgw, "[A1]").Cells["sheets"].Value);
                Assert.True(form.Visible);
            });
            Assert.False(ADMGlobal.IsRunning);
        }

        [Fact]
        public void OpenPrintAndRefreshGoToTheHostAndTheOpenDrawingIsNotPrinted()
        {
            Run((form, dc, dgw) =>
            {
                // Open and print act on the current cell's drawing, [A2]. [A2] is then the open
                // drawing and is not printed.
                dgw.CurrentCell = Row(dgw, "[A2]").Cells["Mark"];
                Click(dc, "tsbOpenDrawing");
                Click(dc, "tsbPrintDrawing");
                dgw.CurrentCell = Row(dgw, "[G1]").Cells["Mark"];
                // [G1], drawing 1004, is printed. Refresh runs the host macro UpdateDrawing.cs.
                Click(dc, "tsbPrintDrawing");
                Click(dc, "tsbRefreshDrawings");
            });
            Assert.Equal("1002", (string)Model.Element("active").Attribute("drawing"));
            // The log holds only these two entries, in this order; nothing is printed for [A2].
            Assert.Equal(new[] { "print 1004", "macro UpdateDrawing.cs" },
                Model.Element("log").Elements().Select(e => e.Name + " " + (string)(e.Attribute("drawing") ?? e.Attribute("name"))));
        }

        [Fact]
        public void AssemblyTreeOfSelectedAssemblyDrawingsFiltersTheGridAndOpensADrawing()
        {
            Run((form, dc, dgw) =>
            {
                var ac = Harness.Field<AssemblyComponent>(form, "ac");
                var tree = Harness.Field<TreeView>(ac, "tw");
                Select(dgw, "[A1]", "[G1]", "[A2]");
                // The selected assembly drawings give a node for each assembly with its parts
                // below it, [A2] first; [G1] adds no node.
                Assert.Equal(new[] { "A2: P3", "A1: P1 P2" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text + ": " + string.Join(" ", n.Nodes.Cast<TreeNode>().Select(c => c.Text))));
                // Calls the tree's private double-click handler on A1's second child, P2. This
                // opens drawing 1009, as checked after the run.
                typeof(AssemblyComponent).GetMethod("tw_NodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(ac, new object[] { tree, new TreeNodeMouseClickEventArgs(tree.Nodes[1].Nodes[1], MouseButtons.Left, 2, 0, 0) });
                tree.Nodes[1].Checked = true;
                tree.Nodes[0].Nodes[0].Checked = true;
                // The checked A1 node and A2's checked P3 give the grid [A1] and [P3] only.
                Click(ac, "bSelectCurrent");
                Assert.Equal(new[] { "[A1]", "[P3]" }, Marks(dgw));
            });
            Assert.Equal("1009", (string)Model.Element("active").Attribute("drawing"));
            // Another model, whose assembly A1 has another id.
            ChangeModel(m =>
            {
                // The first assembly and its drawing's reference both move to id 150, so the two
                // stay linked.
                m.Elements("assembly").First().SetAttributeValue("id", "150");
                m.Elements("drawing").First().SetAttributeValue("assembly", "150");
            });
            Run((form, dc, dgw) =>
            {
                Select(dgw, "[A1]");
                // The tree is still built for [A1] under the new id.
                Assert.Equal("A1", Harness.Field<TreeView>(Harness.Field<AssemblyComponent>(form, "ac"), "tw").Nodes.Cast<TreeNode>().Single().Text);
            });
        }

        [Fact]
        public void SortingByMarkFollowsTheMarkOrdering()
        {
            // Makes the last mark [P10], so that plain text order ([P10] before [P2]) differs from
            // number order.
            ChangeModel(m => m.Elements("drawing").Last().SetAttributeValue("mark", "[P10]"));
            Run((form, dc, dgw) =>
            {
                // Row index −1 makes this a double click on the Mark column header.
                var doubleClick = new DataGridViewCellMouseEventArgs(dgw.Columns["Mark"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                // OnColumnHeaderMouseDoubleClick is protected, so it is reached through
                // reflection.
                MethodInfo header = typeof(DataGridView).GetMethod("OnColumnHeaderMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
                header.Invoke(dgw, new object[] { doubleClick });
                // Ascending, [P10] comes after [P2], so the marks are ordered by their numbers.
                // Skip(6) keeps the last four of the ten rows.
                Assert.Equal(new[] { "[M2]", "[P1]", "[P2]", "[P10]" }, Marks(dgw).Skip(6));
                header.Invoke(dgw, new object[] { doubleClick });
                // A second double click reverses the order.
                Assert.Equal(new[] { "[P10]", "[P2]", "[P1]", "[M2]" }, Marks(dgw).Take(4));
            });
        }
    }
}
