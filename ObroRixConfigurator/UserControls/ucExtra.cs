/*
 * User control for the Extras settings. LoadSettings keeps the controller, then runs the culture,
 * combo and label steps in that order, and only then marks the settings as loaded. Until that flag
 * is set, ValidateExtrasSettings reports success without checking anything. When validation
 * throws, the error is written to the controller's StatusMessage writer, a localized warning tells
 * the user to look at the status window, and the method returns false. Labels are refreshed after
 * every validation.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;


namespace ObroRix.Configurator.UserControls
{
    public partial class ucExtra : System.Windows.Forms.UserControl
    {
        public ucExtra()
        {
            InitializeComponent();
        }

        public void LoadSettings(Controller controller)
        {

            appController = controller;
            setLabelCulture();
            initCombos();
            setLabels();
            settingsLoaded = true;
        }

        public void SetDefaults()
        {
            setLabels();
        }
        private void setLabelCulture()
        {

        }

        private void initCombos()
        {

        }


        private void setLabels()
        {
        }

        public bool ValidateExtrasSettings(NumberFormatInfo numFormat)
        {
            if (!settingsLoaded) return true;
            
            bool validationSucceeded = true;
            try
            {
            }
            catch (Exception E)
            {
                string errorCaption = Controller.GetResourceString("lblErrorMessage");
                // The tab name is taken from the "lblExtras" resource and upper-cased inside the
                // "msgErrorOnTabPage" format text.
                string messageText = string.Format(Controller.GetResourceString("msgErrorOnTabPage"), Controller.GetResourceString("lblExtras").ToUpper());
                string additionalText = Controller.GetResourceString("msgGoToStatusWindow");
                string messageBox = string.Format("{0}\r\n{1}", messageText, additionalText);
                appController.StatusMessage.WriteLine(string.Format("{0}: {1}", errorCaption, E.Message));
                MessageBox.Show(messageBox, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                validationSucceeded = false;
            }

            setLabels();
            return validationSucceeded;
        }

    }
}
