/*
 * Shows the active field's points of interest in a grid and lets the user step through, add, edit
 * and delete them; a second page edits the POI warning distance and the beep setting. Load wraps
 * the field's PointsOfInterest list in a BindingList bound to the grid. While page 1 is shown, the
 * refresh timer sorts that list and redraws the grid. Each selection change copies the selected
 * row into selectedPoi, which Add uses as a template and Edit and Delete use to find the point by
 * ID. Add, Edit and Delete stop the timer and set PauzePoiUpdates around their list changes, then
 * refresh the binding and the OpenGL markers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Field;

namespace ObroRix.UserControls
{
  public partial class ucPoint : UserControl
  {
    /// <summary>
    /// Starts at 0, so the constructor's ActiveTabPage = 1 is not skipped by the setter's equality
    /// check and the page layout is applied once.
    /// </summary>
    private int activeTabPage;
    /// <summary>
    /// Set in BindDataGrid during Load, so it is null until Load has run; Add and Delete call
    /// Refresh on it.
    /// </summary>
    private CurrencyManager cm;
    /// <summary>
    /// Holds copies of the selected row's values, not the list item itself. An ID of 0 means no row
    /// is selected, which Edit and Delete check.
    /// </summary>
    private PointObject selectedPoi;
    private readonly Controller appController;

    #region Constructors
    public ucPoint(Controller controller)
    {
      InitializeComponent();

      appController = controller;
      selectedPoi = new PointObject();

      Visible = false;
      // The setter sizes the panels and sets Top; SetSize then sets the control's height from
      // pnlPoint.Height, which the setter has just computed.
      ActiveTabPage = 1;

      SetSize();
      SetLabelCulture();
      SetButtonImages();
      appController.SetColors(Controls);

      // Matches the Moccasin colour that ActiveTabPage gives the active tab button, so the page
      // looks joined to its tab.
      pnlTab.BackColor = Color.FromName("Moccasin");
    }
    #endregion

    #region UserControl Events
    private void ucPoint_Load(object sender, EventArgs e)
    {
      // Enable add new point button.
      bool isFieldLoaded = !string.IsNullOrEmpty(appController.OrFields.ActiveField.FilePath);
      // New points can only be added when the active field has a file path.
      btnAdd.Enabled = isFieldLoaded;
      btnAdd.BackColor = isFieldLoaded ? Color.FromName("Maroon") : Color.FromName("DimGray");

      // Bind datagrid to data.
      BindDataGrid();

      Height += 1;
    }

    private void pnlPoint_Paint(object sender, PaintEventArgs e)
    {
      appController.PaintPanel(pnlPoint, e, "POI");
    }

    private void pnlTab_Paint(object sender, PaintEventArgs e)
    {
      // Draws a 2 px border around the page and leaves the top edge open under the active tab
      // button. For tab 1, startLine = 26 − 15 = 11 and endLine = 11 + 67 = 78; for tab 2 the gap
      // runs from 93 to 160.
      SolidBrush backColor = new SolidBrush(Color.FromName("PapayaWhip"));
      Pen linePen = new Pen(backColor, 2);
      float startLine;
      float endLine;

      switch (activeTabPage)
      {
        case 2:
          startLine = btnTab2.Left - pnlTab.Left;
          endLine = startLine + btnTab2.Width;
          break;
        default:
          startLine = btnTab1.Left - pnlTab.Left;
          endLine = startLine + btnTab1.Width;
          break;
      }

      // Draw lines.
      e.Graphics.DrawLine(linePen, 0, 0, startLine, 0);
      e.Graphics.DrawLine(linePen, endLine, 0, pnlTab.Width, 0);
      e.Graphics.DrawLine(linePen, 0, 0, 0, pnlTab.Height);
      // The right and bottom edges are drawn in black at Width−1 and Height−1 so they stay inside
      // the panel.
      linePen.Color = Color.Black;
      e.Graphics.DrawLine(linePen, pnlTab.Width - 1, 0, pnlTab.Width - 1, pnlTab.Height);
      e.Graphics.DrawLine(linePen, 0, pnlTab.Height - 1, pnlTab.Width, pnlTab.Height - 1);
    }

    private void btnTab1_Click(object sender, EventArgs e)
    {
      ActiveTabPage = 1;
    }

    private void btnTab2_Click(object sender, EventArgs e)
    {
      ActiveTabPage = 2;
    }

    private void tmrRefresh_Tick(object sender, EventArgs e)
    {
      // Sorting and refreshing only happen while the list page is visible.
      if (ActiveTabPage != 1) return;

      // Pauze POI updates
      appController.OrFields.PauzePoiUpdates = true;

      // Sort POI list
      appController.OrFields.ActiveField.PointsOfInterest.Sort();

      // Refresh data grid view
      dgvPOI.Refresh();
      // Sorting can leave a different point under the selected row without raising
      // SelectionChanged, so the handler is called directly to keep selectedPoi, the comment and
      // the colour swatch in step with the row.
      dgvPOI_SelectionChanged(null, null);

      // Unpauze POI updates
      appController.OrFields.PauzePoiUpdates = false;
    }

    private void dgvPOI_SelectionChanged(object sender, EventArgs e)
    {
      // Get current selected point.
      bool isRowActive;
      if (dgvPOI.SelectedRows.Count > 0)
      {
        int rowIndex = dgvPOI.SelectedRows[0].Index; 
        // The cells are read by column name, and the casts require ID to hold an int, Scale a
        // byte, and Name, Comment and ColorName strings.
        selectedPoi.ID = (int)dgvPOI.Rows[rowIndex].Cells["ID"].Value;
        selectedPoi.Name = (string)dgvPOI.Rows[rowIndex].Cells["Name"].Value;
        selectedPoi.Scale = (byte)dgvPOI.Rows[rowIndex].Cells["Scale"].Value;
        selectedPoi.Comment = (string)dgvPOI.Rows[rowIndex].Cells["Comment"].Value;
        selectedPoi.ColorName = (string)dgvPOI.Rows[rowIndex].Cells["ColorName"].Value;

        lblComment.Text = selectedPoi.Comment;
        pctColor.BackColor = Color.FromName(selectedPoi.ColorName);
        isRowActive = true;
      }
      else
      {
        // Resets selectedPoi to a new object, so a later Add starts from that object's default
        // name, scale and colour.
        selectedPoi = new PointObject();
        lblComment.Text = "";
        pctColor.BackColor = Color.FromKnownColor(KnownColor.Transparent);
        isRowActive = false;
      }

      // Button enabled/disabled status.
      btnEdit.Enabled = isRowActive;
      btnDelete.Enabled = isRowActive;
      btnEdit.BackColor = isRowActive ? Color.FromName("Maroon") : Color.FromName("DimGray");
      btnDelete.BackColor = isRowActive ? Color.FromName("Maroon") : Color.FromName("DimGray");
    }

    /// <summary>
    /// Moves the selection one row up; for example, index 3 becomes 2, and at row 0 nothing
    /// happens. The new selection raises SelectionChanged, which updates selectedPoi. The hidden
    /// move buttons are wired to this handler as well.
    /// </summary>
    private void btnUp_Click(object sender, EventArgs e)
    {
      if (dgvPOI.SelectedRows.Count == 0) return;

      int UP = dgvPOI.SelectedRows[0].Index;
      if (UP > 0)
      {
        dgvPOI.Rows[UP].Selected = false;
        dgvPOI.Rows[--UP].Selected = true;
      }
    }

    private void btnDown_Click(object sender, EventArgs e)
    {
      if (dgvPOI.SelectedRows.Count == 0) return;

      int UP = dgvPOI.SelectedRows[0].Index;
      // At the last row (RowCount − 1) the selection stays where it is.
      if (UP < dgvPOI.RowCount - 1)
      {
        dgvPOI.Rows[UP].Selected = false;
        dgvPOI.Rows[++UP].Selected = true;
      }
    }
    #endregion

    #region Button Events
    private void btnAdd_Click(object sender, EventArgs e)
    {
      // Hault timer for poi refresher.
      tmrRefresh.Enabled = false;
      appController.OrFields.PauzePoiUpdates = true;

      // Get active antenna reference point.
      Cartesian point = appController.OrVehicles.HasTractor ?
        appController.OrVehicles.myTractor.DRP : appController.OrVehicles.myRearImplement.DRP;

      // Create new point of interest.
      PointObject newPOI = new PointObject("POI");
      // The new point is placed at the DRP of the tractor if one exists, otherwise at the DRP of
      // the rear implement. Latitude and longitude come from the inverse tangent-plane conversion
      // of that point.
      newPOI.ID = appController.OrFields.ActiveField.GenerateUniquePointOfInterestId();
      newPOI.CoordinateXYZ = point;
      newPOI.CoordinateLLA = appController.OrCrs.InverseTangentPlane(point);
      // Name, scale and colour are copied from the selected point, so a new point starts with the
      // same look.
      newPOI.Name = selectedPoi.Name;
      newPOI.Scale = selectedPoi.Scale;
      newPOI.ColorName = selectedPoi.ColorName;

      // Load point of interest in dialog.
      ucPointOfInterest ucPOI = new ucPointOfInterest(appController);
      ucPOI.Initialize(newPOI);

      // Handle DialogResult of UC.
      DialogResult dialogResult = appController.ShowOverlayWindow(ucPOI, MessageBoxButtons.OKCancel, false);
      if (dialogResult == DialogResult.OK)
      {
        // The point is only stored when the dialog returns OK and the name is not empty. The timer
        // and the pause flag are restored on every path that returns normally.
        if (!string.IsNullOrEmpty(ucPOI.POI.Name))
        {
          appController.OrFields.ActiveField.HasPoiUpdates = true;
          appController.OrFields.ActiveField.PointsOfInterest.Add(ucPOI.POI);
          // The BindingList raises no change events when items are added directly to the list it
          // wraps, so the currency manager is refreshed to make the grid show the new row.
          cm.Refresh();
          // Only the new marker is added here, whereas Edit and Delete rebuild every marker.
          appController.OrOpenGL.AddPointOfInterest(ucPOI.POI);
        }
        else
        {
          appController.ShowMessageBox("Invalid name!", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
      }

      // Unpauze Point of Interest updates.
      tmrRefresh.Enabled = true;
      appController.OrFields.PauzePoiUpdates = false;
    }

    private void btnEdit_Click(object sender, EventArgs e)
    {
      // An ID of 0 means nothing is selected.
      if (selectedPoi.ID == 0) return;

      // Hault timer for poi refresher.
      tmrRefresh.Enabled = false;
      appController.OrFields.PauzePoiUpdates = true;

      // Search for the selected POI.
      int selectedIndex = appController.OrFields.ActiveField.PointsOfInterest.FindIndex(p => p.ID == selectedPoi.ID);

      // Load point of interest in dialog.
      ucPointOfInterest ucPOI = new ucPointOfInterest(appController);
      ucPOI.Initialize(appController.OrFields.ActiveField.PointsOfInterest[selectedIndex]);

      // Handle DialogResult of UC.
      DialogResult dialogResult = appController.ShowOverlayWindow(ucPOI, MessageBoxButtons.OKCancel, false);
      if (dialogResult == DialogResult.OK)
      {
        if (!string.IsNullOrEmpty(ucPOI.POI.Name))
        {
          appController.OrFields.ActiveField.HasPoiUpdates = true;
          // Replaces the stored point with the dialog's object and then rebuilds all markers so
          // the map matches the edit.
          appController.OrFields.ActiveField.PointsOfInterest[selectedIndex] = ucPOI.POI;
          lblComment.Text = ucPOI.POI.Comment;
          RefreshOpenGLMarkers();
        }
        else
        {
          appController.ShowMessageBox("Invalid name!", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
      }

      // Unpauze Point of Interest updates.
      tmrRefresh.Enabled = true;
      appController.OrFields.PauzePoiUpdates = false;
    }

    /// <summary>
    /// Deletes the selected point straight away, with no confirmation. The grid and the markers are
    /// then rebuilt from the list.
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
      if (selectedPoi.ID == 0) return;

      // Hault timer for poi refresher.
      tmrRefresh.Enabled = false;
      appController.OrFields.PauzePoiUpdates = true;

      // Remove POI.
      appController.OrFields.ActiveField.HasPoiUpdates = true;
      int selectedIndex = appController.OrFields.ActiveField.PointsOfInterest.FindIndex(p => p.ID == selectedPoi.ID);
      appController.OrFields.ActiveField.PointsOfInterest.RemoveAt(selectedIndex);
      cm.Refresh();
      RefreshOpenGLMarkers();

      // Unpauze Point of Interest updates.
      tmrRefresh.Enabled = true;
      appController.OrFields.PauzePoiUpdates = false;
    }
    #endregion

    #region UserControl Methods
    /// <summary>
    /// Runs each time page 2 is shown, so the distance text and the beep image reflect the current
    /// user settings.
    /// </summary>
    private void pnlTab2_Init()
    {
      // The distance is stored in Meter units and shown in Meter or Foot, with 0
      // decimals.
      txtWarningDistance.Text = appController.DisplayNumericValue(
        appController.OrSettings.ActiveUser.PoiWarningDistance,
        LengthUnit.Meter,
        LengthUnit.Foot,
        0);

      // Image 0807 is shown when PoiBeep is on and 0806 when it is off.
      btnPoiBeep.Image = appController.OrSettings.ActiveUser.PoiBeep ?
        Controller.GetResourceBitmap("0807.png") : Controller.GetResourceBitmap("0806.png");
    }

    private void btnPoiBeep_Click(object sender, EventArgs e)
    {
      appController.OrSettings.ActiveUser.PoiBeep = !appController.OrSettings.ActiveUser.PoiBeep;

      btnPoiBeep.Image = appController.OrSettings.ActiveUser.PoiBeep ?
        Controller.GetResourceBitmap("0807.png") : Controller.GetResourceBitmap("0806.png");
    }

    private void txtWarningDistance_MouseDown(object sender, MouseEventArgs e)
    {
      // The green colours stay on while GetNumericValue runs and are set back to white and black
      // once it returns.
      txtWarningDistance.BackColor = Color.FromName("PaleGreen");
      txtWarningDistance.ForeColor = Color.FromName("DarkGreen");

      float siInValue = appController.OrSettings.ActiveUser.PoiWarningDistance;
      // The value is stored in meters, limited to 0–50 and handled with 0 decimals, while the user
      // sees it in meters or feet.
      float siOutValue = appController.GetNumericValue(
        siInValue,
        0.0f, 50.0f, 
        LengthUnit.Meter,
        LengthUnit.Foot,
        0, 
        "lblDistance");

      // Store new value.
      appController.OrSettings.ActiveUser.PoiWarningDistance = siOutValue;

      // Display updated value.
      txtWarningDistance.Text = appController.DisplayNumericValue(
        siOutValue, 
        LengthUnit.Meter,
        LengthUnit.Foot,
        0);
      // Places the caret at the end of the new text.
      txtWarningDistance.SelectionStart = txtWarningDistance.Text.Length;

      txtWarningDistance.BackColor = Color.FromName("White");
      txtWarningDistance.ForeColor = Color.FromName("Black");
    }

    private void RefreshOpenGLMarkers()
    {
      // Rebuilds every marker from the field's list, so the map shows exactly the stored points.
      appController.OrOpenGL.PoiMarkers.Clear();
      for (var i = 0; i < appController.OrFields.ActiveField.PointsOfInterest.Count; i++)
      {
        appController.OrOpenGL.AddPointOfInterest(appController.OrFields.ActiveField.PointsOfInterest[i]);
      }
    }

    private void BindDataGrid()
    {
      // The BindingList wraps the field's list rather than copying it, so the grid shows the same
      // objects that Add, Edit and Delete change.
      var bList = new BindingList<PointObject>(appController.OrFields.ActiveField.PointsOfInterest);
      var bindingSource = new BindingSource(bList, null);
      dgvPOI.DataSource = bindingSource;

      dgvPOI.Columns["ID"].Visible = false;
      dgvPOI.Columns["Scale"].Visible = false;
      dgvPOI.Columns["Comment"].Visible = false;
      dgvPOI.Columns["Distance"].Visible = false;
      dgvPOI.Columns["ColorName"].Visible = false;
      dgvPOI.Columns["WarningThreshold"].Visible = false;
      dgvPOI.Columns["DistanceString"].Width = 60;
      // The Name column fills the rest of the grid: 227 − 60 − 4 = 163 px.
      dgvPOI.Columns["Name"].Width = dgvPOI.Width - dgvPOI.Columns["DistanceString"].Width - 4;
      cm = (CurrencyManager)dgvPOI.BindingContext[bindingSource];
      cm.Refresh();
    }
    #endregion

    #region UserControl Layout
    private void SetSize()
    {
      // Set size
      Height = pnlPoint.Height;
      Width = appController.ClientArea.Width;
    }

    private void SetLabelCulture()
    {
      label36.Text = Controller.GetResourceString("lblWarnings") + ":";
    }

    private void SetButtonImages()
    {
      // pnlTab
      btnTab1.Image = Controller.GetResourceBitmap("0622.png");
      btnTab2.Image = Controller.GetResourceBitmap("pAdjust.png");

      // pnlTab1
      btnAdd.Image = Controller.GetResourceBitmap("pPlus.png");
      btnEdit.Image = Controller.GetResourceBitmap("pEdit.png");
      btnDelete.Image = Controller.GetResourceBitmap("0039.png");
      btnUp.Image = Controller.GetResourceBitmap("pUp.png");
      btnDown.Image = Controller.GetResourceBitmap("pDown.png");
      btnMoveUp.Image = Controller.GetResourceBitmap("pUp.png");
      btnMoveDown.Image = Controller.GetResourceBitmap("pDown.png");
      btnMoveLeft.Image = Controller.GetResourceBitmap("pBack.png");
      btnMoveRight.Image = Controller.GetResourceBitmap("pNext.png");
      pctFlag.Image = Controller.GetResourceBitmap("0622.png");
      pctInfo.Image = Controller.GetResourceBitmap("0084.png");
    }

    private int ActiveTabPage
    {
      get { return activeTabPage; }

      set
      {
        // Setting the page that is already active does nothing, so no layout or log entry is
        // repeated.
        if (value == activeTabPage) return;

        activeTabPage = value;
        appController.OrDebug.Write(string.Format("UI - POI tab {0}", activeTabPage));

        // Set Backcolor of activepage.
        btnTab1.BackColor = ActiveTabPage == 1 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
        btnTab2.BackColor = ActiveTabPage == 2 ? Color.FromName("Moccasin") : Color.FromName("DimGray");

        // Set Forecolor of activepage.
        btnTab1.ForeColor = ActiveTabPage == 1 ? Color.Black : Color.White;
        btnTab2.ForeColor = ActiveTabPage == 2 ? Color.Black : Color.White;

        // The chosen page is moved to the top-left of pnlTab, which takes that page's height: 233
        // px for page 1 and 155 px for page 2.
        if (activeTabPage == 1)
        {
          pnlTab1.Top = 0;
          pnlTab1.Left = 0;
          pnlTab.Height = pnlTab1.Height;
          pnlTab1.Visible = true;
          pnlTab2.Visible = false;
        }

        if (activeTabPage == 2)
        {
          // Refreshes the page 2 values before that page is shown.
          pnlTab2_Init();
          pnlTab2.Top = 0;
          pnlTab2.Left = 0;
          pnlTab.Height = pnlTab2.Height;
          pnlTab1.Visible = false;
          pnlTab2.Visible = true;
        }

        // The extra 76 px leaves room for the tab buttons above pnlTab. For example, page 1 gives
        // 233 + 76 = 309 and page 2 gives 155 + 76 = 231.
        pnlPoint.Height = pnlTab.Height + 76;
        Height = pnlPoint.Height;
        // Keeps the control's bottom edge on the bottom of the screen area whenever its height
        // changes.
        Top = appController.ScreenArea.Height - Height;

        // Redraws the border so the gap in the top edge moves under the newly active tab.
        pnlTab.Invalidate();
        pnlPoint.Invalidate();
      }
    }
    #endregion
  }
}
