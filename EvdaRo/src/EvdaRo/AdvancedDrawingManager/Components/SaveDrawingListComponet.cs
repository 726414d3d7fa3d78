/*
 * Resolves the user's choice of filter list file to a full path and raises OnLoadDarawinList or
 * OnSaveDrawngList with it. InitData fills both combo boxes from ADMGlobal.ModelFilterDirecory,
 * with the standard file first. The "..." buttons only put a browsed file into a combo box, while
 * the Load and Save buttons resolve the text and raise the events. The resolved paths stay
 * readable through LoadFileName and SaveFileName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using System.IO;
using EvdaRo.AdvancedDrawingManager.Utilities;

namespace EvdaRo.AdvancedDrawingManager.Components
{
    public partial class SaveDrawingListComponet : UserControl
    {
        public SaveDrawingListComponet()
        {
            InitializeComponent();
        }

       /// <summary>
       /// Empty until the first Load or Save click that raises its event; each such click
       /// overwrites it.
       /// </summary>
       private string _LoadFileName = "";
       private string _SaveFileName = "";

       public string LoadFileName { get { return _LoadFileName; } }
       public string SaveFileName { get { return _SaveFileName; } }
        

        public event DrawingListActionEventHandler OnSaveDrawngList;
        public event DrawingListActionEventHandler OnLoadDarawinList;

        /// <summary>
        /// Returns the full path of every file directly in the filter directory, with no extension
        /// filter; Directory.GetFiles throws if the directory is missing, which InitData prevents
        /// by creating it first.
        /// </summary>
        public List<string> GetFiles()
        {
            return (from s in Directory.GetFiles(ADMGlobal.ModelFilterDirecory)
                    select s).ToList();
        }

        /// <summary>
        /// Creates the directory before calling GetFiles so that call cannot fail on a missing
        /// folder. It then rebuilds both lists from scratch, so calling it again drops names added
        /// by earlier clicks.
        /// </summary>
        public void InitData()
        {
            if (!Directory.Exists(ADMGlobal.ModelFilterDirecory))
                Directory.CreateDirectory(ADMGlobal.ModelFilterDirecory);

            cbLoadFileName.Items.Clear();
            cbSaveFileName.Items.Clear();
            List<string> files = GetFiles();

            cbLoadFileName.Items.Add(new DrawingFilterFileInfo(ADMGlobal.FilterStandartFileName));
            cbSaveFileName.Items.Add(new DrawingFilterFileInfo(ADMGlobal.FilterStandartFileName));

            if (files != null)
            {
                foreach (string s in files)
                {
                    // The standard entry is already the first item, so a path equal to it is not
                    // added a second time.
                    if (s != ADMGlobal.FilterStandartFileName)
                    {
                        cbLoadFileName.Items.Add(new DrawingFilterFileInfo(s));
                        cbSaveFileName.Items.Add(new DrawingFilterFileInfo(s));
                    }
                }
            }
            cbLoadFileName.SelectedIndex = 0;
            cbSaveFileName.SelectedIndex = 0;


        }

        private void bLoad_Click(object sender, EventArgs e)
        {

            // With empty text or no subscriber, nothing is resolved and no event is raised.
            if ((cbLoadFileName.Text != "") && (OnLoadDarawinList != null))
            {
                // A listed item supplies its stored path. Typed text leaves SelectedIndex at -1 (Mono
                // keeps the index, so the text must still be the item's).
                if ((cbLoadFileName.SelectedIndex >= 0) && (cbLoadFileName.Text == cbLoadFileName.SelectedItem.ToString()))
                    _LoadFileName = ((DrawingFilterFileInfo)cbLoadFileName.SelectedItem).Path;
                else
                {
                    string lfn = cbLoadFileName.Text;
                    // Text containing a backslash is taken as a ready path and used unchanged,
                    // with no extension added and no list entry created.
                    if (lfn.IndexOf("\\") >= 0)
                        _LoadFileName = cbLoadFileName.Text;
                    else
                    {
                        // Appends ".xml" unless the text already ends with it, and Math.Max keeps
                        // the start index at zero for names shorter than four characters. For
                        // example, "plan" becomes "plan.xml", while "plan.xml" (matched at index
                        // 4) stays as is. The test is case-sensitive.
                        if (lfn.IndexOf(".xml", Math.Max(lfn.Length - 4, 0)) < 0) lfn += ".xml";
                        // The name is appended directly to the directory string, with no separator
                        // inserted.
                        lfn = String.Format("{0}{1}", ADMGlobal.ModelFilterDirecory, lfn);
                        // Adding the new entry and selecting it keeps the list in step with the
                        // path just used.
                        cbLoadFileName.SelectedIndex = cbLoadFileName.Items.Add(new DrawingFilterFileInfo(lfn));
                        _LoadFileName = lfn;
                    }
                }
                OnLoadDarawinList(this, _LoadFileName);
            }
            
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            if ((cbSaveFileName.Text != "") && (OnSaveDrawngList != null))
            {
                // Resolves the save name the same way bLoad_Click resolves the load name.
                if ((cbSaveFileName.SelectedIndex >= 0) && (cbSaveFileName.Text == cbSaveFileName.SelectedItem.ToString()))
                    _SaveFileName = ((DrawingFilterFileInfo)cbSaveFileName.SelectedItem).Path;
                else
                {
                    string sfn = cbSaveFileName.Text;
                    if (sfn.IndexOf("\\") >= 0)
                        _SaveFileName = cbSaveFileName.Text;
                    else
                    {
                        if (sfn.IndexOf(".xml", Math.Max(sfn.Length - 4, 0)) < 0) sfn += ".xml";
                        sfn = String.Format("{0}{1}", ADMGlobal.ModelFilterDirecory, sfn);
                        cbSaveFileName.SelectedIndex = cbSaveFileName.Items.Add(new DrawingFilterFileInfo(sfn));
                        _SaveFileName = sfn;
                    }
                }
                OnSaveDrawngList(this, _SaveFileName);
            }
        }

        private void bPathLoad_Click(object sender, EventArgs e)
        {
            // The load dialog accepts only existing files, and cancelling it leaves the combo box
            // unchanged.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.CheckFileExists = true;
            ofd.AddExtension = true;
            ofd.InitialDirectory = ADMGlobal.ModelFilterDirecory;
            ofd.Filter = "XML файлы (*.xml)|*.xml";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                cbLoadFileName.SelectedIndex = cbLoadFileName.Items.Add(new DrawingFilterFileInfo(ofd.FileName));
            }
            ofd.Dispose();
        }

        private void bPathSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = ADMGlobal.ModelFilterDirecory;
            sfd.Filter = "XML файлы (*.xml)|*.xml";
            sfd.DefaultExt = "xml";
            // Like bPathLoad, this only fills the combo box; bSave raises the save event.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                cbSaveFileName.SelectedIndex = cbSaveFileName.Items.Add(new DrawingFilterFileInfo(sfd.FileName));
            }
            sfd.Dispose();
        }
    }
}
