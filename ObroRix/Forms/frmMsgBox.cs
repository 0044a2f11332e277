/*
 * A private constructor builds the shared frame: a borderless black box with the message label
 * filling it, a button panel docked at the bottom and a close timer. The two public constructors
 * add the behaviour on top. The timed kind hides the panel and closes on a click or on the timer.
 * The button kind places up to three buttons, and each one closes the box with its DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.Forms
{
    /// <summary>
    /// The message box of the main form (frmMain.InvokeMessageType1/2): the timed kind closes
    /// itself after the delay when autoClose is set (otherwise on a tap); the other kind has up to
    /// three buttons, each giving its DialogResult.
    /// </summary>
    public class frmMsgBox : Form
    {
        readonly Label lblMessage;
        readonly Panel pnlButtons;
        readonly Timer tmrClose;

        frmMsgBox(string message, MessageBoxIcon icon, InterfaceTheme theme)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            BackColor = Color.Black;
            ForeColor = Color.White;
            ClientSize = new Size(500, 240);
            Padding = new Padding(3);
            // The icon's enum name and a colon go in front of the message, because the box draws
            // no icon image.
            lblMessage = new Label
            {
                Dock = DockStyle.Fill,
                Text = (icon == MessageBoxIcon.None ? "" : icon + ": ") + message,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold)
            };
            pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 70 };
            Controls.Add(lblMessage);
            Controls.Add(pnlButtons);
            tmrClose = new Timer();
            // The timer is stopped first so that Close runs only once.
            tmrClose.Tick += delegate { tmrClose.Stop(); Close(); };
        }

        /// <summary>
        /// The timed message box; forceWait draws it before the call returns.
        /// </summary>
        public frmMsgBox(string message, int delay, bool autoClose, bool forceWait, MessageBoxIcon icon, InterfaceTheme theme)
            : this(message, icon, theme)
        {
            // With no buttons the panel takes no height, so the label fills the whole box.
            pnlButtons.Height = 0;
            lblMessage.Click += delegate { Close(); };
            if (autoClose)
            {
                // A Windows Forms timer rejects an interval below 1, so a delay of 0 or less
                // becomes 1 ms.
                tmrClose.Interval = Math.Max(delay, 1);
                tmrClose.Start();
            }
            // Refresh on Shown paints the text right away.
            if (forceWait) Shown += delegate { Refresh(); };
        }

        public frmMsgBox(string message, string leftButtonText, DialogResult leftDialogResult, string rightButtonText,
            DialogResult rightDialogResult, string middleButtonText, DialogResult middleDialogResult, MessageBoxIcon icon, InterfaceTheme theme)
            : this(message, icon, theme)
        {
            // Slots in the 500-wide box: left at 10, middle at (500 - 150) / 2 = 175 and right at
            // 500 - 160 = 340, each 150 wide. A slot with no text stays empty.
            addButton(leftButtonText, leftDialogResult, 10);
            addButton(middleButtonText, middleDialogResult, (ClientSize.Width - 150) / 2);
            addButton(rightButtonText, rightDialogResult, ClientSize.Width - 160);
        }

        void addButton(string text, DialogResult result, int left)
        {
            // Null or empty text means no button for that slot.
            if (String.IsNullOrEmpty(text)) return;
            pnlButtons.Controls.Add(new Button
            {
                Text = text, DialogResult = result, Location = new Point(left, 10), Size = new Size(150, 50),
                BackColor = Color.DimGray, ForeColor = Color.White, FlatStyle = FlatStyle.Flat
            });
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // With no border style, this one-pixel white rectangle is the box's only edge.
            e.Graphics.DrawRectangle(Pens.White, 0, 0, Width - 1, Height - 1);
        }
    }
}
