/*
 * Shows the drawings table in a grid and lets the user edit, filter, sort, color, open, print and
 * refresh drawings from it. The grid and the navigator bar share one BindingSource over
 * ADMGlobal.DrawingsTable, set up by InitData, which has to run before any filter or sort code
 * touches that source. The toolbar buttons and the context menu items call the same handlers. The
 * view filter is rebuilt from the type combo plus ADMGlobal.GFltr, and the filter is dropped
 * around saving and rolling back. Cell colors live in ADMGlobal.Colors and are applied as cells
 * are painted. Selection, open, print and refresh turn rows into keys built from Mark and
 * DrawingType and pass them to ADMGlobal or to OnSelectedDrawingsChanged listeners.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EvdaRo.AdvancedDrawingManager.Utilities;
using Tekla.Structures.Model;


namespace EvdaRo.AdvancedDrawingManager.Components
{
    public partial class DrawingsControl : UserControl
    {

        /// <summary>
        /// Null until InitData runs. Because the grid and the navigator share this source, a filter
        /// or sort set on it changes both of them at once.
        /// </summary>
        private BindingSource dbs = null;

        /// <summary>
        /// Compares Mark values in dgw_SortCompare.
        /// </summary>
        private AdvSort _AdvSort = new AdvSort();
        /// <summary>
        /// While true, SetupFilter changes neither GFltr's drawing type nor the view filter.
        /// </summary>
        private bool _StopSetupFilter = false;

        public DrawingsControl()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Raised from dgw_SelectionChanged with the DrawingInfo objects found for the selected
        /// rows.
        /// </summary>
        public event SelectedDrawingsChangedEventHandler OnSelectedDrawingsChanged;

        #region Main functions

        /// <summary>
        /// The order matters: the source is built over the table before it is assigned to the grid
        /// and the navigator. Columns are set up last, so that SetupGridColumn works on the bound
        /// columns.
        /// </summary>
        public void InitData()
        {

            dbs = new BindingSource();
            dbs.DataSource = ADMGlobal.DrawingsTable;

            dgw.DataSource = dbs; ;
            // The navigator's position and "of {0}" count follow the same source as the grid.
            bn.BindingSource = dbs;

            ADMGlobal.SetupGridColumn(dgw);
        }

        /// <summary>
        /// Изменить номер в выделленных строках
        /// </summary>
        /// <param name="startnum"></param>
        public void Renum(int startnum, bool copyinassembly)
        {
            // When no whole rows are selected, nothing is numbered.
            if (dgw.SelectedRows.Count > 0)
            {
                // The counter is moved to the top of the range and then counts down. For example,
                // startnum 10 with 3 selected rows becomes 12, so SelectedRows[0] gets 12, [1]
                // gets 11 and [2] gets 10.
                startnum = startnum + dgw.SelectedRows.Count - 1;

                for (int i = 0; i < dgw.SelectedRows.Count; i++)
                {

                    (dgw.SelectedRows[i].DataBoundItem as DataRowView).Row["NewNumber"] = startnum;
                    (dgw.SelectedRows[i].DataBoundItem as DataRowView).Row["CopyNumberInAssembly"] = copyinassembly;
                    startnum--;
                }
            }
        }
        #endregion

        #region Form functions

        private void dgw_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Rows whose data row is Modified are drawn bold, which marks unsaved edits until save
            // or reject resets the row state. A font is made only when the row's weight changes.
            Font font = dgw.Rows[e.RowIndex].DefaultCellStyle.Font;
            // The cast relies on every grid row having a bound DataRowView. The grid cannot add
            // rows, so it has no placeholder row without a data item.
            if ((dgw.Rows[e.RowIndex].DataBoundItem as DataRowView).Row.RowState == DataRowState.Modified)
            {
                if (font == null || !font.Bold) dgw.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(dgw.Font, FontStyle.Bold);
            }
            else if (font == null || font.Bold) dgw.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(dgw.Font, FontStyle.Regular);


        }

        /// <summary>
        /// The view filter is dropped before ADMGlobal.Apply and rebuilt afterwards from the type
        /// combo and GFltr, so the rows shown are chosen from the data as it stands after Apply.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {

            ClearFilter();
            ADMGlobal.Apply();
            SetupFilter();
        }

        /// <summary>
        /// Follows the same pattern as save: the filter is removed, changes are rejected through
        /// ADMGlobal, and then the filter is built again.
        /// </summary>
        private void tsbRollback_Click(object sender, EventArgs e)
        {
            ClearFilter();
            ADMGlobal.RejectChanges();
            SetupFilter();
        }


        private void dgw_DataSourceChanged(object sender, EventArgs e)
        {
            // Repaints the grid after rebinding, so RowPrePaint and CellPainting apply the bold
            // and colors to the new rows.
            dgw.Refresh();
        }

        /// <summary>
        /// Mono builds the bound columns anew when the grid's handle is created, dropping the
        /// titles, visibility and sort mode InitData gave them, so they are set after every binding.
        /// </summary>
        private void dgw_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            ADMGlobal.SetupGridColumn(dgw);
        }

        private void ColumnsProperties_Click(object sender, EventArgs e)
        {
            // Column settings are applied again only when the dialog returns OK; the form is
            // disposed either way.
            ColumnsSettingscs form = new ColumnsSettingscs();
            if (form.ShowDialog() == DialogResult.OK) ADMGlobal.SetupGridColumn(dgw);
            form.Dispose();
        }

        private void dgw_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only shows a message and leaves the event arguments as they came. MultiEdit_Click
            // also calls this directly for values a column rejects.
            MessageBox.Show("Введено некорректное значение", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

        #region Drawing manager functions

        #region Multiple editing

        /// <summary>
        /// The same value goes into every selected cell, whatever its column. Values the column
        /// cannot hold go through the grid's DataError handler: .NET's grid routes them there
        /// itself, Mono's lets the column's exception out, so it is handed on here.
        /// </summary>
        private void MultiEdit_Click(object sender, EventArgs e)
        {
            // With no selected cells, no dialog is shown.
            if (dgw.SelectedCells.Count > 0)
            {
                SetupValueForm form = new SetupValueForm();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The try sits inside the loop, so a rejected cell does not stop the rest.
                    // With 5 selected cells of which 2 reject the value, 3 are set and 2 messages
                    // appear.
                    for (int i = 0; i < dgw.SelectedCells.Count; i++)
                        try { dgw.SelectedCells[i].Value = form.Value; }
                        catch (ArgumentException ex) { dgw_DataError(dgw, new DataGridViewDataErrorEventArgs(ex, dgw.SelectedCells[i].ColumnIndex, dgw.SelectedCells[i].RowIndex, DataGridViewDataErrorContexts.Commit)); }
                }
                form.Dispose();
            }

        }

        #endregion

        #region Filter

        public void SetupFilter()
        {
            if (!_StopSetupFilter)
            {
                // Combo index 1 to 4 map to types W, A, M and G. Index 0 ("Все") and -1 (nothing
                // selected) both clear the type.
                switch (cbTypeFilter.SelectedIndex)
                {
                    case 1:
                        ADMGlobal.GFltr.SelectedDrawingType = "W";
                        break;
                    case 2:
                        ADMGlobal.GFltr.SelectedDrawingType = "A";
                        break;
                    case 3:
                        ADMGlobal.GFltr.SelectedDrawingType = "M";
                        break;
                    case 4:
                        ADMGlobal.GFltr.SelectedDrawingType = "G";
                        break;
                    default:
                        ADMGlobal.GFltr.SelectedDrawingType = "";
                        break;
                }

                // GFltr combines the type with any drawing filter added by FilterAdd_Click.
                string filter = ADMGlobal.GFltr.GetFilterString();

                // An empty result removes the filter rather than setting an empty expression.
                if (filter != "") dbs.Filter = filter;
                else dbs.RemoveFilter();
            }

        }
        /// <summary>
        /// Only the view filter is removed; GFltr keeps its settings, so the next SetupFilter call
        /// restores the same filter.
        /// </summary>
        public void ClearFilter()
        {
            dbs.RemoveFilter();
        }


        /// <summary>
        /// Changing the type refilters the view straight away.
        /// </summary>
        private void cbTypeFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupFilter();
        }

        #endregion

        #region Color

        private void SetupColor_Click(object sender, EventArgs e)
        {
            if (dgw.SelectedCells.Count > 0)
            {
                ColorDialog colorDialog = new ColorDialog();
                // Keeps the dialog to its basic palette, with no custom-color section.
                colorDialog.AllowFullOpen = false;
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    for (int i = 0; i < dgw.SelectedCells.Count; i++)
                    {
                        string type = (dgw.SelectedCells[i].OwningRow.DataBoundItem as DataRowView).Row["DrawingType"].ToString();
                        string mark = (dgw.SelectedCells[i].OwningRow.DataBoundItem as DataRowView).Row["Mark"].ToString();
                        // The key is built from the drawing's type, its mark and the column name,
                        // not from the grid row index. A color therefore stays with the same
                        // drawing and column after sorting or filtering.
                        string fieldname = dgw.SelectedCells[i].OwningColumn.Name;

                        string colorInfoStr = ColorsInfo.GetColorInfoStr(type, mark, fieldname);
                        ColorsInfo cInfo;

                        // An existing entry is updated in place; otherwise a new entry is added
                        // under the same key.
                        if (ADMGlobal.Colors.TryGetValue(colorInfoStr, out cInfo))
                        {
                            cInfo.CellColor = colorDialog.Color;
                        }
                        else
                        {
                            ADMGlobal.Colors.Add(colorInfoStr,
                                new ColorsInfo(type, mark, fieldname, colorDialog.Color));
                        }

                    }
                }
                colorDialog.Dispose();
            }
        }


        private void dgw_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells have index -1 and are skipped, since they have no bound row.
            if ((e.ColumnIndex >= 0) & (e.RowIndex >= 0))
            {
                string fieldname = dgw.Columns[e.ColumnIndex].Name;
                string type = (dgw.Rows[e.RowIndex].DataBoundItem as DataRowView).Row["DrawingType"].ToString();
                string mark = (dgw.Rows[e.RowIndex].DataBoundItem as DataRowView).Row["Mark"].ToString();

                string colorInfoStr = ColorsInfo.GetColorInfoStr(type, mark, fieldname);
                ColorsInfo cInfo;

                // Cells without an entry are painted white, so removing an entry returns the cell
                // to white at its next paint.
                if (ADMGlobal.Colors.TryGetValue(colorInfoStr, out cInfo))
                {
                    e.CellStyle.BackColor = cInfo.CellColor;
                }
                else e.CellStyle.BackColor = Color.White;




            }
            
        }

        #endregion

        #region Sorting

        private void dgw_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Only the Mark column uses _AdvSort. Other columns compare their text with
            // String.Compare, so "10" sorts before "9".
            if (e.Column.Name == "Mark")
            {
                
                e.SortResult = _AdvSort.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
            } else
            {
                e.SortResult = String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
            }
        }
        private void dgw_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double-click on the row-header column reports index -1, and nothing happens.
            if (e.ColumnIndex < 0) return;

            // Removes the glyph from every other column, so only the clicked column shows a sort
            // direction.
            for (int i = 0; i < dgw.Columns.Count; i++)
            {
                if (i == e.ColumnIndex)
                {
                }
                else dgw.Columns[i].HeaderCell.SortGlyphDirection = SortOrder.None;
            }

            DataGridViewColumn column = dgw.Columns[e.ColumnIndex];

            // Only columns with Programmatic sort mode react.
            if (column.SortMode != DataGridViewColumnSortMode.Programmatic) return;
            // Marks sort by their place in the mark ordering, kept in the service column MarkOrder.
            string field = (column.Name == "Mark") ? "MarkOrder" : column.Name;

            // The glyph is set to the opposite of the sort just applied and serves as the next
            // direction. The first double-click (None) sorts ASC and shows Descending; the second
            // sorts DESC and shows Ascending; the third sorts ASC again.
            switch (column.HeaderCell.SortGlyphDirection)
            {
                case SortOrder.None:
                case SortOrder.Ascending:
                {
                    dbs.Sort = field + " ASC";
                    column.HeaderCell.SortGlyphDirection = SortOrder.Descending;

                    break;
                }
                case SortOrder.Descending:
                {
                    dbs.Sort = field + " DESC";
                    column.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    break;
                }
            }

        }

        #endregion

        #region Clear color

        private void ClearColorSelCell_Click(object sender, EventArgs e)
        {
            if (dgw.SelectedCells.Count > 0)
            {
                for (int i = 0; i < dgw.SelectedCells.Count; i++)
                {
                    string type = (dgw.SelectedCells[i].OwningRow.DataBoundItem as DataRowView).Row["DrawingType"].ToString();
                    string mark = (dgw.SelectedCells[i].OwningRow.DataBoundItem as DataRowView).Row["Mark"].ToString();
                    string fieldname = dgw.SelectedCells[i].OwningColumn.Name;

                    string colorInfoStr = ColorsInfo.GetColorInfoStr(type, mark, fieldname);
                    ColorsInfo cInfo;

                    // Only cells that have a color entry are affected; the others are skipped.
                    if (ADMGlobal.Colors.TryGetValue(colorInfoStr, out cInfo))
                    {
                        ADMGlobal.Colors.Remove(colorInfoStr);
                    }
                }
            }
        }

        private void ClearColorAllCells_Click(object sender, EventArgs e)
        {
            // Refresh repaints the grid, so CellPainting turns every cell white.
            ADMGlobal.Colors.Clear();
            dgw.Refresh();
        }
        #endregion

        #endregion

        private void FilterAdd_Click(object sender, EventArgs e)
        {
            // GFltr is cleared first, so the selected rows replace any earlier drawing filter
            // instead of adding to it. With no selected rows, the result matches
            // FilterDelete_Click.
            ADMGlobal.GFltr.ClearFilter();
            if (dgw.SelectedRows.Count > 0)
            {
                for (int i = 0; i < dgw.SelectedRows.Count; i++)
                {
                    string type = (dgw.SelectedRows[i].DataBoundItem as DataRowView).Row["DrawingType"].ToString();
                    string mark = (dgw.SelectedRows[i].DataBoundItem as DataRowView).Row["Mark"].ToString();
                    ADMGlobal.GFltr.AddDrawingFilter(mark, type);
                }
            }
            // Applies the drawing filter together with the type chosen in the combo.
            SetupFilter();
        }

        private void FilterDelete_Click(object sender, EventArgs e)
        {
            ADMGlobal.GFltr.ClearFilter();
            SetupFilter();
        }
        private void dgw_SelectionChanged(object sender, EventArgs e)
        {
            List<DrawingInfo> dinfo = new List<DrawingInfo>();
            for (int i = 0; i < dgw.SelectedRows.Count; i++)
            {
                // Mono raises this while the grid still holds rows a new filter has removed (they
                // have no bound item) and while it is disposed after closing has cleared the list.
                if ((dgw.SelectedRows[i].DataBoundItem == null) || (ADMGlobal.Drawings == null)) continue;
                string type = (dgw.SelectedRows[i].DataBoundItem as DataRowView).Row["DrawingType"].ToString();
                string mark = (dgw.SelectedRows[i].DataBoundItem as DataRowView).Row["Mark"].ToString();
                string key = DrawingInfo.GetDrawingKey(mark, type);
                DrawingInfo drw = null;
                // Rows whose key is not in ADMGlobal.Drawings are left out, so the list can be
                // shorter than the selection.
                if (ADMGlobal.Drawings.TryGetValue(key, out drw))
                {
                    dinfo.Add(drw);
                }
            }
            // Raised even when the list is empty, so listeners also see the selection being
            // cleared.
            if (OnSelectedDrawingsChanged != null)
                OnSelectedDrawingsChanged(this, new SelectedDrawingsChangedArgs(dinfo));

        }

        private void dgw_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Opens the drawing of the first selected cell, which is not necessarily the cell that
            // was double-clicked.
            OpenDrawing();
        }

        private void OpenDrawing_Click(object sender, EventArgs e)
        {
            OpenDrawing();
        }

        /// <summary>
        /// Uses only SelectedCells[0], so at most one drawing is opened, whatever the size of the
        /// selection.
        /// </summary>
        public void OpenDrawing()
        {
            if (dgw.SelectedCells.Count > 0)
            {
                string type = (dgw.SelectedCells[0].OwningRow.DataBoundItem as DataRowView).Row["DrawingType"].ToString();
                string mark = (dgw.SelectedCells[0].OwningRow.DataBoundItem as DataRowView).Row["Mark"].ToString();

                ADMGlobal.OpenDrawing(DrawingInfo.GetDrawingKey(mark, type));
            }            
        }

        private void PrintDrawing_Click(object sender, EventArgs e)
        {
            PrintDrawing();
        }
        /// <summary>
        /// Like OpenDrawing, it takes only the row of the first selected cell.
        /// </summary>
        public void PrintDrawing()
        {
            if (dgw.SelectedCells.Count > 0)
            {
                string type = (dgw.SelectedCells[0].OwningRow.DataBoundItem as DataRowView).Row["DrawingType"].ToString();
                string mark = (dgw.SelectedCells[0].OwningRow.DataBoundItem as DataRowView).Row["Mark"].ToString();

                ADMGlobal.PrintDrawing(DrawingInfo.GetDrawingKey(mark, type));
            }

        }

        private void RefreshDrawings_Click(object sender, EventArgs e)
        {
            RefreshDrawings();
        }

        /// <summary>
        /// Whole selected rows take precedence. Without them, the row of the first selected cell is
        /// used. With nothing selected, an empty key list is passed on.
        /// </summary>
        public void RefreshDrawings()
        {
            List<string> drwkeys = new List<string>();
            if(dgw.SelectedRows.Count > 0)
            {
                for(int i = 0; i < dgw.SelectedRows.Count; i++)
                {
                    string type = (dgw.SelectedRows[i].DataBoundItem as DataRowView).Row["DrawingType"].ToString();
                    string mark = (dgw.SelectedRows[i].DataBoundItem as DataRowView).Row["Mark"].ToString();
                    drwkeys.Add(DrawingInfo.GetDrawingKey(mark, type));
                }
            }
            else if (dgw.SelectedCells.Count > 0)
            {

                string type = (dgw.SelectedCells[0].OwningRow.DataBoundItem as DataRowView).Row["DrawingType"].ToString();
                string mark = (dgw.SelectedCells[0].OwningRow.DataBoundItem as DataRowView).Row["Mark"].ToString();
                drwkeys.Add(DrawingInfo.GetDrawingKey(mark, type));
            }

            // Keys have the same form as those used for ADMGlobal.Drawings, built from mark and
            // type.
            ADMGlobal.RefreshDrawings(drwkeys);
        }
    }
}
