/*
 * Hosts one RenumDrawingComponent that fills the window, exposed through the public RDC field so a
 * caller can pass it to the plugin's Setup. Closing the window clears the component's static
 * IsLoaded flag.
 */
using System.Windows.Forms;
using System.Drawing;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model;

namespace EvdaRo.RenumDrawings
{
    public class RenumberingDrawingsForms : System.Windows.Forms.Form
    {
        #region Конструктор
        public RenumberingDrawingsForms()
		{
			InitializeComponent();
		}
        #endregion

        #region Private - методы

        /// <summary>
        /// Without this reset, every later RenumDrawingsPlugin.Setup call would return false and
        /// load nothing.
        /// </summary>
        private void RenumberingDrawingsForms_FormClosed(object sender, FormClosedEventArgs e)
        {
            RenumDrawingComponent.IsLoaded = false;
        }

        #endregion

        #region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.RDC = new RenumDrawingComponent();
            this.SuspendLayout();
            // 
            // RDC
            // 
            this.RDC.ApplyInfo = null;
            this.RDC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RDC.Location = new System.Drawing.Point(0, 0);
            this.RDC.Name = "RDC";
            this.RDC.Size = new System.Drawing.Size(810, 473);
            this.RDC.StopSetupFilter = false;
            this.RDC.TabIndex = 4;
            // 
            // RenumberingDrawingsForms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 473);
            this.Controls.Add(this.RDC);
            this.Name = "RenumberingDrawingsForms";
            this.Text = "Перенумирация чертежей";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RenumberingDrawingsForms_FormClosed);
            this.ResumeLayout(false);

        }
        #endregion
        
        #region Компоненты формы
        /// <summary>
        /// Public so the opener can hand this control to RenumDrawingsPluginSetup.Setup.
        /// </summary>
        public RenumDrawingComponent RDC;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }

}
