/*
 * Pins down rules of the drawing manager: both mark comparers must order marks the same way,
 * column descriptions must survive XML and the model's column file, colour keys must read back,
 * typed filter-file names must resolve, and failed filter loads must behave as stated. Tests that
 * need a model first call Harness.NewModel, which copies the sample model and points HOST_MODEL at
 * it. They then call ADMGlobal.InitTeklaModel before reading global columns or folders. Message
 * boxes raised meanwhile are collected by Harness.Modal instead of blocking the test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using EvdaRo.AdvancedDrawingManager;
using EvdaRo.AdvancedDrawingManager.Components;
using EvdaRo.AdvancedDrawingManager.Utilities;
using Tekla.Structures.Model;
using Xunit;

namespace Tests.DrawingManager
{
    /// <summary>
    /// The rules the drawing manager's jobs rest on: mark ordering, columns and colours kept as XML,
    /// filter files.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Returns the root element of an XML fragment, the form that the XmlNode constructors of
        /// DrawingColumnsInfo and ColorsInfo take.
        /// </summary>
        static XmlNode Node(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }

        [Fact]
        public void MarkOrderingComparesDigitRunsAsNumbersCyrillicFirstAndShorterFirst()
        {
            // Setting the invariant culture keeps the results independent of the machine's
            // culture, and the check at the end of the loop shows that comparing leaves the thread
            // culture as it was.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // Both MarkComparer and AdvSort go through the same cases, so the two orderings have
            // to agree.
            foreach (var compare in new Func<object, object, int>[] { new MarkComparer().Compare, new AdvSort().Compare })
            {
                // Digit runs compare as numbers, 2 < 10; a character-by-character comparison would
                // put "[P10]" first because '1' < '2'.
                Assert.True(compare("[P2]", "[P10]") < 0);
                // A Cyrillic letter sorts before the Latin letter, and the reversed call must give
                // the opposite sign.
                Assert.True(compare("Б1", "B1") < 0);
                Assert.True(compare("B1", "Б1") > 0);
                // Equal up to the end of the shorter mark, so the shorter one comes first.
                Assert.True(compare("A1", "A1B") < 0);
                Assert.True(compare("A1", "B1") < 0);
                // Case is ignored.
                Assert.Equal(0, compare("b2", "B2"));
                // A non-string argument compares as equal instead of throwing.
                Assert.Equal(0, compare(7, "A"));
                Assert.Same(CultureInfo.InvariantCulture, Thread.CurrentThread.CurrentCulture);
            }
        }

        [Fact]
        public void ColumnsRoundTripThroughXmlAndTheFileChangesBuiltInColumnsOnlyInCaptionAndVisibility()
        {
            foreach (PropertyType type in Enum.GetValues(typeof(PropertyType)))
            {
                // Every PropertyType value is written with GetXmlStr and read back through the
                // XmlNode constructor.
                var back = new DrawingColumnsInfo(Node(new DrawingColumnsInfo("W.Length", "Длина", false, true, true, type).GetXmlStr()));
                // The field name is the column name with its dot replaced by an underscore.
                // Whatever flags were passed in, the column reads back as neither visible nor
                // system.
                Assert.Equal(new object[] { "W.Length", "W_Length", "Длина", false, type, false },
                    new object[] { back.Name, back.FieldName, back.Title, back.Visible, back.ColumnType, back.IsSystem });
            }

            string dir = Harness.NewModel();
            ADMGlobal.InitTeklaModel(new Model());
            File.WriteAllText(Path.Combine(dir, "ADMColumns.xml"), "<Properties><Property Name=\"Title1\" Caption=\"Подпись\" Type=\"int\" Visible=\"false\"/>"
                + "<Property Name=\"mass\" Caption=\"&quot;Масса&quot; &lt;&amp;&gt;\" Type=\"double\" Visible=\"true\"/></Properties>");
            // Loading, saving and loading again tests what the program itself writes, not only the
            // hand-written file.
            ADMGlobal.InitColumns();
            ADMGlobal.SaveDrawingColumnsInfo();
            ADMGlobal.InitColumns();
            DrawingColumnsInfo title = ADMGlobal.Columns["Title1"], mass = ADMGlobal.Columns["mass"];
            Assert.Equal(new object[] { "Подпись", false, PropertyType.ptString, true }, new object[] { title.Title, title.Visible, title.ColumnType, title.IsSystem });
            Assert.Equal(new object[] { "\"Масса\" <&>", true, PropertyType.ptDouble, false }, new object[] { mass.Title, mass.Visible, mass.ColumnType, mass.IsSystem });

            // A drawing read again (ClearChanges) keeps one value of the user column.
            var drawings = new Tekla.Structures.Drawing.DrawingHandler().GetDrawings();
            // The result of MoveNext is not checked, so the sample model must contain at least one
            // drawing.
            drawings.MoveNext();
            var info = new EvdaRo.AdvancedDrawingManager.Utilities.DrawingInfo(drawings.Current);
            info.ClearChanges();
            // Only the user column gets a value entry; the built-in Title1 column has none.
            Assert.Equal(new[] { "mass" }, info.dProperties.Keys);
        }

        [Fact]
        public void ColourKeysJoinTypeMarkAndFieldAndANamedColourReadsBack()
        {
            // The key joins drawing type, mark and field name with '='.
            Assert.Equal("A=[A1]=Title1", ColorsInfo.GetColorInfoStr("A", "[A1]", "Title1"));
            // A colour written by GetXMLPart and read back keeps both its key and its named
            // colour.
            var back = new ColorsInfo(Node(new ColorsInfo("A", "[A1]", "Title1", Color.Red).GetXMLPart()));
            Assert.Equal("A=[A1]=Title1", back.ToString());
            Assert.Equal(Color.Red, back.CellColor);
        }

        [Fact]
        public void FilterFileNamesTypedOrListedResolveToFilesInTheModelsFilterFolder()
        {
            Harness.NewModel();
            ADMGlobal.InitTeklaModel(new Model());
            var list = new SaveDrawingListComponet();
            list.InitData();
            var files = new List<string>();
            list.OnSaveDrawngList += (s, file) => files.Add(file);
            // bSave_Click is private, so it is invoked by reflection with a null sender, as a
            // click on the button would be.
            MethodInfo save = typeof(SaveDrawingListComponet).GetMethod("bSave_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            // The typed names are a name with an extension, a bare name, another name with an
            // extension, and an absolute path without an extension.
            foreach (string typed in new[] { "standart.xml", "beams", "cols.xml", @"C:\f\x" })
            {
                Harness.Field<ComboBox>(list, "cbSaveFileName").Text = typed;
                save.Invoke(list, new object[] { null, EventArgs.Empty });
            }
            string folder = ADMGlobal.ModelFilterDirecory;
            // Relative names go under ModelFilterDirecory, which therefore ends with a separator,
            // and a bare name gets ".xml" appended. The absolute path passes through unchanged,
            // with no extension added.
            Assert.Equal(new[] { folder + "standart.xml", folder + "beams.xml", folder + "cols.xml", @"C:\f\x" }, files);
        }

        [Fact]
        public void AFilterFileThatCannotBeReadKeepsTheFilterAndOnlyABrokenOneSaysSo()
        {
            string dir = Harness.NewModel();
            var filter = new GridFilter();
            // Before loading, the filter holds one entry under the key "A=[A1]".
            filter.AddDrawingFilter("[A1]", "A");
            File.WriteAllText(Path.Combine(dir, "broken.xml"), "<Properties><FilterParams Mark=\"[B1]\"/></Properties>");
            // A missing file shows no message box.
            Assert.Empty(Harness.Modal(() => filter.LoadFromFile(Path.Combine(dir, "missing.xml"))));
            // A file whose content the loader cannot accept shows exactly one message box.
            Assert.Equal(new[] { "Не удалось загрузить настройки фильтра" }, Harness.Modal(() => filter.LoadFromFile(Path.Combine(dir, "broken.xml"))));
            // After both failures only the earlier entry remains; the [B1] from the broken file is
            // not added.
            Assert.Equal(new[] { "A=[A1]" }, filter.Params.Keys);
        }
    }
}
