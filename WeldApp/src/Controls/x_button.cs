/*
 * A flat button that keeps an on/off state and, when Checkable is set, shows it with a 2-pixel
 * border for on and a 1-pixel border for off. A mouse click and the Checked setter both change the
 * state, and each then updates the border through the same Checkable test.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace WeldApp.Controls
{
    public class x_Button : Button
    {
        private bool fld_checked;
        private bool fld_checkable;

        [Browsable(true),
        Description("Кнопка нажата? - да/нет")]
        public bool Checked
        {
            get { return fld_checked; }
            set
            {
                fld_checked = value;
                OnCheckedChange();
            }
        }
        [Description("Работает как checkbox"),
        Browsable(true)]
        public bool Checkable { get { return fld_checkable; } set { fld_checkable = value; } }
        public x_Button()
        {
            fld_checked = false;
            // With Selectable off, the button does not take keyboard focus when it is clicked.
            SetStyle(ControlStyles.Selectable, false);
            this.FlatStyle = FlatStyle.Flat;
            FlatAppearance.MouseDownBackColor = SystemColors.ControlDark;
            FlatAppearance.BorderSize = 1;
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Every click flips the state, even when Checkable is off. Only the border update
            // depends on Checkable.
            fld_checked = !fld_checked;
            if (fld_checkable)
            {
                if (fld_checked)
                {
                    this.FlatAppearance.BorderSize = 2;
                }
                else
                {
                    this.FlatAppearance.BorderSize = 1;
                }
            }
        }
        protected void OnCheckedChange()
        {
            if (fld_checkable)
            {
                if (fld_checked)
                {
                    this.FlatAppearance.BorderSize = 2;
                }
                else
                {
                    this.FlatAppearance.BorderSize = 1;
                }
            }
        }
    }
}
