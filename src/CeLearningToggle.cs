/*
 * Draws an on/off switch as a rounded track with a white round knob and optional state text. Every
 * public setter stores its value and calls Invalidate, so any property change shows on the next
 * paint. OnPaint derives all geometry from the current Width and Height.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// On/off switch drawn as a rounded track with a round knob. A click flips IsOn before the
    /// Click handlers run, so a handler reads the new state.
    /// </summary>
    public class CeLearningToggle : Control
    {
        private bool isOn;
        private Color onColor = Color.FromArgb(94, 148, 255);
        private Color offColor = Color.DarkGray;
        private Color borderColor = Color.LightGray;
        private string onText = "ON";
        private string offText = "OFF";
        private bool textEnabled = true;

        public CeLearningToggle()
        {
            // UserPaint and AllPaintingInWmPaint hand all drawing to OnPaint, and double buffering
            // stops flicker. ResizeRedraw repaints on resize, since every shape scales with the
            // control's size.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public bool IsOn
        {
            get { return isOn; }
            set { isOn = value; Invalidate(); }
        }

        public Color OnColor
        {
            get { return onColor; }
            set { onColor = value; Invalidate(); }
        }

        public Color OffColor
        {
            get { return offColor; }
            set { offColor = value; Invalidate(); }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        public string OnText
        {
            get { return onText; }
            set { onText = value; Invalidate(); }
        }

        public string OffText
        {
            get { return offText; }
            set { offText = value; Invalidate(); }
        }

        public bool TextEnabled
        {
            get { return textEnabled; }
            set { textEnabled = value; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            // Flipping through the property rather than the field also triggers Invalidate, so the
            // new state gets painted.
            IsOn = !IsOn;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Filling with the parent's colour lets the corners outside the rounded track blend
            // with what the control sits on.
            g.Clear(Parent != null ? Parent.BackColor : BackColor);

            // Using one pixel less than the size keeps the border pen's right and bottom edges
            // inside the client area.
            int h = Height - 1;
            int w = Width - 1;
            using (GraphicsPath track = new GraphicsPath())
            {
                // Two half-circle arcs of diameter h, one at the left edge and one at w - h, are
                // joined by CloseFigure into a pill shape.
                track.AddArc(0, 0, h, h, 90, 180);
                track.AddArc(w - h, 0, h, h, 270, 180);
                track.CloseFigure();
                using (SolidBrush b = new SolidBrush(IsOn ? OnColor : OffColor))
                    g.FillPath(b, track);
                using (Pen p = new Pen(BorderColor))
                    g.DrawPath(p, track);
            }

            int knob = h - 4;
            // The knob is inset 2 px. For example, Width 61 and Height 25 give w 60, h 24 and knob
            // 20; on puts x at 38, off puts it at 2.
            int x = IsOn ? w - knob - 2 : 2;
            using (SolidBrush b = new SolidBrush(Color.White))
                g.FillEllipse(b, x, 2, knob, knob);

            if (TextEnabled)
            {
                // The text sits on the side away from the knob. With the size above, on uses x 0
                // to 38 and off uses x 22 to 60.
                Rectangle area = IsOn ? new Rectangle(0, 0, w - knob - 2, h) : new Rectangle(knob + 2, 0, w - knob - 2, h);
                // The em size is a third of the height, and at least 1; h 24 gives 8.
                using (Font f = new Font(Font.FontFamily, Math.Max(1f, h / 3f)))
                    TextRenderer.DrawText(g, IsOn ? OnText : OffText, f, area, ForeColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            }
        }
    }
}
