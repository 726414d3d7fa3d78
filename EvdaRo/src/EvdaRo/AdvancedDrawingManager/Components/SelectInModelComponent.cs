/*
 * Raises OnSelectObjects or OnSelectByDetail when the matching button is clicked, passing this
 * control as the only argument, and leaves the model selection itself to the subscriber.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using EvdaRo.AdvancedDrawingManager.Utilities;

namespace EvdaRo.AdvancedDrawingManager.Components
{
    public partial class SelectInModelComponent : UserControl
    {
        public SelectInModelComponent()
        {
            InitializeComponent();
        }

        public event CommonEventHandler OnSelectObjects;
        public event CommonEventHandler OnSelectByDetail;

        /// <summary>
        /// A click with no subscriber is ignored.
        /// </summary>
        private void bSelectObjects_Click(object sender, EventArgs e)
        {
            if (OnSelectObjects != null)
                OnSelectObjects(this);
        }

        private void bSelectByDetails_Click(object sender, EventArgs e)
        {
            if (OnSelectByDetail != null)
                OnSelectByDetail(this);
        }
    }
}
