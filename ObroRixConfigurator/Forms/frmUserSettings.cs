/*
 * Lets the user edit the active user's settings held by the controller. The constructor fills the
 * fixed option lists, copies the stored values into the controls and localises the labels, in that
 * order. Choosing a language applies it through the controller at once, and the controller's
 * LanguageChanged event re-runs the labelling. On save, the control values are checked and written
 * back into the active user, the settings are saved and the window closes; any exception instead
 * shows a message and leaves the window open.
 */
using System;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Dbg;
using Mivatix.Crs;
using Mivatix.Shp;
using Mivatix.Nav;
using ObroRix.Configurator;

namespace ObroRix.Configurator.Forms
{
    public partial class frmUserSettings : Form
    {
        /// <summary>
        /// Shortest accepted user name, shared by the save check and the text box colouring so both
        /// agree on what counts as too short.
        /// </summary>
        private const int MINIMUM_TEXT_LENGTH = 3;

        /// <summary>
        /// Stays false until loadSettings has finished, so setting the language index while loading
        /// does not trigger a language change.
        /// </summary>
        bool settingsLoaded = false;

        //Objects
        readonly Controller appController;

        //Constructor
        public frmUserSettings(Controller controller)
        {
            InitializeComponent();

            appController = controller;
            // Dispose removes this subscription again, so a closed window is not called.
            appController.LanguageChanged += setLabelCulture;

            // initCombos must run before loadSettings, because setting SelectedIndex on a combo
            // box without items throws.
            initCombos();
            loadSettings();
            setLabelCulture();
        }

        #region Initialisation
        private void initCombos()
        {

            //Language combo
            cmbLanguage.BeginUpdate();
            // An item's position is its Language value: loadSettings and the change handler cast
            // between index and enum, so these entries must follow the enum order, and reordering
            // them selects another language.
            cmbLanguage.Items.Add(@"English");
            cmbLanguage.Items.Add(@"German");
            cmbLanguage.Items.Add(@"French");
            cmbLanguage.Items.Add(@"Dutch");
            cmbLanguage.Items.Add(@"Danish");
            cmbLanguage.Items.Add(@"Russian");
            cmbLanguage.Items.Add(@"Slovak");
            cmbLanguage.Items.Add(@"Lithuanian");
            cmbLanguage.Items.Add(@"Japanese");
            cmbLanguage.Items.Add(@"Polish");
            cmbLanguage.Items.Add(@"Romanian");
            cmbLanguage.Items.Add(@"Hungarian");
            cmbLanguage.Items.Add(@"Turkish");
            cmbLanguage.Items.Add(@"Serbian");
            cmbLanguage.Items.Add(@"Bulgarian");
            cmbLanguage.Items.Add(@"Spanish");
            cmbLanguage.Items.Add(@"Czech");
            cmbLanguage.Items.Add(@"Latvian");
            cmbLanguage.Items.Add(@"Portuguese");
            cmbLanguage.Text = "";
            cmbLanguage.EndUpdate();

            //Keyboard combo
            cmbKeyboard.BeginUpdate();
            // Positions 0 to 2 are matched to alphabets by the switches in loadSettings and
            // validateUserSettings rather than by a cast, so both switches must change together
            // with this list.
            cmbKeyboard.Items.Add(@"ABC");
            cmbKeyboard.Items.Add(@"QWERTY");
            cmbKeyboard.Items.Add(@"AZERTY");
            cmbKeyboard.Text = "";
            cmbKeyboard.EndUpdate();

            //Sorting field combo
            cmbFieldSorting.BeginUpdate();
            // These texts are looked up once here in the current language; setLabelCulture does
            // not refresh them.
            cmbFieldSorting.Items.Add(Controller.GetResourceString("lblDistance"));
            cmbFieldSorting.Items.Add(Controller.GetResourceString("lblName"));
            cmbFieldSorting.Items.Add(Controller.GetResourceString("lblDate"));
            cmbFieldSorting.Text = "";
            cmbFieldSorting.EndUpdate();

            //Sorting operation combo
            cmbOperationSorting.BeginUpdate();
            cmbOperationSorting.Items.Add(Controller.GetResourceString("lblDate"));
            cmbOperationSorting.Items.Add(Controller.GetResourceString("lblName"));
            cmbOperationSorting.Text = "";
            cmbOperationSorting.EndUpdate();

            //Theme combo
            cmbTheme.BeginUpdate();
            // The index is cast to and from InterfaceTheme, so these entries must stay in enum
            // order.
            cmbTheme.Items.Add("Contoso");
            cmbTheme.Items.Add("Fabrikam");
            cmbTheme.Items.Add("Tailspin");
            cmbTheme.Items.Add("Northwind");
            cmbTheme.Text = "";
            cmbTheme.EndUpdate();
        }

