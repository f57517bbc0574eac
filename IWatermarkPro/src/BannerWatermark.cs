/*
 * Renders a text banner as a separate bitmap and stamps it onto a photo. WatermarkImage is the
 * entry point: it records the photo's size in PictureWidth and PictureHeight, calls DrawBanner to
 * size the strip from the measured text height plus padding and paint it, then works out the
 * strip's pixel position from LocationOnImage and the offsets and draws it onto the photo in
 * place. DrawTextonBanner paints background and text, choosing colour, shadow, outline or
 * tiled-image fill from LabelEffect, and calls ShowDropShadow for the shadow copies.
 * ToWatermarkItem and ToBannerTextWatermark copy the settings to and from a WatermarkItem,
 * rescaling opacity, border thickness and alignment between the two forms.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace IWatermarkPro
{
    /// <summary>
    /// Font, colours, opacity, shadow, effect and location state come from Watermark; Width, Height
    /// and Image hold the strip produced by the last DrawBanner.
    /// </summary>
    public class BannerWatermark : Watermark
    {
        /// <summary>
        /// Null or empty text makes DrawBanner set Image to null, and WatermarkImage then returns
        /// the photo untouched.
        /// </summary>
        public string BannerWatermarkText { get; set; }
        /// <summary>
        /// Set by WatermarkImage from the photo before each draw. A horizontal strip takes this as
        /// its own width, and percentage font sizes scale by the smaller of the two photo sides.
        /// </summary>
        public int PictureWidth { get; set; }
        /// <summary>
        /// A vertical strip takes the photo's height as its own height.
        /// </summary>
        public int PictureHeight { get; set; }
        /// <summary>
        /// True lays the strip across the full photo width with unrotated text; false makes a
        /// full-height strip whose text is rotated by 90 or 270 degrees.
        /// </summary>
        public bool HorizontalAligned { get; set; }
        /// <summary>
        /// In Pixel units each side adds pixels to the strip; in other units each side is a
        /// percentage of the measured text height. Only Left is kept by ToWatermarkItem, and
        /// loading sets all four sides to it.
        /// </summary>
        public Padding ImagePadding { get; set; }
        /// <summary>
        /// Only MiddleLeft, MiddleCenter and MiddleRight position the text; any other value leaves
        /// the anchor at (0, 0) with the StringFormat's default alignment.
        /// </summary>
        public ContentAlignment TextAlignment;
        /// <summary>
        /// Read only for vertical strips: true rotates the text by 270 degrees, false by 90.
        /// </summary>
        public bool TextInvert { get; set; }
        /// <summary>
        /// With Percentage units this is the font size as a percentage of the photo's shorter side;
        /// in other units DrawBanner keeps font.Size and this value is only stored.
        /// </summary>
        public float ActualFontSize { get; set; }
        /// <summary>
        /// Any unit other than Pixel makes padding a percentage; only Percentage rescales the font.
        /// </summary>
        public WatermarkItem.LocationUnits LocationUnit { get; set; }
        /// <summary>
        /// Draws the text twice in DropShadowColor at two points shifted from TextPosition
        /// according to DropShadowDirection; the caller draws the real text afterwards, on top.
        /// Shadow opacity is 100 - DropShadowRadius * 10, so radius 3 gives 70. Screen Y grows
        /// downward, so a negative Y shift moves a copy up.
        /// </summary>
        private void ShowDropShadow(string Text, Point TextPosition, Graphics graphics, StringFormat drawFormat)
        {
            Point drawPoint = new Point(TextPosition.X, TextPosition.Y);
            Point drawPointMinus = new Point(TextPosition.X, TextPosition.Y);
            int dropDirection = DropShadowDirection;
            // A direction not listed below leaves both points on TextPosition, so both copies lie
            // exactly under the text.
            switch (dropDirection) {
                // Adds copies one pixel up and down here, and the two draws after the switch go
                // one pixel right and left, giving four copies around the text.
                case 0:
                    drawPoint.X = drawPoint.X + 1;
                    drawPointMinus.X = drawPointMinus.X - 1;

                    Point drawPointTop = new Point(TextPosition.X, TextPosition.Y);
                    Point drawPointDown = new Point(TextPosition.X, TextPosition.Y);
                    drawPointTop.Y = drawPointTop.Y - 1;
                    drawPointDown.Y = drawPointDown.Y + 1;

                    graphics.DrawString(Text, font, new SolidBrush(ApplyOpacity(DropShadowColor, 100 - (DropShadowRadius * 10))), drawPointTop, drawFormat);
                    graphics.DrawString(Text, font, new SolidBrush(ApplyOpacity(DropShadowColor, 100 - (DropShadowRadius * 10))), drawPointDown, drawFormat);
                    break;
                // Copies one and two pixels up and to the right.
                case 45:
                    drawPoint.X = drawPoint.X + 1;
                    drawPoint.Y = drawPoint.Y - 1;

                    drawPointMinus.X = drawPointMinus.X + 2;
                    drawPointMinus.Y = drawPointMinus.Y - 2;

                    break;
                // Copies one and two pixels up and to the left.
                case 135:
                    drawPoint.X = drawPoint.X - 1;
                    drawPoint.Y = drawPoint.Y - 1;

                    drawPointMinus.X = drawPointMinus.X - 2;
                    drawPointMinus.Y = drawPointMinus.Y - 2;

                    break;
                // Copies one and two pixels down and to the left.
                case 225:
                    drawPoint.X = drawPoint.X - 1;
                    drawPoint.Y = drawPoint.Y + 1;

                    drawPointMinus.X = drawPointMinus.X - 2;
                    drawPointMinus.Y = drawPointMinus.Y + 2;

                    break;
                // Both points move one pixel down, so the same copy is drawn twice at one spot and
                // its translucency stacks.
                case 315:
                    drawPoint.X = drawPoint.X + 0;
                    drawPoint.Y = drawPoint.Y + 1;

                    drawPointMinus.X = drawPointMinus.X + 0;
                    drawPointMinus.Y = drawPointMinus.Y + 1;
                    break;
                // Both points move one right and three down, so as with 315 the two copies
                // coincide.
                case 330:
                    drawPoint.X = drawPoint.X + 1;
                    drawPoint.Y = drawPoint.Y + 3;

                    drawPointMinus.X = drawPointMinus.X + 1;
                    drawPointMinus.Y = drawPointMinus.Y + 3;
                    break;
                default:
                    break;
            }
            graphics.DrawString(Text, font, new SolidBrush(ApplyOpacity(DropShadowColor, 100 - (DropShadowRadius * 10))), drawPoint, drawFormat);
            graphics.DrawString(Text, font, new SolidBrush(ApplyOpacity(DropShadowColor, 100 - (DropShadowRadius * 10))), drawPointMinus, drawFormat);
        }
        /// <summary>
        /// Paints the strip background and then the text onto a graphics sized Width by Height by
        /// DrawBanner; textheight is the measured line height used to centre the line across the
        /// strip. Several effects overwrite the shared DropShadow settings here; those values stay
        /// set after the draw and are what ToWatermarkItem saves.
        /// </summary>
        private void DrawTextonBanner(System.Drawing.Graphics graphics, string text, int textheight) {
            Color BackColor = ApplyOpacity(BackGroundColor, BackgroundOpacity);
            // A pen Height pixels wide stroked along the strip's own rectangle: its top and bottom
            // edges together cover the whole strip with the background colour.
            Pen backgroundPen = new Pen(System.Drawing.Color.FromArgb(BackColor.A, BackColor.R, BackColor.G, BackColor.B), this.Height);
            graphics.DrawRectangle(backgroundPen, new Rectangle(0, 0, this.Width, this.Height));

            Color txtColor = TextColor;
            // Effects 98 and 99 draw in the inverse of TextColor, Rgbmax minus each channel.
            // Effects 3, 6, 7, 8, 9 and 10 turn the shadow on with offset 7 and a radius taken
            // from Opacity: Opacity 75 gives radius (100 - 75) / 10 = 2, hence a shadow opacity of
            // 80. Only 3 and 7 also set the shadow colour.
            switch (LabelEffect) {
                case 98:
                    txtColor = Color.FromArgb((WaterMarkConstants.Rgbmax - TextColor.R), (WaterMarkConstants.Rgbmax - TextColor.G), (WaterMarkConstants.Rgbmax - TextColor.B));
                    break;
                case 6:
                    DropShadowEnable = true;
                    DropShadow = 7;
                    DropShadowRadius = ((100 - Opacity) / 10);
                    DropShadowDirection = 315;//bottom   
                    break;
                case 7:
                    DropShadowEnable = true;
                    DropShadow = 7;
                    DropShadowRadius = ((100 - Opacity) / 10);
                    DropShadowDirection = 45;//right
                    DropShadowColor = Color.Black;
                    break;
                case 3:
                    DropShadowEnable = true;
                    DropShadow = 7;
                    DropShadowRadius = ((100 - Opacity) / 10);
                    DropShadowDirection = 45; //right
                    DropShadowColor = Color.White;
                    break;
                case 8:
                    DropShadowEnable = true;
                    DropShadow = 7;
                    DropShadowRadius = ((100 - Opacity) / 10);
                    DropShadowDirection = 330;  //right bottom
                    break;
                case 9:
                    DropShadowEnable = true;
                    DropShadow = 7;
                    DropShadowRadius = ((100 - Opacity) / 10);
                    DropShadowDirection = 315; //bottom
                    break;
                case 10:
                    DropShadowEnable = true;
                    DropShadow = 7;
                    DropShadowRadius = ((100 - Opacity) / 10);
                    DropShadowDirection = 330;  //right bottom
                    break;
                case 99:
                    txtColor = Color.FromArgb((WaterMarkConstants.Rgbmax - TextColor.R), (WaterMarkConstants.Rgbmax - TextColor.G), (WaterMarkConstants.Rgbmax - TextColor.B));
                    break;
                default:

                    break;
            }
            // The anchor of the text: for a horizontal strip the draw point, for a vertical one
            // the point the axes are moved to before rotation.
            int x = 0;
            int y = 0;
            SizeF txtSize = graphics.MeasureString(text, font);

            StringFormat format = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);

            // Horizontal: left anchors at x = 0, centre at the strip's middle, right at
            // PictureWidth, which equals Width for a horizontal strip; y centres the line, e.g.
            // Height 60 and textheight 40 give y = 10. Vertical: x centres the rotated line across
            // the strip, y is 0, the middle or PictureHeight, and the StringFormat alignment
            // decides which side of the anchor the text runs.
            switch (TextAlignment) {
                case ContentAlignment.MiddleLeft:
                    if (HorizontalAligned) {
                        y = this.Height / 2 - textheight / 2;
                        x = 0;
                    } else {
                        y = 0;
                        x = this.Width / 2 - (textheight / 2);
                    }
                    format.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleCenter:
                    if (HorizontalAligned) {
                        x = this.Width / 2;
                        y = this.Height / 2 - (textheight / 2);
                    } else {
                        x = this.Width / 2 - (textheight / 2);
                        y = this.Height / 2;
                    }
                    format.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleRight:
                    if (HorizontalAligned) {
                        x = PictureWidth;
                        y = this.Height / 2 - textheight / 2;
                    } else {
                        x = this.Width / 2 - (textheight / 2);
                        y = PictureHeight;
                    }
                    format.Alignment = StringAlignment.Far;
                    break;
            }
            if (HorizontalAligned) {
                // Effects 4 and 98 draw only the glyph outlines and return, so no shadow or fill
                // follows. The em size turns points into pixels: 12 pt at 96 dpi is 96 * 12 / 72 =
                // 16 px. The path always uses the regular style, whatever font.Style holds.
                if (LabelEffect == 4 || LabelEffect == 98) {
                    System.Drawing.Drawing2D.GraphicsPath path = new GraphicsPath();
                    path.AddString(text, font.FontFamily, (int)FontStyle.Regular, graphics.DpiY * font.Size / 72, new Point(x, y), format);
                    graphics.DrawPath(new Pen(ApplyOpacity(txtColor, Opacity)), path);
                    return;
                } else if (LabelEffect == 1 || LabelEffect == 99) {
                    // Effect 1 shadows only when DropShadowEnable is set; effect 99 draws no
                    // shadow.
                    if (LabelEffect == 1 && DropShadowEnable) {
                        ShowDropShadow(text, new Point(x, y), graphics, format);
                    }
                } else if (LabelEffect == 6 || LabelEffect == 7 || LabelEffect == 3 || LabelEffect == 8 || LabelEffect == 9 || LabelEffect == 10) {
                    // Effects whose shadow the switch above set up draw it, before the text, so
                    // the text lies on top.
                    ShowDropShadow(text, new Point(x, y), graphics, format);
                }
                // Effects 8 and 10 fill the text with the shared globalDefines.imageBrush, tiled
                // at a fixed scale; its wrap mode and transform are overwritten for any later user
                // of that brush.
                if (LabelEffect == 8 || LabelEffect == 10) {
                    globalDefines.imageBrush.WrapMode = WrapMode.Tile;
                    globalDefines.imageBrush.Transform = new Matrix(0.140625f * 1, 0, 0, 0.1875f * 1, 0, 0);
                    graphics.DrawString(text, font, globalDefines.imageBrush, x, y, format);
                } else {
                    // Other effects fill with the chosen or inverted colour at Opacity.
                    graphics.DrawString(text, font, new SolidBrush(ApplyOpacity(txtColor, Opacity)), x, y, format);
                }
            } else {
                // Vertical strips move and rotate the coordinate system, so the outline, shadow
                // and text below are all drawn at (0, 0) in the rotated axes.
                if (TextInvert) //down Invert
                {
                    switch (TextAlignment) {
                        case ContentAlignment.MiddleLeft:
                            // After a 270-degree rotation text runs upward from the origin, so a
                            // left-aligned origin is first moved down by the text's width.
                            graphics.TranslateTransform(x, y + graphics.MeasureString(text, font).Width);
                            break;
                        case ContentAlignment.MiddleCenter:
                            graphics.TranslateTransform(x, y);
                            break;
                        case ContentAlignment.MiddleRight:
                            // Right-aligned text ends at the origin and, after rotation, extends
                            // downward from it, so the origin is moved up by the text's width.
                            graphics.TranslateTransform(x, y - graphics.MeasureString(text, font).Width);
                            break;
                        default:
                            break;
                    }
                    graphics.RotateTransform(270);
                } else //up normal
                  {
                    // A 90-degree rotation makes text run downward with the glyph bodies lying
                    // toward negative x, so the origin is moved right by one line height to keep
                    // them inside the strip.
                    graphics.TranslateTransform(x + graphics.MeasureString(text, font).Height, y);
                    graphics.RotateTransform(90);
                }
                if (LabelEffect == 4 || LabelEffect == 98) {
                    System.Drawing.Drawing2D.GraphicsPath path = new GraphicsPath();
                    path.AddString(text, font.FontFamily, (int)FontStyle.Regular, graphics.DpiY * font.Size / 72, new Point(0, 0), format);
                    graphics.DrawPath(new Pen(ApplyOpacity(txtColor, Opacity)), path);
                    return;
                } else if (LabelEffect == 1 || LabelEffect == 99) {
                    if (LabelEffect == 1 && DropShadowEnable) {
                        ShowDropShadow(text, new Point(0, 0), graphics, format);
                    }
                } else if (LabelEffect == 6 || LabelEffect == 7 || LabelEffect == 3 || LabelEffect == 8 || LabelEffect == 9 || LabelEffect == 10) {
                    ShowDropShadow(text, new Point(0, 0), graphics, format);
                }
                if (LabelEffect == 8 || LabelEffect == 10) {
                    globalDefines.imageBrush.WrapMode = WrapMode.Tile;
                    globalDefines.imageBrush.Transform = new Matrix(0.140625f * 1, 0, 0, 0.1875f * 1, 0, 0);
                    graphics.DrawString(text, font, globalDefines.imageBrush, 0, -0, format);
                } else {
                    graphics.DrawString(text, font, new SolidBrush(ApplyOpacity(txtColor, Opacity)), 0, -0, format);
                }
                // Returns the graphics to page coordinates; the outline branch returns before
                // reaching this.
                graphics.ResetTransform();
            }
        }
        /// <summary>
        /// Builds Image from the current text and settings: picks the font size, measures the text
        /// on a throwaway 1 x 1 bitmap, sizes the strip and paints it. PictureWidth and
        /// PictureHeight must be set first, as WatermarkImage does. On any exception a message box
        /// shows the error and Image keeps its earlier value.
        /// </summary>
        public void DrawBanner() {
            try {
                if (String.IsNullOrEmpty(BannerWatermarkText)) {
                    Image = null;
                    return;
                }
                if (LocationUnit.Equals(WatermarkItem.LocationUnits.Percentage)) {
                    // For example, ActualFontSize 5 on a 2000 x 1000 photo gives 5 / 100 * 1000 =
                    // 50 pt.
                    font = new Font(font.FontFamily, ActualFontSize / 100f * Math.Min(PictureWidth, PictureHeight), font.Style);
                } else {
                    font = new Font(font.FontFamily, font.Size, font.Style);
                }
                Graphics g = Graphics.FromImage(new Bitmap(1, 1));
                // The measured line height, truncated to int, is the strip's thickness before
                // padding.
                int g_TextHeight = (int)g.MeasureString(BannerWatermarkText, font).Height;
                // A horizontal strip spans the photo's width and padding adds to its height.
                // Percentage padding is a share of the text height: 40 px text with Top 10 and
                // Bottom 5 gives 40 + 4 + 2 = 46 px.
                if (HorizontalAligned) {
                    this.Width = PictureWidth;
                    this.Height = g_TextHeight;
                    if (LocationUnit.Equals(WatermarkItem.LocationUnits.Pixel)) {
                        this.Height += (ImagePadding.Top + ImagePadding.Bottom);
                    } else {
                        int g_PaddingTop = (this.Height * ImagePadding.Top) / 100;
                        int g_PaddingBottom = (this.Height * ImagePadding.Bottom) / 100;
                        this.Height = this.Height + g_PaddingTop + g_PaddingBottom;
                    }

                } else {
                    // A vertical strip spans the photo's height and is as wide as the line height
                    // plus left and right padding.
                    this.Width = g_TextHeight;
                    this.Height = PictureHeight;
                    if (LocationUnit.Equals(WatermarkItem.LocationUnits.Pixel)) {
                        this.Width += (ImagePadding.Left + ImagePadding.Right);
                    } else {
                        int g_PaddingLeft = (this.Width * ImagePadding.Left) / 100;
                        int g_PaddingRight = (this.Width * ImagePadding.Right) / 100;
                        this.Width = this.Width + g_PaddingLeft + g_PaddingRight;
                    }
                }
                g.Dispose();
                // A zero width or height makes the Bitmap constructor throw, which ends in the
                // catch below.
                Bitmap bmp = new Bitmap(this.Width, this.Height);
                Graphics graphics = System.Drawing.Graphics.FromImage(bmp);
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                DrawTextonBanner(graphics, BannerWatermarkText, g_TextHeight);
                graphics.Dispose();

                // WatermarkImage reads this bitmap together with Width and Height.
                Image = bmp;
            } catch (Exception ex) {
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ExceptionOccured", System.Threading.Thread.CurrentThread.CurrentCulture) + ex.Message);
            }
        }
        /// <summary>
        /// Copies the banner's settings into a new WatermarkItem for storage. Background opacity
        /// moves into the colour's alpha, so 50 percent becomes 255 * 50 / 100 = 127, while a
        /// Transparent background is stored as it is.
        /// </summary>
        public WatermarkItem ToWatermarkItem() {
            WatermarkItem bannerWatermarkItem = new WatermarkItem();
            bannerWatermarkItem.Type = this._labelWatermarkType;
            bannerWatermarkItem.Name = this.WatermarkName;
            bannerWatermarkItem.Text = this.BannerWatermarkText;
            bannerWatermarkItem.BackgroundColor = this.BackGroundColor;
            if (BackGroundColor != Color.Transparent) {
                int BackgroundOpValue = (255 * BackgroundOpacity) / 100;
                bannerWatermarkItem.BackgroundColor = Color.FromArgb(BackgroundOpValue, BackGroundColor);
            }
            bannerWatermarkItem.DropAmount = this.DropAmount;
            bannerWatermarkItem.Outline = this.Outline;
            bannerWatermarkItem.OffsetX = this.OffsetX;
            bannerWatermarkItem.OffsetY = this.OffsetY;
            bannerWatermarkItem.LocationUnit = LocationUnit;
            bannerWatermarkItem.FontName = font.Name;
            bannerWatermarkItem.fontStyle = font.Style;
            bannerWatermarkItem.FontSize = ActualFontSize;
            bannerWatermarkItem.ShadowColor = this.DropShadowColor;
            bannerWatermarkItem.ShadowAngle = this.DropShadowDirection;
            bannerWatermarkItem.ShadowBlur = this.DropShadowRadius;
            bannerWatermarkItem.ShadowOffset = this.DropShadow;
            if (DropShadow != 0)
                bannerWatermarkItem.DropshadowTextOnOff = true;
            // The item holds the thickness times ten; ToBannerTextWatermark divides by ten.
            bannerWatermarkItem.BorderThickness = this.BorderThickness * 10;
            bannerWatermarkItem.BorderColor = this.BorderColor;
            bannerWatermarkItem.location = this.LocationOnImage;
            bannerWatermarkItem.Opacity = this.Opacity;
            bannerWatermarkItem.Effect = this.LabelEffect;
            // For inverted effects the item keeps the chosen colour too: drawing inverts it.
            bannerWatermarkItem.TextColor = this.TextColor;
            // TextInvert is kept in the item's TextArcOutward_ios field.
            bannerWatermarkItem.TextArcOutward_ios = this.TextInvert;
            // Alignments other than the three middle ones are stored as -1, which GetAlignment
            // reads back as MiddleCenter.
            bannerWatermarkItem.TextAlignment = GetTextAlignmentValue(this.TextAlignment);
            // Only the left padding is stored.
            bannerWatermarkItem.TextboxPadding = ImagePadding.Left;
            if (!HorizontalAligned) {
                bannerWatermarkItem.BannerVertical = true;
            }
            return bannerWatermarkItem;
        }
        /// <summary>
        /// Loads the banner's settings from a stored item, the reverse of ToWatermarkItem. It
        /// replaces font, padding, alignment and orientation, so call it before DrawBanner.
        /// </summary>
        public void ToBannerTextWatermark(WatermarkItem watermarkitem) {
            this._labelWatermarkType = watermarkitem.Type;
            this.WatermarkName = watermarkitem.Name;
            this.BannerWatermarkText = watermarkitem.Text;
            this.BackGroundColor = Color.FromArgb(watermarkitem.BackgroundColor.A, watermarkitem.BackgroundColor);
            // The stored alpha is turned back into a percentage: A 255 gives 100 * 255 / 255 =
            // 100, and A 0 stays 0.
            this.BackgroundOpacity = watermarkitem.BackgroundColor.A;
            if (this.BackgroundOpacity != 0) {
                this.BackgroundOpacity = ((100 * this.BackgroundOpacity) / 255);
            }
            this.DropAmount = watermarkitem.DropAmount;
            this.Outline = watermarkitem.Outline;

            this.Location = watermarkitem.LocationOnImage;
            this.LocationOnImage = watermarkitem.location;
            // The font is rebuilt at the stored size; with Percentage units DrawBanner later
            // replaces it with a size scaled from ActualFontSize.
            font = new Font(new FontFamily(watermarkitem.FontName), watermarkitem.FontSize, watermarkitem.fontStyle);
            this.ActualFontSize = watermarkitem.FontSize;


            this.OffsetX = watermarkitem.OffsetX;
            this.OffsetY = watermarkitem.OffsetY;
            DropShadowColor = watermarkitem.ShadowColor;
            DropShadowDirection = watermarkitem.ShadowAngle;
            DropShadowRadius = watermarkitem.ShadowBlur;
            DropShadow = watermarkitem.ShadowOffset;
            // Only a positive offset switches the shadow on; zero or below leaves DropShadowEnable
            // as it was.
            if (DropShadow > 0)
                DropShadowEnable = true;
            BorderThickness = watermarkitem.BorderThickness / 10;
            BorderColor = watermarkitem.BorderColor;
            Opacity = watermarkitem.Opacity;
            LabelEffect = watermarkitem.Effect;
            TextColor = watermarkitem.TextColor;
            TextInvert = watermarkitem.TextArcOutward_ios;
            TextAlignment = GetAlignment(watermarkitem.TextAlignment);
            // All four sides get the one stored padding value.
            ImagePadding = new Padding((int)watermarkitem.TextboxPadding);
            if (watermarkitem.BannerVertical) {
                HorizontalAligned = false;
            } else {
                HorizontalAligned = true;
            }
            LocationUnit = watermarkitem.LocationUnit;
        }
        /// <summary>
        /// Draws the banner onto sourceimage itself and returns that same object, so the caller's
        /// image is changed.
        /// </summary>
        public Image WatermarkImage(Image sourceimage) {
            this.PictureWidth = sourceimage.Width;
            this.PictureHeight = sourceimage.Height;
            DrawBanner();
            // Empty text draws nothing: the photo is returned as it is.
            if (this.Image == null)
                return sourceimage;
            int WatermarkWidth = this.Width;
            int WatermarkHeight = this.Height;
            // With both offsets zero, SetWatermarkLocation runs before the offsets are read below.
            if (OffsetX == 0 && OffsetY == 0) {
                SetWatermarkLocation();
            }
            float offsetX = OffsetX;
            float offsetY = OffsetY;
            float absolutePositionY = 0;
            float absolutePositionX = 0;
            if (!LocationUnit.Equals(WatermarkItem.LocationUnits.Pixel)) {
                float imageRelativeOffset_X = (this.PictureWidth * offsetX) / 100f;
                float imageRelativeOffset_Y = (this.PictureHeight * offsetY) / 100f;
            }
            // Offsets push the strip in from the edge it is anchored to; centred axes take no
            // offset. E.g. bottom right on an 800 px high photo with a 60 px strip and OffsetY 10
            // puts its top at 800 - 60 - 10 = 730. A value matching no case leaves the strip at
            // (0, 0).
            switch (LocationOnImage) {
                case WaterMarkConstants.TopLeft: //TL
                    absolutePositionX = offsetX;
                    absolutePositionY = offsetY;
                    break;
                case WaterMarkConstants.topcenter: //TC
                    absolutePositionY = offsetY; //no change for offset_Y
                    absolutePositionX = (this.PictureWidth - WatermarkWidth) / 2f;
                    break;
                case WaterMarkConstants.Topright: //TR
                    absolutePositionY = offsetY; //no change for top
                    absolutePositionX = this.PictureWidth - WatermarkWidth - offsetX;
                    break;
                default:
                    break;
                case WaterMarkConstants.leftcenter: //ML
                    absolutePositionY = (this.PictureHeight - WatermarkHeight) / 2f;
                    absolutePositionX = offsetX;
                    break;
                case WaterMarkConstants.center: //MC
                    absolutePositionY = (this.PictureHeight - WatermarkHeight) / 2f;
                    absolutePositionX = (this.PictureWidth - WatermarkWidth) / 2f;
                    break;
                case WaterMarkConstants.rightcenter://MR
                    absolutePositionY = (this.PictureHeight - WatermarkHeight) / 2f;
                    absolutePositionX = this.PictureWidth - WatermarkWidth - offsetX;
                    break;
                case WaterMarkConstants.BottomLeft: //BL
                    absolutePositionY = this.PictureHeight - WatermarkHeight - offsetY;
                    absolutePositionX = offsetX;
                    break;
                case WaterMarkConstants.bottomcenter://BC
                    absolutePositionY = this.PictureHeight - WatermarkHeight - offsetY;
                    absolutePositionX = (this.PictureWidth - WatermarkWidth) / 2f;
                    break;
                case WaterMarkConstants.Bottomright: //BR
                    absolutePositionY = this.PictureHeight - WatermarkHeight - offsetY;
                    absolutePositionX = this.PictureWidth - WatermarkWidth - offsetX;
                    break;
            }
            // Truncated to whole pixels; Location is set to the same point, which the draw below
            // uses.
            this.AbsoluteLocationOnImage = new Point((int)absolutePositionX, (int)absolutePositionY);
            this.Location = AbsoluteLocationOnImage;

            Graphics GO = Graphics.FromImage(sourceimage);

            // Drawn at the strip's own size, so it is not scaled.
            GO.DrawImage(this.Image, this.Location.X, this.Location.Y, this.Width, this.Height);

            GO.Dispose();
            return sourceimage;
        }
        /// <summary>
        /// Maps the three middle alignments to 0, 1 and 2 for storage and any other to -1.
        /// </summary>
        public int GetTextAlignmentValue(ContentAlignment alignment) {
            switch (alignment) {
                case ContentAlignment.MiddleLeft:
                    return 0;
                case ContentAlignment.MiddleCenter:
                    return 1;
                case ContentAlignment.MiddleRight:
                    return 2;
                default:
                    break;
            }
            return -1;
        }
        /// <summary>
        /// Truncates the value to int, so 1.7 gives MiddleCenter; unknown values, -1 among them,
        /// fall back to MiddleCenter.
        /// </summary>
        public ContentAlignment GetAlignment(float value) {
            switch ((int)value) {
                case 0:
                    return ContentAlignment.MiddleLeft;
                case 1:
                    return ContentAlignment.MiddleCenter;
                case 2:
                    return ContentAlignment.MiddleRight;
                default:
                    return ContentAlignment.MiddleCenter;
            }
        }
    }
}
