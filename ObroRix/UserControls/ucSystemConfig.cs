/*
 * A settings panel that edits the active user's and system's display, sound, region and name
 * options through the Controller passed to the constructor. The constructor builds the designer
 * controls, selects tab 1, sets images, labels and colours, and fills the combo boxes; the Load
 * handler then copies current settings into those controls, enables the brightness and volume
 * buttons by board type, and only at its end sets initialised. The combo handlers ignore changes
 * until initialised is set, so Load's own selections are not written back. ActiveTabPage shows one
 * of four sub-panels and resizes the whole control to fit it, and pnlTab_Paint draws a border with
 * a gap under the selected tab button. On Viper4 boards Load opens an FCC connection that the
 * Disposed handler closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Das;

namespace ObroRix.UserControls
{
    public partial class ucSystemConfig : UserControl
    {
        #region Private member variables

        /// <summary>
        /// Starts at 0, so the constructor's first assignment of 1 to ActiveTabPage is not skipped
        /// by the setter's equality check.
        /// </summary>
        private int activeTabPage;
        private readonly Controller appController;
        /// <summary>
        /// Stays false until the end of ucSystemConfig_Load; the combo handlers return early while
        /// it is false.
        /// </summary>
        private bool initialised;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ucSystemConfig"/> class.
        /// </summary>
        /// <param name="controller">The controller.</param>
        public ucSystemConfig(Controller controller)
        {
            // Must run first, because every later step in the constructor touches controls created
            // here.
            InitializeComponent();
            appController = controller;
            // Nothing in this class sets Visible back to true.
            Visible = false;

            // Selecting tab 1 also runs pnlTab1_Init, so brightness, volume and the HUD image are
            // read from the hardware layer during construction, before Load.
            ActiveTabPage = 1;
            setSize();
            setButtonImages();
            setLabelCulture();
            appController.SetColors(Controls);

            // Assigned after SetColors, so this colour is the one left on pnlTab whatever
            // SetColors assigned.
            pnlTab.BackColor = Color.FromName("Moccasin");

            // The combo boxes must be filled before Load sets their SelectedIndex values, and
            // those indexes depend on the item order used here.
            initCombos();
        }

        #region Form events

        private void ucSystemConfig_Load(object sender, EventArgs e)
        {
            // Changing Checked raises chkBeeper_CheckedChanged, which has no initialised guard, so
            // this assignment can mark system settings as changed if ActiveSystem.Beeper differs
            // from the hardware value.
            chkBeeper.Checked = appController.OrDAC.HasBeeper;
            // The Language enum value is used directly as an index into the 19 language items, so
            // the enum order and the item order in initCombos must match.
            ccbLanguage.SelectedIndex = (int) appController.OrSettings.ActiveUser.Language;
            ccbUnitSystem.SelectedIndex = appController.OrSettings.ActiveUser.ImperialSystem ? 1 : 0;
            // Offsets from -12 to +14 map to indexes 0 to 26; for example an offset of +2 gives
            // index 14, which displays "+02:00".
            ccbUTC.SelectedIndex = appController.OrSettings.ActiveUser.UtcOffset + 12;
            ccbTheme.SelectedIndex = (int) appController.OrSettings.ActiveUser.Theme;

            //brightness control
            var activeBrightness = (appController.OrDAC.Board == BoardType.Christ ||
                                    appController.OrDAC.Board == BoardType.Viper4Plus ||
                                    appController.OrDAC.Board == BoardType.Viper4 ||
                                    appController.OrDAC.Board == BoardType.ChristRevB);
            // Brightness is adjustable only on the Christ, ChristRevB, Viper4 and Viper4Plus
            // boards; on any other board both buttons are disabled and greyed.
            btnBrightnessDecr.Enabled = activeBrightness;
            btnBrightnessIncr.Enabled = activeBrightness;
            btnBrightnessDecr.BackColor = activeBrightness ? Color.FromName("Maroon") : Color.FromName("DimGray");
            btnBrightnessIncr.BackColor = activeBrightness ? Color.FromName("Maroon") : Color.FromName("DimGray");

            //beeper volume control
            bool activeVolume = (appController.OrDAC.Board == BoardType.Viper4Plus ||
                                 appController.OrDAC.Board == BoardType.Viper4);
            // Volume and the beeper test are available only on Viper4 and Viper4Plus boards.
            btnVolumeDecr.Enabled = activeVolume;
            btnVolumeIncr.Enabled = activeVolume;
            btnTestAudio.Enabled = activeVolume;
            btnVolumeDecr.BackColor = activeVolume ? Color.FromName("Maroon") : Color.FromName("DimGray");
            btnVolumeIncr.BackColor = activeVolume ? Color.FromName("Maroon") : Color.FromName("DimGray");
            btnTestAudio.BackColor = activeVolume ? Color.FromName("Maroon") : Color.FromName("DimGray");

            //user name
            txtUser.Text = appController.OrSettings.ActiveUser.Name;

            //OpenPort
            if (appController.OrDAC.Board == BoardType.Viper4)
            {
                // This connection is opened for Viper4 boards only. It is closed again in the
                // Disposed handler under the same board check.
                appController.OrDAC.ConnectFcc();
                appController.OrDebug.Write("Open connection to Viper 4 micro-controller");
            }

            Height = Height + 1;
            // From here on, combo changes made by the user are stored in the active user's
            // settings.
            initialised = true;
        }

        private void ucSystemConfig_Disposed(object sender, EventArgs e)
        {
            //ClosePort
            if (appController.OrDAC.Board == BoardType.Viper4)
            {
                // Mirrors the ConnectFcc call in Load under the same board check.
                appController.OrDAC.DisconnectFcc();
                appController.OrDebug.Write("Close connection to Viper 4 micro-controller");
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            // The panel header text comes from the lblSystemSettings resource string.
            appController.PaintPanel(panel2, e, Controller.GetResourceString("lblSystemSettings"));
        }

        /// <summary>
        /// Draws a 2-pixel frame: the top and left edges in PapayaWhip, the right and bottom edges
        /// in black, with the top edge broken under the selected tab button. Both buttons and
        /// pnlTab are children of panel2, so subtracting pnlTab.Left converts a button position
        /// into pnlTab coordinates; for tab 2, 108 - 14 gives a gap from 94 to 161.
        /// </summary>
        private void pnlTab_Paint(object sender, PaintEventArgs e)
        {
            var b = new SolidBrush(Color.FromName("PapayaWhip"));
            var p = new Pen(b, 2);
            var left = 0f;
            var right = 0f;
            switch (activeTabPage)
            {
                case 2:
                    left = btnTab2.Left - pnlTab.Left;
                    right = left + btnTab2.Width;
                    break;
                case 3:
                    left = btnTab3.Left - pnlTab.Left;
                    right = left + btnTab3.Width;
                    break;
                case 4:
                    left = btnTab4.Left - pnlTab.Left;
                    right = left + btnTab4.Width;
                    break;
                // Any tab value other than 2, 3 or 4 places the gap under the tab 1 button.
                default:
                    left = btnTab1.Left - pnlTab.Left;
                    right = left + btnTab1.Width;
                    break;
            }
            e.Graphics.DrawLine(p, 0, 0, left, 0);
            e.Graphics.DrawLine(p, right, 0, pnlTab.Width, 0);

            e.Graphics.DrawLine(p, 0, 0, 0, pnlTab.Height); //left line

            // The right and bottom lines sit one pixel inside the panel edge so they stay within
            // the drawn area.
            p.Color = Color.Black;
            e.Graphics.DrawLine(p, pnlTab.Width - 1, 0, pnlTab.Width - 1, pnlTab.Height); //right line
            e.Graphics.DrawLine(p, 0, pnlTab.Height - 1, pnlTab.Width, pnlTab.Height - 1); //under line
        }

        #endregion

        /// <summary>
        /// Refreshes tab 1 from current state. The volume label belongs to tab 2 but is filled only
        /// here, and only when tab 1 is selected.
        /// </summary>
        private void pnlTab1_Init()
        {
            // The HUD check box shows its image only while the HUD is visible.
            chkHUD.Image = appController.OrOpenGL.HudIsHidden
                               ? null
                               : Controller.GetResourceBitmap("preferences.png");
            lblBrightness.Text = appController.OrDAC.Brightness.ToString();
            lblVolume.Text = appController.OrDAC.Volume.ToString();
        }

        #region Button events

        private void btnTab1_Click(object sender, EventArgs e)
        {
            //tab1
            ActiveTabPage = 1;
        }

        private void btnTab2_Click(object sender, EventArgs e)
        {
            ActiveTabPage = 2;
        }

        private void btnTab3_Click(object sender, EventArgs e)
        {
            ActiveTabPage = 3;
        }

        private void btnTab4_Click(object sender, EventArgs e)
        {
            ActiveTabPage = 4;
        }

        /// <summary>
        /// Flips the active user's Nightview flag through SetDayNightMode, then reapplies colours
        /// to all child controls.
        /// </summary>
        private void btnContrast_Click(object sender, EventArgs e)
        {
            //set day/night mode
            appController.SetDayNightMode(!appController.OrSettings.ActiveUser.Nightview);
            appController.SetColors(Controls);
        }

        /// <summary>
        /// Steps by 10. The label and stored setting are read back from OrDAC.Brightness rather
        /// than computed here; the byte cast keeps only the low 8 bits in an unchecked context, so
        /// 260 would be stored as 4.
        /// </summary>
        private void btnBrightnessIncr_Click(object sender, EventArgs e)
        {
            //increase screen brightness
            appController.OrDAC.Brightness += 10;
            lblBrightness.Text = appController.OrDAC.Brightness.ToString();
            appController.OrSettings.ActiveUser.Brightness = (byte) appController.OrDAC.Brightness;
        }

        private void btnBrightnessDecr_Click(object sender, EventArgs e)
        {
            //decrease screen brightness
            appController.OrDAC.Brightness -= 10;
            lblBrightness.Text = appController.OrDAC.Brightness.ToString();
            appController.OrSettings.ActiveUser.Brightness = (byte) appController.OrDAC.Brightness;
        }

        /// <summary>
        /// Volume follows the same pattern as brightness: step of 10, read back from OrDAC, then
        /// stored as a byte.
        /// </summary>
        private void btnVolumeDecr_Click(object sender, EventArgs e)
        {
            appController.OrDAC.Volume -= 10;
            lblVolume.Text = appController.OrDAC.Volume.ToString();
            appController.OrSettings.ActiveUser.Volume = (byte) appController.OrDAC.Volume;
        }

        private void btnVolumeIncr_Click(object sender, EventArgs e)
        {
            appController.OrDAC.Volume += 10;
            lblVolume.Text = appController.OrDAC.Volume.ToString();
            appController.OrSettings.ActiveUser.Volume = (byte) appController.OrDAC.Volume;
        }

        private void btnTestAudio_Click(object sender, EventArgs e)
        {
            // Plays the ALARM2 sequence on the beeper as an audible test.
            appController.OrDAC.Beeper = DO_SEQ.ALARM2;
        }

        /// <summary>
        /// Toggles the stored HideHUD flag instead of reading chkHUD.Checked, so each change of the
        /// check box flips the setting, and the Checked state itself is not used.
        /// </summary>
        private void chkHUD_CheckedChanged(object sender, EventArgs e)
        {
            appController.OrSettings.ActiveUser.HideHUD = !appController.OrSettings.ActiveUser.HideHUD;

            appController.OrOpenGL.HudIsHidden = appController.OrSettings.ActiveUser.HideHUD;
            chkHUD.Image = appController.OrOpenGL.HudIsHidden
                               ? null
                               : Controller.GetResourceBitmap("preferences.png");
        }

        /// <summary>
        /// The image tracks the check state; the system setting, the changed flag and the hardware
        /// beeper are updated only when the new state differs from ActiveSystem.Beeper.
        /// </summary>
        private void chkBeeper_CheckedChanged(object sender, EventArgs e)
        {
            chkBeeper.Image = chkBeeper.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
            if (appController.OrSettings.ActiveSystem.Beeper != chkBeeper.Checked)
            {
                //changed
                appController.OrSettings.SystemSettingsChanged = true;
                appController.OrSettings.ActiveSystem.Beeper = chkBeeper.Checked;
                appController.OrDAC.HasBeeper = chkBeeper.Checked;
            }
        }

        #endregion

        #region Combo events

        private void ccbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!initialised) return;
            // Reverses the mapping used in Load: the item index becomes the Language enum value.
            appController.OrSettings.ActiveUser.Language = (Language) ccbLanguage.SelectedIndex;
            appController.UpdateCultureInfo();
            // Labels are re-read from resources after UpdateCultureInfo, so they follow the newly
            // chosen language.
            setLabelCulture();
        }

        private void ccbUnitSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!initialised) return;
            // Index 1 is the imperial item added second in initCombos; index 0 means metric.
            appController.OrSettings.ActiveUser.ImperialSystem = (ccbUnitSystem.SelectedIndex == 1);
            appController.UpdateCultureInfo();
        }

        private void cbbUTC_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!initialised) return;
            // Index back to offset; for example index 14 gives +2.
            appController.OrSettings.ActiveUser.UtcOffset = ccbUTC.SelectedIndex - 12;
        }

        private void ccbTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!initialised) return;
            // The item index is cast straight to InterfaceTheme, so the four theme items must keep
            // the enum's order.
            appController.OrSettings.ActiveUser.Theme = (InterfaceTheme) ccbTheme.SelectedIndex;
            appController.UpdateInterfaceTheme();
        }

        #endregion

        #region TextBox events

        /// <summary>
        /// The read-only text box acts as a button: it turns green while an on-screen keyboard
        /// edits the name, allowing up to 25 characters. Names shorter than two characters are
        /// rejected with a warning; Cancel returns before the colours are reset and without
        /// changing the name, so the green highlight remains.
        /// </summary>
        private void txtUser_MouseDown(object sender, MouseEventArgs e)
        {
            txtUser.BackColor = Color.FromName("PaleGreen");
            txtUser.ForeColor = Color.FromName("DarkGreen");

            var newUser = appController.OrSettings.ActiveUser.Name;

            newUser = appController.ShowAlphaNumericKeyboard(newUser, 25, "lblName");
            while (string.IsNullOrEmpty(newUser)
                   || (newUser.Length < 2))
            {
                DialogResult answer = appController.ShowMessageBox("msgInvalidName", "msgTooFewCharacters",
                                                                   MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (answer == DialogResult.Cancel) return; //Cancel
                // The keyboard reopens with the rejected text as its starting value.
                newUser = appController.ShowAlphaNumericKeyboard(newUser, 25, "lblName");
            }
            appController.OrSettings.ActiveUser.Name = newUser;
            txtUser.Text = appController.OrSettings.ActiveUser.Name;

            txtUser.BackColor = Color.FromName("White");
            txtUser.ForeColor = Color.FromName("Black");

            appController.OrDebug.Write("User name changed: " + txtUser.Text);
        }

        #endregion

        /// <summary>
        /// Initialize combo boxes.
        /// </summary>
        private void initCombos()
        {
            //language
            ccbLanguage.BeginUpdate();
            //languages are officially as follows:
            ccbLanguage.Items.Add("English");
            // This item order is the index mapping used by Load and
            // ccbLanguage_SelectedIndexChanged for the Language enum; reordering items changes
            // which language each index selects.
            ccbLanguage.Items.Add("Deutsch");
            ccbLanguage.Items.Add("Français");
            ccbLanguage.Items.Add("Nederlands");
            ccbLanguage.Items.Add("Danske");
            ccbLanguage.Items.Add("Russian");
            ccbLanguage.Items.Add("Slovak");
            ccbLanguage.Items.Add("Lithuanian");
            ccbLanguage.Items.Add("Japanese");
            ccbLanguage.Items.Add("Polish");
            ccbLanguage.Items.Add("Romanian");
            ccbLanguage.Items.Add("Hungarian");
            ccbLanguage.Items.Add("Turkish");
            ccbLanguage.Items.Add("Serbian");
            ccbLanguage.Items.Add("Bulgarian");
            ccbLanguage.Items.Add("Spanish");
            ccbLanguage.Items.Add("Czech");
            ccbLanguage.Items.Add("Latvian");
            ccbLanguage.Items.Add("Portuguese");
            ccbLanguage.EndUpdate();

            //units:
            ccbUnitSystem.BeginUpdate();
            ccbUnitSystem.Items.Add(Controller.GetResourceString("lblMetricUnits"));
            ccbUnitSystem.Items.Add(Controller.GetResourceString("lblImperialUnits"));
            ccbUnitSystem.EndUpdate();

            //UTC:
            ccbUTC.BeginUpdate();
            // Adds 27 entries, index = offset + 12; i = -5 gives "-05:00" and i = 0 gives
            // "+00:00", since zero takes the plus sign.
            for (int i = -12; i <= +14; i++)
            {
                string sgn = (i < 0) ? "-" : "+";
                ccbUTC.Items.Add(String.Format("{0}{1:00}:00", sgn, Math.Abs(i)));
            }
            ccbUTC.EndUpdate();

            //theme
            ccbTheme.BeginUpdate();
            // The order here must match the InterfaceTheme enum, because the index is cast
            // directly.
            ccbTheme.Items.Add(Controller.GetResourceString("lblOrange"));
            ccbTheme.Items.Add(Controller.GetResourceString("lblRed"));
            ccbTheme.Items.Add(Controller.GetResourceString("lblBlue"));
            ccbTheme.Items.Add(Controller.GetResourceString("lblGreen"));
            ccbTheme.EndUpdate();
        }

        #region Set: button images

        private void setSize()
        {
            // Only the width follows the controller's client area; the height is set by
            // ActiveTabPage.
            Width = appController.ClientArea.Width;
        }

        private void setLabelCulture()
        {
            label8.Text = Controller.GetResourceString("lblContrast") + ":";
            // This label keeps fixed English text and is not taken from resources, unlike the
            // others here.
            label12.Text = "Head-up Display (HUD):";
            label19.Text = Controller.GetResourceString("lblLanguage") + ":";
            label6.Text = Controller.GetResourceString("lblUnitSystem") + ":";
            label3.Text = Controller.GetResourceString("lblBrightness") + ":";
            label5.Text = Controller.GetResourceString("lblName") + ":";
        }

        #endregion

        #region Buttons

        private void setButtonImages()
        {
            btnTab1.Image = Controller.GetResourceBitmap("pScreen.png");
            // The beep image is shared with the audio test button.
            btnTab2.Image = Controller.GetResourceBitmap("0807.png"); //beep
            btnTab3.Image = Controller.GetResourceBitmap("pGPS.png");
            btnTab4.Image = Controller.GetResourceBitmap("0096.png");
            btnContrast.Image = Controller.GetResourceBitmap("0017.png");
            btnTestAudio.Image = Controller.GetResourceBitmap("0807.png");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Selecting a tab recolours the four tab buttons, shows only the matching sub-panel at the
        /// top-left of pnlTab, and shrinks pnlTab, panel2 and the control to that panel's height. A
        /// value outside 1 to 4 greys every button and leaves panel visibility unchanged, though
        /// the heights are still recomputed.
        /// </summary>
        private int ActiveTabPage
        {
            get { return activeTabPage; }
            set
            {
                // Reassigning the current tab does nothing, including no refresh of tab 1 data.
                if (value == activeTabPage) return;
                activeTabPage = value;
                appController.OrDebug.Write(String.Format("UI - system config tab {0}", activeTabPage));

                btnTab1.BackColor = ActiveTabPage == 1 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnTab2.BackColor = ActiveTabPage == 2 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnTab3.BackColor = ActiveTabPage == 3 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnTab4.BackColor = ActiveTabPage == 4 ? Color.FromName("Moccasin") : Color.FromName("DimGray");

                btnTab1.ForeColor = ActiveTabPage == 1 ? Color.Black : Color.White;
                btnTab2.ForeColor = ActiveTabPage == 2 ? Color.Black : Color.White;
                btnTab3.ForeColor = ActiveTabPage == 3 ? Color.Black : Color.White;
                btnTab4.ForeColor = ActiveTabPage == 4 ? Color.Black : Color.White;

                // Only tab 1 reloads its values from the hardware when it is selected.
                if (activeTabPage == 1)
                {
                    //screen config:
                    pnlTab1_Init();
                    pnlTab1.Top = 0;
                    pnlTab1.Left = 0;
                    // Each sub-panel is 132 pixels high, so pnlTab becomes 132 for every tab.
                    pnlTab.Height = pnlTab1.Height;
                    pnlTab1.Visible = true;
                    pnlTab2.Visible = false;
                    pnlTab3.Visible = false;
                    pnlTab4.Visible = false;
                }
                if (activeTabPage == 2)
                {
                    //sound config:
                    pnlTab2.Top = 0;
                    pnlTab2.Left = 0;
                    pnlTab.Height = pnlTab2.Height;
                    pnlTab1.Visible = false;
                    pnlTab2.Visible = true;
                    pnlTab3.Visible = false;
                    pnlTab4.Visible = false;
                }
                if (activeTabPage == 3)
                {
                    //region:
                    pnlTab3.Top = 0;
                    pnlTab3.Left = 0;
                    pnlTab.Height = pnlTab3.Height;
                    pnlTab1.Visible = false;
                    pnlTab2.Visible = false;
                    pnlTab3.Visible = true;
                    pnlTab4.Visible = false;
                }
                if (activeTabPage == 4)
                {
                    //configuration:
                    pnlTab4.Top = 0;
                    pnlTab4.Left = 0;
                    pnlTab.Height = pnlTab4.Height;
                    pnlTab1.Visible = false;
                    pnlTab2.Visible = false;
                    pnlTab3.Visible = false;
                    pnlTab4.Visible = true;
                }

                // The 76 extra pixels cover pnlTab's 64-pixel top offset plus a 12-pixel margin;
                // with a 132-pixel sub-panel, panel2 and the control become 208 pixels high.
                panel2.Height = pnlTab.Height + 76;
                Height = panel2.Height;

                // Both panels repaint so the border gap moves under the new tab and the header is
                // redrawn at the new size.
                pnlTab.Invalidate();
                panel2.Invalidate();
            }
        }

        #endregion
    }
}
