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
    /// <summary>
    /// Shared by the renumbering tests: settings as each test needs them, the window set up as the host (and the start
    /// example) does it, and the model file read back.
    /// </summary>
    public abstract class RenumberingTest : IDisposable
    {
        protected RenumberingTest()
        {
            RenumDrawingComponent.IsLoaded = false;
            Settings(0, 0, "list");
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            RenumDrawingComponent.IsLoaded = false;
        }

        protected static void Settings(int filter, int fieldType, string field)
        {
            RDS.Default.Filter = filter;
            RDS.Default.UseFieldType = fieldType;
            RDS.Default.NumberField = field;
        }

        protected static RenumberingDrawingsForms Open()
        {
            var form = new RenumberingDrawingsForms();
            Assert.True(new RenumDrawingsPluginSetup().Setup(form.RDC));
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected static T Control<T>(RenumberingDrawingsForms form, string name) { return Harness.Field<T>(form.RDC, name); }

        /// <summary>Name, type, title, mark and old number of each row the grid shows.</summary>
        protected static string[] Rows(RenumberingDrawingsForms form)
        {
            return Control<DataGridView>(form, "dgvDrawings").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Take(5).Select(c => c.FormattedValue))).ToArray();
        }

        protected static XElement Element(XElement root, int id) { return root.Descendants().First(e => (string)e.Attribute("id") == id.ToString()); }

        protected static string User(XElement root, int id, string name)
        {
            return Element(root, id).Elements("user").Where(u => (string)u.Attribute("name") == name).Select(u => (string)u.Attribute("value")).FirstOrDefault();
        }

        /// <summary>Changes the model file as another program would.</summary>
        protected static void Edit(string dir, Action<XElement> change)
        {
            string file = Path.Combine(dir, "model.xml");
            XDocument doc = XDocument.Load(file);
            change(doc.Root);
            doc.Save(file);
        }
    }
}
