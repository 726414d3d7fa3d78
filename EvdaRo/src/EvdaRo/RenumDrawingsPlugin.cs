/*
 * Loads every drawing of the open Tekla Structures model into a RenumDrawingComponent and installs
 * the callback that writes the chosen numbers back. Setup enumerates the drawings with a 1-based
 * position id, a type letter and the current number from GetNumber. The callback enumerates them
 * again and matches rows by that same id. UseFieldType selects the field for both reading and
 * writing: 1 Name, 2 Title1, 3 Title2, 4 Title3, otherwise the user property named by NumberField.
 */
using System;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using System.Windows.Forms;
using EvdaRo.RenumDrawings;

namespace EvdaRo
{
    /// <summary>
    /// Creates a plugin with null data and forwards Setup to it.
    /// </summary>
    public class RenumDrawingsPluginSetup
    {
        private RenumDrawingsPlugin RDP = null;
        public RenumDrawingsPluginSetup()
        {
            RDP = new RenumDrawingsPlugin(null);
        }
        public bool Setup(RenumDrawings.RenumDrawingComponent RDC)
        {
            return RDP.Setup(RDC);
        }
    }

    #region PluginData
    public class PluginData
    {
    }
    #endregion

    public class RenumDrawingsPlugin
    {
        #region Members

        private PluginData data;
        private PluginData Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }

        /// <summary>
        /// Shared between Setup and the ApplyInfo delegate. _DE is reassigned on each pass.
        /// </summary>
        private Tekla.Structures.Model.Model _TSModel = null;
        private Tekla.Structures.Drawing.DrawingHandler _DH = null;
        private Tekla.Structures.Drawing.DrawingEnumerator _DE = null;

        #endregion

        #region Конструктор
        public RenumDrawingsPlugin(PluginData data)
        {
            Data = data;
        }
        #endregion

