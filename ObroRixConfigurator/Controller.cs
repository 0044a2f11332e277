/*
 * Central application object shared by the configurator's forms: it holds the settings controller,
 * the CAN and DAS controllers, references to the open windows and the culture used for every
 * localized string. Start must run first: it loads the system and then the machine settings, and
 * only when both succeed does it set the culture from the active user's language and create the
 * hardware controllers. Strings come from the lazily created resource manager through
 * GetResourceString, which falls back to the key itself. ChangeLanguage swaps the culture and
 * raises LanguageChanged so subscribers can relabel. The label and colour helpers apply these
 * strings and validation states to form controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Text;
using ObroRix.Configurator.Forms;
using ObroRix.Configurator.Wizards;
using Mivatix.Common;
using Mivatix.Gps;
using Mivatix.Das;
using ObroRix.Configurator.Classes;
using System.IO;

namespace ObroRix.Configurator
{
    public class Controller
    {
        public StringWriter StatusMessage = new StringWriter();
        private readonly Color ValidForeColor = Color.Black;
        private readonly Color ValidBackColor = Color.White;
        private readonly Color InvalidForeColor = Color.Maroon;
        private readonly Color InvalidBackColor = Color.MistyRose;
        public frmDAC dacWindow;
        public frmGPS gpsWindow;
        public frmICC iceWindow;
        public frmMicroCon microWindow;
        public frmNovatel novatelWindow;
        public frmFileLookup lookupWindow;
        public frmInsInfo mainInsInfoWindow;
        public frmInsInfo auxInsInfoWindow;
        public frmSatel satelWindow;
        public frmAddOns addOnWindow;
        public frmStatus statusWindow;
        public frmPDLConfig pdlWindow;
        public frmADLConfig adlWindow;
        public frmDigiConfig digiWindow;
        public frmBinConverter binConverter;
        public frmXmlToKml xml2kmlConverter;
        public frmOverlapToKml overlap2kmlConverter;
        public frmErrorCodes errorCodes;
        public frmUserSettings UserSettings;
        public frmSystemSettings SystemSettings;
        public frmMachineSettings MachineSettings;        
        public frmSatelChannels channelTableWindow;
        public frmShapeReader shapeReaderWindow;
        public frmScmProofingTool scmProofingWindow;
        public frmAsteRxUpgrade asterxUpgradeWindow;
        public wizEcuFlash ecuFlashWizard;
        public Satel orSatel;
        /// <summary>
        /// Created on first use by the resourceManager property and shared by all instances, like
        /// cultureInfo below.
        /// </summary>
        static private ResourceManager resourceManagerHandle;
        /// <summary>
        /// Null until Start or ChangeLanguage sets it; a null culture makes ResourceManager use the
        /// current UI culture.
        /// </summary>
        static private System.Globalization.CultureInfo cultureInfo;
        public DasController OrDAC;
        public CanController2 OrCAN;
        public SettingsController orSettings;

        static private ResourceManager resourceManager
        {
            get
            {
                if (resourceManagerHandle == null)
                {
                    resourceManagerHandle = new ResourceManager("ObroRix.Configurator.Resources.AssemblyResources", Assembly.GetExecutingAssembly());
                }
                return resourceManagerHandle;
            }
        }

        /// <summary>
        /// Version of the Configurator assembly, shown in the main window's title.
        /// </summary>
        public static Version Version
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        public void Start()
        {
            orSettings = new SettingsController();
            // The && short-circuits, so the machine settings are not loaded when the system
            // settings fail. Each call gets a fresh error list that is not kept afterwards.
            if (orSettings.Load(new List<Mivatix.Common.SettingsErrorHandler.SettingsError>(), this.StatusMessage, SettingsController.SettingsType.System)
                && orSettings.Load(new List<Mivatix.Common.SettingsErrorHandler.SettingsError>(), this.StatusMessage, SettingsController.SettingsType.Machine))
            {
                // Sits outside the try below, so a language name that CultureInfo rejects escapes
                // from Start instead of showing a message box.
                cultureInfo = new System.Globalization.CultureInfo(orSettings.ActiveUser.Language.ToString());
                
                try
                {                    
                    // Order matters: if CanController2 throws, OrDAC is never created, and if the
                    // DAS board fails, OrCAN stays assigned while OrDAC stays null.
                    OrCAN = new CanController2(this);
                    OrDAC = new DasController(orSettings.ActiveSystem.DasBoard);
                    OrDAC.Start();                        
                }
                catch (Exception E)
                {
                    string errorCaption = GetResourceString("lblErrorMessage");
                    MessageBox.Show(E.Message, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                string errorCaption = GetResourceString("lblErrorMessage");
                string messageText = GetResourceString("msgFailedToLoadSettings");
                MessageBox.Show(messageText, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        public event LanguageChangedHandler LanguageChanged;
        /// <summary>
        /// Needs a successful Start, because it writes through orSettings.ActiveUser.
        /// </summary>
        public void ChangeLanguage(Mivatix.Common.Language appLanguage)
        {
            orSettings.ActiveUser.Language = appLanguage;
            cultureInfo = new System.Globalization.CultureInfo(orSettings.ActiveUser.Language.ToString());
            // Raised after cultureInfo is replaced, so handlers calling GetResourceString already
            // get the new language.
            if (LanguageChanged != null) LanguageChanged();
        }

        /// <summary>
        /// Looks up an embedded image under the Graphics namespace, e.g. "logo.png" becomes
        /// "ObroRix.Configurator.Graphics.logo.png". Returns null when no such resource exists,
        /// and throws ArgumentException when the stream cannot be read as a bitmap.
        /// </summary>
        public static Bitmap GetResourceBitmap(string filename)
        {
            try
            {
                System.IO.Stream myStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(String.Format("ObroRix.Configurator.Graphics.{0}", filename));

                if (myStream != null)
                    return new Bitmap(myStream);
            }
            catch
            {
                throw new ArgumentException("Bitmap not found");
            }
            return null;
        }


        public static string GetResourceString(string resourceName)
        {
            string s = resourceManager.GetString(resourceName, cultureInfo);
            // A missing or empty entry yields the key, so a missing "lblFoo" is shown as "lblFoo"
            // rather than blank.
            if (String.IsNullOrEmpty(s)) return resourceName; else return s;
        }

        public void SetControlLabel(Control formControl)
        {
            string text = GetResourceString(formControl.Name);
            if (String.IsNullOrEmpty(text)) text = formControl.Name;
            formControl.Text = text;
        }

        public void SetControlLabel(Control formControl, ToolTip toolTip)
        {
            SetControlLabel(formControl, formControl.Name, toolTip);
        }

        public void SetControlLabel(Control formControl, string resourceName, ToolTip toolTip)
        {
            string resourceText = GetResourceString(resourceName);
            if (String.IsNullOrEmpty(resourceText)) resourceText = resourceName;
            // The copy is needed because the ModifyString flag on the next call writes the
            // shortened text into the string's own buffer, which must not be the resource string
            // itself.
            string text = String.Copy(resourceText);

            // Fits the text into the control width minus 4 pixels and ends it with an ellipsis
            // when it is too long; comparing the copy with the original then shows whether it was
            // cut.
            TextRenderer.MeasureText(text, formControl.Font, new Size(formControl.Width - 4, 0), TextFormatFlags.EndEllipsis | TextFormatFlags.ModifyString);
            if (text != resourceText)
            {
                // A shortened text gets the full wording as a tooltip, and an untruncated one has
                // any earlier tooltip cleared.
                toolTip.SetToolTip(formControl, resourceText);
            }
            else
            {
                toolTip.SetToolTip(formControl, null);
            }

            if (formControl is Label)
            {
                // The colon is appended after measuring, so it is not part of the width check.
                formControl.Text = text + ":";
            }
            else
            {
                formControl.Text = text;
            }
        }
        
        /// <summary>
        /// For example, with a minimum of 3, "ab" (length 2) is coloured as invalid and "abc" as
        /// valid.
        /// </summary>
        public void SetTextBoxColors(TextBoxBase t, int minimumTextLength)
        {
            bool valid = t.TextLength >= minimumTextLength;
            SetTextBoxColors(t, valid);
        }

        public void SetTextBoxColors(TextBoxBase t, bool valid)
        {
            // Disabled boxes keep their current colours.
            if (!t.Enabled) return;
            t.ForeColor = (!valid ? InvalidForeColor : ValidForeColor);
            t.BackColor = (!valid ? InvalidBackColor : ValidBackColor);
        }

        /// <summary>
        /// Forwards to the machine settings form, so MachineSettings must be assigned before this
        /// is called.
        /// </summary>
        public void cmbGuidance1Type_SelectedIndexChanged()
        {
            MachineSettings.cmbGuidance1Type_SelectedIndexChanged();
        }

        public void cmbGuidance2Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            MachineSettings.cmbGuidance2Type_SelectedIndexChanged(sender, e);
        }
    }
}
