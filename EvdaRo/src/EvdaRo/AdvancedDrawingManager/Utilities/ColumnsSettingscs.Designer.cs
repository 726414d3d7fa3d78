using System;
using EvdaRo.Properties;

namespace EvdaRo.AdvancedDrawingManager.Utilities
{
    partial class ColumnsSettingscs
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnsSettingscs));
            this.clb = new System.Windows.Forms.CheckedListBox();
            this.paButtons = new System.Windows.Forms.Panel();
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.paButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // clb
            // 
            this.clb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clb.FormattingEnabled = true;
            this.clb.Location = new System.Drawing.Point(0, 0);
            this.clb.Name = "clb";
            this.clb.Size = new System.Drawing.Size(506, 225);
            this.clb.TabIndex = 2;
            // 
            // paButtons
            // 
            this.paButtons.AutoSize = true;
            this.paButtons.Controls.Add(this.bCancel);
            this.paButtons.Controls.Add(this.bOk);
            this.paButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paButtons.Location = new System.Drawing.Point(0, 196);
            this.paButtons.Name = "paButtons";
            this.paButtons.Size = new System.Drawing.Size(506, 29);
            this.paButtons.TabIndex = 3;
            // 
            // bOk
            // 
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.Location = new System.Drawing.Point(428, 3);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(75, 23);
            this.bOk.TabIndex = 0;
            this.bOk.Text = "Применить";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(3, 3);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 1;
            this.bCancel.Text = "Отмена";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // ColumnsSettingscs
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(506, 225);
            this.ControlBox = false;
            this.Controls.Add(this.paButtons);
            this.Controls.Add(this.clb);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ColumnsSettingscs";
            this.ShowInTaskbar = false;
            this.Text = "Настройка видимости столбцов";
            this.TopMost = true;
            this.paButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox clb;
        private System.Windows.Forms.Panel paButtons;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bOk;

    }
}
