// Stand-in for the third-party Owf.Controls library (not served by any registry): plain controls with
// only the members the program uses beyond their Windows Forms base classes.
using System.Drawing;
using System.Windows.Forms;

namespace Owf.Controls
{
    /// <summary>A panel with a header strip that shows HeaderText.</summary>
    public class OutlookPanelEx : Panel
    {
        private string headerText = string.Empty;

        public OutlookPanelEx()
        {
            Padding = new Padding(0, 22, 0, 0);
            BorderStyle = BorderStyle.FixedSingle;
        }

        public string HeaderText
        {
            get { return headerText; }
            set { headerText = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, Width, 21);
            TextRenderer.DrawText(e.Graphics, headerText, new Font(Font, FontStyle.Bold), new Point(4, 4), SystemColors.ActiveCaptionText);
        }
    }

    /// <summary>A titled box.</summary>
    public class OutlookGroupBox : GroupBox
    {
    }

    /// <summary>Draws DigitText as large digits.</summary>
    public class DigitalDisplayControl : Control
    {
        private string digitText = string.Empty;

        public DigitalDisplayControl()
        {
            BackColor = Color.Black;
            ForeColor = Color.LimeGreen;
            DoubleBuffered = true;
        }

        public string DigitText
        {
            get { return digitText; }
            set { digitText = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font font = new Font(FontFamily.GenericMonospace, Height * 0.5f, FontStyle.Bold, GraphicsUnit.Pixel))
                TextRenderer.DrawText(e.Graphics, digitText, font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
