namespace EvdaRo.AdvancedDrawingManager.Components
{
    partial class AssemblyComponent
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView tw;
        private System.Windows.Forms.ImageList il;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssemblyComponent));
            this.tw = new System.Windows.Forms.TreeView();
            this.il = new System.Windows.Forms.ImageList(this.components);
            this.gb = new System.Windows.Forms.GroupBox();
            this.paButtons = new System.Windows.Forms.Panel();
            this.cmNodes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bSelectAllWithAssembly = new System.Windows.Forms.Button();
            this.bSelectAll = new System.Windows.Forms.Button();
            this.bSelectCurrent = new System.Windows.Forms.Button();
            this.gb.SuspendLayout();
            this.paButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tw
            // 
            this.tw.CheckBoxes = true;
            this.tw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tw.ImageKey = "select.png";
            this.tw.ImageList = this.il;
            this.tw.Location = new System.Drawing.Point(3, 16);
            this.tw.Name = "tw";
            this.tw.SelectedImageIndex = 2;
            this.tw.Size = new System.Drawing.Size(243, 341);
            this.tw.TabIndex = 0;
            this.tw.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tw_NodeMouseDoubleClick);
            // 
            // il
            // 
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            this.il.TransparentColor = System.Drawing.Color.Transparent;
            this.il.Images.SetKeyName(0, "assembly.png");
            this.il.Images.SetKeyName(1, "part.png");
            this.il.Images.SetKeyName(2, "select.png");
            // 
            // gb
            // 
            this.gb.Controls.Add(this.paButtons);
            this.gb.Controls.Add(this.tw);
            this.gb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb.Location = new System.Drawing.Point(0, 0);
            this.gb.Name = "gb";
            this.gb.Size = new System.Drawing.Size(249, 360);
            this.gb.TabIndex = 1;
            this.gb.TabStop = false;
            this.gb.Text = "Свойства сборки";
            // 
            // paButtons
            // 
            this.paButtons.AutoSize = true;
            this.paButtons.Controls.Add(this.bSelectAllWithAssembly);
            this.paButtons.Controls.Add(this.bSelectAll);
            this.paButtons.Controls.Add(this.bSelectCurrent);
            this.paButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paButtons.Location = new System.Drawing.Point(3, 298);
            this.paButtons.Name = "paButtons";
            this.paButtons.Size = new System.Drawing.Size(243, 59);
            this.paButtons.TabIndex = 1;
            // 
            // cmNodes
            // 
            this.cmNodes.Name = "cmNodes";
            this.cmNodes.Size = new System.Drawing.Size(61, 4);
            // 
            // bSelectAllWithAssembly
            // 
            this.bSelectAllWithAssembly.Image = global::EvdaRo.Properties.Resources.selectall_wa;
            this.bSelectAllWithAssembly.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bSelectAllWithAssembly.Location = new System.Drawing.Point(4, 33);
            this.bSelectAllWithAssembly.Name = "bSelectAllWithAssembly";
            this.bSelectAllWithAssembly.Size = new System.Drawing.Size(236, 23);
            this.bSelectAllWithAssembly.TabIndex = 2;
            this.bSelectAllWithAssembly.Text = "Выбрать все (включая чертежи сборок)";
            this.bSelectAllWithAssembly.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bSelectAllWithAssembly.UseVisualStyleBackColor = true;
            this.bSelectAllWithAssembly.Click += new System.EventHandler(this.bSelectAllWithAssembly_Click);
            // 
            // bSelectAll
            // 
            this.bSelectAll.Image = global::EvdaRo.Properties.Resources.nodeselectall;
            this.bSelectAll.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bSelectAll.Location = new System.Drawing.Point(125, 4);
            this.bSelectAll.Name = "bSelectAll";
            this.bSelectAll.Size = new System.Drawing.Size(115, 23);
            this.bSelectAll.TabIndex = 1;
            this.bSelectAll.Text = "Выбрать все";
            this.bSelectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bSelectAll.UseVisualStyleBackColor = true;
            this.bSelectAll.Click += new System.EventHandler(this.bSelectAll_Click);
            // 
            // bSelectCurrent
            // 
            this.bSelectCurrent.Image = global::EvdaRo.Properties.Resources.nodeselect;
            this.bSelectCurrent.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bSelectCurrent.Location = new System.Drawing.Point(4, 4);
            this.bSelectCurrent.Name = "bSelectCurrent";
            this.bSelectCurrent.Size = new System.Drawing.Size(115, 23);
            this.bSelectCurrent.TabIndex = 0;
            this.bSelectCurrent.Text = "Выбрать отмеченные";
            this.bSelectCurrent.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bSelectCurrent.UseVisualStyleBackColor = true;
            this.bSelectCurrent.Click += new System.EventHandler(this.bSelectCurrent_Click);
            // 
            // AssemblyComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb);
            this.Name = "AssemblyComponent";
            this.Size = new System.Drawing.Size(249, 360);
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            this.paButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb;
        private System.Windows.Forms.Panel paButtons;
        private System.Windows.Forms.Button bSelectAll;
        private System.Windows.Forms.Button bSelectCurrent;
        private System.Windows.Forms.ContextMenuStrip cmNodes;
        private System.Windows.Forms.Button bSelectAllWithAssembly;
    }
}
