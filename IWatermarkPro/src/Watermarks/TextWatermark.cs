/*
 * Renders a multi-line text watermark into its own bitmap, places that bitmap on a picture, and
 * converts the settings to and from WatermarkItem. WatermarkImage records the picture size and
 * calls DrawText. DrawText picks a font size (points, a percent of the picture's shorter side, or
 * fitted by ScalePercent), measures the text, draws background, border and effect text into a
 * padded box, rotates it and stores it in Image. WatermarkPlacement then places the bitmap or
 * tiles it. ActualFontSize keeps the unscaled base size, because DrawText replaces font with the
 * scaled one on every draw.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace IWatermarkPro.Watermarks
{
    /// <summary>
    /// A plain (multi-line) text watermark: the text in ForeColor on an optional background and
    /// border, with the label effects, shadow, scaling and rotation of the other text views.
    /// </summary>
    public class TextWatermark : Watermark
    {
        /// <summary>
        /// Size of the picture being watermarked; WatermarkImage sets these before DrawText, which
        /// needs them for percent sizes and scale fitting.
        /// </summary>
        public int PictureWidth { get; set; }
        public int PictureHeight { get; set; }
        /// <summary>
        /// Degrees passed to WatermarkPlacement.Rotate; any multiple of 360 skips rotation.
        /// </summary>
        public int RotationAngle { get; set; }
        /// <summary>
        /// Percent of the picture width or height that the text is fitted to when scaleOrientations
        /// asks for scaling; 0 or less turns fitting off.
        /// </summary>
        public int ScalePercent { get; set; }
        public string TextWatermarkText { get; set; }

        /// <summary>
        /// ActualFontSize holds the unscaled size once this is true.
        /// </summary>
        public Boolean ActualFontSizeStored { get; set; }
        /// <summary>
        /// Read as a point size when LocationUnit is Pixel, otherwise as a percent of the picture's
        /// shorter side.
        /// </summary>
        public float ActualFontSize { get; set; }

        /// <summary>
        /// True while the text is drawn in the inverted colour (effects 98 and 99).
        /// </summary>
        public bool ColorInveresed { get; set; }
        public bool LabelEffectChange { get; set; }
        /// <summary>
        /// Space between the border and the text; it is added to the box size on each side.
        /// </summary>
        public Padding ImagePadding { get; set; }
        public WatermarkItem.LocationUnits LocationUnit { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public WatermarkItem.ScaleOrientations scaleOrientations = new WatermarkItem.ScaleOrientations();

        /// <summary>
        /// The padding shown in the editor (the same on all sides).
        /// </summary>
        public int Padd
        {
            // Only Left is read, which stands for all four sides as long as the padding is set
            // through this setter or ToTextWatermark.
            get { return ImagePadding.Left; }
            set { ImagePadding = new Padding(value); }
        }

        /// <summary>
        /// Defaults: centred text, fitting to 25 percent, fully opaque.
        /// </summary>
        public TextWatermark()
            : base()
        {
            TextAlignment = ContentAlignment.MiddleCenter;
            ScalePercent = 25;
            Opacity = 100;
        }

        #region Drawing

        /// <summary>
        /// Rebuilds Image from the current settings. Empty text gives a null Image.
        /// </summary>
        public void DrawText()
        {
            try
            {
                // A missing font also gives a null Image, and WatermarkImage then returns the
                // picture unchanged.
                if (string.IsNullOrEmpty(TextWatermarkText) || font == null)
                {
                    this.Image = null;
                    return;
                }

                // The base size is captured only once; without this flag every later call would
                // scale the already scaled font again.
                if (!ActualFontSizeStored)
                {
                    ActualFontSize = font.Size;
                    ActualFontSizeStored = true;
                }

                // CRLF is first collapsed to LF so that the second replace cannot turn an existing
                // "\r\n" into "\r\r\n".
                string text = TextWatermarkText.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                StringFormat format = new StringFormat();
                // Only the horizontal part of TextAlignment matters: top, middle and bottom
                // variants of a column give the same StringAlignment.
                switch (TextAlignment)
                {
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.BottomLeft:
                        format.Alignment = StringAlignment.Near;
                        break;
                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomRight:
                        format.Alignment = StringAlignment.Far;
                        break;
                    default:
                        format.Alignment = StringAlignment.Center;
                        break;
                }

                float fontsize;
                // Example: percent unit, ActualFontSize 5, picture 800x600 gives 5 / 100 x 600 =
                // 30.
                if (LocationUnit.Equals(WatermarkItem.LocationUnits.Pixel))
                    fontsize = ActualFontSize;
                else
                    fontsize = (ActualFontSize / 100f) * Math.Min(PictureWidth, PictureHeight);

                using (Bitmap measureBitmap = new Bitmap(1, 1))
                using (Graphics measure = Graphics.FromImage(measureBitmap))
                {
                    // Fitting overrides the size above. Example: Horizontal, the text measures 200
                    // px wide at base size 20, the picture is 1000 wide and ScalePercent is 25, so
                    // factor = 5 and fontsize = 20 x 5 x 0.25 = 25, giving text about 250 px wide.
                    if (scaleOrientations != WatermarkItem.ScaleOrientations.None && ScalePercent > 0)
                    {
                        // The text measured at its base size is fitted to ScalePercent of the
                        // picture width (Horizontal) or height (Vertical).
                        SizeF baseSize = measure.MeasureString(text, new Font(font.FontFamily, ActualFontSize, font.Style), int.MaxValue, format);
                        float factor = scaleOrientations == WatermarkItem.ScaleOrientations.Horizontal
                            ? PictureWidth / baseSize.Width
                            : PictureHeight / baseSize.Height;
                        fontsize = ActualFontSize * factor * ScalePercent / 100f;
                    }
                    // A zero picture size or a zero measured extent leaves a size of 0, NaN or
                    // infinity; the base size, or 1 if the base is not positive, is used instead.
                    if (fontsize <= 0 || float.IsNaN(fontsize) || float.IsInfinity(fontsize))
                        fontsize = ActualFontSize > 0 ? ActualFontSize : 1;
                    // The shared font now holds the scaled size, while ActualFontSize keeps the
                    // base that ToWatermarkItem saves.
                    this.font = new Font(font.FontFamily, fontsize, font.Style);

                    // An int.MaxValue layout width stops wrapping, so lines break only at the
                    // explicit newlines.
                    SizeF textSize = measure.MeasureString(text, font, int.MaxValue, format);
                    int textWidth = Math.Max(1, (int)Math.Ceiling(textSize.Width));
                    int textHeight = Math.Max(1, (int)Math.Ceiling(textSize.Height));
                    // Example: text 100x30, padding 5 on every side and border 2 gives a box of
                    // 100 + 10 + 4 = 114 by 30 + 10 + 4 = 44.
                    int boxWidth = textWidth + ImagePadding.Left + ImagePadding.Right + BorderThickness * 2;
                    int boxHeight = textHeight + ImagePadding.Top + ImagePadding.Bottom + BorderThickness * 2;

                    Bitmap bmp = new Bitmap(boxWidth, boxHeight);
                    using (Graphics graphics = Graphics.FromImage(bmp))
                    {
                        graphics.InterpolationMode = InterpolationMode.High;
                        graphics.SmoothingMode = SmoothingMode.HighQuality;
                        graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                        graphics.CompositingQuality = CompositingQuality.HighQuality;

                        // Corner radius 0 draws square corners; the opacity delegate lets the
                        // helper use this watermark's own opacity rule.
                        WatermarkPlacement.DrawBackgroundAndBorder(graphics, new Rectangle(0, 0, boxWidth, boxHeight),
                            BackGroundColor, BackgroundOpacity, BorderColor, BorderThickness, 0, ApplyOpacity);

                        // The text rectangle starts inside the padding and border and has the
                        // measured text size.
                        RectangleF textRect = new RectangleF(ImagePadding.Left + BorderThickness, ImagePadding.Top + BorderThickness, textWidth, textHeight);
                        DrawTextWithEffect(graphics, text, textRect, format);
                    }

                    Image drawn = bmp;
                    // Rotate returns a new, larger bitmap, so the unrotated one is disposed here;
                    // at 0 or 360 degrees bmp itself is kept.
                    if (RotationAngle % 360 != 0)
                    {
                        drawn = WatermarkPlacement.Rotate(bmp, RotationAngle);
                        bmp.Dispose();
                    }
                    this.Image = drawn;
                    // Size follows the rotated bounding box, not the text box.
                    this.Size = drawn.Size;
                }
            }
            catch (Exception ex)
            {
                // On failure Image and Size keep their previous values.
                LogManager.GetInstance().GoLogMessage("Error while drawing TextWatermark. Error detail is:\n\t" + ex.Message, 9);
            }
        }

        /// <summary>
        /// Applies LabelEffect (the codes of the editor's effect list) and draws the text.
        /// </summary>
        private void DrawTextWithEffect(Graphics graphics, string text, RectangleF textRect, StringFormat format)
        {
            Color textcolor = ForeColor;
            // Cleared on every draw so that it shows only whether the current effect inverts the
            // colour.
            ColorInveresed = false;
            // These cases write the shadow settings of the watermark itself, so they stay after
            // the effect changes and are saved by ToWatermarkItem. Example: Opacity 70 gives
            // radius 3. Effect 8 keeps the current radius and colour.
            switch (LabelEffect)
            {
                case 98:
                case 99:
                    // Each channel is mirrored against Rgbmax; alpha is full here and opacity is
                    // applied later.
                    textcolor = Color.FromArgb(WaterMarkConstants.Rgbmax - ForeColor.R,
                        WaterMarkConstants.Rgbmax - ForeColor.G,
                        WaterMarkConstants.Rgbmax - ForeColor.B);
                    // 98 then draws the inverted colour as an outline and 99 as filled text.
                    ColorInveresed = true;
                    break;
                case 6:
                case 9:
                    DropShadowEnable = true;
                    DropShadow = 7;
                    DropShadowRadius = (100 - Opacity) / 10;
                    DropShadowDirection = 315;
                    break;
                case 7:
                    DropShadowEnable = true;
                    DropShadow = 7;
                    DropShadowRadius = (100 - Opacity) / 10;
                    DropShadowDirection = 45;
                    DropShadowColor = Color.Black;
                    break;
                case 3:
                    DropShadowEnable = true;
                    DropShadow = 7;
                    DropShadowRadius = (100 - Opacity) / 10;
                    DropShadowDirection = 45;
                    DropShadowColor = Color.White;
                    break;
                case 8:
                    DropShadowEnable = true;
                    DropShadow = 7;
                    DropShadowDirection = 330;
                    break;
            }

            // The shadow is drawn first so that the text covers it.
            if (DropShadowEnable)
            {
                PointF shift = GetShadowShift();
                RectangleF shadowRect = new RectangleF(textRect.X + shift.X, textRect.Y + shift.Y, textRect.Width, textRect.Height);
                // Shadow opacity is 100 minus ten per radius step, clamped to 0..100. Example:
                // radius 3 gives 70 percent; radius 10 or more makes it invisible.
                using (Brush shadowBrush = new SolidBrush(ApplyOpacity(DropShadowColor, Math.Max(0, Math.Min(100, 100 - DropShadowRadius * 10)))))
                {
                    graphics.DrawString(text, font, shadowBrush, shadowRect, format);
                }
            }

            Color drawColor = ApplyOpacity(textcolor, Opacity);
            // Effects 4, 98 and 10, or the Outline flag, draw only the outline; every other case
            // fills the text.
            if (LabelEffect == 4 || LabelEffect == 98 || LabelEffect == 10 || Outline)
            {
                // Outline only: the glyph outlines, em size converted from points to pixels.
                using (GraphicsPath gp = new GraphicsPath())
                using (Pen pen = new Pen(drawColor, Math.Max(1, font.Size / 20f)))
                {
                    // Example: at 96 dpi a 24-point font gives a 32-pixel em size, the size
                    // DrawString uses for filled text.
                    gp.AddString(text, font.FontFamily, (int)font.Style, graphics.DpiY * font.Size / 72, textRect, format);
                    graphics.DrawPath(pen, gp);
                }
            }
            else
            {
                using (Brush brush = new SolidBrush(drawColor))
                {
                    graphics.DrawString(text, font, brush, textRect, format);
                }
            }
        }

        /// <summary>
        /// Shadow offset for DropShadowDirection (degrees, 0 = right, counter-clockwise) and
        /// DropShadow (distance).
        /// </summary>
        private PointF GetShadowShift()
        {
            // Example: DropShadow 7 gives 7 / 3 + 1 ≈ 3.33 px; 0 or less falls back to 2 px.
            float distance = DropShadow > 0 ? DropShadow / 3f + 1 : 2;
            double radians = DropShadowDirection * Math.PI / 180.0;
            // Y is negated because screen Y grows downward. Example: 315 degrees with distance
            // 3.33 gives about (2.36, 2.36), down and to the right; 45 degrees gives up and to the
            // right.
            return new PointF((float)(Math.Cos(radians) * distance), (float)(-Math.Sin(radians) * distance));
        }

        /// <summary>
        /// Draws the text onto sourceimage itself at its place (or tiled) and returns it.
        /// </summary>
        public Image WatermarkImage(Image sourceimage)
        {
            // DrawText needs these for percent font sizes and fitting, so they must be set before
            // it runs.
            this.PictureWidth = sourceimage.Width;
            this.PictureHeight = sourceimage.Height;
            DrawText();
            if (this.Image == null)
                return sourceimage;

            // SetWatermarkLocation is consulted only when both offsets are zero.
            if (OffsetX == 0 && OffsetY == 0)
                SetWatermarkLocation();

            // With the Pixel unit the offsets are pixels; otherwise they are a percent of the
            // picture width and height.
            this.AbsoluteLocationOnImage = WatermarkPlacement.GetAbsoluteLocation(LocationOnImage, PictureWidth, PictureHeight,
                this.Image.Width, this.Image.Height, OffsetX, OffsetY, LocationUnit.Equals(WatermarkItem.LocationUnits.Pixel));
            this.Location = AbsoluteLocationOnImage;
            // When repeat to cover is on, the location is ignored and the picture is tiled from
            // its top-left corner.
            return WatermarkPlacement.DrawOnto(sourceimage, this.Image, AbsoluteLocationOnImage, Repeattocover, RepeattoCoverGap);
        }

        #endregion

        #region Conversion

        /// <summary>
        /// To convert to WatermarkItem object
        /// </summary>
        public WatermarkItem ToWatermarkItem()
        {
            WatermarkItem item = new WatermarkItem();
            item.Type = this._labelWatermarkType;
            item.Name = this.WatermarkName ?? this.Name;
            item.Text = TextWatermarkText;
            item.BackgroundColor = BackGroundColor;
            // The background opacity travels in the colour's alpha: 50 percent gives 255 x 50 /
            // 100 = 127. A transparent background or opacity 0 is stored as is.
            if (BackGroundColor != Color.Transparent && BackgroundOpacity != 0)
            {
                item.BackgroundColor = Color.FromArgb((255 * BackgroundOpacity) / 100, BackGroundColor);
            }
            item.Rotation = RotationAngle;
            item.DropAmount = DropAmount;
            item.Outline = Outline;
            item.OffsetX = OffsetX;
            item.OffsetY = OffsetY;
            item.LocationUnit = LocationUnit;
            if (font != null)
            {
                item.FontName = font.Name;
                item.fontStyle = font.Style;
                // The base size is saved, not the scaled font size, so a reload scales from the
                // same base.
                item.FontSize = ActualFontSizeStored ? ActualFontSize : font.Size;
            }
            item.ShadowColor = DropShadowColor;
            item.ShadowAngle = DropShadowDirection;
            item.ShadowBlur = DropShadowRadius;
            // Enabled shadows store an offset of at least 1, because ToTextWatermark turns the
            // shadow on only when the offset is above 0.
            item.ShadowOffset = DropShadowEnable ? Math.Max(1, DropShadow) : 0;
            item.DropshadowTextOnOff = DropShadowEnable;
            // Border and tile gap are stored times ten; ToTextWatermark divides by ten with
            // integer division, so 25 would come back as 2.
            item.BorderThickness = BorderThickness * 10;
            item.BorderColor = BorderColor;
            item.location = LocationOnImage;
            item.Opacity = Opacity;
            item.Effect = LabelEffect;
            item.TextColor = ForeColor;
            item.RepeatToCoverImage = Repeattocover;
            item.RepeatToCoverGap = RepeattoCoverGap * 10;
            // Only MiddleLeft (0) and MiddleRight (2) keep their code; every other alignment is
            // stored as 1 and reloads as MiddleCenter.
            item.TextAlignment = TextAlignment == ContentAlignment.MiddleLeft ? 0 : (TextAlignment == ContentAlignment.MiddleRight ? 2 : 1);
            // Only the left padding is stored; ToTextWatermark applies it to all four sides.
            item.TextboxPadding = ImagePadding.Left;
            item.ScaleOrientation = scaleOrientations;
            item.ScalePercent = ScalePercent;
            return item;
        }

        /// <summary>
        /// To convert a watermarkitem to Text Watermark
        /// </summary>
        public void ToTextWatermark(WatermarkItem watermarkitem)
        {
            _labelWatermarkType = watermarkitem.Type;
            WatermarkName = watermarkitem.Name;
            Name = watermarkitem.Name ?? string.Empty;
            TextWatermarkText = watermarkitem.Text;
            BackGroundColor = watermarkitem.BackgroundColor;
            // The alpha becomes a percent with integer division: 127 gives 12700 / 255 = 49.
            BackgroundOpacity = watermarkitem.BackgroundColor.A;
            if (BackgroundOpacity != 0)
            {
                BackgroundOpacity = (100 * BackgroundOpacity) / 255;
            }
            RotationAngle = watermarkitem.Rotation;
            DropAmount = watermarkitem.DropAmount;
            Outline = watermarkitem.Outline;
            LocationOnImage = watermarkitem.location;
            // A missing font name falls back to the generic sans serif family, and a size of 0 or
            // less falls back to 24.
            font = new Font(string.IsNullOrEmpty(watermarkitem.FontName) ? FontFamily.GenericSansSerif.Name : watermarkitem.FontName,
                watermarkitem.FontSize > 0 ? watermarkitem.FontSize : 24f, watermarkitem.fontStyle);
            // The loaded size is taken as the base so that DrawText does not capture it again.
            ActualFontSize = font.Size;
            ActualFontSizeStored = true;
            OffsetX = watermarkitem.OffsetX;
            OffsetY = watermarkitem.OffsetY;
            DropShadowColor = watermarkitem.ShadowColor;
            DropShadowDirection = watermarkitem.ShadowAngle;
            DropShadowRadius = watermarkitem.ShadowBlur;
            DropShadow = watermarkitem.ShadowOffset;
            // The shadow is on exactly when the stored offset is positive.
            DropShadowEnable = DropShadow > 0;
            BorderThickness = watermarkitem.BorderThickness / 10;
            BorderColor = watermarkitem.BorderColor;
            Opacity = watermarkitem.Opacity;
            LabelEffect = watermarkitem.Effect;
            TextColor = watermarkitem.TextColor;
            // Drawing reads ForeColor; TextColor gets the same value.
            ForeColor = watermarkitem.TextColor;
            Repeattocover = watermarkitem.RepeatToCoverImage;
            RepeattoCoverGap = watermarkitem.RepeatToCoverGap / 10;
            switch ((int)watermarkitem.TextAlignment)
            {
                case 0:
                    TextAlignment = ContentAlignment.MiddleLeft;
                    break;
                case 2:
                    TextAlignment = ContentAlignment.MiddleRight;
                    break;
                default:
                    TextAlignment = ContentAlignment.MiddleCenter;
                    break;
            }
            // The single stored padding value is applied equally to all four sides.
            ImagePadding = new Padding((int)watermarkitem.TextboxPadding);
            scaleOrientations = watermarkitem.ScaleOrientation;
            ScalePercent = watermarkitem.ScalePercent;
            LocationUnit = watermarkitem.LocationUnit;
        }

        #endregion
    }
}
