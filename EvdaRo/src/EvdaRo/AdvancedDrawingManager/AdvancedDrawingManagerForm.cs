/*
 * Hosts the drawing list and the assembly tree side by side and routes events between them through
 * the shared filter in ADMGlobal. Selecting drawings in the list passes only the assembly drawings
 * to the tree. Choosing nodes in the tree, or loading a saved list, rebuilds the global filter and
 * reapplies it to the list. Closing the form saves column and color settings, clears the shared
 * state and marks the manager as not running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Model;
using Tekla.Structures.Drawing;
using EvdaRo.AdvancedDrawingManager.Components;
using EvdaRo.AdvancedDrawingManager.Utilities;

namespace EvdaRo.AdvancedDrawingManager
{
    public partial class AdvancedDrawingManagerForm : Form
    {
        private bool _StopSetupFilter = false;
        private ApplyInfoDelegate _ApplyInfo = null;
        private List<DrawingInfo> _LDrawings = new List<DrawingInfo>();


        public AdvancedDrawingManagerForm()
        {
            InitializeComponent();
            // Both controls are initialized only after InitializeComponent has created them.
            dc.InitData();
            compSaveDrawingList.InitData();
        }

        public bool StopSetupFilter
        {
            get { return _StopSetupFilter; }
            set { _StopSetupFilter = value; }
        }

        public ApplyInfoDelegate ApplyInfo
        {
            get { return _ApplyInfo; }
            set { _ApplyInfo = value; }
        }

        private void bRenum_Click(object sender, EventArgs e)
        {
            // The numeric control allows whole values from 1 to 1000 only, so the cast to int
            // keeps the full value.
            dc.Renum((int)nStartValue.Value, cbCopyNumberInAssembly.Checked);
        }

        private void AdvancedDrawingManagerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The settings are saved before ADMGlobal.Clear runs on the shared state.
            ADMGlobal.SaveDrawingColumnsInfo();
            ADMGlobal.SaveColorsInfo();
            ADMGlobal.Clear();
            ADMGlobal.IsRunning = false;
        }

        private void compSaveDrawingList_OnLoadDarawinList(object sender, string filename)
        {
            // Loading replaces the global filter, and SetupFilter then applies it to the list.
            ADMGlobal.GFltr.LoadFromFile(filename);
            dc.SetupFilter();
        }

        private void compSaveDrawingList_OnSaveDrawngList(object sender, string filename)
        {
            ADMGlobal.GFltr.SaveToFile(filename);
        }

        private void dc_OnSelectedDrawingsChanged(object sender, SelectedDrawingsChangedArgs e)
        {
            if (e.Drawings.Count > 0)
            {
                // Only assembly drawings are passed on because the tree builds its nodes from each
                // drawing's AssemblyId. An empty selection passes null, which clears and hides the
                // tree.
                List<DrawingInfo> ld = e.Drawings.Where(dr => dr.DrawingType == DrawingTypeEnum.dtAssemblyDrawing).ToList();
                ac.Drawings = ld;
            }
            else
                ac.Drawings = null;
        }

        private void ac_OnSelectDrawing(object sender, SelectDrawingsArgs e)
        {
            // The filter is cleared first so the list shows only the drawings keyed by the chosen
            // nodes, not those added to an earlier filter.
            ADMGlobal.GFltr.ClearFilter();
            foreach (DrawingKeys dk in e.Keys)
            {
                ADMGlobal.GFltr.AddDrawingFilter(dk.Mark, dk.DrawingType);
            }
            dc.SetupFilter();
        }

        private void ac_OnOpenDrawing(object sender, OpenDrawingArgs e)
        {
            ADMGlobal.OpenDrawing(DrawingInfo.GetDrawingKey(e.Mark, e.DrawingType));
        }
    }

}
