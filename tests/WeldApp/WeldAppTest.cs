using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using EvdaRo.RenumDrawings;
using WeldApp;
using WeldApp.Controls;
using Xunit;
using Settings = WeldApp.Properties.Settings;

namespace Tests.WeldApp
{
    /// <summary>
    /// Shared by the WeldApp tests: settings back at their defaults, a fresh model copy, the main window started as
    /// Program.Main starts it, clicks on its controls, and every window closed (the settings saved) at the end.
    /// </summary>
    public abstract class WeldAppTest : IDisposable
    {
        protected readonly string Dir;
        protected MainForm Form;

        protected WeldAppTest()
        {
            Harness.FirstStart(Settings.Default);
            Dir = Harness.NewModel();
            Form = Start();
        }

        public void Dispose()
        {
            Harness.Modal(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    f.Close();
            });
            RenumDrawingComponent.IsLoaded = false;
        }

        protected static MainForm Start()
        {
            var form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected T C<T>(string name) { return Harness.Field<T>(Form, name); }

        /// <summary>
        /// Clicks the button as a user does; an x_Button takes no focus, so its click is raised directly. Returns the
        /// texts of the message boxes shown meanwhile.
        /// </summary>
        protected List<string> Click(string name)
        {
            var button = C<Button>(name);
            return Harness.Modal(() =>
            {
                if (button is x_Button)
                    Call(button, "OnClick", EventArgs.Empty);
                else
                    button.PerformClick();
            });
        }

        protected static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null,
                args.Select(a => a.GetType()).ToArray(), null).Invoke(owner, args);
        }

        /// <summary>
        /// Clicks the automatic marking's button and waits for backgroundWorker1 to finish; the values progressBar1
        /// showed go to bar. Returns the texts of the message boxes shown.
        /// </summary>
        protected List<string> RunInBackground(string name, List<int> bar = null)
        {
            var worker = C<BackgroundWorker>("backgroundWorker1");
            var progress = C<ProgressBar>("progressBar1");
            ProgressChangedEventHandler seen = (s, e) => { if (bar != null) bar.Add(progress.Value); };
            worker.ProgressChanged += seen;
            try
            {
                return Harness.Modal(() =>
                {
                    Call(C<Button>(name), "OnClick", EventArgs.Empty);
                    while (worker.IsBusy) Application.DoEvents();
                    Application.DoEvents();
                });
            }
            finally { worker.ProgressChanged -= seen; }
        }

        /// <summary>The symbols the button's click adds to view 1101.</summary>
        protected XElement[] Drawn(string button)
        {
            int before = Harness.Objects(Dir, "symbol").Length;
            Assert.Empty(Click(button));
            return Harness.Objects(Dir, "symbol").Skip(before).ToArray();
        }

        protected void Edit(Action<XElement> change)
        {
            string file = Path.Combine(Dir, "model.xml");
            XDocument doc = XDocument.Load(file);
            change(doc.Root);
            doc.Save(file);
        }

        protected int PicksLeft() { return XDocument.Load(Path.Combine(Dir, "model.xml")).Root.Element("picks").Elements().Count(); }

        protected string[] ViewContent(int view)
        {
            return XDocument.Load(Path.Combine(Dir, "model.xml")).Descendants("view").Single(v => (int)v.Attribute("id") == view)
                .Elements().Select(e => e.Name.LocalName).ToArray();
        }

        protected string[] Attrs(string name, string attr, int view = 1101)
        {
            return Harness.Objects(Dir, name, view).Select(e => e.Attribute(attr).Value).ToArray();
        }
    }
}
