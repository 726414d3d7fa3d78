/*
 * Dialog that lists every non-service column from ADMGlobal.Columns as a checkbox, shown by its
 * title and ticked by its current Visible flag; OK writes the ticks back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvdaRo.Properties;

namespace EvdaRo.AdvancedDrawingManager.Utilities
{
    public partial class ColumnsSettingscs : Form
    {
        public ColumnsSettingscs()
        {
            InitializeComponent();

            clb.Items.Clear();

            foreach (KeyValuePair<string, DrawingColumnsInfo> kvp in ADMGlobal.Columns)
            {
                if (!kvp.Value.IsServiceColumn)
                    clb.Items.Add(kvp.Value, kvp.Value.Visible);
            }
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            // Every column, service ones included, is hidden first, then only the ticked ones are
            // shown again; so after OK every service column is hidden.
            foreach (KeyValuePair<string, DrawingColumnsInfo> kvp in ADMGlobal.Columns)
                kvp.Value.Visible = false;

            for (int i = 0; i < clb.CheckedItems.Count; i++)
                ((DrawingColumnsInfo)clb.CheckedItems[i]).Visible = true;
                
        }


    }
}
