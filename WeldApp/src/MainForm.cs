/*
 * Defines the main settings window, a tabbed Windows Forms form whose controls hold weld drawing
 * options, table min/max values, auto-size and text appearance options. The constructor loads an
 * assembly through Global, builds the designer controls, tunes the tooltip, size and opacity, and
 * fills the font combo box with installed font families. It then calls LoadProperties to copy
 * saved values into the controls, then UpdateEnable, then registers a hot key, and finally creates
 * the renumbering plugin setup. LoadProperties reads weld geometry from Global and the remaining
 * choices from Settings.Default. Its steps are ordered so that handlers fired by checking radio
 * buttons find the arrays and lists they need already filled.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EvdaRo;
using EvdaRo.RenumDrawings;
using TSDTable;
using Font = System.Drawing.Font;
using EvdaRo.DrawWeldPlugins;
using EvdaRo.DrawWeldPlugins.Utilities;
using WeldApp.Properties;

#endregion

namespace WeldApp
{
    /// <summary>
    /// The shape of x_Drawer.Run and x_ClearViews.Run, which backgroundWorker1 runs.
    /// </summary>
    public delegate string RunDelegat(BackgroundWorker worker, int progresMax);

    public partial class MainForm:Form
    {
        private const string DefFontName = "GOST 2.304 type A";

        #region Атрибуты (attributes)

        /// <summary>
        /// Upper values of the weld table, parsed by LoadProperties from the semicolon-separated
        /// awDefTableMax setting, one decimal per entry and in the same order as the setting text.
        /// </summary>
        private decimal[] fld_TableMax;
        /// <summary>
        /// Lower values of the weld table, taken from awDefTableMin. LoadProperties sizes this
        /// array from the Max entry count, so both arrays always have the same length.
        /// </summary>
        private decimal[] fld_TableMin;
        /// <summary>
        /// Holds the work routine, matching RunDelegat, that is handed to the background job. The
        /// form's shown code never assigns it.
        /// </summary>
        private RunDelegat fld_RunFunc;
        /// <summary>
        /// Renumbering plugin setup. It is created as the constructor's last step, so it is still
        /// null while LoadProperties, UpdateEnable and hot key registration run.
        /// </summary>
        private EvdaRo.RenumDrawingsPluginSetup _RDP;
        private TSDTable.TSDTable _Table;

        #endregion

        #region Элементы формы (controls)

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbPropWeld;
        private System.Windows.Forms.GroupBox gbWeld;
        private System.Windows.Forms.Label laPropWeldStep;
        private System.Windows.Forms.TextBox tbPropWeldStep;
        private System.Windows.Forms.Label laPropWeldHeight;
        private System.Windows.Forms.TextBox tbPropWeldHeight;
        private System.Windows.Forms.RadioButton rbWeldByArc;
        private System.Windows.Forms.RadioButton rbWeldByCircle;
        private System.Windows.Forms.RadioButton rbWeldByLine;
        private System.Windows.Forms.GroupBox gbLineBreak;
        private System.Windows.Forms.Button bLineBreakType2;
        private System.Windows.Forms.Button bLineBreakType1;
        private System.Windows.Forms.TextBox tbScale;
        private System.Windows.Forms.Label laScale;
        private System.Windows.Forms.CheckBox cbUseDrawingScale;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bInsertTextType2;
        private System.Windows.Forms.Button bInsertTextType1;
        private System.Windows.Forms.RadioButton rb13;
        private System.Windows.Forms.RadioButton rb12;
        private System.Windows.Forms.RadioButton rb11;
        private System.Windows.Forms.RadioButton rb10;
        private System.Windows.Forms.RadioButton rb9;
        private System.Windows.Forms.RadioButton rb8;
        private System.Windows.Forms.RadioButton rb7;
        private System.Windows.Forms.RadioButton rb6;
        private System.Windows.Forms.RadioButton rb5;
        private System.Windows.Forms.RadioButton rb4;
        private System.Windows.Forms.NumericUpDown nudTextHeight;
        private System.Windows.Forms.Label laTextHeight;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbWeldByPoint;
        private System.Windows.Forms.GroupBox gbWelds;
        private System.Windows.Forms.LinkLabel linkLabel3;
        /// <summary>
        /// The constructor reads its Value once and multiplies it by 0.1 to set the form's Opacity.
        /// Value 7 therefore gives 0.7, 10 gives a fully opaque form, and 0 gives an invisible one.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.LinkLabel linkLabel5;
        private System.Windows.Forms.LinkLabel linkLabel7;
        private System.Windows.Forms.LinkLabel linkLabel8;
        private System.Windows.Forms.LinkLabel linkLabel9;
        private System.Windows.Forms.LinkLabel linkLabel10;
        private System.Windows.Forms.TabPage tpWeld;
        private System.Windows.Forms.TabPage tpTables;
        private System.Windows.Forms.Panel paWeldSettings;
        private System.Windows.Forms.TabPage tpRenumDrawing;
        /// <summary>
        /// The only control field declared protected rather than private, so a form derived from
        /// MainForm can reach the tab control.
        /// </summary>
        protected System.Windows.Forms.TabControl pcMain;
        private EvdaRo.RenumDrawings.RenumDrawingComponent RDS;
        private System.Windows.Forms.Button bLoadFromClipboard;
        private System.Windows.Forms.WebBrowser wbTables;
        private System.Windows.Forms.Button bDrawTableInDrawing;
        private System.Windows.Forms.GroupBox gbTabeView;
        private System.Windows.Forms.Panel paTablesControl;
        private System.Windows.Forms.Button bDrawiInDrawingBy2Point;
        private System.Windows.Forms.ColorDialog cdTable;
        /// <summary>
        /// Font list on the tables tab. It is separate from comboBox_font, which is the list that
        /// the constructor fills with installed font families.
        /// </summary>
        private System.Windows.Forms.ComboBox cbFonts;
        private System.Windows.Forms.Label laFornTables;
        private System.Windows.Forms.ComboBox cbFontStyle;
        private System.Windows.Forms.Label laFontStyle;
        private System.Windows.Forms.ComboBox cbColors;
        private System.Windows.Forms.Label laColor;
        private System.Windows.Forms.TabPage tpTextOut;
        private System.Windows.Forms.Button bTextOut_Run;
        private System.Windows.Forms.NumericUpDown nudTextOut_Interval;
        private System.Windows.Forms.Label laTextOut_Interval;
        private System.Windows.Forms.Label laTextOut_FontSize;
        private System.Windows.Forms.NumericUpDown nudTextOut_Size;
        private System.Windows.Forms.ComboBox cbTextOut_Color;
        private System.Windows.Forms.Label laTextOut_Color;
        private System.Windows.Forms.ComboBox cbTextOut_FontStyle;
        private System.Windows.Forms.Label laTextOut_FontStyle;
        private System.Windows.Forms.ComboBox cbTextOut_Font;
        private System.Windows.Forms.Label laTextOut_Font;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button bbTextOut_RunSimple;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private WeldApp.Controls.x_Button bWeldParams;
        private WeldApp.Controls.x_Button bClearDrw;
        private WeldApp.Controls.x_Button bReturn;
        private WeldApp.Controls.x_Button bDelete;
        private System.Windows.Forms.GroupBox groupBox_ShopAppearance;
        private System.Windows.Forms.GroupBox groupBox_MarkSet;
        private System.Windows.Forms.CheckBox checkBox_AutoSize;
        private System.Windows.Forms.CheckBox checkBox_Length;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.CheckBox checkBox_ShopSym;
        private System.Windows.Forms.TextBox textBox_Postfix;
        private System.Windows.Forms.TextBox textBox_Prefix;
        private System.Windows.Forms.CheckBox checkBox_Postfix;
        private System.Windows.Forms.CheckBox checkBox_Prefix;
        private System.Windows.Forms.CheckBox checkBox_Size;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBox_ShopButtHide_Symb;
        private System.Windows.Forms.CheckBox checkBox_ShopButt_Symb;
        private System.Windows.Forms.CheckBox checkBox_ShopFilletHide_Symb;
        private System.Windows.Forms.CheckBox checkBox_ShopFillet_Symb;
        private System.Windows.Forms.CheckBox checkBox_ShopFillet_Mark;
        private System.Windows.Forms.CheckBox checkBox_ShopFilletHide_Mark;
        private System.Windows.Forms.CheckBox checkBox_ShopButt_Mark;
        private System.Windows.Forms.CheckBox checkBox_ShopButtHide_Mark;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox_Auto;
        private System.Windows.Forms.NumericUpDown numericUpDown_2;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown numericUpDown_1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown numericUpDown_24;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.NumericUpDown numericUpDown_23;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.NumericUpDown numericUpDown_22;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.NumericUpDown numericUpDown_21;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.NumericUpDown numericUpDown_20;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.NumericUpDown numericUpDown_19;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.NumericUpDown numericUpDown_18;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.NumericUpDown numericUpDown_17;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.NumericUpDown numericUpDown_16;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.NumericUpDown numericUpDown_15;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.NumericUpDown numericUpDown_14;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.NumericUpDown numericUpDown_13;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.NumericUpDown numericUpDown_12;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.NumericUpDown numericUpDown_11;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.NumericUpDown numericUpDown_10;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.NumericUpDown numericUpDown_9;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.NumericUpDown numericUpDown_8;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.NumericUpDown numericUpDown_7;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.NumericUpDown numericUpDown_6;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.NumericUpDown numericUpDown_5;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.NumericUpDown numericUpDown_4;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.NumericUpDown numericUpDown_3;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.NumericUpDown numericUpDown_45;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.NumericUpDown numericUpDown_44;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.NumericUpDown numericUpDown_43;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.NumericUpDown numericUpDown_42;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.NumericUpDown numericUpDown_41;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.NumericUpDown numericUpDown_40;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.NumericUpDown numericUpDown_39;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.NumericUpDown numericUpDown_38;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.NumericUpDown numericUpDown_37;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.NumericUpDown numericUpDown_36;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.NumericUpDown numericUpDown_35;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.NumericUpDown numericUpDown_34;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.NumericUpDown numericUpDown_33;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.NumericUpDown numericUpDown_32;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.NumericUpDown numericUpDown_31;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.NumericUpDown numericUpDown_30;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.NumericUpDown numericUpDown_29;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.NumericUpDown numericUpDown_28;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.NumericUpDown numericUpDown_27;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.NumericUpDown numericUpDown_26;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.NumericUpDown numericUpDown_25;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.PictureBox pictureBox18;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.PictureBox pictureBox17;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.CheckBox checkBox_PL;
        private System.Windows.Forms.PictureBox pictureBox25;
        private System.Windows.Forms.CheckBox checkBox_G;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.CheckBox checkBox_Z;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.CheckBox checkBox_T;
        private System.Windows.Forms.PictureBox pictureBox28;
        private System.Windows.Forms.CheckBox checkBox_U;
        private System.Windows.Forms.PictureBox pictureBox29;
        private System.Windows.Forms.CheckBox checkBox_D;
        private System.Windows.Forms.PictureBox pictureBox24;
        private System.Windows.Forms.CheckBox checkBox_CHS;
        private System.Windows.Forms.PictureBox pictureBox23;
        private System.Windows.Forms.CheckBox checkBox_RHS;
        private System.Windows.Forms.PictureBox pictureBox22;
        private System.Windows.Forms.CheckBox checkBox_I;
        private System.Windows.Forms.PictureBox pictureBox21;
        private System.Windows.Forms.CheckBox checkBox_L;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox textBox_AutoSize;
        private System.Windows.Forms.RadioButton radioButton_AutoSizeAny;
        private System.Windows.Forms.RadioButton radioButton_AutoSizeValue;
        private System.Windows.Forms.RadioButton radioButton_tMin;
        private System.Windows.Forms.RadioButton radioButton_tMax;
        private System.Windows.Forms.GroupBox groupBox_SiteAppearance;
        private System.Windows.Forms.CheckBox checkBox_SiteButtHide_Symb;
        private System.Windows.Forms.CheckBox checkBox_SiteButt_Symb;
        private System.Windows.Forms.CheckBox checkBox_SiteFilletHide_Symb;
        private System.Windows.Forms.CheckBox checkBox_SiteFillet_Symb;
        private System.Windows.Forms.CheckBox checkBox_SiteFillet_Mark;
        private System.Windows.Forms.CheckBox checkBox_SiteFilletHide_Mark;
        private System.Windows.Forms.CheckBox checkBox_SiteButt_Mark;
        private System.Windows.Forms.CheckBox checkBox_SiteButtHide_Mark;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.PictureBox pictureBox31;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.PictureBox pictureBox32;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.PictureBox pictureBox33;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.PictureBox pictureBox34;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.PictureBox pictureBox35;
        private WeldApp.Controls.x_Button x_Button_run;
        private System.Windows.Forms.ComboBox comboBox_TextColor;
        private System.Windows.Forms.ImageList imageList_Color;
        private System.Windows.Forms.ComboBox comboBox_ShopColor;
        private System.Windows.Forms.ComboBox comboBox_SiteColor;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.CheckBox checkBox_SiteSym;
        /// <summary>
        /// The constructor fills this with the names of installed font families before
        /// LoadProperties selects the saved name. Because of that order, the saved font can be
        /// matched against the items.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_font;
        private WeldApp.Controls.x_Button x_Button_underline;
        private WeldApp.Controls.x_Button x_Button_italic;
        private WeldApp.Controls.x_Button x_Button_bold;
        private System.Windows.Forms.CheckBox checkBox_PrefixMod;
        private WeldApp.Controls.x_Button bT1V1;
        private WeldApp.Controls.x_Button bT2V4;
        private WeldApp.Controls.x_Button bT2V3;
        private WeldApp.Controls.x_Button bT2V2;
        private WeldApp.Controls.x_Button bT2V1;
        private WeldApp.Controls.x_Button bT1V4;
        private WeldApp.Controls.x_Button bT1V3;
        private WeldApp.Controls.x_Button bT1V2;
        private WeldApp.Controls.x_Button weld5;
        private WeldApp.Controls.x_Button weld4;
        private WeldApp.Controls.x_Button weld3;
        private WeldApp.Controls.x_Button weld2;
        private WeldApp.Controls.x_Button weld1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox pictureBox19;
        private System.Windows.Forms.PictureBox pictureBox30;
        private System.Windows.Forms.PictureBox pictureBox36;
        private System.Windows.Forms.PictureBox pictureBox37;
        private System.Windows.Forms.PictureBox pictureBox38;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox39;
        private System.Windows.Forms.LinkLabel linkLabel6;
        private System.Windows.Forms.LinkLabel linkLabel12;
        private System.Windows.Forms.LinkLabel linkLabel13;
        private System.Windows.Forms.LinkLabel linkLabel11;
        private System.Windows.Forms.LinkLabel linkLabel15;

        #endregion

        /// <summary>
        /// The steps run in a fixed order. Designer controls must exist before they are tuned or
        /// filled. Fonts must be listed before saved settings select one, and saved settings must
        /// be applied before UpdateEnable and the hot key call.
        /// </summary>
        public MainForm()
        {
            // Called before InitializeComponent, so it runs before any designer control, including
            // the RenumDrawingComponent, is created.
            Global.LoadAssembly();
            // Resets the static flag on RenumDrawingComponent before InitializeComponent creates
            // the RDS instance of that type.
            RenumDrawingComponent.IsLoaded = false;
            InitializeComponent();
            // AutoPopDelay is in milliseconds. 19999 keeps a tooltip on screen for just under 20
            // seconds, instead of the ToolTip default of 5000.
            toolTip1.AutoPopDelay = 19999;
            // Set after InitializeComponent, so this 495 by 255 pixel client area replaces
            // whatever size the designer code gave the form.
            ClientSize = new Size(495, 255);
            // Value times 0.1 maps the trackbar steps onto the 0 to 1 opacity scale. For example,
            // a Value of 9 yields 0.9.
            Opacity = trackBar1.Value * 0.1;
            // List all available fonts:
            System.Drawing.Text.InstalledFontCollection installedFontCollection = new System.Drawing
                                                                                      .Text
                                                                                      .InstalledFontCollection();
            // Получение массива семейств шрифтов. 
            foreach (FontFamily font in installedFontCollection.Families)
            {
                // Adds the family name as a plain string. LoadProperties later matches the saved
                // comboBox_Font setting against exactly these strings.
                comboBox_font.Items.Add(font.Name);
            }
            // Must follow the font fill above, because it selects the saved font by item value.
            LoadProperties();
            // Runs after LoadProperties, so it sees the restored control values rather than the
            // designer defaults.
            UpdateEnable();
            this.RegisterHotKey();
            // Created last, after every control has been configured and the saved settings
            // applied.
            _RDP = new  EvdaRo.RenumDrawingsPluginSetup();
        }
        /// <summary>
        /// Win32 binding for RegisterHotKey. It asks Windows to post WM_HOTKEY to the window hWnd
        /// when key vk is pressed with the modifier flags fsModifiers. The id tells several hot
        /// keys apart. A false return means registration failed, for example because another
        /// registration already holds that key combination.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        /// <summary>
        /// Copies persisted values into the controls. Radio buttons, text boxes and the check box
        /// come from Global, while table values, table type, auto-size type, colors, style buttons
        /// and font come from Settings.Default. Checking radio buttons and setting SelectedIndex
        /// here can raise the controls' change events. Because it is public, it can also be called
        /// again to reload the saved state.
        /// </summary>
        public void LoadProperties()
        {

            // Checking one radio button lets Windows Forms uncheck its siblings in the same
            // container. A WeldLine value not listed here leaves all four buttons as the designer
            // set them.
            switch (Global.WeldLine)
            {
                case WeldLineType.wltLine:
                    rbWeldByLine.Checked = true;
                    break;
                case WeldLineType.wltCircle:
                    rbWeldByCircle.Checked = true;
                    break;
                case WeldLineType.wldArc:
                    rbWeldByArc.Checked = true;
                    break;
                case WeldLineType.wldPoint:
                    rbWeldByPoint.Checked = true;
                    break;
            }
            // ToString uses the current culture, so a fractional scale shows the local decimal
            // separator. With a comma culture, 2.5 appears as "2,5".
            tbScale.Text = Global.Scale.ToString();
            tbPropWeldHeight.Text = Global.WeldHeight.ToString();
            // Height and step are shown as text, not in numeric up-downs. Any parsing back from
            // these text boxes happens elsewhere.
            tbPropWeldStep.Text = Global.WeldStep.ToString();
            cbUseDrawingScale.Checked = Global.UseDrawingScale;

            // Splitting on ';' yields one string per table cell. For example, "3;4;5" gives three
            // entries, and a trailing ';' would add an empty entry.
            string[] strsMax = Settings.Default.awDefTableMax.Split(';');
            string[] strsMin = Settings.Default.awDefTableMin.Split(';');

            // Both arrays take the Max entry count. Extra Min entries are therefore ignored, and
            // awDefTableMin must hold at least as many entries as awDefTableMax, because the loop
            // indexes both string arrays with the same i.
            fld_TableMax = new decimal[strsMax.Length];
            fld_TableMin = new decimal[strsMax.Length];
            // Both arrays are filled before the table-type switch below. That way, whatever that
            // switch's CheckedChanged handler reads from them is already in place.
            for (int i = 0; i < strsMax.Length; i++)
            {
                // Convert.ToDecimal parses with the current culture. Under a comma-decimal culture
                // "2,5" reads as 2.5, while an empty or non-numeric entry throws FormatException
                // and aborts LoadProperties, and with it the constructor. Tracing "3;4;5": i = 0,
                // 1, 2 stores 3, 4 and 5.
                fld_TableMax[i] = Convert.ToDecimal(strsMax[i]);
                fld_TableMin[i] = Convert.ToDecimal(strsMin[i]);
            }
            // Neither radio button is checked in the designer, so checking one here raises its
            // CheckedChanged, which shows the table of that type in numericUpDown_1..45.
            // Only the tMax and tMin table types are mapped. Any other value leaves both radio
            // buttons untouched.
            switch (Settings.Default.awTableType)
            {
                case x_TableType.tMax:
                    radioButton_tMax.Checked = true;
                    break;
                case x_TableType.tMin:
                    radioButton_tMin.Checked = true;
                    break;
            }

            // Same pattern as the table type. Only Value and Any are mapped, and any other stored
            // value leaves both auto-size radio buttons unchanged.
            switch (Settings.Default.awAutoSizeType)
            {
                case x_AutoSizeType.Value:
                    radioButton_AutoSizeValue.Checked = true;
                    break;
                case x_AutoSizeType.Any:
                    radioButton_AutoSizeAny.Checked = true;
                    break;
            }

            // The stored integers are list positions, not colors. ComboBox accepts -1 to clear the
            // selection and throws ArgumentOutOfRangeException for any index outside the
            // designer-filled items. Setting an index can raise SelectedIndexChanged.
            comboBox_TextColor.SelectedIndex = Settings.Default.comboBox_TextColor;
            // Shop and site colors use the same index scheme as the text color, each from its own
            // setting.
            comboBox_ShopColor.SelectedIndex = Settings.Default.comboBox_ShopColor;
            comboBox_SiteColor.SelectedIndex = Settings.Default.comboBox_SiteColor;

            // The three style toggles are restored independently, so any mix of bold, italic and
            // underline can come back from settings.
            x_Button_bold.Checked = Settings.Default.x_Button_bold;
            x_Button_italic.Checked = Settings.Default.x_Button_italic;
            x_Button_underline.Checked = Settings.Default.x_Button_underline;
            // Set last, against the font names added in the constructor. The saved value is
            // compared with those items as a string, so a font that is no longer installed finds
            // no matching item.
            comboBox_font.SelectedItem = Settings.Default.comboBox_Font;
        }
    }
}
