/*
 * Lets the operator step through the operations stored in the active field's XML file and make one
 * of them the active operation. On load it reads every Operation element from the field file,
 * drops contour operations when the field contour is invalid, sorts the list and selects the entry
 * that matches the controller's current active operation. The previous and next buttons move a
 * wrapping index and copy the chosen operation's settings into the controller's active operation.
 * They also rebuild the reference line and headlands, and reject non-curve lines whose main offset
 * exceeds 950. The operations list and activeIndex are filled by the Load handler and then read by
 * both click handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Dbg;
using Mivatix.Field;
using Mivatix.Gps;
using Mivatix.Reg;

namespace ObroRix.UserControls
{
    public partial class ucLoadOperationFast : UserControl
    {
        readonly Controller appController;
        /// <summary>
        /// Position in operations of the shown entry; the click handlers wrap it at both ends.
        /// </summary>
        int activeIndex;
        /// <summary>
        /// Assigned in loadOperationsFromMemory from the Load handler; the click handlers index
        /// into it.
        /// </summary>
        List<OperationInfo> operations;

        public ucLoadOperationFast( Controller controller )
        {
            // Must run first, because setSize and setButtonImages read the designer-created panel
            // and buttons.
            InitializeComponent();

            appController = controller;

            setSize();
            setLabelCulture();
            setButtonImages();

            // Colors are applied after the child controls exist, so they reach the panel and
            // buttons.
            appController.SetColors( Controls );
        }

        // =======================================================================
        // Events -------------------------------------------------------------
        // =======================================================================
        private void ucLoadOperationFast_Load( object sender, EventArgs e )
        {
            // Operations must be loaded before displayActiveOperation indexes them; showPanel then
            // sets the control's height to the panel's height.
            loadOperationsFromMemory();
            displayActiveOperation();
            showPanel( pnlFastLoad.Name );

            appController.OrOpenGL.TopView = true;
            appController.OrOpenGL.ZoomExtend = true;
        }

        private void pnlFastLoad_Paint( object sender, PaintEventArgs e )
        {
            appController.PaintPanel( pnlFastLoad, e, "lblOperation" );
        }

        private void btnNextOperation_Click( object sender, EventArgs e )
        {
            // If auto-steer cannot be disabled, the switch is abandoned and activeIndex stays
            // unchanged.
            if ( !appController.DisableAutoSteer( true ) ) return;

            // With 3 operations and activeIndex 2, the pre-increment gives 3, which wraps to 0.
            if ( ++activeIndex >= operations.Count ) { activeIndex = 0; }

            changeActiveOperation();

            // The label is updated even when changeActiveOperation rejected the line and cleared
            // the active operation.
            lblSelectedOperation.Text = operations[activeIndex].Name;
        }

        private void btnPreviousOperation_Click( object sender, EventArgs e )
        {
            if ( !appController.DisableAutoSteer( true ) ) return;

            // With 3 operations and activeIndex 0, the pre-decrement gives -1, which wraps to 2.
            if ( --activeIndex < 0 ) { activeIndex = operations.Count - 1; }

            changeActiveOperation();

            lblSelectedOperation.Text = operations[activeIndex].Name;
        }

        // =======================================================================
        // Methods ------------------------------------------------------------
        // =======================================================================
        void showPanel( string panelName )
        {
            //Panels show/hide
            foreach ( Control control in Controls )
            {
                // Only Panel children are affected: the named one is moved to the origin and
                // shown, and every other panel is hidden.
                if ( control is Panel )
                {
                    if ( control.Name.Equals( panelName ) )
                    {
                        control.Location = new System.Drawing.Point( 0, 0 );
                        control.Show();
                        Height = control.Height;
                    }
                    else { control.Hide(); }
                }
            }
        }

        void setSize()
        {
            // A 116-pixel panel gives a height of 115 here; showPanel later sets it to the full
            // 116.
            Height = pnlFastLoad.Height-1;
            Width = appController.ClientArea.Width;
        }

        void setLabelCulture()
        {
        }

        void setButtonImages()
        {
            btnPreviousOperation.Image = Controller.GetResourceBitmap( "pBack.png" );
            btnNextOperation.Image = Controller.GetResourceBitmap( "pNext.png" );
        }

        void loadOperationsFromMemory()
        {
            // A null or empty path leaves the list empty, so the label shows "-" and both buttons
            // are disabled.
            string fileName = appController.OrFields.ActiveField.FilePath;

            operations = new List<OperationInfo>();

            if ( !String.IsNullOrEmpty( fileName ) )
            {
                // Contour validity is read once and then applied to every node in the loop.
                bool validContour = appController.OrFields.ActiveField.IsValidContour();

                // Whitespace nodes are skipped, and a null XmlResolver stops external resources
                // from being resolved.
                XmlReader xmlReader = new XmlTextReader( fileName ) { WhitespaceHandling = WhitespaceHandling.None, XmlResolver = null };
                XmlDocument xmlDocument = new XmlDocument();

                xmlDocument.Load( xmlReader );
                xmlReader.Close();

                // The "//Operation" query matches Operation elements at any depth of the document.
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes( "//Operation" );

                if ( xmlNodeList != null )
                {
                    foreach ( XmlNode node in xmlNodeList )
                    {
                        OperationInfo operation = new OperationInfo();
                        // A node that throws is logged and skipped, and the remaining nodes still
                        // load.
                        try
                        {
                            operation.Load( node );
                            // Each item receives the active user's OperationSorting value before
                            // operations.Sort() runs on OperationInfo's own ordering.
                            operation.SortOrder = appController.OrSettings.ActiveUser.OperationSorting;

                            if ( operation.OperationMode == FieldType.Contour && !validContour )
                            {
                                appController.OrDebug.Write( "Loading operation failed: Invalid field boundary" );
                                continue;
                            }

                            operations.Add( operation );
                        }
                        catch ( Exception ex ) { appController.OrDebug.Write( String.Format( "Loading operation failed: {0}", ex.Message ) ); }
                    }

                    operations.Sort();
                }
            }
        }

        void displayActiveOperation()
        {
            if ( operations.Count > 0 )
            {
                // FindIndex returns -1 when no ID matches, and the next line falls back to the
                // first operation.
                activeIndex = operations.FindIndex( op => op.ID == appController.OrFields.ActiveOperation.ID );

                if ( activeIndex < 0 ) { activeIndex = 0; }

                lblSelectedOperation.Text = operations[activeIndex].Name;
            }
            else { lblSelectedOperation.Text = "-"; }

            // Cycling needs at least two operations; disabled buttons are drawn DimGray instead of
            // Maroon.
            btnNextOperation.Enabled = operations.Count > 1;
            btnPreviousOperation.Enabled = operations.Count > 1;

            btnNextOperation.BackColor = btnNextOperation.Enabled ? System.Drawing.Color.FromName( "Maroon" ) : System.Drawing.Color.FromName( "DimGray" );
            btnPreviousOperation.BackColor = btnPreviousOperation.Enabled ? System.Drawing.Color.FromName( "Maroon" ) : System.Drawing.Color.FromName( "DimGray" );
        }

        void changeActiveOperation()
        {
            // Rendering is switched off while the active operation is rebuilt and is switched back
            // on at both exits.
            appController.OrOpenGL.Enabled = false;

            // Clearing first keeps values from the previous operation out of the properties that
            // are not copied below.
            appController.OrFields.ActiveOperation.Clear();

            appController.OrFields.ActiveOperation.OperationMode = operations[activeIndex].OperationMode;
            appController.OrFields.ActiveOperation.SprayerWidth = operations[activeIndex].SprayerWidth;
            appController.OrFields.ActiveOperation.Pattern = operations[activeIndex].Pattern;
            appController.OrFields.ActiveOperation.Offset = operations[activeIndex].Offset;
            appController.OrFields.ActiveOperation.SprayerOffsets = operations[activeIndex].SprayerOffsets;
            appController.OrFields.ActiveOperation.SwathLimit = operations[activeIndex].SwathLimit;

            appController.OrFields.ActiveOperation.ID = operations[activeIndex].ID;
            appController.OrFields.ActiveOperation.Name = operations[activeIndex].Name;
            appController.OrFields.ActiveOperation.IsGuidanceLine = operations[activeIndex].IsGuidanceLine;
            appController.OrFields.ActiveOperation.Creator = operations[activeIndex].Creator;
            appController.OrFields.ActiveOperation.Created = operations[activeIndex].Created;
            appController.OrFields.ActiveOperation.ReferenceIds = operations[activeIndex].ReferenceIds;
            appController.OrFields.ActiveOperation.Locked = operations[activeIndex].Locked;

            // Guidance-line operations use the field's first guidance line; the others build a
            // line through getReferenceLineCoordinates.
            appController.OrFields.ReferenceLine = operations[activeIndex].IsGuidanceLine ? appController.OrFields.ActiveField.GuidanceLines[0] : getReferenceLineCoordinates();

            // ====================================================================
            // Check if the operation is too far away to be used: -------------------

            if ( operations[activeIndex].OperationMode != FieldType.Curve )
            {
                // This offset is read after ReferenceLine is assigned. An offset of -1200 gives
                // 1200 > 950 and is rejected; an offset of 800 passes.
                float refLineOffsetMain = appController.OrFields.ReferenceLineOffset_Main;

                if ( Math.Abs( refLineOffsetMain ) > 950 )
                {
                    string message = String.Format( Controller.GetResourceString( "msgTooFarAway" ), 950.0f );

                    appController.ShowMessageBox( message, null, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    // On rejection the job, line and headlands are all cleared, OrOpenGL is
                    // enabled again and the method returns early.
                    appController.OrFields.ActiveOperation.Clear();
                    appController.OrFields.ReferenceLine = null;
                    appController.OrFields.ClearHeadlands();

                    appController.OrOpenGL.Enabled = true;
                    return;
                }
            }

            // Headlands are cleared and then re-added by reference ID and offset from the chosen
            // operation.
            appController.OrFields.ClearHeadlands();

            foreach ( HeadlandObject headland in operations[activeIndex].HeadlandList ) { appController.OrFields.AddHeadland( headland.ReferenceId, headland.Offset ); }

            // Headland zones go to the section controller only when it is valid and active, and
            // they are read back from ActiveOperation.HeadlandList.
            if ((appController.OrIBS.HasValidSectionControl) && (appController.OrIBS.mySectionController.Active))
            {
                appController.OrIBS.mySectionController.FieldControl.LoadHeadlandZones(appController.OrFields.ActiveOperation.HeadlandList);
            }

            appController.OrFields.ActiveOperation.MachineWidth = operations[activeIndex].MachineWidth;
            appController.OrOpenGL.Enabled = true;
        }

        Cartesian[] getReferenceLineCoordinates()
        {
            List<Cartesian> coordinates = new List<Cartesian>();

            if ( operations[activeIndex].OperationMode == FieldType.Contour )
            {
                for ( int i = 0; i <= appController.OrFields.ActiveField.ContourIndex; i++ )
                {
                    var geodetics = appController.OrFields.ActiveField.ReferenceLines[i].Coordinates;

                    for ( int j = 0; j < geodetics.Length - 1; j++ ) { coordinates.Add( appController.OrCrs.Convert( geodetics[j] ) ); }

                    coordinates.Add( appController.OrCrs.Convert( geodetics[geodetics.Length - 1] ) );
                }
            }
            else
            {
                // When ReferenceIds is empty, an error is logged and refId falls back to 0.
                int refId = 0;

                if (operations[activeIndex].ReferenceIds.Count != 0)
                {
                    refId = operations[activeIndex].ReferenceIds[0];
                }else
                    appController.OrDebug.Write( "Missing ReferenceId", EntryType.Error, EntryId.FS_INVALID_REFERENCE );

                // The stored ID is offset by one: a ReferenceIds[0] of 2 selects the reference
                // line whose ID is 3.
                var referenceLine = appController.OrFields.ActiveField.ReferenceLines.Find( pm => pm.ID == refId + 1 );

                // Each geodetic point is converted to Cartesian through OrCrs, keeping the
                // original order.
                for ( int i = 0; i < referenceLine.Coordinates.Length; i++ ) { coordinates.Add( appController.OrCrs.Convert( referenceLine.Coordinates[i] ) ); }
            }

            return coordinates.ToArray();
        }
    }
}
