/*
 * Turns the two filter buttons into events: clicking "show all" raises OnShowAll and clicking
 * "selected" raises OnShowOnlySelect, each passing this control, and the subscribed handlers do
 * the actual filtering.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using EvdaRo.AdvancedDrawingManager.Utilities;

namespace EvdaRo.AdvancedDrawingManager.Components
{
    public partial class FilterDrawingComponent : UserControl
    {
        public FilterDrawingComponent()
        {
            InitializeComponent();
        }
        
        public event CommonEventHandler OnShowAll;
        public event CommonEventHandler OnShowOnlySelect;

        /// <summary>
        /// With no handler attached, a click does nothing.
        /// </summary>
        private void bShowAll_Click(object sender, EventArgs e)
        {
            if (OnShowAll != null)
                OnShowAll(this);

        }

        private void bShowOnlySelect_Click(object sender, EventArgs e)
        {
            if (OnShowOnlySelect != null)
                OnShowOnlySelect(this);
        }
    }
}
