namespace EvdaRo.AdvancedDrawingManager
{
    partial class AdvancedDrawingManagerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbDrawings;
        private EvdaRo.AdvancedDrawingManager.Components.DrawingsControl dc;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label laRenum;
        private System.Windows.Forms.NumericUpDown nStartValue;
        private System.Windows.Forms.Button bRenum;
        private System.Windows.Forms.CheckBox cbCopyNumberInAssembly;
        private System.Windows.Forms.SplitContainer scMain;
        private EvdaRo.AdvancedDrawingManager.Components.AssemblyComponent ac;
        private EvdaRo.AdvancedDrawingManager.Components.SaveDrawingListComponet compSaveDrawingList;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedDrawingManagerForm));
            this.gbDrawings = new System.Windows.Forms.GroupBox();
            this.dc = new EvdaRo.AdvancedDrawingManager.Components.DrawingsControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbCopyNumberInAssembly = new System.Windows.Forms.CheckBox();
            this.laRenum = new System.Windows.Forms.Label();
            this.nStartValue = new System.Windows.Forms.NumericUpDown();
            this.bRenum = new System.Windows.Forms.Button();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.ac = new EvdaRo.AdvancedDrawingManager.Components.AssemblyComponent();
            this.compSaveDrawingList = new EvdaRo.AdvancedDrawingManager.Components.SaveDrawingListComponet();
            this.gbDrawings.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nStartValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDrawings
            // 
            this.gbDrawings.Controls.Add(this.dc);
            this.gbDrawings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDrawings.Location = new System.Drawing.Point(0, 0);
            this.gbDrawings.Name = "gbDrawings";
            this.gbDrawings.Size = new System.Drawing.Size(802, 614);
            this.gbDrawings.TabIndex = 0;
            this.gbDrawings.TabStop = false;
            this.gbDrawings.Text = "Список чертежей";
            // 
            // dc
            // 
            this.dc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dc.Location = new System.Drawing.Point(3, 16);
            this.dc.Name = "dc";
            this.dc.Size = new System.Drawing.Size(796, 595);
            this.dc.TabIndex = 0;
            this.dc.OnSelectedDrawingsChanged += new EvdaRo.AdvancedDrawingManager.Components.SelectedDrawingsChangedEventHandler(this.dc_OnSelectedDrawingsChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbCopyNumberInAssembly);
            this.panel1.Controls.Add(this.laRenum);
            this.panel1.Controls.Add(this.nStartValue);
            this.panel1.Controls.Add(this.bRenum);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 614);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1287, 30);
            this.panel1.TabIndex = 1;
            // 
            // cbCopyNumberInAssembly
            // 
            this.cbCopyNumberInAssembly.AutoSize = true;
            this.cbCopyNumberInAssembly.Location = new System.Drawing.Point(451, 7);
            this.cbCopyNumberInAssembly.Name = "cbCopyNumberInAssembly";
            this.cbCopyNumberInAssembly.Size = new System.Drawing.Size(168, 17);
            this.cbCopyNumberInAssembly.TabIndex = 5;
            this.cbCopyNumberInAssembly.Text = "Копировать номер в сборку";
            this.cbCopyNumberInAssembly.UseVisualStyleBackColor = true;
            // 
            // laRenum
            // 
            this.laRenum.AutoSize = true;
            this.laRenum.Location = new System.Drawing.Point(235, 8);
            this.laRenum.Name = "laRenum";
            this.laRenum.Size = new System.Drawing.Size(156, 13);
            this.laRenum.TabIndex = 4;
            this.laRenum.Text = "Начать нумерацию с номера ";
            // 
            // nStartValue
            // 
            this.nStartValue.Location = new System.Drawing.Point(397, 6);
            this.nStartValue.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nStartValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nStartValue.Name = "nStartValue";
            this.nStartValue.Size = new System.Drawing.Size(48, 20);
            this.nStartValue.TabIndex = 3;
            this.nStartValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // bRenum
            // 
            this.bRenum.Location = new System.Drawing.Point(3, 3);
            this.bRenum.Name = "bRenum";
            this.bRenum.Size = new System.Drawing.Size(226, 23);
            this.bRenum.TabIndex = 1;
            this.bRenum.Text = "Задать предварительные номера выделенным записям";
            this.bRenum.UseVisualStyleBackColor = true;
            this.bRenum.Click += new System.EventHandler(this.bRenum_Click);
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.IsSplitterFixed = true;
            this.scMain.Location = new System.Drawing.Point(0, 0);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.gbDrawings);
            this.scMain.Panel1MinSize = 600;
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.ac);
            this.scMain.Panel2.Controls.Add(this.compSaveDrawingList);
            this.scMain.Size = new System.Drawing.Size(1287, 614);
            this.scMain.SplitterDistance = 802;
            this.scMain.TabIndex = 3;
            // 
            // ac
            // 
            this.ac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ac.Drawings = null;
            this.ac.Location = new System.Drawing.Point(0, 57);
            this.ac.Name = "ac";
            this.ac.Size = new System.Drawing.Size(481, 557);
            this.ac.TabIndex = 1;
            this.ac.OnSelectDrawing += new EvdaRo.AdvancedDrawingManager.Components.SelectDrawings(this.ac_OnSelectDrawing);
            this.ac.OnOpenDrawing += new EvdaRo.AdvancedDrawingManager.Components.OpenDrawing(this.ac_OnOpenDrawing);
            // 
            // compSaveDrawingList
            // 
            this.compSaveDrawingList.AutoSize = true;
            this.compSaveDrawingList.Dock = System.Windows.Forms.DockStyle.Top;
            this.compSaveDrawingList.Location = new System.Drawing.Point(0, 0);
            this.compSaveDrawingList.Name = "compSaveDrawingList";
            this.compSaveDrawingList.Size = new System.Drawing.Size(481, 57);
            this.compSaveDrawingList.TabIndex = 0;
            this.compSaveDrawingList.OnSaveDrawngList += new EvdaRo.AdvancedDrawingManager.Components.DrawingListActionEventHandler(this.compSaveDrawingList_OnSaveDrawngList);
            this.compSaveDrawingList.OnLoadDarawinList += new EvdaRo.AdvancedDrawingManager.Components.DrawingListActionEventHandler(this.compSaveDrawingList_OnLoadDarawinList);
            // 
            // AdvancedDrawingManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1287, 644);
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AdvancedDrawingManagerForm";
            this.Text = "Перенумирация чертежей";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AdvancedDrawingManagerForm_FormClosed);
            this.gbDrawings.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nStartValue)).EndInit();
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
