/*
 * Pins down the rules behind the renumbering window. These are which field GetNumber reads for
 * each UseFieldType, which drawings Apply writes after the model file changed on disk, and how
 * AssembliesBindingList filters and sorts rows. Number finds a drawing by name and returns -2 when
 * none matches, which keeps "not found" apart from GetNumber's -1. A Settings change is seen by
 * the next GetNumber call without reopening anything.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using EvdaRo;
using EvdaRo.AdvancedDrawingManager;
using EvdaRo.RenumDrawings;
using Tekla.Structures.Drawing;
using Xunit;
using RowList = EvdaRo.AdvancedDrawingManager.Utilities.AssembliesBindingList<EvdaRo.RenumDrawings.DrawingInfo>;

namespace Tests.Renumbering
{
    public class RuleTests : RenumberingTest
    {
        /// <summary>
        /// Indexed by UseFieldType: 0 is the user field "list", 1 the drawing name, 2 to 4 the
        /// three title attributes.
        /// </summary>
        static readonly string[] Fields = { "list", "name", "title1", "title2", "title3" };

        static int Number(string name)
        {
            DrawingEnumerator drawings = new DrawingHandler().GetDrawings();
            while (drawings.MoveNext())
                if (drawings.Current.Name == name)
                    return new RenumDrawingsPlugin(null).GetNumber(drawings.Current);
            return -2;
        }

        [Fact]
        public void GetNumberReadsTheChosenFieldAsAWholeNumberAndGivesMinusOneOtherwise()
        {
            string dir = Harness.NewModel();
            Edit(dir, root =>
            {
                Element(root, 1001).SetAttributeValue("title1", "7");
                Element(root, 1001).SetAttributeValue("title2", "8");
                Element(root, 1001).SetAttributeValue("title3", "9");
                Element(root, 1002).Element("user").SetAttributeValue("value", "12a");
                Element(root, 1003).Element("user").Remove();
                Element(root, 1004).SetAttributeValue("name", "11");
            });

            // Type 0 reads the user field. A1 holds 1; "12a" is not a whole number and B1 has no
            // user field, so both give -1.
            Assert.Equal(new[] { 1, -1, -1 }, new[] { "A1", "A2", "B1" }.Select(Number));
            Settings(0, 1, "list");
            // Type 1 reads the name: the drawing renamed "11" gives 11, and A1 gives -1.
            Assert.Equal(new[] { 11, -1 }, new[] { "11", "A1" }.Select(Number));
            for (int type = 2; type <= 4; type++)
            {
                Settings(0, type, "list");
                // Types 2, 3 and 4 read title1 to title3, holding 7, 8 and 9, which is 5 + type.
                Assert.Equal(5 + type, Number("A1"));
            }
        }

        [Fact]
        public void ApplyWritesTheChosenFieldOnlyOfDrawingsWhoseNumberIsUnchangedSinceLoading()
        {
            for (int type = 0; type <= 4; type++)
            {
                string dir = Harness.NewModel();
                Settings(0, type, "list");
                RenumberingDrawingsForms form = Open();
                // The first three rows get 60, 61 and 62.
                for (int i = 0; i < 3; i++)
                    ((DrawingInfo)form.RDC.Drawings[i]).NewNumber = 60 + i;
                // Changes drawing 1002's chosen field on disk after loading.
                Edit(dir, root =>
                {
                    if (type == 0) Element(root, 1002).Element("user").SetAttributeValue("value", "55");
                    else Element(root, 1002).SetAttributeValue(Fields[type], "55");
                });
                Control<System.Windows.Forms.Button>(form, "bApply").PerformClick();
                form.Close();

                XElement model = XDocument.Load(System.IO.Path.Combine(dir, "model.xml")).Root;
                var written = new[] { 1001, 1002, 1003 }.Select(id => type == 0 ? User(model, id, "list") : (string)Element(model, id).Attribute(Fields[type]));
                // 1002 keeps 55 because its number no longer matches the one loaded; 1001 and 1003
                // get their new numbers.
                Assert.Equal(new[] { "60", "55", "62" }, written);
                // Without the copy flag, the assembly numbers stay as they were.
                Assert.Equal(new[] { "1", "2", "3" }, new[] { 100, 200, 500 }.Select(id => User(model, id, "DRAW_NUMBER")));
            }
        }

        [Fact]
        public void TheRowListFiltersAndSortsWithoutLosingRowsOrTheirOrderAndABadRequestChangesNothing()
        {
            DrawingInfo a = new DrawingInfo(1, "a", "X", "[a]", 1, "A"), b = new DrawingInfo(2, "b", "X", "[b]", 2, "W"),
                c = new DrawingInfo(3, "c", null, "[c]", 3, "A");
            // Starting with c and clearing the list checks that Clear leaves nothing behind before
            // the real rows are added.
            var list = new RowList { c };
            list.Clear();
            list.Add(a); list.Add(b); list.Add(c);
            // The ADM settings are reset before and after, so this test neither depends on nor
            // leaves saved state.
            Harness.FirstStart(ADM.Default);
            try
            {
                list.RemoveFilter();
                Assert.Equal(new[] { a, b, c }, list);

                // A sort on NewNumber is refused and an unknown column in a filter throws;
                // afterwards events still fire and no filter is set.
                Assert.Throws<NotSupportedException>(() => list.ApplySort("NewNumber", ListSortDirection.Ascending));
                Assert.ThrowsAny<ArgumentException>(() => list.Filter = "Nothing = 'x'");
                list.RemoveSort();
                Assert.True(list.RaiseListChangedEvents);
                Assert.Null(list.Filter);
                list.RestoreSort();

                // Sorting by Title descending puts c, whose title is null, last.
                list.ApplySort("Title", ListSortDirection.Descending);
                Assert.Same(c, list[2]);
                list.RemoveSort();
                // Removing the sort brings back the insertion order.
                Assert.Equal(new[] { a, b, c }, list);

                // While only type A is shown, d is added and c removed; after RemoveFilter the
                // hidden b is back in its place and d is appended.
                list.Filter = "DrawingType = 'A'";
                DrawingInfo d = new DrawingInfo(4, "d", "Y", "[d]", 4, "A");
                list.Add(d);
                list.Remove(c);
                list.RemoveFilter();
                Assert.Equal(new[] { a, b, d }, list);
            }
            finally { Harness.FirstStart(ADM.Default); }
        }
    }
}
