using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using x_AutoWelding;
using EvdaRo.DrawWeldPlugins;
using EvdaRo.RenumDrawings;
using WeldApp.Controls;
using System.Diagnostics;
using EvdaRo.DrawWeldSection;
using EvdaRo.DrawWeldPlugins.Utilities;


namespace WeldApp
{
	public partial class MainForm
	{
		
		/// <summary>
		/// Gives every x_Button in gbWelds a border of 1, then the sender a border of 2, so only
		/// the last-used weld button is highlighted.
		/// </summary>
		private void SelectionManager(object sender)
		{
			foreach (Control temp in gbWelds.Controls)
			{
				x_Button Button = temp as x_Button;
				if (Button != null) Button.FlatAppearance.BorderSize = 1;
			}
			
			x_Button EventOb = sender as x_Button;
			if (EventOb != null) EventOb.FlatAppearance.BorderSize = 2;
		}
		
		private void WeldRun(object sender, EventArgs e)
		{
			SelectionManager(sender);
			// The button's Tag holds the WeldAction number. A null or non-numeric Tag makes the
			// conversion throw.
			WeldRun(Convert.ToInt32((sender as Button).Tag));
		}


		private void bReturn_Click(object sender, EventArgs e)
		{
			ReturnLine();
		}
		
		/// <summary>
		/// Saving happens on close. Invalid numeric fields then show their errors, and nothing is
		/// stored.
		/// </summary>
		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			SaveProperties();
			RenumDrawingComponent.IsLoaded = false;
		}
		
		private void cbUseDrawingScale_CheckedChanged(object sender, EventArgs e)
		{
			UpdateEnable();
		}
		
		/// <summary>
		/// While the drawing scale is used the runner sizes the symbols from the view, so the weld
		/// height and step boxes are off.
		/// </summary>
		public void UpdateEnable()
		{
			tbPropWeldHeight.Enabled = !cbUseDrawingScale.Checked;
			tbPropWeldStep.Enabled = !cbUseDrawingScale.Checked;
		}
		
		/// <summary>
		/// запустить запускатор с выбранным действием
		/// </summary>
		/// <param name="action">действие</param>
		protected void WeldRun(int action)
		{
			// GetWeldProperties returns null after showing its errors: the action is not run then.
			WeldProperties properties = GetWeldProperties();
			if (properties != null) Global.Runner.Run((WeldAction)action, properties);
		}
		
		// регистрация горячих клавиш
		public void RegisterHotKey()
		{
			// 0x0001 is the Win32 Alt modifier.
			const int MOD_ALT = 0x0001; // клавиша ALT
			const int VK_A = 0x41, VK_D = 0x44, VK_E = 0x45, VK_F = 0x46, VK_G = 0x47, VK_H = 0x48,
			VK_J = 0x4A, VK_K = 0x4B, VK_Q = 0x51, VK_S = 0x53, VK_W = 0x57, VK_1 = 0x31, VK_2 = 0x32,
			VK_3 = 0x33, VK_4 = 0x34, VK_5 = 0x35;
			
			// Ids 1 to 10 map straight to WeldAction values in WndProc (the buttons' Tags). Ids 11
			// to 16 have their own handlers.
			RegisterHotKey(this.Handle, (int)WeldAction.waT1V1, MOD_ALT, VK_A);
			RegisterHotKey(this.Handle, (int)WeldAction.waT1V2, MOD_ALT, VK_Q);
			RegisterHotKey(this.Handle, (int)WeldAction.waT1V3, MOD_ALT, VK_D);
			RegisterHotKey(this.Handle, (int)WeldAction.waT1V4, MOD_ALT, VK_F);
			RegisterHotKey(this.Handle, (int)WeldAction.waT2V1, MOD_ALT, VK_G);
			RegisterHotKey(this.Handle, (int)WeldAction.waT2V2, MOD_ALT, VK_H);
			RegisterHotKey(this.Handle, (int)WeldAction.waT2V3, MOD_ALT, VK_J);
			RegisterHotKey(this.Handle, (int)WeldAction.waT2V4, MOD_ALT, VK_K);
			RegisterHotKey(this.Handle, (int)WeldAction.waLBT1, MOD_ALT, VK_E);
			RegisterHotKey(this.Handle, (int)WeldAction.waLBT2, MOD_ALT, VK_W);
			RegisterHotKey(this.Handle, 11, MOD_ALT, VK_S); // Return
			RegisterHotKey(this.Handle, 12, MOD_ALT, VK_1); // Разрез дата
			RegisterHotKey(this.Handle, 13, MOD_ALT, VK_2); // Разрез монтаж
			RegisterHotKey(this.Handle, 14, MOD_ALT, VK_3); // Разрез заводской
			RegisterHotKey(this.Handle, 15, MOD_ALT, VK_4); // Разрез заводской невидимый
			RegisterHotKey(this.Handle, 16, MOD_ALT, VK_5); // Разрез монтажный невидимый
		}
		
