/*
 * A modal settings dialog that picks which drawing field to use. Five radio buttons select Name,
 * Title1, Title2, Title3 or a user field, and a text box holds that user field's name. The
 * constructor loads the choice from RDS.Default. bOk writes the choice back and saves it, while
 * cancelling writes nothing.
 */
namespace EvdaRo.RenumDrawings
{
    public class SelectFieldDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        public SelectFieldDialog()
        {
            this.InitializeComponent();
            // ReadData has to run before SetupControls, so the text box's enabled state follows
            // the button that was just loaded.
            ReadData();
            SetupControls();
        }

        private void SetupControls()
        {
            // The user-field name can be edited only while its radio button is checked.
            // CheckedChange is wired to all five radio buttons, so this runs again on every
            // switch.
            tbUserField.Enabled = rbUseUserField.Checked;
        }

        private void bCansel_Click(object sender, System.EventArgs e)
        {
            // bCansel also has DialogResult.Cancel set in the designer and is the form's
            // CancelButton, so Esc closes the form the same way.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void bOk_Click(object sender, System.EventArgs e)
        {
            // Settings are written and saved before DialogResult is set. Cancelling therefore
            // leaves the stored values as they were.
            WriteData();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void CheckedChange(object sender, System.EventArgs e)
        {
            SetupControls();
        }

        private void ReadData()
        {
            tbUserField.Text = RDS.Default.NumberField;
            // Codes are 0 for the user field, 1 for Name and 2–4 for Title1–Title3. Any other
            // stored value falls back to the user field.
            if (RDS.Default.UseFieldType == 0) rbUseUserField.Checked = true;
            else if (RDS.Default.UseFieldType == 1) rbUseName.Checked = true;
            else if (RDS.Default.UseFieldType == 2) rbUseTitle1.Checked = true;
            else if (RDS.Default.UseFieldType == 3) rbUseTitle2.Checked = true;
            else if (RDS.Default.UseFieldType == 4) rbUseTitle3.Checked = true;
            else rbUseUserField.Checked = true;
        }

        private void WriteData()
        {
            RDS.Default.NumberField = tbUserField.Text;
            if (rbUseUserField.Checked) RDS.Default.UseFieldType = 0;
            else if (rbUseName.Checked) RDS.Default.UseFieldType = 1;
            else if (rbUseTitle1.Checked) RDS.Default.UseFieldType = 2;
            else if (rbUseTitle2.Checked) RDS.Default.UseFieldType = 3;
            else if (rbUseTitle3.Checked) RDS.Default.UseFieldType = 4;
            else RDS.Default.UseFieldType = 0;

            // Persists both NumberField and UseFieldType. The field name is stored even when a
            // non-user option is chosen.
            RDS.Default.Save();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter triggers bOk through AcceptButton and Esc triggers bCansel through CancelButton.
        /// The control box is hidden, so these buttons are the only way to close the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.bOk = new System.Windows.Forms.Button();
            this.bCansel = new System.Windows.Forms.Button();
            this.rbUseName = new System.Windows.Forms.RadioButton();
            this.rbUseTitle1 = new System.Windows.Forms.RadioButton();
            this.rbUseTitle2 = new System.Windows.Forms.RadioButton();
            this.rbUseTitle3 = new System.Windows.Forms.RadioButton();
            this.tbUserField = new System.Windows.Forms.TextBox();
            this.rbUseUserField = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // bOk
            // 
            this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bOk.Location = new System.Drawing.Point(151, 144);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(75, 23);
            this.bOk.TabIndex = 0;
            this.bOk.Text = "Ок";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bCansel
            // 
            this.bCansel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCansel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCansel.Location = new System.Drawing.Point(70, 144);
            this.bCansel.Name = "bCansel";
            this.bCansel.Size = new System.Drawing.Size(75, 23);
            this.bCansel.TabIndex = 1;
            this.bCansel.Text = "Отмена";
            this.bCansel.UseVisualStyleBackColor = true;
            this.bCansel.Click += new System.EventHandler(this.bCansel_Click);
            // 
            // rbUseName
            // 
            this.rbUseName.AutoSize = true;
            this.rbUseName.Location = new System.Drawing.Point(3, 3);
            this.rbUseName.Name = "rbUseName";
            this.rbUseName.Size = new System.Drawing.Size(156, 17);
            this.rbUseName.TabIndex = 2;
            this.rbUseName.TabStop = true;
            this.rbUseName.Text = "Использовать поле Name";
            this.rbUseName.UseVisualStyleBackColor = true;
            this.rbUseName.CheckedChanged += new System.EventHandler(this.CheckedChange);
            // 
            // rbUseTitle1
            // 
            this.rbUseTitle1.AutoSize = true;
            this.rbUseTitle1.Location = new System.Drawing.Point(3, 26);
            this.rbUseTitle1.Name = "rbUseTitle1";
            this.rbUseTitle1.Size = new System.Drawing.Size(148, 17);
            this.rbUseTitle1.TabIndex = 3;
            this.rbUseTitle1.TabStop = true;
            this.rbUseTitle1.Text = "Ипользовать поле Title1";
            this.rbUseTitle1.UseVisualStyleBackColor = true;
            this.rbUseTitle1.CheckedChanged += new System.EventHandler(this.CheckedChange);
            // 
            // rbUseTitle2
            // 
            this.rbUseTitle2.AutoSize = true;
            this.rbUseTitle2.Location = new System.Drawing.Point(3, 49);
            this.rbUseTitle2.Name = "rbUseTitle2";
            this.rbUseTitle2.Size = new System.Drawing.Size(148, 17);
            this.rbUseTitle2.TabIndex = 4;
            this.rbUseTitle2.TabStop = true;
            this.rbUseTitle2.Text = "Ипользовать поле Title2";
            this.rbUseTitle2.UseVisualStyleBackColor = true;
            this.rbUseTitle2.CheckedChanged += new System.EventHandler(this.CheckedChange);
            // 
            // rbUseTitle3
            // 
            this.rbUseTitle3.AutoSize = true;
            this.rbUseTitle3.Location = new System.Drawing.Point(3, 72);
            this.rbUseTitle3.Name = "rbUseTitle3";
            this.rbUseTitle3.Size = new System.Drawing.Size(148, 17);
            this.rbUseTitle3.TabIndex = 5;
            this.rbUseTitle3.TabStop = true;
            this.rbUseTitle3.Text = "Ипользовать поле Title3";
            this.rbUseTitle3.UseVisualStyleBackColor = true;
            this.rbUseTitle3.CheckedChanged += new System.EventHandler(this.CheckedChange);
            // 
            // tbUserField
            // 
            this.tbUserField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUserField.Location = new System.Drawing.Point(29, 118);
            this.tbUserField.Name = "tbUserField";
            this.tbUserField.Size = new System.Drawing.Size(197, 20);
            this.tbUserField.TabIndex = 6;
            // 
            // rbUseUserField
            // 
            this.rbUseUserField.AutoSize = true;
            this.rbUseUserField.Location = new System.Drawing.Point(3, 95);
            this.rbUseUserField.Name = "rbUseUserField";
            this.rbUseUserField.Size = new System.Drawing.Size(223, 17);
            this.rbUseUserField.TabIndex = 7;
            this.rbUseUserField.TabStop = true;
            this.rbUseUserField.Text = "Использовать пользовательское поле";
            this.rbUseUserField.UseVisualStyleBackColor = true;
            this.rbUseUserField.CheckedChanged += new System.EventHandler(this.CheckedChange);
            // 
            // SelectFieldDialog
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCansel;
            this.ClientSize = new System.Drawing.Size(238, 174);
            this.ControlBox = false;
            this.Controls.Add(this.rbUseUserField);
            this.Controls.Add(this.tbUserField);
            this.Controls.Add(this.rbUseTitle3);
            this.Controls.Add(this.rbUseTitle2);
            this.Controls.Add(this.rbUseTitle1);
            this.Controls.Add(this.rbUseName);
            this.Controls.Add(this.bCansel);
            this.Controls.Add(this.bOk);
            this.Name = "SelectFieldDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор поля";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.Button bCansel;
        private System.Windows.Forms.RadioButton rbUseName;
        private System.Windows.Forms.RadioButton rbUseTitle1;
        private System.Windows.Forms.RadioButton rbUseTitle2;
        private System.Windows.Forms.RadioButton rbUseTitle3;
        private System.Windows.Forms.TextBox tbUserField;
        private System.Windows.Forms.RadioButton rbUseUserField;
    }
}
