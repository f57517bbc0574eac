/*
 * Dialog that edits a GraphicsWatermark's background and border. The constructor stores the
 * starting values in the properties. LoadParameterValues then copies them into the colour swatches
 * and spinners. Every later user change copies all the controls back into the properties and,
 * through ApplyToWatermark, onto the watermark, which redraws. The _loading flag stops the load
 * step from echoing back through the change handlers. The caller reads the properties once the
 * dialog closes, and can listen to Refresh to redraw a repeated watermark.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IWatermarkPro.Watermarks;

namespace IWatermarkPro
{
    /// <summary>
    /// Asks the watermark to draw itself again (repeat to cover follows the new look).
    /// </summary>
    public delegate void RefreshWatermark();

    /// <summary>
    /// Background colour, border colour, thickness, corner radius and padding of a graphic
    /// watermark; every change is drawn at once, the editor reads the values when it closes.
    /// </summary>
    public class frmBackgroundAndBorder : Form
    {
        private readonly GraphicsWatermark _watermark;
        private readonly Label labelBackgroundColor = new Label();
        private readonly Label labelBorderColor = new Label();
        private readonly NumericUpDown numericThickness = new NumericUpDown();
        private readonly NumericUpDown numericCornerRadius = new NumericUpDown();
        private readonly NumericUpDown numericPadding = new NumericUpDown();
        /// <summary>
        /// Set while LoadParameterValues writes the controls. Writing NumericUpDown.Value raises
        /// ValueChanged, so without this flag the first write would copy controls that are not
        /// loaded yet back over the properties, for example a corner radius still at its default.
        /// </summary>
        private bool _loading;

        /// <summary>
        /// Hides Form.Refresh, so the Refresh() call in ApplyToWatermark raises this event instead
        /// of repainting the form.
        /// </summary>
        public new event RefreshWatermark Refresh;

        public Color BackgroundColor { get; private set; }
        public Color BorderColor { get; private set; }
        public int BorderThickness { get; private set; }
        public int CornerRadius { get; private set; }
        public int Padd { get; private set; }

        /// <summary>
        /// The swatches and spinners keep their defaults until LoadParameterValues is called.
        /// </summary>
        public frmBackgroundAndBorder(GraphicsWatermark watermark, Color background, Color border, int thickness, int cornerRadius, int padding)
        {
            _watermark = watermark;
            BackgroundColor = background;
            BorderColor = border;
            BorderThickness = thickness;
            CornerRadius = cornerRadius;
            Padd = padding;

            Text = "Background and Border";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new Size(240, 170);
            ShowInTaskbar = false;
            string[] captions = { "Background", "Border", "Thickness", "Corner radius", "Padding" };
            Control[] editors = { labelBackgroundColor, labelBorderColor, numericThickness, numericCornerRadius, numericPadding };
            // Captions and editors are paired by index, and each row sits 30 pixels below the
            // last. Padding is the fifth row (i = 4), so its label is at y 132 and its spinner at
            // y 130.
            for (int i = 0; i < captions.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Location = new Point(10, 12 + i * 30), AutoSize = true });
                editors[i].Location = new Point(120, 10 + i * 30);
                editors[i].Size = new Size(100, 22);
                Controls.Add(editors[i]);
            }
            labelBackgroundColor.BorderStyle = labelBorderColor.BorderStyle = BorderStyle.FixedSingle;
            labelBackgroundColor.Click += labelColor_Click;
            labelBorderColor.Click += labelColor_Click;
            numericThickness.Maximum = 100;
            numericCornerRadius.Maximum = 500;
            numericPadding.Maximum = 500;
            numericThickness.ValueChanged += parameter_Changed;
            numericCornerRadius.ValueChanged += parameter_Changed;
            numericPadding.ValueChanged += parameter_Changed;
        }

        /// <summary>
        /// Puts the values into the controls; with apply the watermark takes them at once.
        /// </summary>
        public void LoadParameterValues(bool apply)
        {
            _loading = true;
            labelBackgroundColor.BackColor = BackgroundColor;
            labelBorderColor.BackColor = BorderColor;
            // Setting Value outside Minimum (0) to Maximum throws, so each value is clamped first.
            // A corner radius of 800 shows as 500 and -3 shows as 0, while the properties keep the
            // numbers they were given.
            numericThickness.Value = Math.Max(0, Math.Min(BorderThickness, (int)numericThickness.Maximum));
            numericCornerRadius.Value = Math.Max(0, Math.Min(CornerRadius, (int)numericCornerRadius.Maximum));
            numericPadding.Value = Math.Max(0, Math.Min(Padd, (int)numericPadding.Maximum));
            _loading = false;
            if (apply)
            {
                ApplyToWatermark();
            }
        }

        private void labelColor_Click(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            using (ColorDialog dlg = new ColorDialog { Color = label.BackColor, FullOpen = true })
            {
                // Cancel leaves both the swatch and the properties unchanged.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    label.BackColor = dlg.Color;
                    // Reads every control into the properties, not just this swatch.
                    parameter_Changed(sender, e);
                }
            }
        }

        private void parameter_Changed(object sender, EventArgs e)
        {
            if (_loading)
            {
                return;
            }
            BackgroundColor = labelBackgroundColor.BackColor;
            BorderColor = labelBorderColor.BackColor;
            BorderThickness = (int)numericThickness.Value;
            CornerRadius = (int)numericCornerRadius.Value;
            Padd = (int)numericPadding.Value;
            ApplyToWatermark();
        }

        private void ApplyToWatermark()
        {
            if (_watermark == null)
            {
                return;
            }
            try
            {
                _watermark.BackGroundColor = BackgroundColor;
                _watermark.BorderColor = BorderColor;
                _watermark.BorderThickness = BorderThickness;
                _watermark.BorderCornerRadius = CornerRadius;
                // The single padding value is used on all four sides.
                _watermark.ImagePadding = new Padding(Padd);
                _watermark.DrawGraphics();
                // Raised only for a watermark that repeats to cover and only when something
                // listens.
                if (_watermark.Repeattocover && Refresh != null)
                {
                    Refresh();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and the new values stay in the properties.
                LogManager.GetInstance().GoLogMessage("Background and border not applied: " + ex.Message, 8);
            }
        }
    }
}
