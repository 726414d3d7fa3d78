namespace EvdaRo.AdvancedDrawingManager.Components
{
    partial class DrawingsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawingsControl));
            this.paGrid = new System.Windows.Forms.Panel();
            this.dgw = new System.Windows.Forms.DataGridView();
            this.cmGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpenDrawing = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRollback = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrintDrawing = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMultiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetupColor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearColor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearColorSelCell = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearColorAllCells = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiColumnsProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiFilterAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFilterDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.paControls = new System.Windows.Forms.Panel();
            this.paFilter = new System.Windows.Forms.Panel();
            this.cbTypeFilter = new System.Windows.Forms.ComboBox();
            this.laDrawingFilter = new System.Windows.Forms.Label();
            this.bn = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRefreshDrawings = new System.Windows.Forms.ToolStripButton();
            this.tsbOpenDrawing = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbRollback = new System.Windows.Forms.ToolStripButton();
            this.tsbPrintDrawing = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMultiEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbSetColors = new System.Windows.Forms.ToolStripButton();
            this.tsbClearColor = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbClearColorSelCell = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbClearColorAllCells = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbColumnsProperties = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbFilterAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbFilterDelete = new System.Windows.Forms.ToolStripButton();
            this.tsmiRefreshDrawings = new System.Windows.Forms.ToolStripMenuItem();
            this.paGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).BeginInit();
            this.cmGrid.SuspendLayout();
            this.paControls.SuspendLayout();
            this.paFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bn)).BeginInit();
            this.bn.SuspendLayout();
            this.SuspendLayout();
            // 
            // paGrid
            // 
            this.paGrid.Controls.Add(this.dgw);
            this.paGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paGrid.Location = new System.Drawing.Point(0, 55);
            this.paGrid.Name = "paGrid";
            this.paGrid.Size = new System.Drawing.Size(954, 506);
            this.paGrid.TabIndex = 0;
            // 
            // dgw
            // 
            this.dgw.AllowUserToAddRows = false;
            this.dgw.AllowUserToDeleteRows = false;
            this.dgw.AllowUserToOrderColumns = true;
            this.dgw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgw.ContextMenuStrip = this.cmGrid;
            this.dgw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgw.Location = new System.Drawing.Point(0, 0);
            this.dgw.Name = "dgw";
            this.dgw.Size = new System.Drawing.Size(954, 506);
            this.dgw.TabIndex = 0;
            this.dgw.DataSourceChanged += new System.EventHandler(this.dgw_DataSourceChanged);
            this.dgw.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgw_DataBindingComplete);
            this.dgw.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgw_CellMouseDoubleClick);
            this.dgw.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgw_CellPainting);
            this.dgw.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgw_ColumnHeaderMouseDoubleClick);
            this.dgw.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgw_DataError);
            this.dgw.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgw_RowPrePaint);
            this.dgw.SelectionChanged += new System.EventHandler(this.dgw_SelectionChanged);
            this.dgw.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgw_SortCompare);
            // 
            // cmGrid
            // 
            this.cmGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRefreshDrawings,
            this.tsmiOpenDrawing,
            this.tsmSave,
            this.tsmiRollback,
            this.tsmiPrintDrawing,
            this.toolStripSeparator1,
            this.tsmiMultiEdit,
            this.tsmiSetupColor,
            this.tsmiClearColor,
            this.toolStripSeparator2,
            this.tsmiColumnsProperties,
            this.toolStripSeparator5,
            this.tsmiFilterAdd,
            this.tsmiFilterDelete});
            this.cmGrid.Name = "cmGrid";
            this.cmGrid.Size = new System.Drawing.Size(257, 286);
            // 
            // tsmiOpenDrawing
            // 
            this.tsmiOpenDrawing.Image = global::EvdaRo.Properties.Resources.Open;
            this.tsmiOpenDrawing.Name = "tsmiOpenDrawing";
            this.tsmiOpenDrawing.Size = new System.Drawing.Size(256, 22);
            this.tsmiOpenDrawing.Text = "Открыть";
            this.tsmiOpenDrawing.Click += new System.EventHandler(this.OpenDrawing_Click);
            // 
            // tsmSave
            // 
            this.tsmSave.Image = global::EvdaRo.Properties.Resources.save;
            this.tsmSave.Name = "tsmSave";
            this.tsmSave.Size = new System.Drawing.Size(256, 22);
            this.tsmSave.Text = "Сохранить";
            this.tsmSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsmiRollback
            // 
            this.tsmiRollback.Image = global::EvdaRo.Properties.Resources.back;
            this.tsmiRollback.Name = "tsmiRollback";
            this.tsmiRollback.Size = new System.Drawing.Size(256, 22);
            this.tsmiRollback.Text = "Откатить изменения";
            this.tsmiRollback.Click += new System.EventHandler(this.tsbRollback_Click);
            // 
            // tsmiPrintDrawing
            // 
            this.tsmiPrintDrawing.Image = global::EvdaRo.Properties.Resources.print;
            this.tsmiPrintDrawing.Name = "tsmiPrintDrawing";
            this.tsmiPrintDrawing.Size = new System.Drawing.Size(256, 22);
            this.tsmiPrintDrawing.Text = "Напечатать чертеж";
            this.tsmiPrintDrawing.Click += new System.EventHandler(this.PrintDrawing_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(253, 6);
            // 
            // tsmiMultiEdit
            // 
            this.tsmiMultiEdit.Image = global::EvdaRo.Properties.Resources.multiple;
            this.tsmiMultiEdit.Name = "tsmiMultiEdit";
            this.tsmiMultiEdit.Size = new System.Drawing.Size(256, 22);
            this.tsmiMultiEdit.Text = "Множественное редактирование";
            this.tsmiMultiEdit.Click += new System.EventHandler(this.MultiEdit_Click);
            // 
            // tsmiSetupColor
            // 
            this.tsmiSetupColor.Image = global::EvdaRo.Properties.Resources.colors;
            this.tsmiSetupColor.Name = "tsmiSetupColor";
            this.tsmiSetupColor.Size = new System.Drawing.Size(256, 22);
            this.tsmiSetupColor.Text = "Установить цвет";
            this.tsmiSetupColor.Click += new System.EventHandler(this.SetupColor_Click);
            // 
            // tsmiClearColor
            // 
            this.tsmiClearColor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiClearColorSelCell,
            this.tsmiClearColorAllCells});
            this.tsmiClearColor.Image = global::EvdaRo.Properties.Resources.clearcolor;
            this.tsmiClearColor.Name = "tsmiClearColor";
            this.tsmiClearColor.Size = new System.Drawing.Size(256, 22);
            this.tsmiClearColor.Text = "Снять цветовое выделение";
            // 
            // tsmiClearColorSelCell
            // 
            this.tsmiClearColorSelCell.Name = "tsmiClearColorSelCell";
            this.tsmiClearColorSelCell.Size = new System.Drawing.Size(228, 22);
            this.tsmiClearColorSelCell.Text = "Только с выделенных ячеек";
            this.tsmiClearColorSelCell.Click += new System.EventHandler(this.ClearColorSelCell_Click);
            // 
            // tsmiClearColorAllCells
            // 
            this.tsmiClearColorAllCells.Name = "tsmiClearColorAllCells";
            this.tsmiClearColorAllCells.Size = new System.Drawing.Size(228, 22);
            this.tsmiClearColorAllCells.Text = "Со всех ячеек";
            this.tsmiClearColorAllCells.Click += new System.EventHandler(this.ClearColorAllCells_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(253, 6);
            // 
            // tsmiColumnsProperties
            // 
            this.tsmiColumnsProperties.Image = global::EvdaRo.Properties.Resources.Columns;
            this.tsmiColumnsProperties.Name = "tsmiColumnsProperties";
            this.tsmiColumnsProperties.Size = new System.Drawing.Size(256, 22);
            this.tsmiColumnsProperties.Text = "Настройка видимости столбцов";
            this.tsmiColumnsProperties.Click += new System.EventHandler(this.ColumnsProperties_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(253, 6);
            // 
            // tsmiFilterAdd
            // 
            this.tsmiFilterAdd.Image = global::EvdaRo.Properties.Resources.filter_add;
            this.tsmiFilterAdd.Name = "tsmiFilterAdd";
            this.tsmiFilterAdd.Size = new System.Drawing.Size(256, 22);
            this.tsmiFilterAdd.Text = "Добавить фильтер";
            this.tsmiFilterAdd.ToolTipText = "Отфильтровать по текущим записям";
            this.tsmiFilterAdd.Click += new System.EventHandler(this.FilterAdd_Click);
            // 
            // tsmiFilterDelete
            // 
            this.tsmiFilterDelete.Image = global::EvdaRo.Properties.Resources.filter_delete;
            this.tsmiFilterDelete.Name = "tsmiFilterDelete";
            this.tsmiFilterDelete.Size = new System.Drawing.Size(256, 22);
            this.tsmiFilterDelete.Text = "Снять фильтер";
            this.tsmiFilterDelete.ToolTipText = "Снять фильтер";
            this.tsmiFilterDelete.Click += new System.EventHandler(this.FilterDelete_Click);
            // 
            // paControls
            // 
            this.paControls.AutoSize = true;
            this.paControls.Controls.Add(this.paFilter);
            this.paControls.Controls.Add(this.bn);
            this.paControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.paControls.Location = new System.Drawing.Point(0, 0);
            this.paControls.Name = "paControls";
            this.paControls.Size = new System.Drawing.Size(954, 55);
            this.paControls.TabIndex = 1;
            // 
            // paFilter
            // 
            this.paFilter.AutoSize = true;
            this.paFilter.Controls.Add(this.cbTypeFilter);
            this.paFilter.Controls.Add(this.laDrawingFilter);
            this.paFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.paFilter.Location = new System.Drawing.Point(0, 25);
            this.paFilter.Name = "paFilter";
            this.paFilter.Size = new System.Drawing.Size(954, 30);
            this.paFilter.TabIndex = 2;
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
            this.cbTypeFilter.SelectedIndexChanged += new System.EventHandler(this.cbTypeFilter_SelectedIndexChanged);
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
            // bn
            // 
            this.bn.AddNewItem = null;
            this.bn.CountItem = this.bindingNavigatorCountItem;
            this.bn.DeleteItem = null;
            this.bn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.tsbRefreshDrawings,
            this.tsbOpenDrawing,
            this.tsbSave,
            this.tsbRollback,
            this.tsbPrintDrawing,
            this.toolStripSeparator,
            this.tsbMultiEdit,
            this.tsbSetColors,
            this.tsbClearColor,
            this.toolStripSeparator3,
            this.tsbColumnsProperties,
            this.toolStripSeparator4,
            this.tsbFilterAdd,
            this.tsbFilterDelete});
            this.bn.Location = new System.Drawing.Point(0, 0);
            this.bn.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bn.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bn.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bn.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bn.Name = "bn";
            this.bn.PositionItem = this.bindingNavigatorPositionItem;
            this.bn.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.bn.Size = new System.Drawing.Size(954, 25);
            this.bn.TabIndex = 0;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 22);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbRefreshDrawings
            // 
            this.tsbRefreshDrawings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRefreshDrawings.Image = global::EvdaRo.Properties.Resources.reload;
            this.tsbRefreshDrawings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefreshDrawings.Name = "tsbRefreshDrawings";
            this.tsbRefreshDrawings.Size = new System.Drawing.Size(23, 22);
            this.tsbRefreshDrawings.Text = "Обновить чертеж";
            this.tsbRefreshDrawings.Click += new System.EventHandler(this.RefreshDrawings_Click);
            // 
            // tsbOpenDrawing
            // 
            this.tsbOpenDrawing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpenDrawing.Image = global::EvdaRo.Properties.Resources.Open;
            this.tsbOpenDrawing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpenDrawing.Name = "tsbOpenDrawing";
            this.tsbOpenDrawing.Size = new System.Drawing.Size(23, 22);
            this.tsbOpenDrawing.Text = "&Open";
            this.tsbOpenDrawing.Click += new System.EventHandler(this.OpenDrawing_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Image = global::EvdaRo.Properties.Resources.save;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(23, 22);
            this.tsbSave.Text = "Сохранить";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbRollback
            // 
            this.tsbRollback.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRollback.Image = global::EvdaRo.Properties.Resources.back;
            this.tsbRollback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRollback.Name = "tsbRollback";
            this.tsbRollback.Size = new System.Drawing.Size(23, 22);
            this.tsbRollback.Text = "Откатить изменения";
            this.tsbRollback.Click += new System.EventHandler(this.tsbRollback_Click);
            // 
            // tsbPrintDrawing
            // 
            this.tsbPrintDrawing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintDrawing.Image = global::EvdaRo.Properties.Resources.print;
            this.tsbPrintDrawing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrintDrawing.Name = "tsbPrintDrawing";
            this.tsbPrintDrawing.Size = new System.Drawing.Size(23, 22);
            this.tsbPrintDrawing.Text = "Печать";
            this.tsbPrintDrawing.Click += new System.EventHandler(this.PrintDrawing_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbMultiEdit
            // 
            this.tsbMultiEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMultiEdit.Image = global::EvdaRo.Properties.Resources.multiple;
            this.tsbMultiEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMultiEdit.Name = "tsbMultiEdit";
            this.tsbMultiEdit.Size = new System.Drawing.Size(23, 22);
            this.tsbMultiEdit.Text = "Множественное редактирование";
            this.tsbMultiEdit.Click += new System.EventHandler(this.MultiEdit_Click);
            // 
            // tsbSetColors
            // 
            this.tsbSetColors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSetColors.Image = global::EvdaRo.Properties.Resources.colors;
            this.tsbSetColors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetColors.Name = "tsbSetColors";
            this.tsbSetColors.Size = new System.Drawing.Size(23, 22);
            this.tsbSetColors.Text = "Цветовое выделение";
            this.tsbSetColors.Click += new System.EventHandler(this.SetupColor_Click);
            // 
            // tsbClearColor
            // 
            this.tsbClearColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClearColor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbClearColorSelCell,
            this.tsbClearColorAllCells});
            this.tsbClearColor.Image = global::EvdaRo.Properties.Resources.clearcolor;
            this.tsbClearColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClearColor.Name = "tsbClearColor";
            this.tsbClearColor.Size = new System.Drawing.Size(29, 22);
            this.tsbClearColor.Text = "Снять цветовое выделение";
            // 
            // tsbClearColorSelCell
            // 
            this.tsbClearColorSelCell.Name = "tsbClearColorSelCell";
            this.tsbClearColorSelCell.Size = new System.Drawing.Size(228, 22);
            this.tsbClearColorSelCell.Text = "Только с выделенных ячеек";
            this.tsbClearColorSelCell.ToolTipText = "Только с выделенных ячеек";
            this.tsbClearColorSelCell.Click += new System.EventHandler(this.ClearColorSelCell_Click);
            // 
            // tsbClearColorAllCells
            // 
            this.tsbClearColorAllCells.Name = "tsbClearColorAllCells";
            this.tsbClearColorAllCells.Size = new System.Drawing.Size(228, 22);
            this.tsbClearColorAllCells.Text = "Со всех ячеек";
            this.tsbClearColorAllCells.ToolTipText = "Со всех ячеек";
            this.tsbClearColorAllCells.Click += new System.EventHandler(this.ClearColorAllCells_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbColumnsProperties
            // 
            this.tsbColumnsProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbColumnsProperties.Image = global::EvdaRo.Properties.Resources.Columns;
            this.tsbColumnsProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbColumnsProperties.Name = "tsbColumnsProperties";
            this.tsbColumnsProperties.Size = new System.Drawing.Size(23, 22);
            this.tsbColumnsProperties.Text = "Настройка видимости столбцов";
            this.tsbColumnsProperties.Click += new System.EventHandler(this.ColumnsProperties_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbFilterAdd
            // 
            this.tsbFilterAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFilterAdd.Image = global::EvdaRo.Properties.Resources.filter_add;
            this.tsbFilterAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFilterAdd.Name = "tsbFilterAdd";
            this.tsbFilterAdd.Size = new System.Drawing.Size(23, 22);
            this.tsbFilterAdd.Text = "Добавить фильтер";
            this.tsbFilterAdd.ToolTipText = "Отфильтровать по текущим записям";
            this.tsbFilterAdd.Click += new System.EventHandler(this.FilterAdd_Click);
            // 
            // tsbFilterDelete
            // 
            this.tsbFilterDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFilterDelete.Image = global::EvdaRo.Properties.Resources.filter_delete;
            this.tsbFilterDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFilterDelete.Name = "tsbFilterDelete";
            this.tsbFilterDelete.Size = new System.Drawing.Size(23, 22);
            this.tsbFilterDelete.Text = "Снять фильтер";
            this.tsbFilterDelete.Click += new System.EventHandler(this.FilterDelete_Click);
            // 
            // tsmiRefreshDrawings
            // 
            this.tsmiRefreshDrawings.Image = global::EvdaRo.Properties.Resources.reload;
            this.tsmiRefreshDrawings.Name = "tsmiRefreshDrawings";
            this.tsmiRefreshDrawings.Size = new System.Drawing.Size(256, 22);
            this.tsmiRefreshDrawings.Text = "Обновление чертежей";
            this.tsmiRefreshDrawings.Click += new System.EventHandler(this.RefreshDrawings_Click);
            // 
            // DrawingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.paGrid);
            this.Controls.Add(this.paControls);
            this.Name = "DrawingsControl";
            this.Size = new System.Drawing.Size(954, 561);
            this.paGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).EndInit();
            this.cmGrid.ResumeLayout(false);
            this.paControls.ResumeLayout(false);
            this.paControls.PerformLayout();
            this.paFilter.ResumeLayout(false);
            this.paFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bn)).EndInit();
            this.bn.ResumeLayout(false);
            this.bn.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel paGrid;
        private System.Windows.Forms.Panel paControls;
        private System.Windows.Forms.DataGridView dgw;
        private System.Windows.Forms.BindingNavigator bn;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.ToolStripButton tsbOpenDrawing;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbPrintDrawing;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton tsbRollback;
        private System.Windows.Forms.Panel paFilter;
        private System.Windows.Forms.ComboBox cbTypeFilter;
        private System.Windows.Forms.Label laDrawingFilter;
        private System.Windows.Forms.ToolStripButton tsbColumnsProperties;
        private System.Windows.Forms.ContextMenuStrip cmGrid;
        private System.Windows.Forms.ToolStripMenuItem tsmSave;
        private System.Windows.Forms.ToolStripMenuItem tsmiRollback;
        private System.Windows.Forms.ToolStripMenuItem tsmiColumnsProperties;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiMultiEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetupColor;
        private System.Windows.Forms.ToolStripButton tsbSetColors;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbMultiEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearColor;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearColorSelCell;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearColorAllCells;
        private System.Windows.Forms.ToolStripDropDownButton tsbClearColor;
        private System.Windows.Forms.ToolStripMenuItem tsbClearColorSelCell;
        private System.Windows.Forms.ToolStripMenuItem tsbClearColorAllCells;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbFilterAdd;
        private System.Windows.Forms.ToolStripButton tsbFilterDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tsmiFilterAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiFilterDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenDrawing;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintDrawing;
        private System.Windows.Forms.ToolStripButton tsbRefreshDrawings;
        private System.Windows.Forms.ToolStripMenuItem tsmiRefreshDrawings;
    }
}
