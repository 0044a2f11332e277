/*
 * Backs a six-page editor for the active field operation, built from one outer panel whose tab
 * buttons swap child panels inside pnlTab. Each page reads its values from
 * appController.OrFields.ActiveOperation or the active user settings when the ActiveTabPage setter
 * calls that page's Init method, and writes edits straight back to those objects. Load takes a
 * snapshot of the field name and a clone of the operation. L1_MouseUp compares that snapshot with
 * the live state and either writes the whole operation to the field's KML file or writes only the
 * offset and restores the rest. Every page change, and a toggle of the spray pattern, resizes the
 * control to the visible page and pins its bottom edge to the bottom of the screen area.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Dbg;
using Mivatix.Field;
using Mivatix.Gfx;
using Mivatix.Reg;
using ObroRix.Components;
using ObroRix.Forms;
using System.Xml;

namespace ObroRix.UserControls
{
  public partial class ucEditOperation : UserControl
  {
    #region Private Fields
    /// <summary>
    /// Medium shift step in metres on a metric display; Label72 and Label75 show it as "25 cm".
    /// </summary>
    private const float SHIFT_MEDIUM_METRIC = 0.25f;
    /// <summary>
    /// Small shift step in metres on a metric display; Label73 and Label74 show it as "5 mm".
    /// </summary>
    private const float SHIFT_SMALL_METRIC = 0.005f;
    /// <summary>
    /// Medium imperial step, in feet; it goes through UnitConverter.Invert with LengthUnit.Foot
    /// before it is applied, matching the "1 ft" label.
    /// </summary>
    private const float SHIFT_MEDIUM_IMPERIAL = 1.0f;
    /// <summary>
    /// Small imperial step, in inches; it goes through UnitConverter.Invert with LengthUnit.Inch,
    /// matching the "0.1 in" label.
    /// </summary>
    private const float SHIFT_SMALL_IMPERIAL = 0.1f;
    /// <summary>
    /// Set only at the end of Load, so cbbCoverageTrigger_SelectedIndexChanged ignores the index
    /// that Load itself assigns.
    /// </summary>
    private bool initialised;
    /// <summary>
    /// Starts at 0, which matches no page, so the first assignment of 1 in Load gets past the
    /// setter's same-value check.
    /// </summary>
    private int activeTabPage;
    /// <summary>
    /// Field name at Load time; L1_MouseUp compares it to detect a rename, and saveOperation
    /// compares it to decide whether to move the file.
    /// </summary>
    private string storedFieldName;
    /// <summary>
    /// Clone of the operation at Load time, used as the baseline for change detection and as the
    /// source for Restore when the user discards changes.
    /// </summary>
    private OperationInfo storedOperation;
    /// <summary>
    /// Index into both lstHeadland and OrOpenGL.HeadlandList of the line drawn highlighted; -1
    /// means none.
    /// </summary>
    private int selectedHeadlandLine = -1;
    /// <summary>
    /// Signature used to re-enter setText through Control.Invoke.
    /// </summary>
    private delegate void SetTextCallback(Control control, string text);
    /// <summary>
    /// False until pnlTab1_Init has run once, so a Checked change raised during that first init
    /// does not open the swath-limit keyboard.
    /// </summary>
    private bool pnlEditOperationInitialized;
    #endregion

    #region Components
    private readonly Controller appController;
    #endregion

    #region Constructor
    /// <summary>
    /// The controller supplies every data object, dialog and resource this control uses, so it must
    /// be assigned before the helper calls that follow.
    /// </summary>
    public ucEditOperation(Controller controller)
    {
      // Designer controls must exist before setSize, label and image setup touch them.
      this.InitializeComponent();
      appController = controller;
      this.setSize();
      this.setLabelCulture();
      this.setButtonImages();
      // The theme is applied first, so the pnlTab and lstHeadland colours set next are the values
      // that remain.
      appController.SetColors(Controls);
      pnlTab.BackColor = Color.FromName("Moccasin");
      lstHeadland.ForeColor = Color.Black;
      lstHeadland.BackColor = Color.White;
    }

    /// <summary>
    /// Runs once when the control is loaded; field and operation state are read here rather than in
    /// the constructor.
    /// </summary>
    private void ucEditOperation_Load(object sender, EventArgs e)
    {
      // Items must be in place before SelectedIndex is assigned below, or that index would be out
      // of range.
      this.initCombos();

      this.storedFieldName = appController.OrFields.ActiveField.Name;
      // A clone, so later edits to the live operation do not change the baseline.
      this.storedOperation = (OperationInfo)appController.OrFields.ActiveOperation.Clone();

      // With no headland lines there is nothing to list or update, so the headland tab is disabled
      // and greyed.
      if (appController.OrFields.ActiveOperation.HeadlandList.Count == 0)
      {
        this.btnTab4.Enabled = false;
        this.btnTab4.BackColor = Color.FromName("DimGray");
      }

      if (appController.OrSettings.ActiveUser.BasicOpMode)
      {
        this.btnTab4.Visible = false;
      }

      // Casts the enum to a combo index; this only lines up while the item order in initCombos
      // matches the AutomationType values.
      this.cbbCoverageTrigger.SelectedIndex = (int)appController.OrSettings.ActiveUser.Coverage.Trigger;

      // Runs pnlTab1_Init and sizes the control to page 1 through the property setter.
      this.ActiveTabPage = 1;
      // Subscribed here and removed in ucEditOperation_Disposed, so the live operation does not
      // keep calling into a disposed control.
      appController.OrFields.ActiveOperation.OperationChanged += new OperationInfo.OperationEventHandler(this.onOperationChanged);
      this.showPanel(this.pnlEditOperation.Name);
      this.initialised = true;
    }

    private void ucEditOperation_Disposed(object sender, EventArgs e)
    {
      // A new delegate with the same target and method removes the handler added in Load, by
      // normal delegate equality.
      appController.OrFields.ActiveOperation.OperationChanged -= new OperationInfo.OperationEventHandler(this.onOperationChanged);
    }
    #endregion

    #region Panel Operations
    private void pnlEditOperation_Paint(object sender, PaintEventArgs e)
    {
      // Panel background drawing is left to the controller, keyed by the panel name.
      appController.PaintPanel(pnlEditOperation, e, "pnlEditOperation");
    }

    /// <summary>
    /// Draws a tab frame around pnlTab: a light top line with a gap under the active tab button, a
    /// light left edge, and dark right and bottom edges.
    /// </summary>
    private void pnlTab_Paint(object sender, PaintEventArgs e)
    {
      Brush brush = new SolidBrush(Color.FromName("PapayaWhip"));
      Pen pen = new Pen(brush, 2);
      float x1;
      float x2;
      switch (this.activeTabPage)
      {
        case 2:
          // Tab buttons and pnlTab share pnlEditOperation as parent, so subtracting pnlTab.Left
          // converts to pnlTab coordinates; for tab 2, 108 - 16 gives x1 = 92 and x2 = 159.
          x1 = btnTab2.Left - pnlTab.Left;
          x2 = x1 + btnTab2.Width;
          break;
        case 3:
          x1 = btnTab3.Left - pnlTab.Left;
          x2 = x1 + btnTab3.Width;
          break;
        case 4:
          x1 = btnTab4.Left - pnlTab.Left;
          x2 = x1 + btnTab4.Width;
          break;
        case 5:
          x1 = btnTab5.Left - pnlTab.Left;
          x2 = x1 + btnTab5.Width;
          break;
        case 6:
          x1 = btnTab6.Left - pnlTab.Left;
          x2 = x1 + btnTab6.Width;
          break;
        // Any page value other than 2 to 6, including the initial 0, leaves the gap under tab 1.
        default:
          x1 = btnTab1.Left - pnlTab.Left;
          x2 = x1 + btnTab1.Width;
          break;
      }
      // Top edge in two pieces, from the left corner to x1 and from x2 to the right edge, so the
      // active tab appears joined to the page.
      e.Graphics.DrawLine(pen, 0, 0, x1, 0);
      e.Graphics.DrawLine(pen, x2, 0, pnlTab.Width, 0);
      e.Graphics.DrawLine(pen, 0, 0, 0, pnlTab.Height);

      // The same pen is reused with a new colour for the shadow edges; the -1 keeps the 2-pixel
      // line inside the panel bounds.
      pen.Color = Color.Black;
      e.Graphics.DrawLine(pen, pnlTab.Width - 1, 0, pnlTab.Width - 1, pnlTab.Height);
      e.Graphics.DrawLine(pen, 0, pnlTab.Height - 1, pnlTab.Width, pnlTab.Height - 1);
    }

    private void btnTab1_Click(object sender, EventArgs e)
    {
      this.ActiveTabPage = 1;
    }

    private void btnTab2_Click(object sender, EventArgs e)
    {
      this.ActiveTabPage = 2;
    }

    private void btnTab3_Click(object sender, EventArgs e)
    {
      this.ActiveTabPage = 3;
    }

    private void btnTab4_Click(object sender, EventArgs e)
    {
      this.ActiveTabPage = 4;
    }

    private void btnTab5_Click(object sender, EventArgs e)
    {
      this.ActiveTabPage = 5;
    }

    private void btnTab6_Click(object sender, EventArgs e)
    {
      this.ActiveTabPage = 6;
    }

    /// <summary>
    /// Handler for the operation's OperationChanged event; only page 1 shows the offset, so other
    /// pages ignore the event.
    /// </summary>
    private void onOperationChanged()
    {
      // Goes through setText because the event may arrive on a thread other than the one that owns
      // txtOffset.
      if (this.ActiveTabPage == 1) this.setText(this.txtOffset, appController.DisplayNumericValue(appController.OrFields.ActiveOperation.Offset, LengthUnit.Meter, LengthUnit.Foot, 3));
    }
    /// <summary>
    /// When called off the control's thread, re-invokes itself synchronously through Invoke on this
    /// control; on the owning thread it assigns the text directly.
    /// </summary>
    private void setText(Control control, string text)
    {
      if (control.InvokeRequired)
      {
        SetTextCallback call = new SetTextCallback(setText);
        this.Invoke(call, new object[] { control, text });
      }
      else control.Text = text;
    }
    #endregion

    #region Commons
    /// <summary>
    /// Shows the direct child panel with the given name at the origin and sizes the control to it,
    /// and hides every other direct child panel; the designer adds only pnlEditOperation directly.
    /// </summary>
    private void showPanel(string panelName)
    {
      foreach (Control control in this.Controls)
      {
        if (control is Panel)
        {
          if (control.Name.Equals(panelName))
          {
            control.Location = new Point(0, 0);
            control.Show();
            this.Height = control.Height;
          }
          else
          {
            control.Hide();
          }
        }
      }
    }

    /// <summary>
    /// Item order defines the index-to-AutomationType mapping used in Load and
    /// cbbCoverageTrigger_SelectedIndexChanged: index 0 is Autosteer, index 1 is OpMode.
    /// </summary>
    private void initCombos()
    {
      this.cbbCoverageTrigger.BeginUpdate();
      this.cbbCoverageTrigger.Items.Add("Autosteer");
      this.cbbCoverageTrigger.Items.Add("OpMode");
      this.cbbCoverageTrigger.EndUpdate();
    }

    /// <summary>
    /// Starting size only; the ActiveTabPage setter replaces the height as soon as a page is
    /// selected.
    /// </summary>
    private void setSize()
    {
      this.Height = pnlTab1.Height;
      this.Width = appController.ClientArea.Width;
    }

    /// <summary>
    /// Replaces the designer's placeholder texts with resource strings and picks step labels for
    /// the display units.
    /// </summary>
    private void setLabelCulture()
    {
      Label10.Text = Controller.GetResourceString("lblShift") + ":";
      Label69.Text = Controller.GetResourceString("lblWorkWidth") + ":";
      Label70.Text = Controller.GetResourceString("lblSprayerWidth") + ":";
      Label60.Text = Controller.GetResourceString("lblSprayerPath") + ":";
      label4.Text = Controller.GetResourceString("lblSprayerPathOffset") + ":";
      Label3.Text = Controller.GetResourceString("lblField") + ":";
      Label1.Text = Controller.GetResourceString("lblOperation") + ":";
      Label2.Text = Controller.GetResourceString("lblCreator") + ":";
      Label12.Text = Controller.GetResourceString("lblHeadlandWidth") + ":";
      lblNumSwaths.Text = Controller.GetResourceString("lblNumber") + ":";
      lblLimitSwaths.Text = Controller.GetResourceString("lblLimitTracks");
      label7.Text = Controller.GetResourceString("lblLockOperation") + ":";
      label11.Text = Controller.GetResourceString("lblClear") + ":";
      label13.Text = Controller.GetResourceString("lblHide") + ":";
      label9.Text = Controller.GetResourceString("lblInvert") + ":";
      label6.Text = Controller.GetResourceString("lblColorBasedOnDrivingDirection") + ":";
      btnUpdateHeadland.Text = Controller.GetResourceString("lblUpdate").ToUpper();
      // These labels describe the medium and small shift buttons and must match the SHIFT_*
      // constants used by the click handlers.
      Label72.Text = appController.IsImperial ? "1 ft" : "25 cm";
      Label73.Text = appController.IsImperial ? "0.1 in" : "5 mm";
      Label74.Text = Label73.Text;
      Label75.Text = Label72.Text;
    }

    /// <summary>
    /// Assigns the button images from resources; the designer sets no images of its own.
    /// </summary>
    private void setButtonImages()
    {
      btnTab1.Image = Controller.GetResourceBitmap("0041.png");
      btnTab2.Image = Controller.GetResourceBitmap("pSetting.png");
      btnTab3.Image = Controller.GetResourceBitmap("0040.png");
      btnTab4.Image = Controller.GetResourceBitmap("0623.png");
      btnTab5.Image = Controller.GetResourceBitmap("0074.png");
      btnTab6.Image = Controller.GetResourceBitmap("0631.png");
      btnShiftLeftLarge.Image = Controller.GetResourceBitmap("0006.png");
      btnShiftLeftMedium.Image = Controller.GetResourceBitmap("0005.png");
      btnShiftLeftSmall.Image = Controller.GetResourceBitmap("0004.png");
      btnCenterOffset.Image = Controller.GetResourceBitmap("0015.png");
      btnShiftRightSmall.Image = Controller.GetResourceBitmap("0007.png");
      btnShiftRightMedium.Image = Controller.GetResourceBitmap("0008.png");
      btnShiftRightLarge.Image = Controller.GetResourceBitmap("0009.png");
      btnLock.Image = Controller.GetResourceBitmap("0037.png");
      btnAddSprayOffset.Image = Controller.GetResourceBitmap("0071.png");
      btnRemoveSprayOffset.Image = Controller.GetResourceBitmap("0070.png");
      btnClearOverlap.Image = Controller.GetResourceBitmap("0019.png");
      btnHeadlandUp.Image = Controller.GetResourceBitmap("pUp.png");
      btnHeadlandDown.Image = Controller.GetResourceBitmap("pDown.png");
    }

    /// <summary>
    /// Writes only the offset of the active operation into the field's KML file, leaving every
    /// other stored value as it is on disk.
    /// </summary>
    private void saveOffset()
    {
      // If the file does not exist, nothing is written and nothing is logged.
      if (File.Exists(appController.OrFields.ActiveField.FilePath))
      {
        XmlDocument orderDoc = new XmlDocument();
        // With no resolver, Load does not fetch any external DTD or entity the file refers to.
        orderDoc.XmlResolver = null;
        orderDoc.Load(appController.OrFields.ActiveField.FilePath);
        // Finds the offset element of the operation whose id attribute equals the active
        // operation's ID, anywhere in the document.
        string myPattern = string.Format("//Operation[@id='{0}']/offset", appController.OrFields.ActiveOperation.ID);
        XmlNode myNode = orderDoc.SelectSingleNode(myPattern);

        if (myNode != null)
        {
          // Invariant culture and three decimals keep the file independent of the UI locale;
          // 0.1234 is written as "0.123".
          myNode.InnerText = appController.OrFields.ActiveOperation.Offset.ToString("F3", CultureInfo.InvariantCulture);
          orderDoc.Save(appController.OrFields.ActiveField.FilePath);
        }
        else
        {
          // A missing offset element is logged as an error and the file is left unsaved.
          string message = string.Format("Can't store operation (ID={0}) offset", appController.OrFields.ActiveOperation.ID);
          appController.OrDebug.Write(message, EntryType.Error, EntryId.Operation_Error);
          appController.OrDebug.Write(string.Format("in {0}", appController.OrFields.ActiveField.FilePath));
        }
      }
    }

    /// <summary>
    /// Replaces the whole stored operation with a fresh serialization, updates the field name in
    /// the document, and renames the file when the field name changed.
    /// </summary>
    private void saveOperation()
    {
      // Captured before any rename, so it still points at the existing file when File.Move runs
      // below.
      string filePath = appController.OrFields.ActiveField.FilePath;
      if (File.Exists(filePath))
      {
        XmlDocument orderDoc = new XmlDocument();
        orderDoc.XmlResolver = null;
        orderDoc.Load(filePath);

        XmlNode newOperation = appController.OrFields.ActiveOperation.SaveAsKml();
        // The node comes from another document and has to be imported before it can be inserted
        // into this one.
        XmlNode importNode = orderDoc.ImportNode(newOperation, true);
        string myPattern = string.Format("//Document/Folder/Operation[@id='{0}']", appController.OrFields.ActiveOperation.ID);
        XmlNode oldNode = orderDoc.SelectSingleNode(myPattern);
        // Swaps the old Operation element for the new one inside the folder whose name child is
        // "operations", so the operation keeps its place among its siblings.
        orderDoc.SelectSingleNode("//Document/Folder[name='operations']").ReplaceChild(importNode, oldNode);
        // The snippet text carries the field name, so a rename from page 3 also reaches the file
        // contents.
        orderDoc.SelectSingleNode("//Document/Folder/snippet").InnerText = appController.OrFields.ActiveField.Name;
        orderDoc.Save(filePath);
      }

      // A changed field name also changes the file name: a new path is generated in the fields
      // folder and the saved file is moved there.
      if (!this.storedFieldName.Equals(appController.OrFields.ActiveField.Name))
      {
        string newFileName = appController.OrFields.ActiveField.Name;
        string folder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Fields);
        appController.OrFields.ActiveField.FilePath = appController.OrFields.GenerateKmlFilePath(newFileName, folder);
        File.Move(filePath, appController.OrFields.ActiveField.FilePath);
      }
    }
    #endregion

    #region Softkey Handling
    /// <summary>
    /// Sets the caption key and image of softkey L1 while this control is shown.
    /// </summary>
    public void L1_Update(Softkey s)
    {
      s.Update("sfkBack", "pBack.png");
    }

    /// <summary>
    /// Leaves the editor: decides what to persist and always returns true.
    /// </summary>
    public bool L1_MouseUp()
    {
      // Offset changes do not count as a parameter change here, because the offset is saved
      // unasked on every path below.
      bool paramChanged = !this.storedOperation.EqualsSkipOffset(appController.OrFields.ActiveOperation)
        || !this.storedFieldName.Equals(appController.OrFields.ActiveField.Name);
      // For a temporary operation nothing is written to disk.
      if (!appController.OrFields.ActiveOperation.IsTemporary)
      {
        if (paramChanged)
        {
          DialogResult choice = appController.ShowMessageBox("msgSaveChanges", null, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
          appController.OrDebug.Write("User pressed: " + choice.ToString());
          if (choice == DialogResult.Yes)
          {
            this.saveOperation();
          }
          else
          {
            // The user declined: the offset is still saved, then copied into the snapshot so that
            // Restore brings back every other value but keeps the current offset.
            this.saveOffset();
            this.storedOperation.Offset = appController.OrFields.ActiveOperation.Offset;
            appController.OrFields.ActiveOperation.Restore(this.storedOperation);
          }
        }
        else
        {
          this.saveOffset();
        }
      }
      // Leaves no headland line drawn in the highlight colour after the editor closes.
      this.undoHighlightHeadland();
      return true;
    }
    #endregion

    #region Page1

    /// <summary>
    /// Called on tab swap
    /// </summary>
    private void pnlTab1_Init()
    {
      // Every page's Init sets MinimalInterface; pages 1, 2 and 4 set it to true, pages 3, 5 and 6
      // to false.
      appController.OrOpenGL.MinimalInterface = true;
      // A locked operation disables the whole page; the buttons turn grey so they also look
      // disabled.
      this.pnlTab1.Enabled = !appController.OrFields.ActiveOperation.Locked;
      Color color = this.pnlTab1.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");
      this.btnResetOffset.BackColor = color;
      this.btnShiftLeftLarge.BackColor = color;
      this.btnShiftLeftMedium.BackColor = color;
      this.btnShiftLeftSmall.BackColor = color;
      this.btnShiftRightLarge.BackColor = color;
      this.btnShiftRightMedium.BackColor = color;
      this.btnShiftRightSmall.BackColor = color;
      this.btnCenterOffset.BackColor = color;

      this.txtOffset.Text = appController.DisplayNumericValue(appController.OrFields.ActiveOperation.Offset, LengthUnit.Meter, LengthUnit.Foot, 3);
      this.txtUserShift.Text = appController.DisplayNumericValue(appController.OrSettings.ActiveUser.UserShift, LengthUnit.Meter, LengthUnit.Foot, 3);
      // This assignment can raise chkLimitSwaths_CheckedChanged; the flag below is still false on
      // the first call, so that handler does not open the keyboard.
      this.chkLimitSwaths.Checked = appController.OrFields.ActiveOperation.SwathLimit != 0;
      this.pnlEditOperationInitialized = true;
    }

    /// <summary>
    /// The offset can be typed in only when DisableAutoSteer(true) returns true; otherwise the
    /// click does nothing.
    /// </summary>
    private void txtOffset_MouseDown(object sender, MouseEventArgs e)
    {
      if (appController.DisableAutoSteer(true))
      {
        this.txtOffset.BackColor = Color.FromName("PaleGreen");
        this.txtOffset.ForeColor = Color.FromName("DarkGreen");
        // Accepted range is -999 to 999, shown in metres or feet; the -999 lower bound is the same
        // number updateOffset uses to mean "center".
        appController.OrFields.ActiveOperation.Offset = appController.GetNumericValue(appController.OrFields.ActiveOperation.Offset, -999, 999, LengthUnit.Meter, LengthUnit.Foot, 2, "lblOffset");
        this.txtOffset.Text = appController.DisplayNumericValue(appController.OrFields.ActiveOperation.Offset, LengthUnit.Meter, LengthUnit.Foot, 3);
        this.txtOffset.BackColor = Color.FromName("White");
        this.txtOffset.ForeColor = Color.FromName("Black");
        appController.OrDebug.Write("User changed field offset: " + txtOffset.Text);
      }
    }

    /// <summary>
    /// The user shift is a user setting, not part of the operation, so no autosteer check or save
    /// is involved; it sets the step of the large shift buttons.
    /// </summary>
    private void txtUserShift_MouseDown(object sender, MouseEventArgs e)
    {
      this.txtUserShift.BackColor = Color.FromName("PaleGreen");
      this.txtUserShift.ForeColor = Color.FromName("DarkGreen");
      // Range 0 to 10, so a typed shift can never equal the -999 center value in updateOffset.
      appController.OrSettings.ActiveUser.UserShift = appController.GetNumericValue(appController.OrSettings.ActiveUser.UserShift, 0, 10, LengthUnit.Meter, LengthUnit.Foot, 3, "lblDistance");
      this.txtUserShift.Text = appController.DisplayNumericValue(appController.OrSettings.ActiveUser.UserShift, LengthUnit.Meter, LengthUnit.Foot, 3);
      this.txtUserShift.BackColor = Color.FromName("White");
      this.txtUserShift.ForeColor = Color.FromName("Black");
    }

    /// <summary>
    /// Passes 0, which updateOffset treats as "reset the offset to zero", not as a step.
    /// </summary>
    private void btnResetOffset_Click(object sender, EventArgs e)
    {
      if (appController.DisableAutoSteer(true))
        this.updateOffset(0);
    }

    private void btnShiftLeftLarge_Click(object sender, EventArgs e)
    {
      bool ok = true;
      // Shifts larger than 0.5 are applied only after DisableAutoSteer(true) returns true; smaller
      // ones are applied at once.
      if (appController.OrSettings.ActiveUser.UserShift > 0.5)
      {
        ok = appController.DisableAutoSteer(true); 
      }
      // With a user shift of exactly 0 the step is 0, which updateOffset treats as a reset of the
      // offset.
      if (ok) this.updateOffset(-appController.OrSettings.ActiveUser.UserShift);
    }

    private void btnShiftLeftMedium_Click(object sender, EventArgs e)
    {
      // The imperial step is 1 ft run through UnitConverter.Invert; the metric step is 0.25
      // directly.
      float stepsize = appController.IsImperial ? UnitConverter.Invert(SHIFT_MEDIUM_IMPERIAL, LengthUnit.Foot) : SHIFT_MEDIUM_METRIC;
      this.updateOffset(-stepsize);
    }

    private void btnShiftLeftSmall_Click(object sender, EventArgs e)
    {
      float stepsize = appController.IsImperial ? UnitConverter.Invert(SHIFT_SMALL_IMPERIAL, LengthUnit.Inch) : SHIFT_SMALL_METRIC;
      this.updateOffset(-stepsize);
    }

    /// <summary>
    /// -999 tells updateOffset to snap the line to the current off-track error rather than to shift
    /// it.
    /// </summary>
    private void btnCenterOffset_Click(object sender, EventArgs e)
    {
      this.updateOffset(-999);
    }

    private void btnShiftRightSmall_Click(object sender, EventArgs e)
    {
      float stepsize = appController.IsImperial ? UnitConverter.Invert(SHIFT_SMALL_IMPERIAL, LengthUnit.Inch) : SHIFT_SMALL_METRIC;
      this.updateOffset(stepsize);
    }

    private void btnShiftRightMedium_Click(object sender, EventArgs e)
    {
      float stepsize = appController.IsImperial ? UnitConverter.Invert(SHIFT_MEDIUM_IMPERIAL, LengthUnit.Foot) : SHIFT_MEDIUM_METRIC;
      this.updateOffset(stepsize);
    }

    private void btnShiftRightLarge_Click(object sender, EventArgs e)
    {
      bool ok = true;
      if (appController.OrSettings.ActiveUser.UserShift > 0.5)
      {
        ok = appController.DisableAutoSteer(true);
      }
      if(ok) this.updateOffset(appController.OrSettings.ActiveUser.UserShift);
    }

    /// <summary>
    /// Applies one of three cases: 0 resets the offset, -999 snaps it to the vehicle's current
    /// off-track error, and any other value is a step whose sign depends on the driving direction.
    /// </summary>
    private void updateOffset(float stepsize)
    {
      if (stepsize == 0)
      {
        appController.OrFields.ActiveOperation.Offset = 0;
      }
      else if (stepsize == -999)
      {
        float offset = appController.OrFields.ActiveOperation.Offset;
        // The off-track error is added when driving A to B and subtracted the other way, so the
        // line moves toward the vehicle in both directions.
        if (appController.OrFields.AtoB)
        {
          offset += appController.OrFields.OffTrackError1_Main;
        }
        else
        {
          offset -= appController.OrFields.OffTrackError1_Main;
        }
        // Truncates toward zero to a whole multiple of 5 thousandths, because C# % keeps the
        // dividend's sign: 0.1137 becomes 113.7 - 3.7 = 110, stored as 0.110; -0.1137 becomes
        // -0.110.
        offset = offset * 1000 - (offset * 1000) % 5;
        appController.OrFields.ActiveOperation.Offset = offset / 1000;
      }
      else
      {
        // Reversing the direction negates the step, so a right-shift press of 0.25 moves the line
        // by -0.25 in operation terms when AtoB is false.
        if (appController.OrFields.AtoB)
        {
          appController.OrFields.ActiveOperation.Offset += stepsize;
        }
        else
        {
          appController.OrFields.ActiveOperation.Offset -= stepsize;
        }
      }
      this.txtOffset.Text = appController.DisplayNumericValue(appController.OrFields.ActiveOperation.Offset, LengthUnit.Meter, LengthUnit.Foot, 3);
      appController.OrDebug.Write("User changed field offset: " + txtOffset.Text);
    }

    /// <summary>
    /// Turns the swath limit on or off; the stored SwathLimit, not the click itself, decides the
    /// final checkbox state.
    /// </summary>
    private void chkLimitSwaths_CheckedChanged(object sender, EventArgs e)
    {
      if (this.chkLimitSwaths.Checked)
      {
        // When initialising, or when DisableAutoSteer(true) returns false, SwathLimit stays as it
        // is; if that is 0, the resync below clears the check again.
        if (this.pnlEditOperationInitialized && appController.DisableAutoSteer(true))
        {
          int limit = appController.OrFields.ActiveOperation.SwathLimit;
          // Accepts -100 to 100 with no decimals; entering 0 makes the resync below uncheck the
          // box.
          float limitValue = (float)appController.ShowDecimalKeyboard(limit, -100, 100, 0, true, "", "lblNumber");
          appController.OrFields.ActiveOperation.SwathLimit = (int)limitValue;
          appController.OrDebug.Write("User enabled swath limitation: " + txtNumSwaths.Text);
        }
      }
      else
      {
        appController.OrFields.ActiveOperation.SwathLimit = 0;
        appController.OrDebug.Write("User disabled swath limitation");
      }
      // Syncs the box to the stored limit; if this changes Checked, the handler runs again, finds
      // it unchecked and stores 0, which leaves the state unchanged.
      this.chkLimitSwaths.Checked = appController.OrFields.ActiveOperation.SwathLimit != 0;
      this.chkLimitSwaths.Image = this.chkLimitSwaths.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
      this.lblNumSwaths.Visible = this.chkLimitSwaths.Checked;
      this.txtNumSwaths.Visible = this.chkLimitSwaths.Checked;
      this.txtNumSwaths.Text = appController.OrFields.ActiveOperation.SwathLimit.ToString();
    }

    /// <summary>
    /// Edits the limit without a DisableAutoSteer check; a value of 0 is stored as typed, and the
    /// checkbox is not re-synced here.
    /// </summary>
    private void txtNumSwaths_MouseDown(object sender, MouseEventArgs e)
    {
      this.txtNumSwaths.BackColor = Color.FromName("PaleGreen");
      this.txtNumSwaths.ForeColor = Color.FromName("DarkGreen");
      int limit = appController.OrFields.ActiveOperation.SwathLimit;
      int limitValue = (int)appController.ShowDecimalKeyboard(limit, -100, 100, 0, true, "", "lblNumber");
      appController.OrFields.ActiveOperation.SwathLimit = limitValue;
      this.txtNumSwaths.Text = limitValue.ToString();
      this.txtNumSwaths.BackColor = Color.FromName("White");
      this.txtNumSwaths.ForeColor = Color.FromName("Black");
      appController.OrDebug.Write("User changed swath limitation: " + txtNumSwaths.Text);
    }
    #endregion

    #region Page2helpers

    /// <summary>
    /// Called on tab swap
    /// </summary>
    private void pnlTab2_Init()
    {
      // Same lock handling as page 1, applied to the pattern and spray-offset buttons.
      appController.OrOpenGL.MinimalInterface = true;
      this.pnlTab2.Enabled = !appController.OrFields.ActiveOperation.Locked;
      Color color = this.pnlTab2.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");
      this.btnPattern.BackColor = color;
      this.btnTracksBefore.BackColor = color;
      this.btnPathLeft.BackColor = color;
      this.btnPathRight.BackColor = color;
      this.btnTracksAfter.BackColor = color;
      this.btnAddSprayOffset.BackColor = color;
      this.btnRemoveSprayOffset.BackColor = color;
      this.pnlTab2_Update(); 
    }

    /// <summary>
    /// Refreshes every page-2 value from the operation; callers run it after each edit so the
    /// texts, visibility and panel height follow the pattern state.
    /// </summary>
    private void pnlTab2_Update()
    {
      this.txtWorkWidth.Text = appController.DisplayNumericValue(appController.OrFields.ActiveOperation.MachineWidth, LengthUnit.Meter, LengthUnit.Foot, 3);
      this.txtSprayerWidth.Text = appController.DisplayNumericValue(appController.OrFields.ActiveOperation.SprayerWidth, LengthUnit.Meter, LengthUnit.Foot, 3);
      this.btnTracksBefore.Text = appController.OrFields.ActiveOperation.Pattern.N.ToString();
      this.btnTracksAfter.Text = appController.OrFields.ActiveOperation.Pattern.M.ToString();
      // Pattern path widths are shown in centimetres or inches with no decimals, unlike the other
      // widths on this page.
      this.btnPathLeft.Text = appController.DisplayNumericValue(appController.OrFields.ActiveOperation.Pattern.PathLeft, LengthUnit.Centimeter, LengthUnit.Inch, 0);
      this.btnPathRight.Text = appController.DisplayNumericValue(appController.OrFields.ActiveOperation.Pattern.PathRight, LengthUnit.Centimeter, LengthUnit.Inch, 0);
      this.pnlPattern.Visible = appController.OrFields.ActiveOperation.Pattern.Enabled;
      // With the pattern on, the sprayer width is computed by updateSprayerWidth, so typing it is
      // disabled and the offset row is hidden.
      this.txtSprayerWidth.Enabled = !appController.OrFields.ActiveOperation.Pattern.Enabled;
      this.label4.Visible = !appController.OrFields.ActiveOperation.Pattern.Enabled;
      this.txtSprayerOffset.Visible = !appController.OrFields.ActiveOperation.Pattern.Enabled;
      this.txtSprayerOffset.Text = appController.DisplayNumericValue(appController.OrFields.ActiveOperation.SprayerOffset, LengthUnit.Meter, LengthUnit.Foot, 3);
      // Shows one less than the array length; checkManualSprayOffsets likewise treats a length of
      // 1 as having no manual offsets, so (0) means none.
      this.lblManualSprayOffsets.Text = string.Format("({0})", appController.OrFields.ActiveOperation.SprayerOffsets.Length - 1);
      this.btnPattern.Image = appController.OrFields.ActiveOperation.Pattern.Enabled ? Controller.GetResourceBitmap("0093.png") : Controller.GetResourceBitmap("0078.png");
      if (appController.OrSettings.ActiveUser.BasicOpMode || appController.IsSelvodexTerminal)
      {
        this.Label70.Visible = false;
        this.Label60.Visible = false;
        this.label4.Visible = false;
        this.txtSprayerWidth.Visible = false;
        this.txtSprayerOffset.Visible = false;
        this.btnPattern.Visible = false;
        this.btnAddSprayOffset.Visible = false;
        this.btnRemoveSprayOffset.Visible = false;
        this.lblManualSprayOffsets.Visible = false;

        // With the sprayer rows hidden, the work-width row moves up to where the sprayer-width row
        // was.
        this.Label69.Top = this.Label70.Top;
        this.txtWorkWidth.Top = this.txtSprayerWidth.Top;
      }
      // Page height depends on whether the pattern preview is shown; the caller copies it into
      // pnlTab and the outer panel.
      this.pnlTab2.Height = appController.OrFields.ActiveOperation.Pattern.Enabled ? 266 : 180;
    }

    /// <summary>
    /// Recalculates the sprayer width only when the pattern is on, so a manually entered width
    /// survives while the pattern is off.
    /// </summary>
    private void updateSprayerWidth() 
    {
      if (appController.OrFields.ActiveOperation.Pattern.Enabled)
      {
        // Width = PathLeft + MachineWidth + PathRight + M × MachineWidth; N does not appear, so
        // with MachineWidth 3, paths of 0.5 each and M = 4 the result is 0.5 + 3 + 0.5 + 12 = 16.
        float width = appController.OrFields.ActiveOperation.Pattern.PathLeft
        + appController.OrFields.ActiveOperation.MachineWidth
        + appController.OrFields.ActiveOperation.Pattern.PathRight
        + appController.OrFields.ActiveOperation.Pattern.M * appController.OrFields.ActiveOperation.MachineWidth;
        appController.OrFields.ActiveOperation.SprayerWidth = width;
      }
    }

    /// <summary>
    /// Writes a placeholder name and then the original, so the Name setter runs twice with a
    /// changed value while the final name stays the same.
    /// </summary>
    private void updateOperation()
    {
      string test = appController.OrFields.ActiveOperation.Name;
      appController.OrFields.ActiveOperation.Name = "-";
      appController.OrFields.ActiveOperation.Name = test;
    }
    #endregion

    #region Page2
    /// <summary>
    /// Sets N, the bed count drawn left of the reference bed, in both the operation and the active
    /// machine's settings.
    /// </summary>
    private void btnTracksBefore_Click(object sender, EventArgs e)
    {
      // Both checks must pass: DisableAutoSteer(true) must return true, and the user must agree to
      // clear any manual spray offsets.
      if (appController.DisableAutoSteer(true) && this.checkManualSprayOffsets())
      {
        int numberOfTracksBefore = appController.OrFields.ActiveOperation.Pattern.N;
        frmNumeric myForm = new frmNumeric(numberOfTracksBefore, 0, 100, 0, null) { Theme = appController.ActiveTheme };
        myForm.ShowDialog();
        // frmNumeric's value is rounded to an integer by Convert.ToInt32 after the dialog closes.
        numberOfTracksBefore = Convert.ToInt32(myForm.Value);
        appController.OrFields.ActiveOperation.Pattern.N = numberOfTracksBefore;
        appController.OrSettings.ActiveMachine.Workwidth.Pattern.N = numberOfTracksBefore;
        // Since N is not part of the sprayer width formula, only updateOperation runs here, not
        // updateSprayerWidth.
        this.updateOperation();
        this.pnlTab2_Update();
        this.pnlPattern.Invalidate();
      }
    }

    /// <summary>
    /// Sets M in the operation and the machine settings; M feeds the sprayer width, so the width is
    /// recomputed.
    /// </summary>
    private void btnTracksAfter_Click(object sender, EventArgs e)
    {
      if (appController.DisableAutoSteer(true) && this.checkManualSprayOffsets())
      {
        int numberOfTracksAfter = appController.OrFields.ActiveOperation.Pattern.M;
        frmNumeric myForm = new frmNumeric(numberOfTracksAfter, 0, 100, 0, null) { Theme = appController.ActiveTheme };
        myForm.ShowDialog();
        numberOfTracksAfter = Convert.ToInt32(myForm.Value);
        appController.OrFields.ActiveOperation.Pattern.M = numberOfTracksAfter;
        appController.OrSettings.ActiveMachine.Workwidth.Pattern.M = numberOfTracksAfter;
        this.updateSprayerWidth();
        this.pnlTab2_Update();
        this.pnlPattern.Invalidate();
      }
    }

    private void btnPathLeft_Click(object sender, EventArgs e)
    {
      if (appController.DisableAutoSteer(true) && this.checkManualSprayOffsets())
      {
        // The path may be negative down to half the machine width, and may be at most 20 in the
        // stored unit.
        float minOffset = -appController.OrFields.ActiveOperation.MachineWidth / 2;
        float left = appController.GetNumericValue(appController.OrFields.ActiveOperation.Pattern.PathLeft, minOffset, 20, LengthUnit.Centimeter, LengthUnit.Inch, 0, "lblWidth");
        appController.OrFields.ActiveOperation.Pattern.PathLeft = left;
        appController.OrSettings.ActiveMachine.Workwidth.Pattern.PathLeft = left;
        this.updateSprayerWidth();
        this.pnlTab2_Update();
        this.pnlPattern.Invalidate();
      }
    }

    private void btnPathRight_Click(object sender, EventArgs e)
    {
      if (appController.DisableAutoSteer(true) && this.checkManualSprayOffsets())
      {
        float minOffset = -appController.OrFields.ActiveOperation.MachineWidth / 2;
        float right = appController.GetNumericValue(appController.OrFields.ActiveOperation.Pattern.PathRight, minOffset, 20, LengthUnit.Centimeter, LengthUnit.Inch, 0, "lblWidth");
        appController.OrFields.ActiveOperation.Pattern.PathRight = right;
        appController.OrSettings.ActiveMachine.Workwidth.Pattern.PathRight = right;
        this.updateSprayerWidth();
        this.pnlTab2_Update();
        this.pnlPattern.Invalidate();
      }
    }

    /// <summary>
    /// Draws the pattern preview: the reference bed with a red flag at x 185, N beds and an
    /// optional left path running leftward to a blue flag, then an optional right path and M beds
    /// running rightward from x 225.
    /// </summary>
    private void pnlPattern_Paint(object sender, PaintEventArgs e)
    {
      // Line colour contrasts with the control background: white on black, black otherwise.
      Color BackColor = this.BackColor.Equals(Color.Black) ? Color.White : Color.Black;

      e.Graphics.TranslateTransform(185, 15);
      drawBed(e.Graphics, BackColor, 40);
      // drawFlag leaves its own translation in place, so the transform is reset afterwards and the
      // origin re-applied before the left side is drawn.
      e.Graphics.TranslateTransform(15, -15);
      drawFlag(e.Graphics, Color.Red);
      e.Graphics.ResetTransform();
      e.Graphics.TranslateTransform(185, 15);
      if (appController.OrFields.ActiveOperation.Pattern.PathLeft > 0)
      {
        // The path is drawn 10 pixels lower than the beds, and the beds that follow start 20
        // pixels further left; with PathLeft 0 and N = 2 the beds fall at x 145 and 105 and the
        // blue flag at x 100.
        e.Graphics.TranslateTransform(-20, 10);
        drawPath(e.Graphics, Color.Magenta, 20);
        e.Graphics.TranslateTransform(0, -10);
      }
      // More than 4 beds are shown in condensed form: bed, 80-pixel dotted bed, bed, 160 pixels in
      // total, whatever N is.
      if (appController.OrFields.ActiveOperation.Pattern.N > 4)
      {
        e.Graphics.TranslateTransform(-40, 0);
        drawBed(e.Graphics, BackColor, 40);
        e.Graphics.TranslateTransform(-80, 0);
        drawExtendedBed(e.Graphics, BackColor, 80);
        e.Graphics.TranslateTransform(-40, 0);
        drawBed(e.Graphics, BackColor, 40);
      }
      else
      {
        for (int i = 1; i <= appController.OrFields.ActiveOperation.Pattern.N; i++)
        {
          e.Graphics.TranslateTransform(-40, 0);
          drawBed(e.Graphics, BackColor, 40);
        }
      }
      e.Graphics.TranslateTransform(-5, -15);
      drawFlag(e.Graphics, Color.DodgerBlue);
      e.Graphics.ResetTransform();
      // The right side starts at 225, the right edge of the 40-pixel reference bed at 185.
      e.Graphics.TranslateTransform(225, 15);
      if (appController.OrFields.ActiveOperation.Pattern.PathRight > 0)
      {
        e.Graphics.TranslateTransform(0, 10);
        drawPath(e.Graphics, Color.Magenta, 20);
        e.Graphics.TranslateTransform(20, -10);
      }
      // More than 6 beds are shown condensed as two beds, a dotted bed and two beds, 240 pixels in
      // total.
      if (appController.OrFields.ActiveOperation.Pattern.M > 6)
      {
        for (int i = 1; i <= 2; i++)
        {
          drawBed(e.Graphics, BackColor, 40);
          e.Graphics.TranslateTransform(40, 0);
        }
        drawExtendedBed(e.Graphics, BackColor, 80);
        e.Graphics.TranslateTransform(80, 0);
        for (int i = 1; i <= 2; i++)
        {
          drawBed(e.Graphics, BackColor, 40);
          e.Graphics.TranslateTransform(40, 0);
        }
      }
      else
      {
        for (int i = 1; i <= appController.OrFields.ActiveOperation.Pattern.M; i++)
        {
          drawBed(e.Graphics, BackColor, 40);
          e.Graphics.TranslateTransform(40, 0);
        }
      }
    }

    private void txtWorkWidth_MouseDown(object sender, MouseEventArgs e)
    {
      if (appController.DisableAutoSteer(true) && this.checkManualSprayOffsets())
      {
        this.txtWorkWidth.BackColor = Color.FromName("PaleGreen");
        this.txtWorkWidth.ForeColor = Color.FromName("DarkGreen");
        float value = appController.GetNumericValue(appController.OrFields.ActiveOperation.MachineWidth, 0, 99, LengthUnit.Meter, LengthUnit.Foot, 3, "lblWorkWidth");
        // Zero is rejected, so the machine width stays positive for the division in
        // btnPattern_Click and the half-width bounds on the path buttons.
        if (value != 0)
        {
          appController.OrFields.ActiveOperation.MachineWidth = value;
          this.txtWorkWidth.Text = appController.DisplayNumericValue(value, LengthUnit.Meter, LengthUnit.Foot, 3);
          this.updateSprayerWidth();
          this.pnlTab2_Update();
        }
        this.txtWorkWidth.BackColor = Color.FromName("White");
        this.txtWorkWidth.ForeColor = Color.FromName("Black");
        appController.OrDebug.Write("User changed work width: " + txtWorkWidth.Text);
      }
    }

    private void txtSprayerWidth_MouseDown(object sender, MouseEventArgs e)
    {
      if (appController.DisableAutoSteer(true) && this.checkManualSprayOffsets())
      {
        this.txtSprayerWidth.BackColor = Color.FromName("PaleGreen");
        this.txtSprayerWidth.ForeColor = Color.FromName("DarkGreen");
        float value = appController.GetNumericValue(appController.OrFields.ActiveOperation.SprayerWidth, 0, 99, LengthUnit.Meter, LengthUnit.Foot, 3, "lblSprayerWidth");
        // Only a changed value triggers the updates; entering the same width just restores the box
        // colours.
        if (value != appController.OrFields.ActiveOperation.SprayerWidth)
        {
          appController.OrFields.ActiveOperation.SprayerWidth = value;
          this.txtSprayerWidth.Text = appController.DisplayNumericValue(appController.OrFields.ActiveOperation.SprayerWidth, LengthUnit.Meter, LengthUnit.Foot, 3);
          // A new sprayer width resets the sprayer offset to half of it, 24 giving 12; any offset
          // typed earlier is replaced.
          appController.OrFields.ActiveOperation.SprayerOffset = (float)value / 2;
          this.txtSprayerOffset.Text = appController.DisplayNumericValue(appController.OrFields.ActiveOperation.SprayerOffset, LengthUnit.Meter, LengthUnit.Foot, 3);
          this.updateSprayerWidth();
          this.updateOperation();
          this.pnlTab2_Update();
        }
        this.txtSprayerWidth.BackColor = Color.FromName("White");
        this.txtSprayerWidth.ForeColor = Color.FromName("Black");
        appController.OrDebug.Write("User changed sprayer width: " + txtSprayerWidth.Text);
      }
    }

    private void txtSprayerOffset_MouseDown(object sender, MouseEventArgs e)
    {
      if (appController.DisableAutoSteer(true) && this.checkManualSprayOffsets())
      {
        this.txtSprayerOffset.BackColor = Color.FromName("PaleGreen");
        this.txtSprayerOffset.ForeColor = Color.FromName("DarkGreen");
        // Range 0 to 999; unlike the field offset, the sprayer offset cannot be negative.
        float value = appController.GetNumericValue(appController.OrFields.ActiveOperation.SprayerOffset, 0, 999, LengthUnit.Meter, LengthUnit.Foot, 3, "lblOffset");
        if (value != appController.OrFields.ActiveOperation.SprayerOffset)
        {
          appController.OrFields.ActiveOperation.SprayerOffset = value;
          this.txtSprayerOffset.Text = appController.DisplayNumericValue(appController.OrFields.ActiveOperation.SprayerOffset, LengthUnit.Meter, LengthUnit.Foot, 3);
          this.pnlTab2_Update();
        }
        this.txtSprayerOffset.BackColor = Color.FromName("White");
        this.txtSprayerOffset.ForeColor = Color.FromName("Black");
        appController.OrDebug.Write("User changed sprayer offset: " + txtSprayerOffset.Text);
      }
    }

    /// <summary>
    /// Switches the spray pattern on or off and resizes the control, since page 2's height depends
    /// on it.
    /// </summary>
    private void btnPattern_Click(object sender, EventArgs e)
    {
      if (appController.DisableAutoSteer(true))
      {
        // Widths below 0.2 are refused, which also keeps the division below away from zero.
        if (appController.OrFields.ActiveOperation.MachineWidth < 0.2f)
        {
          appController.ShowMessageBox("msgInvalidWidth", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        else
        {
          appController.OrFields.ActiveOperation.Pattern.Enabled = !appController.OrFields.ActiveOperation.Pattern.Enabled;
          if (appController.OrFields.ActiveOperation.Pattern.Enabled)
          {
            // The sprayer is never narrower than the machine, so M computed below is at least 0
            // when the paths are 0 or negative-free.
            appController.OrFields.ActiveOperation.SprayerWidth = Math.Max(appController.OrFields.ActiveOperation.SprayerWidth, appController.OrFields.ActiveOperation.MachineWidth);
            float width = appController.OrFields.ActiveOperation.SprayerWidth;
            width -= appController.OrFields.ActiveOperation.Pattern.PathLeft;
            width -= appController.OrFields.ActiveOperation.Pattern.PathRight;
            width /= appController.OrFields.ActiveOperation.MachineWidth;
            // M is the number of whole machine widths after the first that fit into the sprayer,
            // using the paths as they were before the next two lines replace them: sprayer 24,
            // machine 3, paths 0 gives (int)(8 - 1) = 7 and N = 3.
            appController.OrFields.ActiveOperation.Pattern.M = (int)(width - 1);
            appController.OrFields.ActiveOperation.Pattern.N = appController.OrFields.ActiveOperation.Pattern.M / 2;
            // Path widths come from the machine settings after M and N are derived, so
            // updateSprayerWidth then rebuilds the width from M with the machine's paths.
            appController.OrFields.ActiveOperation.Pattern.PathLeft = appController.OrSettings.ActiveMachine.Workwidth.Pattern.PathLeft;
            appController.OrFields.ActiveOperation.Pattern.PathRight = appController.OrSettings.ActiveMachine.Workwidth.Pattern.PathRight;
          }
          this.updateSprayerWidth();
          this.updateOperation();
          this.pnlTab2_Update();
          this.pnlTab.Height = this.pnlTab2.Height;
          // pnlTab sits at y 64 inside pnlEditOperation, so adding 76 leaves 12 pixels below the
          // page.
          this.pnlEditOperation.Height = this.pnlTab.Height + 76;
          this.Height = this.pnlEditOperation.Height;
          // Keeps the bottom edge of the control at the bottom of the screen area as its height
          // changes.
          this.Top = appController.ScreenArea.Height - this.Height;
          this.pnlTab.Invalidate();
          this.pnlEditOperation.Invalidate();
        }
      }
    }

    /// <summary>
    /// Draws a filled 10-pixel dot, then moves the origin by (5, 10) and draws a 15-pixel pole; the
    /// translation stays on the Graphics, so callers reset the transform afterwards.
    /// </summary>
    private static void drawFlag(Graphics g, Color clr)
    {
      Pen penFlag = new Pen(clr, 1.5f);
      SolidBrush brushFlag = new SolidBrush(clr);
      g.FillEllipse(brushFlag, 0, 0, 10, 10);
      g.TranslateTransform(5, 10);
      g.DrawLine(penFlag, 0, 0, 0, 15);
    }

    /// <summary>
    /// Outline of one bed: 10-pixel ramps at each end joined by a flat top, width pixels wide.
    /// </summary>
    private static void drawBed(Graphics g, Color clr, int width)
    {
      Pen pen1 = new Pen(clr, 2);
      Point[] Linien1 = new Point[4];
      Linien1[0] = new Point(0, 10);
      Linien1[1] = new Point(10, 0);
      Linien1[2] = new Point(width - 10, 0);
      Linien1[3] = new Point(width, 10);
      g.DrawLines(pen1, Linien1);
    }

    /// <summary>
    /// Condensed bed of several beds: solid ramps with 10-pixel flats at each end and a dotted line
    /// between them.
    /// </summary>
    private static void drawExtendedBed(Graphics g, Color clr, int width)
    {
      Pen pen1 = new Pen(clr, 2);
      Point[] Linien1 = new Point[3];
      Linien1[0] = new Point(0, 10);
      Linien1[1] = new Point(10, 0);
      Linien1[2] = new Point(20, 0);
      g.DrawLines(pen1, Linien1);
      Linien1[0] = new Point(width - 20, 0);
      Linien1[1] = new Point(width - 10, 0);
      Linien1[2] = new Point(width, 10);
      g.DrawLines(pen1, Linien1);
      pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
      Point[] linien2 = new Point[2];
      linien2[0] = new Point(20, 0);
      linien2[1] = new Point(width - 20, 0);
      g.DrawLines(pen1, linien2);
    }

    private static void drawPath(Graphics g, Color fillColor, int width)
    {
      SolidBrush brush = new SolidBrush(fillColor);
      Rectangle rectangle = new Rectangle(0, 0, width, 5);
      g.FillRectangle(brush, rectangle);
    }

    /// <summary>
    /// Stores the current swath's distance as a manual spray offset; nothing happens while the
    /// vehicle is already on a sprayer swath.
    /// </summary>
    private void btnAddSprayOffset_Click(object sender, EventArgs e)
    {
      if (appController.OrFields.IsSprayerSwath) return;
      if (appController.DisableAutoSteer(true))
      {
        float offset = Math.Abs(appController.OrFields.CreateSprayerSwathOffset());
        // With the pattern on, offsets within the two path widths of an existing entry are treated
        // as matching it; with it off the match must be exact.
        float tolerance = appController.OrFields.ActiveOperation.Pattern.Enabled ? appController.OrFields.ActiveOperation.Pattern.PathRight + appController.OrFields.ActiveOperation.Pattern.PathLeft : 0;
        appController.OrFields.ActiveOperation.AddSprayerOffset(offset, tolerance);
        this.lblManualSprayOffsets.Text = string.Format("({0})", appController.OrFields.ActiveOperation.SprayerOffsets.Length - 1);
      }
    }

    /// <summary>
    /// Remove the manual sprayer offset of the current bed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnRemoveSprayOffset_Click(object sender, EventArgs e)
    {
      // Uses the same offset and tolerance as the add button so it finds the entry that button
      // stored; it has no sprayer-swath check.
      if (appController.DisableAutoSteer(true))
      {
        float offset = Math.Abs(appController.OrFields.CreateSprayerSwathOffset());
        float tolerance = appController.OrFields.ActiveOperation.Pattern.Enabled ? appController.OrFields.ActiveOperation.Pattern.PathRight + appController.OrFields.ActiveOperation.Pattern.PathLeft : 0;
        appController.OrFields.ActiveOperation.RemoveSprayerOffset(offset, tolerance);
        this.lblManualSprayOffsets.Text = string.Format("({0})", appController.OrFields.ActiveOperation.SprayerOffsets.Length - 1);
      }
    }

    /// <summary>
    /// Clear existing manual sprayer offsets.
    /// </summary>
    /// <returns>False if operation should be aborted</returns>
    private bool checkManualSprayOffsets()
    {
      // Any length above 1 means manual offsets exist; answering No cancels the caller's edit, any
      // other answer clears them first.
      if (appController.OrFields.ActiveOperation.SprayerOffsets.Length > 1)
      {
        DialogResult answer = appController.ShowMessageBox("msgClearManualSpraySwaths", "msgContinue", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (answer == DialogResult.No) return false;
        appController.OrFields.ActiveOperation.ClearSprayerOffsets();
        this.lblManualSprayOffsets.Text = string.Format("({0})", appController.OrFields.ActiveOperation.SprayerOffsets.Length - 1);
      }
      return true;
    }
    #endregion

    #region Page3
    /// <summary>
    /// Called on tab swap
    /// </summary>
    private void pnlTab3_Init()
    {
      // Page 3 edits names only; the lock still disables it.
      appController.OrOpenGL.MinimalInterface = false;
      this.pnlTab3.Enabled = !appController.OrFields.ActiveOperation.Locked;
      txtFieldName.Text = appController.OrFields.ActiveField.Name;
      txtOperationName.Text = appController.OrFields.ActiveOperation.Name;
      txtCreator.Text = appController.OrFields.ActiveOperation.Creator;
    }

    /// <summary>
    /// Creator Textbox Click Event.
    /// </summary>
    private void txtCreator_MouseDown(object sender, MouseEventArgs e)
    {
      this.txtCreator.BackColor = Color.FromName("PaleGreen");
      this.txtCreator.ForeColor = Color.FromName("DarkGreen");
      string value = appController.OrFields.ActiveOperation.Creator;
      value = appController.ShowAlphaNumericKeyboard(value, 40, "lblCreator");
      // At least two characters are required; Cancel leaves the old creator and returns at once.
      while (string.IsNullOrEmpty(value) || value.Length < 2)
      {
        // invalid length
        DialogResult choice = appController.ShowMessageBox("msgInvalidName", "msgTooFewCharacters", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        if(choice == DialogResult.Cancel) return; // No input, skip.

        value = appController.ShowAlphaNumericKeyboard(value, 40, "lblCreator");
      }
      appController.OrFields.ActiveOperation.Creator = value;
      this.txtCreator.Text = appController.OrFields.ActiveOperation.Creator;
      this.txtCreator.BackColor = Color.FromName("White");
      this.txtCreator.ForeColor = Color.FromName("Black");
      appController.OrDebug.Write("User changed creator name: " + txtCreator.Text);
    }

    /// <summary>
    /// OperationName Textbox Click Event.
    /// </summary>
    private void txtOperationName_MouseDown(object sender, MouseEventArgs e)
    {
      this.txtOperationName.BackColor = Color.FromName("PaleGreen");
      this.txtOperationName.ForeColor = Color.FromName("DarkGreen");
      string value = appController.OrFields.ActiveOperation.Name;
      value = appController.ShowAlphaNumericKeyboard(value, 40, "lblOperationName");
      // Same two-character rule as the creator name.
      while (string.IsNullOrEmpty(value) || value.Length < 2)
      {
        // invalid length
        DialogResult choice = appController.ShowMessageBox("msgInvalidName", "msgTooFewCharacters", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        if (choice == DialogResult.Cancel) return; // No input, skip.

        value = appController.ShowAlphaNumericKeyboard(value, 40, "lblOperationName");
      }
      appController.OrFields.ActiveOperation.Name = value;
      this.txtOperationName.Text = appController.OrFields.ActiveOperation.Name;
      this.txtOperationName.BackColor = Color.FromName("White");
      this.txtOperationName.ForeColor = Color.FromName("Black");
      appController.OrDebug.Write("User changed operation name: " + txtOperationName.Text);
    }

    private void txtFieldName_MouseDown(object sender, MouseEventArgs e)
    {
      this.txtFieldName.BackColor = Color.FromName("PaleGreen");
      this.txtFieldName.ForeColor = Color.FromName("DarkGreen");
      string value = appController.OrFields.ActiveField.Name;
      value = appController.ShowAlphaNumericKeyboard(value, 40, "lblFieldName");
      // The field name is checked as a file name because saveOperation builds the KML file path
      // from it.
      while (!Controller.ValidateFileName(value))
      {
        // invalid name
        DialogResult choice = appController.ShowMessageBox("msgInvalidName", null, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        if (choice == DialogResult.Cancel) return; // No input, skip.

        value = appController.ShowAlphaNumericKeyboard(value, 40, "lblFieldName");
      }
      appController.OrFields.ActiveField.Name = value;
      this.txtFieldName.Text = appController.OrFields.ActiveField.Name;
      this.txtFieldName.BackColor = Color.FromName("White");
      this.txtFieldName.ForeColor = Color.FromName("Black");
      appController.OrDebug.Write("User changed field name: " + txtFieldName.Text);
    }
    #endregion

    #region Page4
    /// <summary>
    /// Called when tab page is selected
    /// </summary>
    private void pnlTab4_Init()
    {
      // Besides the lock handling, this page switches the 3D view to top view so the highlighted
      // headland line can be seen.
      appController.OrOpenGL.MinimalInterface = true;
      this.pnlTab4.Enabled = !appController.OrFields.ActiveOperation.Locked;
      Color color = this.pnlTab4.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");
      this.btnHeadlandUp.BackColor = color;
      this.btnHeadlandDown.BackColor = color;
      this.btnUpdateHeadland.BackColor = color;
      this.populateHeadlandList();
      // Headland distance is a user setting, shown in metres or yards with two decimals.
      this.txtHeadlandDistance.Text = appController.DisplayNumericValue(appController.OrSettings.ActiveUser.HeadlandDistance, LengthUnit.Meter, LengthUnit.Yard, 2);
      appController.OrOpenGL.TopView = true;
    }

    /// <summary>
    /// Moves the selection up and wraps to the last item; with no selection (-1) it also jumps to
    /// the last item.
    /// </summary>
    private void btnHeadlandUp_Click(object sender, EventArgs e)
    {
      if (this.lstHeadland.Items.Count > 0)
      {
        if (this.lstHeadland.SelectedIndex > 0)
        {
          this.lstHeadland.SelectedIndex--;
        }
        else
        {
          this.lstHeadland.SelectedIndex = this.lstHeadland.Items.Count - 1;
        }
      }
    }

    private void btnHeadlandDown_Click(object sender, EventArgs e)
    {
      if (this.lstHeadland.Items.Count > 0)
      {
        // Moves down with wraparound; from -1 this gives 0, and from the last of 5 items (4 + 1) %
        // 5 = 0.
        this.lstHeadland.SelectedIndex = (this.lstHeadland.SelectedIndex + 1) % this.lstHeadland.Items.Count;
      }
    }

    private void lstHeadland_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Clearing the list raises this with -1; that case is skipped and does not change the
      // highlight.
      if (this.lstHeadland.SelectedIndex != -1)
      {
        this.undoHighlightHeadland();
        this.highlightHeadland(this.lstHeadland.SelectedIndex);
      }
    }

    /// <summary>
    /// Applies the user's headland distance to the selected line, stored as its negative, and
    /// refreshes the list entry and the section controller.
    /// </summary>
    private void btnUpdateHeadland_Click(object sender, EventArgs e)
    {
      if (this.selectedHeadlandLine != -1)
      {
        int referenceId = appController.OrFields.ActiveOperation.HeadlandList[selectedHeadlandLine].ReferenceId;
        float previousOffset = appController.OrFields.ActiveOperation.HeadlandList[selectedHeadlandLine].Offset;
        float headlandDistance = appController.OrSettings.ActiveUser.HeadlandDistance;
        // Skips the update when the line already holds this distance, so an unchanged press
        // neither writes nor logs.
        if (previousOffset != -headlandDistance)
        {
          string offsetString = appController.DisplayNumericValue(headlandDistance, LengthUnit.Meter, LengthUnit.Yard, 2);
          // Same text format as populateHeadlandList; that method shows -Offset, which equals
          // headlandDistance after this update.
          this.lstHeadland.Items[selectedHeadlandLine] = string.Format("{0} #{1}: {2}", Controller.GetResourceString("lblHeadland"), referenceId + 1, offsetString);
          appController.OrFields.AddHeadland(referenceId, -headlandDistance);

          // Reload the headland zones of the section controller.
          if (appController.OrIBS.HasValidSectionControl && appController.OrIBS.mySectionController.Active)
          {
            appController.OrIBS.mySectionController.FieldControl.LoadHeadlandZones(appController.OrFields.ActiveOperation.HeadlandList);
          }

          appController.OrDebug.Write("User updated " + lstHeadland.Items[selectedHeadlandLine]);
        }
      }
    }

    private void txtHeadlandDistance_MouseDown(object sender, MouseEventArgs e)
    {
      this.txtHeadlandDistance.BackColor = Color.FromName("PaleGreen");
      this.txtHeadlandDistance.ForeColor = Color.FromName("DarkGreen");
      float value = appController.OrSettings.ActiveUser.HeadlandDistance;
      // Range -1000 to 1000; the value is stored at once but reaches a headland line only through
      // the update button.
      value = appController.GetNumericValue(value, -1000, 1000, LengthUnit.Meter, LengthUnit.Yard, 2, "lblDistance");
      appController.OrSettings.ActiveUser.HeadlandDistance = value;
      this.txtHeadlandDistance.Text = appController.DisplayNumericValue(value, LengthUnit.Meter, LengthUnit.Yard, 2);
      this.txtHeadlandDistance.BackColor = Color.FromName("White");
      this.txtHeadlandDistance.ForeColor = Color.FromName("Black");
      appController.OrDebug.Write("User changed headland distance: " + txtHeadlandDistance.Text);
    }

    /// <summary>
    /// Relies on OrOpenGL.HeadlandList having the same order and count as lstHeadland, both built
    /// from the operation's headland list.
    /// </summary>
    private void highlightHeadland(int selectedIndex)
    {
      if (selectedIndex != -1)
      {
        appController.OrOpenGL.HeadlandList[selectedIndex].LineColor = Color.FromName("Lime");
        this.selectedHeadlandLine = selectedIndex;
      }
    }

    /// <summary>
    /// Always ends with no selection, even when nothing was highlighted.
    /// </summary>
    private void undoHighlightHeadland()
    {
      if (this.selectedHeadlandLine != -1)
      {
        appController.OrOpenGL.HeadlandList[selectedHeadlandLine].LineColor = Color.FromName("Magenta");
      }
      this.selectedHeadlandLine = -1;
    }

    /// <summary>
    /// Rebuilds the list from the operation, clearing any highlight first so a stale index is not
    /// reused.
    /// </summary>
    private void populateHeadlandList()
    {
      lstHeadland.Items.Clear();
      this.undoHighlightHeadland();
      foreach (HeadlandObject headland in appController.OrFields.ActiveOperation.HeadlandList)
      {
        // Stored offsets are negative distances, so negating shows the distance as a positive
        // value.
        string offsetString = appController.DisplayNumericValue(-headland.Offset, LengthUnit.Meter, LengthUnit.Yard, 2);
        // ReferenceId is zero-based, so the first line appears as #1.
        this.lstHeadland.Items.Add(string.Format("{0} #{1}: {2}", Controller.GetResourceString("lblHeadland"), headland.ReferenceId + 1, offsetString));
      }
    }
    #endregion

    #region Page5  
    /// <summary>
    /// Called on page swap
    /// </summary>
    private void pnlTab5_Init()
    {
      appController.OrOpenGL.MinimalInterface = false;
      btnCoverageColor.BackColor = appController.OrSettings.ActiveUser.Coverage.AlternatingColor;
      // The box reads "hidden" whenever the overlap layer is not the active one, or is active but
      // hidden.
      chkHideOverlap.Checked = (appController.OrOpenGL.ActiveLayer != Layer.Overlap || appController.OrOpenGL.HideActiveLayer);
      this.chkOverlapDirection.Checked = appController.OrSettings.ActiveUser.Coverage.UseDirection;
      // The invert option only matters when coverage is triggered by OpMode, so it is hidden for
      // the Autosteer trigger.
      this.chkInvertOpMode.Checked = appController.OrExternalEvents.InvertOpMode;
      bool showCoverageInvert = appController.OrSettings.ActiveUser.Coverage.Trigger == AutomationType.OpMode;
      this.chkInvertOpMode.Visible = showCoverageInvert;
      this.label9.Visible = showCoverageInvert;
    }

    /// <summary>
    /// Unchecking makes overlap the active layer and shows it; checking hides the layer only when
    /// overlap is the active one.
    /// </summary>
    private void chkHideOverlap_CheckedChanged(object sender, EventArgs e)
    {
      if (!this.chkHideOverlap.Checked)
      {
        appController.OrOpenGL.ActiveLayer = Layer.Overlap;
        appController.OrOpenGL.HideActiveLayer = false;
      }
      else 
      {
        if(appController.OrOpenGL.ActiveLayer == Layer.Overlap) appController.OrOpenGL.HideActiveLayer = true;
      }
      this.chkHideOverlap.Image = this.chkHideOverlap.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
    }

    /// <summary>
    /// Applies the direction colouring to the display and stores it in the user's coverage
    /// settings.
    /// </summary>
    private void chkOverlapDirection_CheckedChanged(object sender, EventArgs e)
    {
      appController.OrOpenGL.DrawCoverageColorBasedOnDirection = this.chkOverlapDirection.Checked;
      appController.OrSettings.ActiveUser.Coverage.UseDirection = this.chkOverlapDirection.Checked;
      this.chkOverlapDirection.Image = this.chkOverlapDirection.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
    }

    private void chkInvertOpMode_CheckedChanged(object sender, EventArgs e)
    {
      appController.OrExternalEvents.InvertOpMode = this.chkInvertOpMode.Checked;
      this.chkInvertOpMode.Image = this.chkInvertOpMode.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
    }

    private void cbbCoverageTrigger_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Skips the change made by Load before initialisation, which would otherwise clear and
      // reload coverage at startup.
      if (!this.initialised) return;
      // The index is cast directly, relying on the item order from initCombos.
      appController.OrSettings.ActiveUser.Coverage.Trigger = (AutomationType)this.cbbCoverageTrigger.SelectedIndex;
      appController.OrOpenGL.CoverageTrigger = appController.OrSettings.ActiveUser.Coverage.Trigger;
      // Coverage is cleared and re-imported from the field data so the display reflects the new
      // trigger.
      appController.OrOpenGL.ClearCoverage();
      appController.OrOpenGL.ImportCoverage(appController.OrFields.GetCoverage());
      bool showCoverageInvert = appController.OrSettings.ActiveUser.Coverage.Trigger == AutomationType.OpMode;
      this.chkInvertOpMode.Visible = showCoverageInvert;
      this.label9.Visible = showCoverageInvert;
    }

    private void btnClearOverlap_Click(object sender, EventArgs e)
    {
      // Coverage is cleared only after the user confirms with Yes.
      DialogResult answer = appController.ShowMessageBox("msgClearOverlapData", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question); 
      if (answer == DialogResult.Yes)
      {
        appController.OrFields.ClearCoverage();
      }
    }

    private void btnCoverageColor_Click(object sender, EventArgs e)
    {
      // Starts the picker at the current alternating colour.
      frmColorPicker frmColorPicker = new frmColorPicker() { Theme = appController.ActiveTheme, MyColor = appController.OrSettings.ActiveUser.Coverage.AlternatingColor };
      frmColorPicker.ShowDialog(this.ParentForm);
      // The colour is read without checking the dialog result, so it is whatever MyColor holds
      // when the dialog closes.
      this.btnCoverageColor.BackColor = frmColorPicker.MyColor;
      appController.OrOpenGL.CoverageColor = frmColorPicker.MyColor;
      appController.OrSettings.ActiveUser.Coverage.AlternatingColor = frmColorPicker.MyColor;
    }
    #endregion

    #region Page6
    /// <summary>
    /// Called on page swap
    /// </summary>
    private void pnlTab6_Init()
    {
      appController.OrOpenGL.MinimalInterface = false;
      this.pnlTab6.Enabled = !appController.OrFields.ActiveOperation.Locked;
      Color color = this.pnlTab6.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");
      this.btnLock.BackColor = color;
    }

    private void btnLock_Click(object sender, EventArgs e)
    {
      // Nothing in this control sets Locked back to false; re-running init disables this page and
      // greys the button.
      appController.OrFields.ActiveOperation.Locked = true;
      this.pnlTab6_Init();
    }
    #endregion

    #region Properties
    /// <summary>
    /// Switching pages runs the new page's Init, shows only its panel, and resizes and repositions
    /// the whole control.
    /// </summary>
    private int ActiveTabPage
    {
      get { return this.activeTabPage;  }
      set
      {
        // Repeated presses on the current tab do nothing, so Init does not run again.
        if (value == activeTabPage) return; //nothing changed

        // Leaving page 4 clears the headland highlight, checked before the new value is stored.
        if (this.activeTabPage == 4) this.undoHighlightHeadland();
        this.activeTabPage = value;
        appController.OrDebug.Write(string.Format("UI - edit operation tab {0}", this.activeTabPage));
        btnTab1.BackColor = this.ActiveTabPage == 1 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
        btnTab2.BackColor = this.ActiveTabPage == 2 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
        btnTab3.BackColor = this.ActiveTabPage == 3 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
        btnTab4.BackColor = this.ActiveTabPage == 4 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
        btnTab5.BackColor = this.ActiveTabPage == 5 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
        btnTab6.BackColor = this.ActiveTabPage == 6 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
        btnTab1.ForeColor = this.ActiveTabPage == 1 ? Color.Black : Color.White;
        btnTab2.ForeColor = this.ActiveTabPage == 2 ? Color.Black : Color.White;
        btnTab3.ForeColor = this.ActiveTabPage == 3 ? Color.Black : Color.White;
        btnTab4.ForeColor = this.ActiveTabPage == 4 ? Color.Black : Color.White;
        btnTab5.ForeColor = this.ActiveTabPage == 5 ? Color.Black : Color.White;
        btnTab6.ForeColor = this.ActiveTabPage == 6 ? Color.Black : Color.White;
        // Each page's Init runs before its panel is shown, so it is displayed with fresh values.
        if (this.activeTabPage == 1)
        {
          this.pnlTab1_Init();
          this.pnlTab1.Top = 0;
          this.pnlTab1.Left = 0;
          this.pnlTab.Height = this.pnlTab1.Height;
          this.pnlTab1.Visible = true;
          this.pnlTab2.Visible = false;
          this.pnlTab3.Visible = false;
          this.pnlTab4.Visible = false;
          this.pnlTab5.Visible = false;
          this.pnlTab6.Visible = false;
        }
        if (this.activeTabPage == 2)
        {
          this.pnlTab2_Init();
          this.pnlTab2.Top = 0;
          this.pnlTab2.Left = 0;
          this.pnlTab.Height = this.pnlTab2.Height;
          this.pnlTab1.Visible = false;
          this.pnlTab2.Visible = true;
          this.pnlTab3.Visible = false;
          this.pnlTab4.Visible = false;
          this.pnlTab5.Visible = false;
          this.pnlTab6.Visible = false;
        }
        if (this.activeTabPage == 3)
        {
          this.pnlTab3_Init();
          this.pnlTab3.Top = 0;
          this.pnlTab3.Left = 0;
          this.pnlTab.Height = this.pnlTab3.Height;
          this.pnlTab1.Visible = false;
          this.pnlTab2.Visible = false;
          this.pnlTab3.Visible = true;
          this.pnlTab4.Visible = false;
          this.pnlTab5.Visible = false;
          this.pnlTab6.Visible = false;
        }
        if (this.activeTabPage == 4)
        {
          this.pnlTab4_Init();
          this.pnlTab4.Top = 0;
          this.pnlTab4.Left = 0;
          this.pnlTab.Height = this.pnlTab4.Height;
          this.pnlTab1.Visible = false;
          this.pnlTab2.Visible = false;
          this.pnlTab3.Visible = false;
          this.pnlTab4.Visible = true;
          this.pnlTab5.Visible = false;
          this.pnlTab6.Visible = false;
        }
        if (this.activeTabPage == 5)
        {
          this.pnlTab5_Init();
          this.pnlTab5.Top = 0;
          this.pnlTab5.Left = 0;
          this.pnlTab.Height = this.pnlTab5.Height;
          this.pnlTab1.Visible = false;
          this.pnlTab2.Visible = false;
          this.pnlTab3.Visible = false;
          this.pnlTab4.Visible = false;
          this.pnlTab5.Visible = true;
          this.pnlTab6.Visible = false;
        }
        if (this.activeTabPage == 6)
        {
          this.pnlTab6_Init();
          this.pnlTab6.Top = 0;
          this.pnlTab6.Left = 0;
          this.pnlTab.Height = this.pnlTab6.Height;
          this.pnlTab1.Visible = false;
          this.pnlTab2.Visible = false;
          this.pnlTab3.Visible = false;
          this.pnlTab4.Visible = false;
          this.pnlTab5.Visible = false;
          this.pnlTab6.Visible = true;
        }
        // A value outside 1 to 6 shows no page but still resizes; with page 1 (160 high) the outer
        // panel becomes 236, and on a 600-high screen area the control's Top becomes 364.
        this.pnlEditOperation.Height = this.pnlTab.Height + 76;
        this.Height = this.pnlEditOperation.Height;
        this.Top = appController.ScreenArea.Height - this.Height;
        this.pnlTab.Invalidate();
        this.pnlEditOperation.Invalidate();
      }
    }
    #endregion
  }
}
