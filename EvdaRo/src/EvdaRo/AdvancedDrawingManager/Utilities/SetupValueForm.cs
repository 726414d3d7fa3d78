/*
 * A small dialog whose Value returns the text typed into its text box.
 */
using System.Windows.Forms;

namespace EvdaRo.AdvancedDrawingManager.Utilities
{
	public partial class SetupValueForm : Form
	{
		public SetupValueForm()
		{
			InitializeComponent();
		}

		public string Value
		{
			get { return tbValue.Text; }
		}
	}
}
