// Stand-in for the KnobControl library: a dial control with the int Value the program sets.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace KnobControl
{
    public class KnobControl : UserControl
    {
        private int _value;

        public KnobControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            Size = new Size(48, 48);
        }

        /// <summary>Angle of the dial in degrees.</summary>
        public int Value
        {
            get { return _value; }
            set { _value = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int d = Math.Min(Width, Height) - 2;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawEllipse(Pens.Gray, 1, 1, d, d);
            double a = (_value - 90) * Math.PI / 180.0;
            float c = d / 2f + 1;
            e.Graphics.DrawLine(Pens.Black, c, c, c + (float)(Math.Cos(a) * d / 2), c + (float)(Math.Sin(a) * d / 2));
        }
    }
}
