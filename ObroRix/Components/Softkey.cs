using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.Components
{
    /// <summary>
    /// One of the twelve keys along the sides of the main form: an image with its caption below,
    /// on the colour of the theme; Status shows whether the key is on, off, active or disabled.
    /// Update(captionKey, image) sets both (null, null: an empty key).
    /// </summary>
    public class Softkey : PictureBox
    {
        string caption;
        Image picture;
        SoftkeyType status = SoftkeyType.DEFAULT;
        InterfaceTheme theme;

        public Softkey()
        {
            sfkFont = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Bold);
        }

        public Font sfkFont { get; set; }

        public SoftkeyType Status
        {
            get { return status; }
            set { status = value; Invalidate(); }
        }

        public InterfaceTheme Theme
        {
            get { return theme; }
            set { theme = value; Invalidate(); }
        }

        /// <summary>
        /// The caption (a resource key) and the image (an embedded image's file name).
        /// </summary>
        public void Update(string captionKey, string image)
        {
            caption = captionKey == null ? null : Controller.GetResourceString(captionKey);
            picture = image == null ? null : Controller.GetResourceBitmap(image);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            g.Clear(Color.Black);
            if (caption == null && picture == null) return;
            Rectangle key = new Rectangle(3, 3, Width - 7, Height - 7);
            using (Brush brush = new SolidBrush(keyColor()))
                g.FillRectangle(brush, key);
            g.DrawRectangle(Pens.Gray, key);
            int textHeight = sfkFont.Height * 2;
            if (picture != null)
            {
                int size = System.Math.Min(key.Width - 8, key.Height - textHeight - 8);
                g.DrawImage(picture, key.Left + (key.Width - size) / 2, key.Top + 4, size, size);
            }
            if (caption != null)
            {
                Rectangle text = new Rectangle(key.Left, key.Bottom - textHeight, key.Width, textHeight);
                TextRenderer.DrawText(g, caption, sfkFont, text, status == SoftkeyType.DISABLED ? Color.Gray : Color.White,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }

        Color keyColor()
        {
            switch (status)
            {
                case SoftkeyType.ON: return Color.DarkGreen;
                case SoftkeyType.OFF: return Color.Maroon;
                case SoftkeyType.DISABLED: return Color.FromArgb(48, 48, 48);
                case SoftkeyType.ACTIVE: return Color.Goldenrod;
            }
            switch (theme)
            {
                case InterfaceTheme.Red: return Color.DarkRed;
                case InterfaceTheme.Blue: return Color.MidnightBlue;
                case InterfaceTheme.Green: return Color.DarkOliveGreen;
                default: return Color.DarkOrange;
            }
        }
    }
}
