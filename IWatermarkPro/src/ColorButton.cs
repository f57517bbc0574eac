using System;
using System.Drawing;
using System.Windows.Forms;

namespace IWatermarkPro
{
    /// <summary>
    /// A button showing a colour; a click picks another one and raises Changed.
    /// </summary>
    public class ColorButton : Button
    {
        private Color _color = Color.Black;

        public event EventHandler Changed;

        public Color Color
        {
            get { return _color; }
            set
            {
                _color = value;
                BackColor = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dlg = new ColorDialog { Color = _color, FullOpen = true })
            {
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    Color = dlg.Color;
                }
            }
        }
    }
}
