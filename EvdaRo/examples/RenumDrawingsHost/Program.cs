using System;
using System.Windows.Forms;
using EvdaRo;
using EvdaRo.RenumDrawings;

namespace RenumDrawingsHost
{
    /// <summary>
    /// Does the host's part for the drawing renumbering plug-in and no more: creates its window, sets
    /// up its control on the open model (HOST_MODEL) and runs it.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            RenumberingDrawingsForms form = new RenumberingDrawingsForms();
            new RenumDrawingsPluginSetup().Setup(form.RDC);
            Application.Run(form);
        }
    }
}