        public bool Setup(RenumDrawingComponent RDC)
        {
            // Only one load is allowed until the form's close handler resets the static flag.
            if (RenumDrawingComponent.IsLoaded) return false;
            RenumDrawingComponent.IsLoaded = true;

            _TSModel = new Tekla.Structures.Model.Model();
            _DH = new Tekla.Structures.Drawing.DrawingHandler();
            try
            {
                string type;
                int number, id;

                this._DE = this._DH.GetDrawings();
                // Keeps SetupFilter idle while the rows are added. SetupControls then calls
                // RestoreFilter, which clears the flag and applies the saved filter.
                RDC.StopSetupFilter = true;
                RDC.ClearFilter();
                number = 0;
                id = 0;
                while (this._DE.MoveNext())
                {
                    id++;
                    // The letters match the filter strings in SetupFilter. Anything that is not an
                    // assembly, GA or multi drawing is counted as W.
                    type = "W";
                    if (_DE.Current is AssemblyDrawing)
                        type = "A";
                    else if (_DE.Current is GADrawing)
                        type = "G";
                    else if (_DE.Current is MultiDrawing)
                        type = "M";
                    // This value is -1 when the field cannot be read as a number.
                    number = GetNumber(_DE.Current);
                    RDC.AddDrawing(new DrawingInfo(id, _DE.Current.Name, _DE.Current.Title1, _DE.Current.Mark, number, type));
                }
                RDC.SetupControls();
                RDC.RestoreSortOrder();
                // The delegate captures id, number and RDC from this call and runs later, when
                // Apply is clicked, outside this try block.
                RDC.ApplyInfo = delegate(RenumDrawingComponent sender)
                {
                    // The filter is removed so that RDC.Drawings holds every row. Otherwise the
                    // search loop below would see only the rows that are currently visible.
                    RDC.SaveFilter();
                    RDC.StopSetupFilter = true;
                    RDC.ClearFilter();
                    this._DE = this._DH.GetDrawings();
                    DrawingInfo info = null;

                    // The id restarts at 0 so it counts the same way as in the load pass. A match
                    // therefore assumes GetDrawings yields the drawings in the same order.
                    id = 0;
                    while (this._DE.MoveNext())
                    {
                        id++;
                        number = GetNumber(_DE.Current);
                        // Linear search for the row whose ID equals the drawing's position.
                        for (int i = 0; i < RDC.Drawings.Count; i++)
                        {
                            info = (DrawingInfo)RDC.Drawings[i];
                            if (info.ID == id)
                            {
                                // A drawing is written only if its number still equals the one
                                // read at load. A drawing renumbered elsewhere in the meantime is
                                // left alone.
                                if (number == info.OldNumber)
                                {
                                    // Rows that were never given a new number keep their current
                                    // value.
                                    if (info.NewNumber != null)
                                    {
                                        ModelObjectEnumerator assemblies;
                                        // For assembly drawings with the copy flag, scans every
                                        // assembly in the model. Each assembly whose ID equals the
                                        // drawing's AssemblyIdentifier.ID gets DRAW_NUMBER set and
                                        // is saved.
                                        if (info.CopyNumberInAssembly == true)
                                        {
                                            if (_DE.Current is AssemblyDrawing)
                                            {
                                                assemblies = this._TSModel.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.ASSEMBLY);
                                                while (assemblies.MoveNext())
                                                {
                                                    if ((assemblies.Current as Assembly).Identifier.ID == (_DE.Current as AssemblyDrawing).AssemblyIdentifier.ID)
                                                    {
                                                        (assemblies.Current as Assembly).SetUserProperty("DRAW_NUMBER", info.NewNumber.ToString());
                                                        (assemblies.Current as Assembly).Modify();
                                                    }
                                                }
                                            }
                                        }
                                        // Uses the same field mapping as GetNumber, so the next
                                        // read sees the value written here.
                                        if (RDS.Default.UseFieldType == 1)
                                            this._DE.Current.Name = info.NewNumber.ToString();
                                        else if (RDS.Default.UseFieldType == 2)
                                            this._DE.Current.Title1 = info.NewNumber.ToString();
                                        else if (RDS.Default.UseFieldType == 3)
                                            this._DE.Current.Title2 = info.NewNumber.ToString();
                                        else if (RDS.Default.UseFieldType == 4)
                                            this._DE.Current.Title3 = info.NewNumber.ToString();
                                        else
                                        {
                                            // Tries to set the property as a string, then as an
                                            // int, then as a double. Each attempt runs only if the
                                            // previous SetUserProperty returned false.
                                            if (!(this._DE.Current as DatabaseObject).SetUserProperty(RDS.Default.NumberField, info.NewNumber.ToString()))
                                            {
                                                if (!(this._DE.Current as DatabaseObject).SetUserProperty(RDS.Default.NumberField, Convert.ToInt32(info.NewNumber)))
                                                    (this._DE.Current as DatabaseObject).SetUserProperty(RDS.Default.NumberField, Convert.ToDouble(info.NewNumber));
                                            }
                                        }

                                        (this._DE.Current as DatabaseObject).Modify();
                                    }
                                }
                                // Stops the search at the first row with this id, whether or not
                                // anything was written.
                                break;
                            }
                        }
                    }
                    // Re-enables filtering and reselects the saved combo index so the user's view
                    // returns.
                    RDC.StopSetupFilter = false;
                    RDC.RestoreFilter();
                };
                return true;
            }
            catch
            {
                MessageBox.Show("Для работы с нумератором чертежей\nнеобходимо открыть проект Tekla Structures");
                return false;
            }
        }

        /// <summary>
        /// Returns -1 when the property is missing or any conversion throws. For example, a Name of
        /// "A-12" makes Convert.ToInt32 throw, so -1 is returned. Double values are rounded by
        /// Convert.ToInt32, so 3.6 becomes 4.
        /// </summary>
        public int GetNumber(Tekla.Structures.Drawing.Drawing dr)
        {
            try
            {
                if (RDS.Default.UseFieldType == 1)
                    return Convert.ToInt32(dr.Name);
                else if (RDS.Default.UseFieldType == 2)
                    return Convert.ToInt32(dr.Title1);
                else if (RDS.Default.UseFieldType == 3)
                    return Convert.ToInt32(dr.Title2);
                else if (RDS.Default.UseFieldType == 4)
                    return Convert.ToInt32(dr.Title3);
                else
                {
                    string s = "";
                    int i = 0;
                    double d = 0;
                    // Reads the property as a string first, then as an int, then as a double.
                    if (dr.GetUserProperty(RDS.Default.NumberField, ref s))
                        return Convert.ToInt32(s);
                    else if (dr.GetUserProperty(RDS.Default.NumberField, ref i))
                        return i;
                    else if (dr.GetUserProperty(RDS.Default.NumberField, ref d))
                        return Convert.ToInt32(d);
                    else
                        return -1;

                }
            }
            catch
            {
                return -1;
            }
        }
    }
}
