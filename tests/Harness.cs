using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

// WinForms and the host stand-in's model folder are process-wide: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Test helpers: a fresh copy of the sample model as the host's model folder, and modal windows
    /// handled while the code under test waits for them.
    /// </summary>
    static class Harness
    {
        public static readonly string Root = FindRoot();

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "WeldTools.slnx")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        /// <summary>
        /// Copies stubs/SampleModel to a new temporary folder and points HOST_MODEL at it.
        /// </summary>
        public static string NewModel()
        {
            string dir = Path.Combine(Path.GetTempPath(), "model-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(Path.Combine(Root, "stubs", "SampleModel")))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            Environment.SetEnvironmentVariable("HOST_MODEL", dir);
            return dir;
        }

        /// <summary>
        /// Points HOST_MODEL at an empty folder: the host answers that no model is open.
        /// </summary>
        public static void NoModel()
        {
            string dir = Path.Combine(Path.GetTempPath(), "nomodel-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("HOST_MODEL", dir);
        }

        /// <summary>
        /// Runs the action; every modal window opened meanwhile goes to handle (by default it is
        /// closed). Returns the texts of the message boxes shown.
        /// </summary>
        public static List<string> Modal(Action action, Action<Form> handle = null)
        {
            var messages = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        messages.Add((string)text.GetValue(f));
                        f.Close();
                    }
                    else if (handle != null)
                        handle(f);
                    else
                        f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return messages;
        }

        /// <summary>
        /// A private field of a form or control, e.g. a designer's control.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Queues picks (x, y pairs) in the view (a view id, or a drawing id for its sheet).
        /// </summary>
        public static void Pick(string dir, int view, params double[] xy)
        {
            string file = Path.Combine(dir, "model.xml");
            var doc = XDocument.Load(file);
            for (int i = 0; i < xy.Length; i += 2)
                doc.Root.Element("picks").Add(new XElement("pick", new XAttribute("view", view),
                    new XAttribute("point", string.Format(CultureInfo.InvariantCulture, "{0} {1}", xy[i], xy[i + 1]))));
            doc.Save(file);
        }

        /// <summary>
        /// The objects of that name placed in the view (or on the sheet of a drawing id), in order.
        /// </summary>
        public static XElement[] Objects(string dir, string name, int view = 1101)
        {
            var doc = XDocument.Load(Path.Combine(dir, "model.xml"));
            return doc.Root.Descendants().First(e => (int?)e.Attribute("id") == view).Elements(name).ToArray();
        }

        public static double[] Pt(XElement e, string name = "point")
        {
            return e.Attribute(name).Value.Split(' ').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>
        /// Settings as at the very first start: the saved settings file is deleted and every value is
        /// back at its default, unsaved.
        /// </summary>
        public static void FirstStart(System.Configuration.ApplicationSettingsBase settings)
        {
            settings.Save();
            foreach (string f in Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories)
                .Where(f => File.ReadAllText(f).Contains("<" + settings.GetType().FullName + ">")))
                File.Delete(f);
            settings.Reload();
        }
    }
}