		// обработка нажатия горячих клавиш системой
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == MSG.WM_HOTKEY)
			{
				// Every id up to 10 is treated as a weld action. Ids above 10 only reach the
				// explicit checks below.
				if ((int)m.WParam <= (int)WeldAction.waLBT2) WeldRun((int)m.WParam);
				if ((int)m.WParam == 11) ReturnLine(); // Return
				if ((int)m.WParam == 12) new DrawWeldSection().Run(DrawWeldSectionType.Data, GetWeldProperties()); // Разрез дата
				if ((int)m.WParam == 13) new DrawWeldSection().Run(DrawWeldSectionType.Site, GetWeldProperties()); // Разрез монтаж
				if ((int)m.WParam == 14) new DrawWeldSection().Run(DrawWeldSectionType.Shop, GetWeldProperties()); // Разрез завод
				if ((int)m.WParam == 15) new DrawWeldSection().Run(DrawWeldSectionType.ShopTouch, GetWeldProperties()); // Разрез завод цев
				if ((int)m.WParam == 16) new DrawWeldSection().Run(DrawWeldSectionType.SiteTouch, GetWeldProperties()); // Разрез монт цев
			}
			// The base call runs for every message, including handled hotkeys.
			base.WndProc(ref m);
		}
		
		private void InsertText(object sender, EventArgs e)
		{
			// A plain reference comparison: any sender other than bInsertTextType2 yields false.
			InsertText(sender as Button == bInsertTextType2);
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("www.weldservice.example/uslugi");
		}

		private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("www.weldservice.example/forum");
		}

		private void bDelete_Click(object sender, EventArgs e)
		{
			DeleteLine();
		}

		private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("www.weldservice.example/izgotovlenie-metalloconstrukciy");
		}

		private void trackBar1_Scroll(object sender, EventArgs e)
		{
			// The track bar value is scaled by 0.1, so a value of 10 gives full opacity and 0
			// gives a fully transparent form.
			this.Opacity = trackBar1.Value * 0.1;
		}
		
		private void bLineBreakType1_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(bLineBreakType1, "Линия разрыва.\nУказать точку начала и конца.\nAlt+E");
		}
		
		private void trackBar1_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(trackBar1, "Прозрачность приложения.");
		}
		
		private void tbScale_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(tbScale, "Размер символа разрыва.");
		}
		
		private void cbUseDrawingScale_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(cbUseDrawingScale, 
			                    "Подобрать размер символа шва рассчитывая из масштаба вида." + 
			                    "\nПри включении этой опции указание размера засечки в ручном режиме отключается." +
			                    "\nНе действует на линии разрыва, только швы.");
		}
		
		private void tbPropWeldHeight_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(tbPropWeldHeight, "Размер символа шва." +
			                    "\nРекомендуем использовать автоподбор размера включив опцию" +
			                    "\nИспользовать параметры чертежа");
		}
		
		private void tbPropWeldStep_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(tbPropWeldStep, "Размер шага шва." +
			                    "\nРекомендуем использовать автоподбор шага включив опцию" +
			                    "\nИспользовать параметры чертежа");
		}
		
		private void rbWeldByPoint_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(rbWeldByPoint, 
			                    "Укажите последовательно 4 точки на кривой" + 
			                    "\n 1) Начало шва" +
			                    "\n 2) Произвольную точку между началом и концом шва" + 
			                    "\n 3) Конец шва" + 
			                    "\n 4) Направление шва");	
		}
		
		private void rbWeldByLine_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(rbWeldByLine, 
			                    "Укажите последовательно 3 точки на кривой" + 
			                    "\n 1) Начало шва" +
			                    "\n 2) Конец шва" + 
			                    "\n 3) Направление шва" + 
			                    "\n(произвольная точка справа или слева от линии шва)");			
		}
		
		private void rbWeldByCircle_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(rbWeldByCircle, 
			                    "Укажите последовательно 4 точки на кривой" +
			                    "\n 1) Центр окружности" +
			                    "\n 2) Начало шва" +
			                    "\n 3) Конец шва" +
			                    "\n 4) Направление шва" + 
			                    "\n (произвольная точка справа или слева от линии шва)");
		}
		
		private void bInsertTextType1_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(bInsertTextType1, "Вынести текстовую метку катета шва.");				
		}
		
		private void bInsertTextType2_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(bInsertTextType2, "Вынести текстовую метку катета шва." + 
			                    "\nОдинаковые швы для этой детали.");				
		}
		
		/// <summary>
		/// This is wired to Enter, not MouseHover, so the tooltip is only attached once focus
		/// enters the group.
		/// </summary>
		private void groupBox1_Enter(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(groupBox1, "Выбор текстовой метки для обозначения шва.");				
		}
		
		private void bT1V1_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(bT1V1, "Заводской шов.\nAlt+A");
		}
		
		private void bT2V1_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(bT2V1, "Монтажный шов.\nAlt+G");
		}
		
		private void bT1V3_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(bT1V3, "Заводской шов невидимый.\nAlt+D");
		}
		
		private void bT2V3_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(bT2V3, "Монтажный шов невидимый.\nAlt+J");
		}
		
		private void bT1V2_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(bT1V2, "Заводской шов стыковой.\nAlt+Q");
		}
		
		private void bT2V2_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(bT2V2, "Монтажный шов стыковой.\nAlt+H");
		}
		
		private void bT1V4_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(bT1V4, "Заводской шов стыковой, невидимый.\nAlt+F");
		}
		
		private void bT2V4_MouseHover(object sender, EventArgs e)
		{
			// This button's tooltip has no Alt shortcut.
			toolTip1.SetToolTip(bT2V4, "Монтажный шов стыковой, невидимый.");
		}
		
		private void bLineBreakType2_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(bLineBreakType2, "Линия разрыва.\nУказать точку начала и конца.");
		}

		private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://weldservice.example/education-centr/ts/group");
		}

		private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("www.weldservice.example/uslugi/km");
		}
		
		private void linkLabel7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("www.weldservice.example/uslugi/razrabotka-kg");
		}

		private void linkLabel8_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("www.weldservice.example/uslugi/razrabotka-quabezo");
		}

		private void linkLabel9_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("www.weldservice.example/uslugi/razrabotka-ppr");
		}

		private void linkLabel10_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("www.weldservice.example/uslugi/generalnoe-proectirovanie");
		}
		
		/// <summary>
		/// Sets up the renumbering panel only when its tab is open and it isn't loaded yet.
		/// FormClosed resets IsLoaded so that setup runs again next time. The method always returns
		/// true.
		/// </summary>
		public bool SetupRDC()
		{
			if (pcMain.SelectedTab == tpRenumDrawing && !RenumDrawingComponent.IsLoaded)
			{
				_RDP.Setup(RDS);
			}
			return true;
		}
		
		public Boolean IsTableFormReady = false;

		private void pcMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Tab 0 is tall only while bWeldParams is checked, and tab 3 uses a larger fixed size.
			// Tabs with other indices keep the current size. bWeldParams calls this on MouseUp,
			// which comes after x_Button has flipped Checked on the click.
			if (pcMain.SelectedIndex == 0)
			{
				if (bWeldParams.Checked) this.ClientSize = new System.Drawing.Size(495, 800);
				else this.ClientSize = new System.Drawing.Size(495, 255);
			}
			if (pcMain.SelectedIndex == 1)
			{
				this.ClientSize = new System.Drawing.Size(495, 255);
			}
			if (pcMain.SelectedIndex == 2)
			{
				this.ClientSize = new System.Drawing.Size(495, 255);
			}
			if (pcMain.SelectedIndex == 3)
			{
				this.ClientSize = new System.Drawing.Size(758, 735);
			}
			// Every setup call checks for its own tab, so it is harmless to call all three on each
			// tab change.
			SetupRDC();
			SetupTableControls();
			SetupTextOutControls();
		}
		
		public void SetupTableControls()
		{
			if (pcMain.SelectedTab == tpTables)
			{
				// Drawing stays disabled until a table has been created. The preview is shown only
				// when the table has non-empty HTML.
				bDrawTableInDrawing.Enabled = _Table != null;
				bDrawiInDrawingBy2Point.Enabled = _Table != null;
				gbTabeView.Visible = _Table != null && _Table.Html != "";
                
				// Fonts are listed only once, on the first visit to the tab.
				if (cbFonts.Items.Count == 0)
				{
					FillFonts(cbFonts);
					cbFontStyle.SelectedItem = cbFontStyle.Items[0];
					cbColors.SelectedIndex = 1;
				}
			}
		}
		
		/// <summary>
		/// The text tab's twin of SetupTableControls.
		/// </summary>
		public void SetupTextOutControls()
		{
			if (pcMain.SelectedTab == tpTextOut)
			{
				if (cbTextOut_Font.Items.Count == 0)
				{
					FillFonts(cbTextOut_Font);
					cbTextOut_FontStyle.SelectedItem = cbTextOut_FontStyle.Items[0];
					cbTextOut_Color.SelectedIndex = 1;
				}
			}
		}
		
		/// <summary>
		/// Lists the installed fonts. The font matching DefFontName, ignoring case, is preselected.
		/// If it isn't installed, nothing is selected.
		/// </summary>
		private void FillFonts(ComboBox box)
		{
			System.Drawing.Text.InstalledFontCollection ifc = new System.Drawing.Text.InstalledFontCollection();
			int defIndex = -1;
			int index = 0;
			foreach (var item in ifc.Families)
			{
				box.Items.Add(item.Name);
				if (item.Name.ToLower() == DefFontName.ToLower()) defIndex = index;
				index++;
			}
			if (defIndex >= 0) box.SelectedItem = box.Items[defIndex];
		}

		private void bLoadFromClipboard_Click(object sender, EventArgs e)
		{
			// A new table replaces the old one even if the clipboard load fails. The draw buttons
			// then stay enabled while the preview remains hidden.
			_Table = new TSDTable.TSDTable(1);
			if (_Table.LoadFromClipboard()) wbTables.DocumentText = _Table.Html;
			SetupTableControls();
		}
		
		private void bDrawTableInDrawing_Click(object sender, EventArgs e)
		{
			if (_Table != null)
			{
				if (cbFonts.SelectedItem != null) TSDTable.Cell.FontName = cbFonts.SelectedItem.ToString();
				// Any index above 0 is used as a style code. An index of -1, meaning nothing
				// selected, is treated as 0.
				if (cbFontStyle.SelectedIndex > 0) TSDTable.Cell.FontStyle = cbFontStyle.SelectedIndex;
				else TSDTable.Cell.FontStyle = 0;
				TSDTable.Cell.Color = cbColors.SelectedIndex;
				// Also wired to bDrawiInDrawingBy2Point, which scales the table to two picked points.
				if (sender == bDrawiInDrawingBy2Point) _Table.DrawInDrawingBy2Point();
				else _Table.DrawInDrawing();
			}
			SetupTableControls();
		}
		
		/// <summary>
		/// Clipboard text into the drawing: bTextOut_Run wraps it to a picked width,
		/// bbTextOut_RunSimple puts it as it is. With no font selected the view's font is used.
		/// </summary>
		private void TextOutRun(object sender, EventArgs e)
		{
			string font = cbTextOut_Font.SelectedItem != null ? cbTextOut_Font.SelectedItem.ToString() : "";
			new TSDTable.TextOut(font, cbTextOut_FontStyle.SelectedIndex, cbTextOut_Color.SelectedIndex,
			                     (float)nudTextOut_Size.Value, (float)nudTextOut_Interval.Value).Run(true, sender as Button == bTextOut_Run);
		}
		
		/// <summary>
		/// Section symbols, in the order of Alt+1..5 in WndProc.
		/// </summary>
		private void weld_Click(object sender, EventArgs e)
		{
			DrawWeldSectionType kind = DrawWeldSectionType.Data;
			if (sender == weld2) kind = DrawWeldSectionType.Site;
			if (sender == weld3) kind = DrawWeldSectionType.Shop;
			if (sender == weld4) kind = DrawWeldSectionType.ShopTouch;
			if (sender == weld5) kind = DrawWeldSectionType.SiteTouch;
			new DrawWeldSection().Run(kind, GetWeldProperties());
		}
		
		private void x_Button_run_Click(object sender, EventArgs e)
		{
			RunInBackground(x_Drawer.Run);
		}
		
		private void bClearDrw_Click(object sender, EventArgs e)
		{
			RunInBackground(x_ClearViews.Run);
		}
		
		/// <summary>
		/// The weld properties are read first, since they fill x_AutoWeldParams; with a bad number
		/// in a field nothing runs. One run at a time, as x_Drawer keeps its state in static fields.
		/// </summary>
		private void RunInBackground(RunDelegat func)
		{
			if (GetWeldProperties() == null || backgroundWorker1.IsBusy) return;
			fld_RunFunc = func;
			backgroundWorker1.RunWorkerAsync(progressBar1.Maximum);
		}
		
		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			e.Result = fld_RunFunc((BackgroundWorker)sender, (int)e.Argument);
		}
		
		private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressBar1.Value = e.ProgressPercentage;
		}
		
		/// <summary>
		/// The bar is emptied for the next run. The run answers "" when it has nothing to say;
		/// anything else, or its exception, is shown.
		/// </summary>
		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			progressBar1.Value = 0;
			string result = e.Error != null ? e.Error.Message : (string)e.Result;
			if (result != "") MessageBox.Show(result, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
	
	/// <summary>
	/// Window messages handled in WndProc.
	/// </summary>
	public static class MSG
	{
		public const int WM_HOTKEY = 0x0312;
	}
}