        private void loadSettings()
        {
            txtUserName.Text = appController.orSettings.ActiveUser.Name;
            // Language and theme map by plain cast, so a stored value with no matching item (19
            // languages, 4 themes) makes the assignment throw, as does a reference length outside
            // the designer's 1 to 50 spin range.
            cmbLanguage.SelectedIndex = (int)appController.orSettings.ActiveUser.Language;
            chkBasicOpModus.Checked = appController.orSettings.ActiveUser.BasicOpMode;
            chkAutoRestoreOperation.Checked = appController.orSettings.ActiveUser.AutoRestoreOperation;
            numMinRefLength.Value = (Decimal)appController.orSettings.ActiveUser.MinimumReflineLength;
            cmbTheme.SelectedIndex = (int)appController.orSettings.ActiveUser.Theme;
            chkDisablePointReduction.Checked = appController.orSettings.ActiveUser.DisablePointReductionInLineRecorder;
            chkActivateSteeringInReverse.Checked = appController.orSettings.ActiveUser.ActivateSteeringInReverse;

            // An alphabet other than these three leaves the keyboard combo with no selection
            // (index -1), and validateUserSettings then keeps the stored alphabet.
            switch (appController.orSettings.ActiveUser.Alphabet)
            {
                case KeyboardAlphabet.English:
                    cmbKeyboard.SelectedIndex = 0;
                    break;

                case KeyboardAlphabet.French:
                    cmbKeyboard.SelectedIndex = 1;
                    break;

                case KeyboardAlphabet.German:
                    cmbKeyboard.SelectedIndex = 2;
                    break;
            }
            switch (appController.orSettings.ActiveUser.FieldSorting)
            {
                case SortMethod.Distance:
                    cmbFieldSorting.SelectedIndex = 0;
                    break;

                case SortMethod.Name:
                    cmbFieldSorting.SelectedIndex = 1;
                    break;

                case SortMethod.CreationDate:
                    cmbFieldSorting.SelectedIndex = 2;
                    break;
                // Any other field sorting is shown as distance (index 0), so saving would store
                // Distance.
                default:
                    cmbFieldSorting.SelectedIndex = 0;
                    break;
            }

            switch (appController.orSettings.ActiveUser.OperationSorting)
            {
                case SortMethod.CreationDate:
                    cmbOperationSorting.SelectedIndex = 0;
                    break;

                case SortMethod.Name:
                    cmbOperationSorting.SelectedIndex = 1;
                    break;
                // Any other operation sorting is shown as name (index 1), so saving would store
                // Name.
                default:
                    cmbOperationSorting.SelectedIndex = 1;
                    break;
            }

            // Only from here on do language selections count as user changes.
            settingsLoaded = true;
        }

