/*
 * Shows drawings supplied by a caller in a grid, filters them by type letter, and lets the user
 * give selected rows sequential new numbers before Apply hands control to the ApplyInfo callback.
 * Every added drawing is kept both in the bound Drawings source and in a private master list, and
 * ClearFilter rebuilds the bound source from that list. StopSetupFilter suppresses SetupFilter
 * while RestoreFilter changes the combo box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvdaRo.RenumDrawings
{
    public class RenumDrawingComponent : System.Windows.Forms.UserControl
    {
        #region Members
        /// <summary>
        /// Public so the owner can read rows by index and Count when applying. Its DataSource is
        /// replaced in the constructor.
        /// </summary>
        public BindingSource Drawings;

        /// <summary>
        /// Master copy of every drawing passed to AddDrawing. ClearFilter refills Drawings from it
        /// after clearing the binding source.
        /// </summary>
        private List<DrawingInfo> _LDrawings = new List<DrawingInfo>();

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Конструктор
        public RenumDrawingComponent()
        {
            InitializeComponent();

            // These handlers are attached here. Only the settings menu item is wired inside
            // InitializeComponent.
            cbTypeFilter.SelectedIndexChanged += new EventHandler(cbTypeFilter_SelectedIndexChanged);
            bRenum.Click += new EventHandler(bRenum_Click);
            bApply.Click += new EventHandler(bApply_Click);

            ((System.ComponentModel.ISupportInitialize)(this.Drawings)).BeginInit();
            // RestoreSortOrder casts the DataSource back to AssembliesBindingList, so assigning
            // another list type here would make that cast throw.
            Drawings.DataSource = new AdvancedDrawingManager.Utilities.AssembliesBindingList<DrawingInfo>();
            ((System.ComponentModel.ISupportInitialize)(this.Drawings)).EndInit();
        }
        #endregion

        #region Свойста

        /// <summary>
        /// While true, SetupFilter does nothing. Changing SelectedIndex raises
        /// SelectedIndexChanged, which calls SetupFilter.
        /// </summary>
        private bool _StopSetupFilter = false;
        public bool StopSetupFilter
        {
            set
            {
                this._StopSetupFilter = value;
            }
            get
            {
                return this._StopSetupFilter;
            }
        }

        private ApplyInfoDelegate _ApplyInfo = null;
        public ApplyInfoDelegate ApplyInfo
        {
            set
            {
                this._ApplyInfo = value;
            }
            get
            {
                return this._ApplyInfo;
            }
        }

        /// <summary>
        /// Static, so one value is shared by every instance. RenumDrawingsPlugin.Setup refuses to
        /// load while it is true, and the hosting form clears it on close.
        /// </summary>
        private static bool _IsLoaded = false;
        public static bool IsLoaded
        {
            get
            {
                return _IsLoaded;
            }
            set
            {
                _IsLoaded = value;
            }
        }

        #endregion
        
        #region Public - методы

        public void AddDrawing(DrawingInfo drawing)
        {
            Drawings.Add(drawing);
            _LDrawings.Add(drawing);
        }

        public void RestoreSortOrder()
        {
            ((AdvancedDrawingManager.Utilities.AssembliesBindingList<DrawingInfo>)Drawings.DataSource).RestoreSort();
        }

        /// <summary>
        /// Rebuilds the full list, saves the combo index, then maps it to a type letter: 1 W, 2 A,
        /// 3 M, 4 G, and any other index gives an empty filter. For example, index 2 sets the
        /// filter to DrawingType = 'A'.
        /// </summary>
        public void SetupFilter()
        {
            if (!this._StopSetupFilter)
            {
                ClearFilter();
                SaveFilter();
                switch (cbTypeFilter.SelectedIndex)
                {
                    case 1:
                        Drawings.Filter = "DrawingType = 'W'";
                        break;
                    case 2:
                        Drawings.Filter = "DrawingType = 'A'";
                        break;
                    case 3:
                        Drawings.Filter = "DrawingType = 'M'";
                        break;
                    case 4:
                        Drawings.Filter = "DrawingType = 'G'";
                        break;
                    default:
                        Drawings.Filter = "";
                        break;
                }
            }
        }

        /// <summary>
        /// Persists the combo index in RDS.Default so that RestoreFilter can reselect it.
        /// </summary>
        public void SaveFilter()
        {
            RDS.Default.Filter = cbTypeFilter.SelectedIndex;
            RDS.Default.Save();
        }

        /// <summary>
        /// Selects the saved index with filtering suppressed, then calls SetupFilter, so the filter
        /// is applied once.
        /// </summary>
        public void RestoreFilter()
        {
            _StopSetupFilter = true;
            cbTypeFilter.SelectedIndex = RDS.Default.Filter;
            _StopSetupFilter = false;
            SetupFilter();
        }

        public void ClearFilter()
        {
            Drawings.RemoveFilter();
            Drawings.Clear();
            foreach (DrawingInfo d in _LDrawings)
                Drawings.Add(d);
        }

        public void SetupControls()
		{
            RestoreFilter();
		}
        #endregion

        #region События
        /// <summary>
        /// Walks SelectedRows from the last index to the first. With a start of 5 and three
        /// selected rows, indices 2, 1 and 0 get 5, 6 and 7. Each of these rows also takes the
        /// check box state.
        /// </summary>
        private void bRenum_Click(object sender, EventArgs e)
        {
            int Number = (int)nStartValue.Value;
            for (int i = dgvDrawings.SelectedRows.Count - 1; i >= 0; i--)
            {
                dgvDrawings.SelectedRows[i].Cells["NewNumber"].Value = Number;
                dgvDrawings.SelectedRows[i].Cells["ColumnCopyNumberInAssembly"].Value = cbCopyNumberInAssembly.Checked;
                Number++;
            }
        }

        private void cbTypeFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupFilter();
        }

        private void bApply_Click(object sender, EventArgs e)
        {
            if (_ApplyInfo != null)
                this._ApplyInfo(this);
        }

        /// <summary>
        /// On OK the user is only told to reopen the application. The dialog is disposed in either
        /// case.
        /// </summary>
        private void tsmSettings_Click(object sender, EventArgs e)
        {
            SelectFieldDialog f = new SelectFieldDialog();
            if (f.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("Для применения настроек необходимо переоткрыть приложение");
            }
            f.Dispose();
        }

        #endregion

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Drawings = new System.Windows.Forms.BindingSource(this.components);
            this.bApply = new System.Windows.Forms.Button();
            this.bRenum = new System.Windows.Forms.Button();
            this.nStartValue = new System.Windows.Forms.NumericUpDown();
            this.laRenum = new System.Windows.Forms.Label();
            this.cbCopyNumberInAssembly = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tsmSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mm = new System.Windows.Forms.MenuStrip();
            this.dgvDrawings = new System.Windows.Forms.DataGridView();
            this.DI_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DI_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DI_Mark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DI_OldNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCopyNumberInAssembly = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gbDrawings = new System.Windows.Forms.GroupBox();
            this.paFilter = new System.Windows.Forms.Panel();
            this.cbTypeFilter = new System.Windows.Forms.ComboBox();
            this.laDrawingFilter = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Drawings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nStartValue)).BeginInit();
            this.panel1.SuspendLayout();
            this.mm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrawings)).BeginInit();
            this.gbDrawings.SuspendLayout();
            this.paFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // Drawings
            // 
            this.Drawings.Sort = "";
            // 
            // bApply
            // 
            this.bApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bApply.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.bApply.Location = new System.Drawing.Point(627, 3);
            this.bApply.Name = "bApply";
            this.bApply.Size = new System.Drawing.Size(106, 23);
            this.bApply.TabIndex = 0;
            this.bApply.Text = "Применить";
            this.bApply.UseVisualStyleBackColor = true;
            // 
            // bRenum
            // 
            this.bRenum.Location = new System.Drawing.Point(3, 3);
            this.bRenum.Name = "bRenum";
            this.bRenum.Size = new System.Drawing.Size(226, 23);
            this.bRenum.TabIndex = 1;
            this.bRenum.Text = "Задать предварительные номера выделенным записям";
            this.bRenum.UseVisualStyleBackColor = true;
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
            // laRenum
            // 
            this.laRenum.AutoSize = true;
            this.laRenum.Location = new System.Drawing.Point(235, 8);
            this.laRenum.Name = "laRenum";
            this.laRenum.Size = new System.Drawing.Size(156, 13);
            this.laRenum.TabIndex = 4;
            this.laRenum.Text = "Начать нумерацию с номера ";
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
            // panel1
            // 
            this.panel1.Controls.Add(this.cbCopyNumberInAssembly);
            this.panel1.Controls.Add(this.laRenum);
            this.panel1.Controls.Add(this.nStartValue);
            this.panel1.Controls.Add(this.bRenum);
            this.panel1.Controls.Add(this.bApply);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 260);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(736, 30);
            this.panel1.TabIndex = 5;
            // 
            // tsmSettings
            // 
            this.tsmSettings.Name = "tsmSettings";
            this.tsmSettings.Size = new System.Drawing.Size(79, 20);
            this.tsmSettings.Text = "Настройки";
            this.tsmSettings.Click += new System.EventHandler(this.tsmSettings_Click);
            // 
            // mm
            // 
            this.mm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSettings});
            this.mm.Location = new System.Drawing.Point(0, 0);
            this.mm.Name = "mm";
            this.mm.Size = new System.Drawing.Size(736, 24);
            this.mm.TabIndex = 6;
            this.mm.Text = "mm";
            // 
            // dgvDrawings
            // 
            this.dgvDrawings.AllowUserToAddRows = false;
            this.dgvDrawings.AllowUserToDeleteRows = false;
            this.dgvDrawings.AllowUserToOrderColumns = true;
            this.dgvDrawings.AutoGenerateColumns = false;
            this.dgvDrawings.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgvDrawings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDrawings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DI_Name,
            this.ColumnType,
            this.DI_Title,
            this.DI_Mark,
            this.DI_OldNumber,
            this.NewNumber,
            this.ColumnCopyNumberInAssembly});
            this.dgvDrawings.DataSource = this.Drawings;
            this.dgvDrawings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDrawings.Location = new System.Drawing.Point(3, 46);
            this.dgvDrawings.Name = "dgvDrawings";
            this.dgvDrawings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDrawings.Size = new System.Drawing.Size(730, 217);
            this.dgvDrawings.TabIndex = 0;
            this.dgvDrawings.VirtualMode = true;
            // 
            // DI_Name
            // 
            this.DI_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DI_Name.DataPropertyName = "Name";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.DI_Name.DefaultCellStyle = dataGridViewCellStyle1;
            this.DI_Name.HeaderText = "Имя";
            this.DI_Name.Name = "DI_Name";
            // 
            // ColumnType
            // 
            this.ColumnType.DataPropertyName = "DrawingType";
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ColumnType.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnType.HeaderText = "Тип";
            this.ColumnType.Name = "ColumnType";
            this.ColumnType.Width = 51;
            // 
            // DI_Title
            // 
            this.DI_Title.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.DI_Title.DataPropertyName = "Title";
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.DI_Title.DefaultCellStyle = dataGridViewCellStyle3;
            this.DI_Title.HeaderText = "Заголовок";
            this.DI_Title.Name = "DI_Title";
            this.DI_Title.Width = 86;
            // 
            // DI_Mark
            // 
            this.DI_Mark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.DI_Mark.DataPropertyName = "Mark";
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.DI_Mark.DefaultCellStyle = dataGridViewCellStyle4;
            this.DI_Mark.HeaderText = "Метка";
            this.DI_Mark.Name = "DI_Mark";
            this.DI_Mark.Width = 64;
            // 
            // DI_OldNumber
            // 
            this.DI_OldNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.DI_OldNumber.DataPropertyName = "OldNumber";
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.DI_OldNumber.DefaultCellStyle = dataGridViewCellStyle5;
            this.DI_OldNumber.HeaderText = "Старый номер";
            this.DI_OldNumber.Name = "DI_OldNumber";
            this.DI_OldNumber.Width = 96;
            // 
            // NewNumber
            // 
            this.NewNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.NewNumber.DataPropertyName = "NewNumber";
            this.NewNumber.HeaderText = "Новый номер";
            this.NewNumber.Name = "NewNumber";
            this.NewNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NewNumber.Width = 74;
            // 
            // ColumnCopyNumberInAssembly
            // 
            this.ColumnCopyNumberInAssembly.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.ColumnCopyNumberInAssembly.DataPropertyName = "CopyNumberInAssembly";
            this.ColumnCopyNumberInAssembly.FalseValue = "False";
            this.ColumnCopyNumberInAssembly.HeaderText = "Копировать номер в сборку";
            this.ColumnCopyNumberInAssembly.IndeterminateValue = "null";
            this.ColumnCopyNumberInAssembly.Name = "ColumnCopyNumberInAssembly";
            this.ColumnCopyNumberInAssembly.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnCopyNumberInAssembly.TrueValue = "True";
            this.ColumnCopyNumberInAssembly.Width = 97;
            // 
            // gbDrawings
            // 
            this.gbDrawings.Controls.Add(this.dgvDrawings);
            this.gbDrawings.Controls.Add(this.paFilter);
            this.gbDrawings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDrawings.Location = new System.Drawing.Point(0, 24);
            this.gbDrawings.Name = "gbDrawings";
            this.gbDrawings.Size = new System.Drawing.Size(736, 266);
            this.gbDrawings.TabIndex = 4;
            this.gbDrawings.TabStop = false;
            this.gbDrawings.Text = "Список чертежей";
            // 
            // paFilter
            // 
            this.paFilter.AutoSize = true;
            this.paFilter.Controls.Add(this.cbTypeFilter);
            this.paFilter.Controls.Add(this.laDrawingFilter);
            this.paFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.paFilter.Location = new System.Drawing.Point(3, 16);
            this.paFilter.Name = "paFilter";
            this.paFilter.Size = new System.Drawing.Size(730, 30);
            this.paFilter.TabIndex = 1;
            // 
            // cbTypeFilter
            // 
            this.cbTypeFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTypeFilter.FormattingEnabled = true;
            this.cbTypeFilter.Items.AddRange(new object[] {
            "Все",
            "Чертежы отдельной детали (W)",
            "Чертежы сборки (A)",
            "Несколько чертежей (M)",
            "Чертежы общего вида (G)"});
            this.cbTypeFilter.Location = new System.Drawing.Point(179, 6);
            this.cbTypeFilter.Name = "cbTypeFilter";
            this.cbTypeFilter.Size = new System.Drawing.Size(230, 21);
            this.cbTypeFilter.TabIndex = 1;
            // 
            // laDrawingFilter
            // 
            this.laDrawingFilter.AutoSize = true;
            this.laDrawingFilter.Location = new System.Drawing.Point(3, 9);
            this.laDrawingFilter.Name = "laDrawingFilter";
            this.laDrawingFilter.Size = new System.Drawing.Size(170, 13);
            this.laDrawingFilter.TabIndex = 0;
            this.laDrawingFilter.Text = "Выбор набора чертежей по типу";
            // 
            // RenumDrawingComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gbDrawings);
            this.Controls.Add(this.mm);
            this.Name = "RenumDrawingComponent";
            this.Size = new System.Drawing.Size(736, 290);
            ((System.ComponentModel.ISupportInitialize)(this.Drawings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nStartValue)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.mm.ResumeLayout(false);
            this.mm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrawings)).EndInit();
            this.gbDrawings.ResumeLayout(false);
            this.gbDrawings.PerformLayout();
            this.paFilter.ResumeLayout(false);
            this.paFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Компоненты формы
        private System.Windows.Forms.Button bApply;
        private System.Windows.Forms.Button bRenum;
        private System.Windows.Forms.NumericUpDown nStartValue;
        private System.Windows.Forms.Label laRenum;
        private System.Windows.Forms.CheckBox cbCopyNumberInAssembly;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem tsmSettings;
        private System.Windows.Forms.MenuStrip mm;
        private System.Windows.Forms.DataGridView dgvDrawings;
        private System.Windows.Forms.DataGridViewTextBoxColumn DI_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DI_Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn DI_Mark;
        private System.Windows.Forms.DataGridViewTextBoxColumn DI_OldNumber;
        /// <summary>
        /// bRenum_Click looks cells up by this name and by ColumnCopyNumberInAssembly, so renaming
        /// either column breaks renumbering.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn NewNumber;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnCopyNumberInAssembly;
        private System.Windows.Forms.GroupBox gbDrawings;
        private System.Windows.Forms.Panel paFilter;
        private System.Windows.Forms.ComboBox cbTypeFilter;
        private System.Windows.Forms.Label laDrawingFilter;
        #endregion
    }
}
