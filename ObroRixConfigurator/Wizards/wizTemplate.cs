using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.Configurator.Wizards
{
    /// <summary>
    /// Page plumbing of the wizards: the pages are the panels a wizard puts in
    /// splitContainer1.Panel1, the Previous/Next/Cancel/Confirm buttons sit in Panel2. Previous
    /// and Next raise PageChanged with the requested page number as sender; the wizard shows that
    /// page and stores it in Page.
    /// </summary>
    public class wizTemplate : Form
    {
        public delegate void SetTextCallback(Control control, string text);
        public delegate void SetVisibleCallback(Control control, bool visible);
        public delegate void SetProgressCallback(ProgressBar progressBar, int value);

        public event EventHandler PageChanged;

        protected SplitContainer splitContainer1;
        private Button btnPrevious;
        private Button btnNext;
        private Button btnCancel;
        private Button btnConfirm;

        public wizTemplate()
        {
            splitContainer1 = new SplitContainer();
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.IsSplitterFixed = true;
            btnPrevious = button("< Previous", 0, (s, e) => changePage(Page - 1));
            btnNext = button("Next >", 1, (s, e) => changePage(Page + 1));
            btnCancel = button("Cancel", 2, (s, e) => Close());
            btnConfirm = button("Finish", 3, (s, e) => { DialogResult = DialogResult.OK; Close(); });
            Controls.Add(splitContainer1);
            FormClosing += (s, e) => e.Cancel = PreventClosing;
        }

        /// <summary>
        /// Current page, 1 for the first.
        /// </summary>
        public int Page { get; set; }

        /// <summary>
        /// Number of pages: the panels in splitContainer1.Panel1, counted by Initialize.
        /// </summary>
        public int PageCount { get; private set; }

        /// <summary>
        /// When set, the wizard can't be closed (e.g. while a device is being written).
        /// </summary>
        public bool PreventClosing { get; set; }

        public bool EnableNextButton { get { return btnNext.Enabled; } set { btnNext.Enabled = value; } }
        public bool EnablePreviousButton { get { return btnPrevious.Enabled; } set { btnPrevious.Enabled = value; } }
        public bool EnableCancelButton { get { return btnCancel.Enabled; } set { btnCancel.Enabled = value; } }
        public bool EnableConfirmButton { get { return btnConfirm.Enabled; } set { btnConfirm.Enabled = value; } }

        /// <summary>
        /// Sets the title and counts the pages; called once the wizard's own controls exist.
        /// </summary>
        public void Initialize(string title)
        {
            Text = title;
            PageCount = splitContainer1.Panel1.Controls.Count;
            // The designer spreads the pages over the panel; they are shown one at a time in its corner.
            foreach (Control page in splitContainer1.Panel1.Controls) page.Location = new Point(3, 12);
            EnableConfirmButton = false;
        }

        public void SetText(Control control, string text)
        {
            control.Text = text;
        }

        public void SetVisibility(Control control, bool visible)
        {
            control.Visible = visible;
        }

        public void SetProgress(ProgressBar progressBar, int value)
        {
            progressBar.Value = value;
        }

        private void changePage(int page)
        {
            if (page < 1 || page > PageCount) return;
            if (PageChanged != null) PageChanged(page, EventArgs.Empty);
        }

        private Button button(string text, int index, EventHandler click)
        {
            Button b = new Button();
            b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            b.Size = new Size(90, 28);
            b.Location = new Point(splitContainer1.Panel2.Width - (4 - index) * 96, 12);
            b.Text = text;
            b.Click += click;
            splitContainer1.Panel2.Controls.Add(b);
            return b;
        }
    }
}
