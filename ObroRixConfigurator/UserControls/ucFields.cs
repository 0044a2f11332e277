/*
 * User control for the field and registration settings. LoadSettings stores the controller and
 * marks the settings as loaded; SetDefaults resets both the operation and the field sort order of
 * the active user to Intelligent, which requires LoadSettings first because it goes through
 * appController. Validation passes without checks until the control is loaded. On an exception it
 * returns false, logs to the status writer and shows a warning whose wording is fixed in the code
 * rather than taken from resources.
 */
using System;
using System.Windows.Forms;
using Mivatix.Common;
using System.Resources;
using ObroRix.Configurator.Forms;

namespace ObroRix.Configurator.UserControls
{
    /// <summary>
    /// This controller the settings available in [tabFields]
    /// </summary>
    public partial class ucFields : System.Windows.Forms.UserControl
    {
        public ucFields()
        {
            InitializeComponent();
        }

        public void LoadSettings(Controller controller)
        {
            appController = controller;
            SetLabels();
            
			settingsLoaded = true;
        }

        public void SetDefaults()
        {
            appController.orSettings.ActiveUser.OperationSorting = SortMethod.Intelligent;
            appController.orSettings.ActiveUser.FieldSorting = SortMethod.Intelligent;
            SetLabels();
        }

        #region private methods
        
        private void SetLabels()
        {
        }

        public bool ValidateFieldSettings()
        {
            if (!settingsLoaded) return true;
            
            bool validationSucceeded = true;
            try
            {
            }
            catch (Exception E)
            {
                validationSucceeded = false;
                appController.StatusMessage.WriteLine("Foutmelding: " + E.Message);
                MessageBox.Show("In tabblad PERCELEN & REGISTRATIE staat een fout." + Environment.NewLine + "Zie status venster voor details.", "Foutmelding", MessageBoxButtons.OK, MessageBoxIcon.Warning);            
            }
            SetLabels();
            return validationSucceeded;
        }
       
        #endregion
    }
}
