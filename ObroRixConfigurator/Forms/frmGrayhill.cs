/*
 * Lets the user assign a function to each of eleven inputs on a display controller shown in a
 * picture. Ten slots choose from the push-button list and the eleventh from the rotary list. The
 * constructor builds the localized caption dictionaries before binding them to the combo boxes. On
 * Load each combo shows the function stored for its ID in the caller's settings object. On
 * FormClosing that object's Functions list is replaced with one entry per slot not set to None, so
 * the settings are changed in place however the form is closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.Configurator.Forms
{
    public class frmGrayhill : Form
    {
        private Label label1;
        private ComboBox cmbFunction1;
        /// <summary>
        /// Settings object passed in by the caller and edited in place; the form never replaces it,
        /// only its Functions list.
        /// </summary>
        private readonly GrayhillSettings cfg;
        /// <summary>
        /// Choices for the single rotary slot (cmbFunction11), keyed by event type with a display
        /// caption.
        /// </summary>
        private Dictionary<ExtEventType, string> dctRotary;
        /// <summary>
        /// Choices shared by the ten push-button slots, cmbFunction1 to cmbFunction10.
        /// </summary>
        private Dictionary<ExtEventType, string> dctPushButtons;
        private ComboBox cmbFunction2;
        private ComboBox cmbFunction3;
        private ComboBox cmbFunction4;
        private ComboBox cmbFunction5;
        private ComboBox cmbFunction6;
        private ComboBox cmbFunction7;
        private ComboBox cmbFunction8;
        private ComboBox cmbFunction9;
        private ComboBox cmbFunction10;
        private ComboBox cmbFunction11;
        private Label label3;
        private Label label4;
        private Label label2;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private PictureBox pctGrayhill;
        private Button btnClear;
        private Button btnOK;
        private IContainer components = null;

        /// <summary>
        /// Order matters here: InitDictionary must run before InitCombos, which binds the
        /// dictionaries, and both need the controls that InitializeComponent creates. The settings
        /// are only read later, in Load.
        /// </summary>
        public frmGrayhill(GrayhillSettings settings)
        {
            InitializeComponent();
            InitDictionary();
            InitCombos();
            InitBitmaps();
            InitLanguage();
            cfg = settings;
        }

        private void frmGrayhill_Load(object sender, EventArgs e)
        {
            // Each slot is matched to the settings entry whose ID equals its number, and setting
            // SelectedValue picks the combo item with that ExtEventType key.
            cmbFunction1.SelectedValue = cfg.Functions.Find(f => f.ID == 1).Function;
            cmbFunction2.SelectedValue = cfg.Functions.Find(f => f.ID == 2).Function;
            cmbFunction3.SelectedValue = cfg.Functions.Find(f => f.ID == 3).Function;
            cmbFunction4.SelectedValue = cfg.Functions.Find(f => f.ID == 4).Function;
            cmbFunction5.SelectedValue = cfg.Functions.Find(f => f.ID == 5).Function;
            cmbFunction6.SelectedValue = cfg.Functions.Find(f => f.ID == 6).Function;
            cmbFunction7.SelectedValue = cfg.Functions.Find(f => f.ID == 7).Function;
            cmbFunction8.SelectedValue = cfg.Functions.Find(f => f.ID == 8).Function;
            cmbFunction9.SelectedValue = cfg.Functions.Find(f => f.ID == 9).Function;
            cmbFunction10.SelectedValue = cfg.Functions.Find(f => f.ID == 10).Function;
            cmbFunction11.SelectedValue = cfg.Functions.Find(f => f.ID == 11).Function;
        }

        private void frmGrayhill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Starting from an empty list drops all previous entries, so slots left at None end up
            // absent rather than stored as None. For example, setting only slots 1 and 11 gives a
            // two-entry list with IDs 1 and 11.
            cfg.Functions = new List<GrayhillSettings.Configuration>();
            AddFunction(1, (ExtEventType) cmbFunction1.SelectedValue);
            AddFunction(2, (ExtEventType) cmbFunction2.SelectedValue);
            AddFunction(3, (ExtEventType) cmbFunction3.SelectedValue);
            AddFunction(4, (ExtEventType) cmbFunction4.SelectedValue);
            AddFunction(5, (ExtEventType) cmbFunction5.SelectedValue);
            AddFunction(6, (ExtEventType) cmbFunction6.SelectedValue);
            AddFunction(7, (ExtEventType) cmbFunction7.SelectedValue);
            AddFunction(8, (ExtEventType) cmbFunction8.SelectedValue);
            AddFunction(9, (ExtEventType) cmbFunction9.SelectedValue);
            AddFunction(10, (ExtEventType) cmbFunction10.SelectedValue);
            AddFunction(11, (ExtEventType) cmbFunction11.SelectedValue);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which is where the selections are written back to the
            // settings.
            Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // This only resets the on-screen choices. The settings change when the form closes,
            // and these None slots are then left out of the list.
            cmbFunction1.SelectedValue = ExtEventType.None;
            cmbFunction2.SelectedValue = ExtEventType.None;
            cmbFunction2.SelectedValue = ExtEventType.None;
            cmbFunction3.SelectedValue = ExtEventType.None;
            cmbFunction4.SelectedValue = ExtEventType.None;
            cmbFunction5.SelectedValue = ExtEventType.None;
            cmbFunction6.SelectedValue = ExtEventType.None;
            cmbFunction7.SelectedValue = ExtEventType.None;
            cmbFunction8.SelectedValue = ExtEventType.None;
            cmbFunction9.SelectedValue = ExtEventType.None;
            cmbFunction10.SelectedValue = ExtEventType.None;
            cmbFunction11.SelectedValue = ExtEventType.None;
        }

        private void InitLanguage()
        {
            // Only the clear button's caption is localized here; the designer text is overwritten
            // at construction.
            btnClear.Text = Controller.GetResourceString("lblEraseConfiguration");
        }

        private void InitBitmaps()
        {
            pctGrayhill.Image = Controller.GetResourceBitmap("grayhill.png");
        }

        private void InitDictionary() 
        {
            // Localized fragments are fetched once and combined into the captions below. For
            // example, the steering label plus the left and down captions are formatted as "label:
            // left/down".
            var manSteering = Controller.GetResourceString("grpManualSteering");
            var btnLeft = Controller.GetResourceString("btnLeft");
            var btnRight = Controller.GetResourceString("btnRight");
            var btnUp = Controller.GetResourceString("btnUp");
            var btnDown = Controller.GetResourceString("btnDown");
            var Tractor = Controller.GetResourceString("lblTractor");
            var Implement = Controller.GetResourceString("lblImplement");
            var lblIncrease = Controller.GetResourceString("lblIncrease");
            var lblDecrease = Controller.GetResourceString("lblDecrease");

            // Keys are the values stored in the settings, and the strings are captions only, some
            // localized and some fixed text. None is the value that AddFunction skips.
            dctPushButtons = new Dictionary
                                 <ExtEventType, string>
                                 {
                                     {ExtEventType.None, Controller.GetResourceString("lblNone")},
                                     {ExtEventType.Go, "GO (main)"},
                                     {ExtEventType.GoBck, "GO (aux)"},
                                     {ExtEventType.FwdCable, Controller.GetResourceString("lblFwdSignal")},
                                     {ExtEventType.StopCable, Controller.GetResourceString("lblStopSignal")},
                                     {ExtEventType.JoystickUpDown, string.Format("{0}: {1}/{2}", manSteering, btnLeft, btnDown)},
                                     {ExtEventType.JoystickBcrFwd, string.Format("{0}: {1}/{2}", manSteering, btnRight, btnUp)},
                                     {ExtEventType.SmartSwitch, "SmartSwitch"},
                                     {ExtEventType.IncTractor, string.Format("Offset D: {0} ({1})", lblIncrease, Tractor)},
                                     {ExtEventType.DecTractor, string.Format("Offset D: {0} ({1})", lblDecrease, Tractor)},
                                     {ExtEventType.ResetTractor, string.Format("Reset offset D ({0})", Tractor)},
                                     {ExtEventType.IncImplement, string.Format("Offset D: {0} ({1})", lblIncrease, Implement)},
                                     {ExtEventType.DecImplement, string.Format("Offset D: {0} ({1})", lblDecrease, Implement)},
                                     {ExtEventType.ResetImplement, string.Format("Reset offset D ({0})", Implement)},
                                     {ExtEventType.ResetAll, string.Format("Reset offset D ({0} + {1})", Tractor, Implement)},
                                     {ExtEventType.BubbleCenter, "Center guidance line"}             
                                 }; 

            // Rotary inputs get their own smaller set of event types, so the eleventh slot cannot
            // be given a push-button function.
            dctRotary = new Dictionary
                                <ExtEventType, string>
                                {
                                    {ExtEventType.None, Controller.GetResourceString("lblNone")},
                                    {ExtEventType.RotatedTractor, string.Format("Offset D: {0}", Tractor)},
                                    {ExtEventType.RotatedImplement, string.Format("Offset D: {0}", Implement)},
                                    {ExtEventType.RotatedAll, string.Format("Offset D: {0} + {1}", Tractor, Implement)},
                                    {ExtEventType.BubbleAdjust, "Guidance line nudge"}             
                                };
        }

        private void InitCombos()
        {
            // Each combo gets its own BindingSource, so a selection in one does not move the
            // current item of the others bound to the same dictionary. Key becomes SelectedValue
            // and Value is the text shown.
            cmbFunction1.DataSource = new BindingSource(dctPushButtons, null);
            cmbFunction1.ValueMember = "Key";
            cmbFunction1.DisplayMember = "Value";

            cmbFunction2.DataSource = new BindingSource(dctPushButtons, null);
            cmbFunction2.ValueMember = "Key";
            cmbFunction2.DisplayMember = "Value";

            cmbFunction3.DataSource = new BindingSource(dctPushButtons, null);
            cmbFunction3.ValueMember = "Key";
            cmbFunction3.DisplayMember = "Value";

            cmbFunction4.DataSource = new BindingSource(dctPushButtons, null);
            cmbFunction4.ValueMember = "Key";
            cmbFunction4.DisplayMember = "Value";

            cmbFunction5.DataSource = new BindingSource(dctPushButtons, null);
            cmbFunction5.ValueMember = "Key";
            cmbFunction5.DisplayMember = "Value";

            cmbFunction6.DataSource = new BindingSource(dctPushButtons, null);
            cmbFunction6.ValueMember = "Key";
            cmbFunction6.DisplayMember = "Value";

            cmbFunction7.DataSource = new BindingSource(dctPushButtons, null);
            cmbFunction7.ValueMember = "Key";
            cmbFunction7.DisplayMember = "Value";

            cmbFunction8.DataSource = new BindingSource(dctPushButtons, null);
            cmbFunction8.ValueMember = "Key";
            cmbFunction8.DisplayMember = "Value";

            cmbFunction9.DataSource = new BindingSource(dctPushButtons, null);
            cmbFunction9.ValueMember = "Key";
            cmbFunction9.DisplayMember = "Value";

            cmbFunction10.DataSource = new BindingSource(dctPushButtons, null);
            cmbFunction10.ValueMember = "Key";
            cmbFunction10.DisplayMember = "Value";

            cmbFunction11.DataSource = new BindingSource(dctRotary, null);
            cmbFunction11.ValueMember = "Key";
            cmbFunction11.DisplayMember = "Value";
        }

        /// <summary>
        /// Adds an entry only for a real function, so None slots leave no record. The list must be
        /// reset first, or entries for the same ID would pile up.
        /// </summary>
        private void AddFunction(int id, ExtEventType function)
        {
            if (function != ExtEventType.None)
            {
                var conf = new GrayhillSettings.Configuration {ID = id, Function = function};
                cfg.Functions.Add(conf);
            }
        }

        /// <summary>
        /// Releases the designer components before the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ten numbered label and combo rows sit 27 pixels apart starting at y=18, and the
        /// eleventh row holds the rotary slot. Only the two button clicks, Load and FormClosing are
        /// wired to handlers.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            cmbFunction1 = new ComboBox();
            cmbFunction2 = new ComboBox();
            cmbFunction3 = new ComboBox();
            cmbFunction4 = new ComboBox();
            cmbFunction5 = new ComboBox();
            cmbFunction6 = new ComboBox();
            cmbFunction7 = new ComboBox();
            cmbFunction8 = new ComboBox();
            cmbFunction9 = new ComboBox();
            cmbFunction10 = new ComboBox();
            cmbFunction11 = new ComboBox();
            label3 = new Label();
            label4 = new Label();
            label2 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            label9 = new Label();
            label10 = new Label();
            label11 = new Label();
            pctGrayhill = new PictureBox();
            btnClear = new Button();
            btnOK = new Button();
            ((ISupportInitialize) (pctGrayhill)).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            label1.Location = new Point(276, 21);
            label1.Name = "label1";
            label1.Size = new Size(27, 18);
            label1.TabIndex = 0;
            label1.Text = "1:";
            label1.TextAlign = ContentAlignment.TopRight;
            // 
            // cmbFunction1
            // 
            cmbFunction1.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFunction1.FormattingEnabled = true;
            cmbFunction1.Location = new Point(309, 18);
            cmbFunction1.Name = "cmbFunction1";
            cmbFunction1.Size = new Size(210, 21);
            cmbFunction1.TabIndex = 1;
            // 
            // cmbFunction2
            // 
            cmbFunction2.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFunction2.FormattingEnabled = true;
            cmbFunction2.Location = new Point(309, 45);
            cmbFunction2.Name = "cmbFunction2";
            cmbFunction2.Size = new Size(210, 21);
            cmbFunction2.TabIndex = 1;
            // 
            // cmbFunction3
            // 
            cmbFunction3.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFunction3.FormattingEnabled = true;
            cmbFunction3.Location = new Point(309, 72);
            cmbFunction3.Name = "cmbFunction3";
            cmbFunction3.Size = new Size(210, 21);
            cmbFunction3.TabIndex = 1;
            // 
            // cmbFunction4
            // 
            cmbFunction4.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFunction4.FormattingEnabled = true;
            cmbFunction4.Location = new Point(309, 99);
            cmbFunction4.Name = "cmbFunction4";
            cmbFunction4.Size = new Size(210, 21);
            cmbFunction4.TabIndex = 1;
            // 
            // cmbFunction5
            // 
            cmbFunction5.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFunction5.FormattingEnabled = true;
            cmbFunction5.Location = new Point(309, 126);
            cmbFunction5.Name = "cmbFunction5";
            cmbFunction5.Size = new Size(210, 21);
            cmbFunction5.TabIndex = 1;
            // 
            // cmbFunction6
            // 
            cmbFunction6.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFunction6.FormattingEnabled = true;
            cmbFunction6.Location = new Point(309, 153);
            cmbFunction6.Name = "cmbFunction6";
            cmbFunction6.Size = new Size(210, 21);
            cmbFunction6.TabIndex = 1;
            // 
            // cmbFunction7
            // 
            cmbFunction7.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFunction7.FormattingEnabled = true;
            cmbFunction7.Location = new Point(309, 180);
            cmbFunction7.Name = "cmbFunction7";
            cmbFunction7.Size = new Size(210, 21);
            cmbFunction7.TabIndex = 1;
            // 
            // cmbFunction8
            // 
            cmbFunction8.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFunction8.FormattingEnabled = true;
            cmbFunction8.Location = new Point(309, 207);
            cmbFunction8.Name = "cmbFunction8";
            cmbFunction8.Size = new Size(210, 21);
            cmbFunction8.TabIndex = 1;
            // 
            // cmbFunction9
            // 
            cmbFunction9.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFunction9.FormattingEnabled = true;
            cmbFunction9.Location = new Point(309, 234);
            cmbFunction9.Name = "cmbFunction9";
            cmbFunction9.Size = new Size(210, 21);
            cmbFunction9.TabIndex = 1;
            // 
            // cmbFunction10
            // 
            cmbFunction10.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFunction10.FormattingEnabled = true;
            cmbFunction10.Location = new Point(309, 261);
            cmbFunction10.Name = "cmbFunction10";
            cmbFunction10.Size = new Size(210, 21);
            cmbFunction10.TabIndex = 1;
            // 
            // cmbFunction11
            // 
            cmbFunction11.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFunction11.FormattingEnabled = true;
            cmbFunction11.Location = new Point(309, 288);
            cmbFunction11.Name = "cmbFunction11";
            cmbFunction11.Size = new Size(210, 21);
            cmbFunction11.TabIndex = 1;
            // 
            // label3
            // 
            label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            label3.Location = new Point(276, 75);
            label3.Name = "label3";
            label3.Size = new Size(27, 18);
            label3.TabIndex = 0;
            label3.Text = "3:";
            label3.TextAlign = ContentAlignment.TopRight;
            // 
            // label4
            // 
            label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            label4.Location = new Point(276, 102);
            label4.Name = "label4";
            label4.Size = new Size(27, 18);
            label4.TabIndex = 0;
            label4.Text = "4:";
            label4.TextAlign = ContentAlignment.TopRight;
            // 
            // label2
            // 
            label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            label2.Location = new Point(276, 48);
            label2.Name = "label2";
            label2.Size = new Size(27, 18);
            label2.TabIndex = 0;
            label2.Text = "2:";
            label2.TextAlign = ContentAlignment.TopRight;
            // 
            // label5
            // 
            label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            label5.Location = new Point(276, 129);
            label5.Name = "label5";
            label5.Size = new Size(27, 18);
            label5.TabIndex = 0;
            label5.Text = "5:";
            label5.TextAlign = ContentAlignment.TopRight;
            // 
            // label6
            // 
            label6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            label6.Location = new Point(276, 156);
            label6.Name = "label6";
            label6.Size = new Size(27, 18);
            label6.TabIndex = 0;
            label6.Text = "6:";
            label6.TextAlign = ContentAlignment.TopRight;
            // 
            // label7
            // 
            label7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            label7.Location = new Point(276, 183);
            label7.Name = "label7";
            label7.Size = new Size(27, 18);
            label7.TabIndex = 0;
            label7.Text = "7:";
            label7.TextAlign = ContentAlignment.TopRight;
            // 
            // label8
            // 
            label8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            label8.Location = new Point(276, 210);
            label8.Name = "label8";
            label8.Size = new Size(27, 18);
            label8.TabIndex = 0;
            label8.Text = "8:";
            label8.TextAlign = ContentAlignment.TopRight;
            // 
            // label9
            // 
            label9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            label9.Location = new Point(276, 237);
            label9.Name = "label9";
            label9.Size = new Size(27, 18);
            label9.TabIndex = 0;
            label9.Text = "9:";
            label9.TextAlign = ContentAlignment.TopRight;
            // 
            // label10
            // 
            label10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            label10.Location = new Point(276, 264);
            label10.Name = "label10";
            label10.Size = new Size(27, 18);
            label10.TabIndex = 0;
            label10.Text = "10:";
            label10.TextAlign = ContentAlignment.TopRight;
            // 
            // label11
            // 
            label11.Font = new Font("Wingdings 3", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (2)));
            label11.Location = new Point(276, 291);
            label11.Name = "label11";
            label11.Size = new Size(27, 18);
            label11.TabIndex = 0;
            label11.Text = "P";
            label11.TextAlign = ContentAlignment.TopRight;
            // 
            // pctGrayhill
            // 
            pctGrayhill.Location = new Point(12, 12);
            pctGrayhill.Name = "pctGrayhill";
            pctGrayhill.Size = new Size(258, 300);
            pctGrayhill.TabIndex = 2;
            pctGrayhill.TabStop = false;
            // 
            // btnClear
            // 
            btnClear.Location = new Point(84, 325);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(132, 23);
            btnClear.TabIndex = 3;
            btnClear.Text = "Erase configuration";
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += btnClear_Click;
            // 
            // btnOK
            // 
            btnOK.Location = new Point(444, 325);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 4;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // frmGrayhill
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(531, 360);
            Controls.Add(btnOK);
            Controls.Add(btnClear);
            Controls.Add(pctGrayhill);
            Controls.Add(cmbFunction11);
            Controls.Add(cmbFunction10);
            Controls.Add(cmbFunction9);
            Controls.Add(cmbFunction8);
            Controls.Add(cmbFunction7);
            Controls.Add(cmbFunction6);
            Controls.Add(cmbFunction5);
            Controls.Add(cmbFunction4);
            Controls.Add(cmbFunction3);
            Controls.Add(cmbFunction2);
            Controls.Add(cmbFunction1);
            Controls.Add(label11);
            Controls.Add(label10);
            Controls.Add(label9);
            Controls.Add(label8);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(label2);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmGrayhill";
            Text = "Grayhill Vehicle Display Controller";
            Load += frmGrayhill_Load;
            FormClosing += frmGrayhill_FormClosing;
            ((ISupportInitialize) (pctGrayhill)).EndInit();
            ResumeLayout(false);
        }
    }
}
