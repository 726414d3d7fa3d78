/*
 * Reads the form's controls into a WeldProperties snapshot and into the static x_AutoWeldParams,
 * stores them as settings, keeps the two auto-size tables in step with the numeric boxes, and
 * passes the flip, delete and text commands to Global.Runner. GetWeldProperties comes first in
 * every path: callers treat its null result as invalid input and stop. It also refreshes
 * x_AutoWeldParams as a side effect. fld_TableMax and fld_TableMin are the shared table state:
 * ShowTable reads them, TableValueChanged writes them and SaveProperties stores them.
 */
using x_AutoWelding;
using EvdaRo.RenumDrawings;
using EvdaRo.DrawWeldPlugins.Utilities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WeldApp
{
	public partial class MainForm
	{
		/// <summary>
		/// Every field is parsed even after one fails, so each bad field shows its own error box.
		/// The x_AutoWeldParams writes below happen whether or not the result is null.
		/// </summary>
		public WeldProperties GetWeldProperties()
		{
			// Set by any failed parse and checked only at the end.
			bool err = false;
			WeldProperties Properties = new WeldProperties();
			// рендеринг
			Properties.Rendering = Global.Rendering;

			Properties.UseDrawingScale = cbUseDrawingScale.Checked;
			// With neither line nor circle checked the arc type is the default. A checked
			// rbWeldByPoint then overrides whatever was chosen here.
			if (rbWeldByLine.Checked) Properties.WeldLine = WeldLineType.wltLine;
			else if (rbWeldByCircle.Checked) Properties.WeldLine = WeldLineType.wltCircle;
			else Properties.WeldLine = WeldLineType.wldArc;
			if (rbWeldByPoint.Checked) Properties.WeldLine = WeldLineType.wldPoint;

			try
			{
				Properties.Scale = x_AutoWelding.x_Math.Convert.ToDouble(tbScale.Text);
			}
			catch
			{
				err = true;
				MessageBox.Show("Масштаб должен быть вещественным числом", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			try
			{
				Properties.Height = x_AutoWelding.x_Math.Convert.ToDouble(tbPropWeldHeight.Text);
			}
			catch
			{
				err = true;
				MessageBox.Show("Высота засечки должна быть вещественным числом", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			try
			{
				Properties.Step = x_AutoWelding.x_Math.Convert.ToDouble(tbPropWeldStep.Text);
			}
			catch
			{
				err = true;
				MessageBox.Show("Шаг засечки должен быть вещественным числом", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}


			// Static state shared with the automatic runs. These values are overwritten on every
			// call, including calls that end up returning null.
			x_AutoWeldParams.Mark.isPrefixMod = checkBox_PrefixMod.Checked;
			
			x_AutoWeldParams.Mark.isPrefixCustom = checkBox_Prefix.Checked;
			x_AutoWeldParams.Mark.isPostfix = checkBox_Postfix.Checked;
			
			x_AutoWeldParams.Mark.Prefix = textBox_Prefix.Text;
			x_AutoWeldParams.Mark.Postfix = textBox_Postfix.Text;
			
			x_AutoWeldParams.Mark.isSize = checkBox_Size.Checked;
			x_AutoWeldParams.Mark.isAutoSize = checkBox_AutoSize.Checked;
			x_AutoWeldParams.Mark.isLength = checkBox_Length.Checked;
			
			x_AutoWeldParams.Mark.Font = comboBox_font.SelectedItem.ToString();
			x_AutoWeldParams.Mark.ColorIndex = comboBox_TextColor.SelectedIndex;
			x_AutoWeldParams.Mark.isBold = x_Button_bold.Checked;
			x_AutoWeldParams.Mark.isItalic = x_Button_italic.Checked;
			x_AutoWeldParams.Mark.isUnderline = x_Button_underline.Checked;
			
			x_AutoWeldParams.Shop.Fillet.isMark = checkBox_ShopFillet_Mark.Checked;
			x_AutoWeldParams.Shop.Fillet.isSymbol = checkBox_ShopFillet_Symb.Checked;
			x_AutoWeldParams.Shop.FilletHide.isMark = checkBox_ShopFilletHide_Mark.Checked;
			x_AutoWeldParams.Shop.FilletHide.isSymbol = checkBox_ShopFilletHide_Symb.Checked;
			x_AutoWeldParams.Shop.Butt.isMark = checkBox_ShopButt_Mark.Checked;
			x_AutoWeldParams.Shop.Butt.isSymbol = checkBox_ShopButt_Symb.Checked;
			x_AutoWeldParams.Shop.ButtHide.isMark = checkBox_ShopButtHide_Mark.Checked;
			x_AutoWeldParams.Shop.ButtHide.isSymbol = checkBox_ShopButtHide_Symb.Checked;
			x_AutoWeldParams.Shop.isSection = checkBox_ShopSym.Checked;
			x_AutoWeldParams.Shop.ColorIndex = comboBox_ShopColor.SelectedIndex;
			
			x_AutoWeldParams.Site.Fillet.isMark = checkBox_SiteFillet_Mark.Checked;
			x_AutoWeldParams.Site.Fillet.isSymbol = checkBox_SiteFillet_Symb.Checked;
			x_AutoWeldParams.Site.FilletHide.isMark = checkBox_SiteFilletHide_Mark.Checked;
			x_AutoWeldParams.Site.FilletHide.isSymbol = checkBox_SiteFilletHide_Symb.Checked;
			x_AutoWeldParams.Site.Butt.isMark = checkBox_SiteButt_Mark.Checked;
			x_AutoWeldParams.Site.Butt.isSymbol = checkBox_SiteButt_Symb.Checked;
			x_AutoWeldParams.Site.ButtHide.isMark = checkBox_SiteButtHide_Mark.Checked;
			x_AutoWeldParams.Site.ButtHide.isSymbol = checkBox_SiteButtHide_Symb.Checked;
			x_AutoWeldParams.Site.isSection = checkBox_SiteSym.Checked;
			x_AutoWeldParams.Site.ColorIndex = comboBox_SiteColor.SelectedIndex;

			// If neither radio button is checked, TableType keeps its previous value. AutoSizeType
			// below behaves the same way.
			if(radioButton_tMax.Checked) x_AutoWeldParams.TableType = x_TableType.tMax;
			if(radioButton_tMin.Checked) x_AutoWeldParams.TableType = x_TableType.tMin;
			
			// Entry 0 is fixed at 0, so numericUpDown_n lands at index n and the array has 46
			// entries. The fld_Table arrays hold the same boxes one index lower.
			x_AutoWeldParams.Table = new decimal[]
			{
				0,
				numericUpDown_1.Value,
				numericUpDown_2.Value,
				numericUpDown_3.Value,
				numericUpDown_4.Value,
				numericUpDown_5.Value,
				numericUpDown_6.Value,
				numericUpDown_7.Value,
				numericUpDown_8.Value,
				numericUpDown_9.Value,
				numericUpDown_10.Value,
				numericUpDown_11.Value,
				numericUpDown_12.Value,
				numericUpDown_13.Value,
				numericUpDown_14.Value,
				numericUpDown_15.Value,
				numericUpDown_16.Value,
				numericUpDown_17.Value,
				numericUpDown_18.Value,
				numericUpDown_19.Value,
				numericUpDown_20.Value,
				numericUpDown_21.Value,
				numericUpDown_22.Value,
				numericUpDown_23.Value,
				numericUpDown_24.Value,
				numericUpDown_25.Value,
				numericUpDown_26.Value,
				numericUpDown_27.Value,
				numericUpDown_28.Value,
				numericUpDown_29.Value,
				numericUpDown_30.Value,
				numericUpDown_31.Value,
				numericUpDown_32.Value,
				numericUpDown_33.Value,
				numericUpDown_34.Value,
				numericUpDown_35.Value,
				numericUpDown_36.Value,
				numericUpDown_37.Value,
				numericUpDown_38.Value,
				numericUpDown_39.Value,
				numericUpDown_40.Value,
				numericUpDown_41.Value,
				numericUpDown_42.Value,
				numericUpDown_43.Value,
				numericUpDown_44.Value,
				numericUpDown_45.Value
			};

			// настройки автоопределения
			if (radioButton_AutoSizeValue.Checked) x_AutoWeldParams.AutoSizeType = x_AutoSizeType.Value;
			if (radioButton_AutoSizeAny.Checked) x_AutoWeldParams.AutoSizeType = x_AutoSizeType.Any;
			// A failed parse of an empty box is not an error. In that case AutoSizeText keeps its
			// previous value.
			try
			{
				x_AutoWeldParams.AutoSizeText = x_AutoWelding.x_Math.Convert.ToDouble(textBox_AutoSize.Text);
			}
			catch 
			{
				// Only text that was actually typed and fails to parse counts as an error.
				if (textBox_AutoSize.Text != "")
				{
					err = true;
					MessageBox.Show("Катет должен быть вещественным числом", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			
			// настройки типов профилей
			x_AutoWeldParams.ProfileList = new List<x_Profile.Type>();
			// The list is rebuilt on each call and stays empty when no profile box is checked.
			if (checkBox_PL.Checked) x_AutoWeldParams.ProfileList.Add(x_Profile.Type.PL);
			if (checkBox_L.Checked) x_AutoWeldParams.ProfileList.Add(x_Profile.Type.L);
			if (checkBox_I.Checked) x_AutoWeldParams.ProfileList.Add(x_Profile.Type.I);
			if (checkBox_RHS.Checked) x_AutoWeldParams.ProfileList.Add(x_Profile.Type.RHS);
			if (checkBox_CHS.Checked) x_AutoWeldParams.ProfileList.Add(x_Profile.Type.CHS);
			if (checkBox_D.Checked) x_AutoWeldParams.ProfileList.Add(x_Profile.Type.D);
			if (checkBox_U.Checked) x_AutoWeldParams.ProfileList.Add(x_Profile.Type.U);
			if (checkBox_T.Checked) x_AutoWeldParams.ProfileList.Add(x_Profile.Type.T);
			if (checkBox_Z.Checked) x_AutoWeldParams.ProfileList.Add(x_Profile.Type.Z);
			if (checkBox_G.Checked) x_AutoWeldParams.ProfileList.Add(x_Profile.Type.G);
			
			if (err) return null; else return Properties;
		}
		
		/// <summary>
		/// Runs when the form closes. If a field is invalid, the error boxes appear and nothing is
		/// stored.
		/// </summary>
		public void SaveProperties()
		{
			// получить настройки сварки
			WeldProperties Properties = GetWeldProperties();
			
			// запомнить настройки если значения корректны
			if (Properties != null)
			{
				Global.Scale = Properties.Scale;
				Global.WeldHeight = Properties.Height;
				Global.WeldStep = Properties.Step;
				Global.WeldLine = Properties.WeldLine;
				Global.Rendering = Properties.Rendering;
				Global.UseDrawingScale = Properties.UseDrawingScale;
				
				// The tables are stored as text joined with ";". For example, a table {4, 5, 6}
				// becomes "4;5;6", with no separator after the last value.
				WeldApp.Properties.Settings.Default.awTableType = x_AutoWeldParams.TableType;
				WeldApp.Properties.Settings.Default.awAutoSizeType = x_AutoWeldParams.AutoSizeType;
				WeldApp.Properties.Settings.Default.awDefTableMax = "";
				WeldApp.Properties.Settings.Default.awDefTableMin = "";
				
				// The loop stops one entry short so the last value can be appended without a
				// trailing separator.
				for (int i = 0; i < fld_TableMax.Length - 1; i++)
				{
					WeldApp.Properties.Settings.Default.awDefTableMax += fld_TableMax[i] + ";";
					WeldApp.Properties.Settings.Default.awDefTableMin += fld_TableMin[i] + ";";
				}
				WeldApp.Properties.Settings.Default.awDefTableMax += fld_TableMax[fld_TableMax.Length - 1];
				WeldApp.Properties.Settings.Default.awDefTableMin += fld_TableMin[fld_TableMax.Length - 1];
				
				WeldApp.Properties.Settings.Default.comboBox_TextColor = comboBox_TextColor.SelectedIndex;
				WeldApp.Properties.Settings.Default.comboBox_ShopColor = comboBox_ShopColor.SelectedIndex;
				WeldApp.Properties.Settings.Default.comboBox_SiteColor = comboBox_SiteColor.SelectedIndex;
				WeldApp.Properties.Settings.Default.x_Button_bold = x_Button_bold.Checked;
				WeldApp.Properties.Settings.Default.x_Button_italic = x_Button_italic.Checked;
				WeldApp.Properties.Settings.Default.x_Button_underline = x_Button_underline.Checked;
				WeldApp.Properties.Settings.Default.comboBox_Font = comboBox_font.SelectedItem.ToString();

				// Persists to the user settings. The Global values above are not part of this
				// save.
				WeldApp.Properties.Settings.Default.Save();
			}
		}
		
		/// <summary>
		/// Shows the table of the chosen type in numericUpDown_1..45, entry i in box i+1. Wired to
		/// CheckedChanged of radioButton_tMax and radioButton_tMin, so switching swaps the tables.
		/// </summary>
		private void ShowTable(object sender, EventArgs e)
		{
			// The radio buttons decide which array is shown. Any state other than tMin checked
			// falls back to the Max table.
			decimal[] table = radioButton_tMin.Checked ? fld_TableMin : fld_TableMax;
			// Boxes are found by name inside groupBox_Auto, so every numericUpDown_1..n must sit
			// directly in that group.
			for (int i = 0; i < table.Length; i++)
				((NumericUpDown)groupBox_Auto.Controls["numericUpDown_" + (i + 1)]).Value = table[i];
		}

		/// <summary>
		/// An edited box goes back into the table of the chosen type, which SaveProperties stores.
		/// </summary>
		private void TableValueChanged(object sender, EventArgs e)
		{
			decimal[] table = radioButton_tMin.Checked ? fld_TableMin : fld_TableMax;
			NumericUpDown box = (NumericUpDown)sender;
			// The box number is taken from the control name. For example, "numericUpDown_7" gives
			// 7, which writes index 6.
			table[Convert.ToInt32(box.Name.Substring("numericUpDown_".Length)) - 1] = box.Value;
		}

		public void ReturnLine()
		{
			// Runs only when there are symbols on the drawing related to the last weld.
			if (Global.IsExistsRelatedSymbols())
			{
				// Toggles between the two sides. Any value other than rtUp becomes rtUp.
				Global.Rendering = Global.Rendering == RenderingType.rtUp ? RenderingType.rtDown : RenderingType.rtUp;
				// Global.Rendering is flipped before the snapshot is taken, so the new side is
				// passed in. The snapshot is null if a field is invalid, and nothing is flipped then.
				WeldProperties properties = GetWeldProperties();
				// The second argument is passed as true to CorrectRelatedSym.
				if (properties != null) Global.Runner.CorrectRelatedSym(properties, true);
			}
		}

		/// <summary>
		/// Removes the related symbols, but only when some exist.
		/// </summary>
		public void DeleteLine()
		{
			if (Global.IsExistsRelatedSymbols()) Global.Runner.DeleteRealtedSym();
		}
		
		/// <summary>
		/// framed is true for bInsertTextType2 and false for bInsertTextType1. Both buttons share
		/// one click handler.
		/// </summary>
		public void InsertText(bool framed)
		{
			// The radio buttons are checked in order, and the last checked one wins. With none
			// checked the text stays empty and nothing is inserted.
			string text = "";
			if (rb4.Checked)  text = rb4.Text;
			if (rb5.Checked)  text = rb5.Text;
			if (rb6.Checked)  text = rb6.Text;
			if (rb7.Checked)  text = rb7.Text;
			if (rb8.Checked)  text = rb8.Text;
			if (rb9.Checked)  text = rb9.Text;
			if (rb10.Checked) text = rb10.Text;
			if (rb11.Checked) text = rb11.Text;
			if (rb12.Checked) text = rb12.Text;
			if (rb13.Checked) text = rb13.Text;
			
			if (text != "")
			{
				// The decimal height from nudTextHeight is converted to double for the runner.
				Global.Runner.InsertText(text, framed, Convert.ToDouble(nudTextHeight.Value));
			}
		}
	}
}