        /// <summary>
        /// Runs at construction and on every LanguageChanged event, so only the title and these six
        /// labels follow a later language switch; the sorting combo texts keep the language they
        /// were built in.
        /// </summary>
        private void setLabelCulture()
        {
            Text = Controller.GetResourceString("txtUserSettings");

            appController.SetControlLabel(lblUsername, toolTip1);
            appController.SetControlLabel(lblLanguage, toolTip1);
            appController.SetControlLabel(lblKeyboard, toolTip1);
            appController.SetControlLabel(lblSortFields, toolTip1);
            appController.SetControlLabel(lblSortOperations, toolTip1);
            appController.SetControlLabel(lblMinReflineLength, toolTip1);
        }

        #endregion

        #region Validation

        private void validateUserSettings()
        {
            // Checked before any field is written, so a short name leaves the active user
            // unchanged; for example "AB" (length 2) throws, while "ABC" passes.
            if (txtUserName.TextLength < MINIMUM_TEXT_LENGTH)
            {
                string errorMessage = Controller.GetResourceString("msgInvalidUserName");
                throw new Exception(errorMessage);
            }
            else
                appController.orSettings.ActiveUser.Name = txtUserName.Text;
            appController.orSettings.ActiveUser.BasicOpMode = chkBasicOpModus.Checked;
            appController.orSettings.ActiveUser.AutoRestoreOperation = chkAutoRestoreOperation.Checked;
            appController.orSettings.ActiveUser.MinimumReflineLength = (float)numMinRefLength.Value;
            appController.orSettings.ActiveUser.Theme = (InterfaceTheme)cmbTheme.SelectedIndex;
            appController.orSettings.ActiveUser.DisablePointReductionInLineRecorder = chkDisablePointReduction.Checked;
            appController.orSettings.ActiveUser.ActivateSteeringInReverse = chkActivateSteeringInReverse.Checked;

            // Index -1 matches no case, which keeps the stored alphabet; the operation sorting
            // switch below behaves the same way.
            switch (cmbKeyboard.SelectedIndex)
            {
                case 0:
                    appController.orSettings.ActiveUser.Alphabet = KeyboardAlphabet.English;
                    break;
                case 1:
                    appController.orSettings.ActiveUser.Alphabet = KeyboardAlphabet.French;
                    break;
                case 2:
                    appController.orSettings.ActiveUser.Alphabet = KeyboardAlphabet.German;
                    break;
            }

            switch (cmbFieldSorting.SelectedIndex)
            {
                case 0:
                    appController.orSettings.ActiveUser.FieldSorting = SortMethod.Distance;
                    break;
                case 1:
                    appController.orSettings.ActiveUser.FieldSorting = SortMethod.Name;
                    break;
                case 2:
                    appController.orSettings.ActiveUser.FieldSorting = SortMethod.CreationDate;
                    break;
            }

            switch (cmbOperationSorting.SelectedIndex)
            {
                case 0:
                    appController.orSettings.ActiveUser.OperationSorting = SortMethod.CreationDate;
                    break;
                case 1:
                    appController.orSettings.ActiveUser.OperationSorting = SortMethod.Name;
                    break;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Applies the language right away, before Save; this form has no step that restores the
        /// previous language if it is closed without saving.
        /// </summary>
        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (settingsLoaded)
            {
                appController.ChangeLanguage((Language)cmbLanguage.SelectedIndex);
            }
        }

        /// <summary>
        /// The window closes only when validation and saving both succeed. On failure the message
        /// joins the exception text with the not-saved note, and any values validateUserSettings
        /// already copied into the active user remain there.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                validateUserSettings();
                appController.orSettings.SaveUserSettings();
                this.Close();
            }
            catch (Exception exc)
            {
                string captionText = Controller.GetResourceString("lblErrorMessage");
                string messageText = exc.Message + "\n\n" + Controller.GetResourceString("msgSettingsNotSaved");
                MessageBox.Show(messageText, captionText, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        private void txtOwner_TextChanged(object sender, EventArgs e)
        {
            // Recolours the box on each edit using the same minimum length as the save check; the
            // text box upper-cases the input.
            appController.SetTextBoxColors(txtUserName, MINIMUM_TEXT_LENGTH);
        }
    }
}
