/*
 * Draws the combo box's items itself, so that CboItem entries show an optional picture with their
 * text beside it, while any other object is drawn as plain text. The constructor turns on
 * fixed-height owner drawing, which makes the control call OnDrawItem for each visible row.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WeldApp.Controls
{
    /// <summary>
    /// An item of ComboBoxEx: its text, drawn after the picture if there is one.
    /// </summary>
    class CboItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
    }

    class ComboBoxEx : System.Windows.Forms.ComboBox
    {
        public ComboBoxEx() : base()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Index is -1 when there is no item for the row, such as the edit area with nothing
            // selected, and those calls are left to the base class.
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                base.OnDrawItem(e);
                return;
            }
            // Items that are not CboItem get the background and their text, as without owner drawing.
            var item = Items[e.Index] as CboItem;
            if (item == null)
            {
                e.DrawBackground();
                e.Graphics.DrawString(GetItemText(Items[e.Index]), e.Font, Brushes.Black, e.Bounds);
                base.OnDrawItem(e);
                return;
            }

            Graphics g = e.Graphics;
            e.DrawBackground();
            if (item.Image != null)
            {
                // The picture keeps its own width but is stretched to the row height. With a
                // 16-pixel-wide image, the text box starts at x 21 and is Bounds.Width minus 21
                // wide.
                g.DrawImage(item.Image, e.Bounds.X, e.Bounds.Y, item.Image.Width, e.Bounds.Height);
                g.DrawString(item.Text, e.Font, Brushes.Black,
                    new RectangleF(item.Image.Width + 5, e.Bounds.Y, e.Bounds.Width - item.Image.Width - 5, e.Bounds.Height));
            }
            else
            {
                g.DrawString(item.Text, e.Font, Brushes.Black,
                    new RectangleF(5, e.Bounds.Y, e.Bounds.Width - 5, e.Bounds.Height));
            }
            // Calling the base last raises DrawItem, so handlers attached to the control can still
            // draw over the row.
            base.OnDrawItem(e);
        }
    }
}
