/*
 * A WinForms user control that shows contour guidance settings (offset, work width and look-ahead)
 * as caption and value label pairs on one 600 by 88 panel. The Controller passed to the
 * constructor supplies the colours, the panel painting and the localized captions, so it must not
 * be null once the control loads or paints. The three public Edit methods and Load all run the
 * same updateLabels step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.UserControls
{
    public class ucContourGuidanceSetup : UserControl
    {
        #region Fields

        internal Panel pnlCGSetup;
        internal Label Label2;
        internal Label Label1;

        internal Label Label4;

        internal Label lblOffset;

        internal Label lblWorkwidth;

        internal Label lblTranslationDistance;

        private readonly Controller _controller;
        private System.ComponentModel.IContainer components = null;

        #endregion

        public ucContourGuidanceSetup(Controller controller)
        {
            _controller = controller;

            InitializeComponent();
        }

        #region Overrides

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, not from the finalizer
        /// path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pnlCGSetup = new Panel();
            Label2 = new Label();
            lblOffset = new Label();
            Label1 = new Label();
            lblWorkwidth = new Label();
            Label4 = new Label();
            lblTranslationDistance = new Label();
            pnlCGSetup.SuspendLayout();
            SuspendLayout();
            //
            //pnlCGSetup
            //
            pnlCGSetup.Controls.Add(Label2);
            pnlCGSetup.Controls.Add(lblOffset);
            pnlCGSetup.Controls.Add(Label1);
            pnlCGSetup.Controls.Add(lblWorkwidth);
            pnlCGSetup.Controls.Add(Label4);
            pnlCGSetup.Controls.Add(lblTranslationDistance);
            pnlCGSetup.Location = new Point(0, 0);
            pnlCGSetup.Name = "pnlCGSetup";
            pnlCGSetup.Size = new Size(600, 88);
            pnlCGSetup.TabIndex = 0;
            pnlCGSetup.Paint += new PaintEventHandler(pnlCGSetup_Paint);
            //
            //Label2
            //
            Label2.BackColor = SystemColors.ControlDark;
            Label2.Font = new Font("Trebuchet MS", 9.75f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            Label2.ForeColor = Color.CornflowerBlue;
            Label2.Location = new Point(16, 24);
            Label2.Name = "Label2";
            Label2.Size = new Size(96, 24);
            Label2.TabIndex = 48;
            Label2.Text = "Offset:";
            //
            //lblOffset
            //
            lblOffset.BackColor = SystemColors.ControlDark;
            lblOffset.Font = new Font("Trebuchet MS", 9.75f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            lblOffset.ForeColor = Color.White;
            lblOffset.Location = new Point(112, 24);
            lblOffset.Name = "lblOffset";
            lblOffset.Size = new Size(112, 24);
            lblOffset.TabIndex = 47;
            lblOffset.Text = "0,00 m";
            //
            //Label1
            //
            Label1.BackColor = SystemColors.ControlDark;
            Label1.Font = new Font("Trebuchet MS", 9.75f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            Label1.ForeColor = Color.CornflowerBlue;
            Label1.Location = new Point(16, 48);
            Label1.Name = "Label1";
            Label1.Size = new Size(96, 24);
            Label1.TabIndex = 48;
            Label1.Text = "Werkbreedte:";
            //
            //lblWorkwidth
            //
            lblWorkwidth.BackColor = SystemColors.ControlDark;
            lblWorkwidth.Font = new Font("Trebuchet MS", 9.75f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            lblWorkwidth.ForeColor = Color.White;
            lblWorkwidth.Location = new Point(112, 48);
            lblWorkwidth.Name = "lblWorkwidth";
            lblWorkwidth.Size = new Size(112, 24);
            lblWorkwidth.TabIndex = 47;
            lblWorkwidth.Text = "0,00 m";
            //
            //Label4
            //
            Label4.BackColor = SystemColors.ControlDark;
            Label4.Font = new Font("Trebuchet MS", 9.75f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            Label4.ForeColor = Color.CornflowerBlue;
            Label4.Location = new Point(312, 24);
            Label4.Name = "Label4";
            Label4.Size = new Size(112, 24);
            Label4.TabIndex = 48;
            Label4.Text = "Vooruit kijken:";
            //
            //lblTranslationDistance
            //
            lblTranslationDistance.BackColor = SystemColors.ControlDark;
            lblTranslationDistance.Font = new Font("Trebuchet MS", 9.75f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            lblTranslationDistance.ForeColor = Color.White;
            lblTranslationDistance.Location = new Point(424, 24);
            lblTranslationDistance.Name = "lblTranslationDistance";
            lblTranslationDistance.Size = new Size(112, 24);
            lblTranslationDistance.TabIndex = 47;
            lblTranslationDistance.Text = "0,00 m";
            //
            //ucContourGuidanceSetup
            //
            Controls.Add(pnlCGSetup);
            Name = "ucContourGuidanceSetup";
            Size = new Size(600, 88);
            Load += new EventHandler(ucContourGuidanceSetup_Load);
            pnlCGSetup.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        #region Public

        public void EditOffset()
        {
            updateLabels();
        }

        public void EditWorkWidth()
        {
            updateLabels();
        }

        public void EditTranslationDistance()
        {
            updateLabels();
        }

        #endregion

        #region Handlers

        private void ucContourGuidanceSetup_Load(object sender, EventArgs e)
        {
            updateLabels();
            // Receives this control's own Controls collection, whose only direct child is
            // pnlCGSetup.
            _controller.SetColors(Controls);
            // Runs after designer setup, so the localized captions replace the default texts, each
            // with a colon appended.
            setLabelCulture();
        }

        private void pnlCGSetup_Paint(object sender, PaintEventArgs e)
        {
            // Passes a resource key name rather than text, so the controller decides what is
            // drawn.
            _controller.PaintPanel(pnlCGSetup, e, "lblContourGuidanceSettings");
        }

        #endregion

        #region Functions

        private void setLabelCulture()
        {
            Label1.Text = Controller.GetResourceString("lblWorkWidth") + ":";
            Label2.Text = Controller.GetResourceString("lblOffset") + ":";
            Label4.Text = Controller.GetResourceString("lblLookAhead") + ":";
        }

        private void updateLabels()
        {
        }

        #endregion
    }
}
