using System.Windows.Forms;

namespace EvdaRo.AdvancedDrawingManager.TraceTools
{
    /// <summary>
    /// Окно со списком сообщений трассировки
    /// </summary>
    public class TraceWindow : Form
    {
        private ListBox lbMessages;

        public TraceWindow()
        {
            lbMessages = new ListBox();
            lbMessages.Dock = DockStyle.Fill;
            // Long trace lines can be scrolled sideways instead of being cut off.
            lbMessages.HorizontalScrollbar = true;
            Controls.Add(lbMessages);
            Text = "Trace";
            Width = 600;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
        }

        public void AddItem(string item)
        {
            // Items are only ever appended while the window exists.
            lbMessages.Items.Add(item);
        }
    }
}
