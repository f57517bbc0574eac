/*
 * Shared by the graphic and vector views: turns a source picture into a boxed, scaled and rotated
 * watermark and draws it onto a photo. WatermarkImage records the photo's size and then calls
 * Redraw, which in both subclasses runs DrawSourceImage. That method scales to the recorded size,
 * adds padding and a border box, applies opacity and rotation, and stores the result in Image. The
 * placement is then worked out from LocationOnImage and the offsets, and the picture is drawn once
 * or tiled. ToWatermarkItem and FromWatermarkItem map the members to an item, folding the
 * background opacity into the alpha of BackgroundColor and the padding into TextboxPadding.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace IWatermarkPro.Watermarks
{
    /// <summary>
    /// What the graphic, vector and QR code views share: a source picture drawn with padding,
    /// background, rounded border, opacity, scaling and rotation, placed on the photo.
    /// </summary>
    public abstract class ImageWatermark : Watermark
    {
        public int PictureWidth { get; set; }
        public int PictureHeight { get; set; }
        public int RotationAngle { get; set; }
        public int ScalePercent { get; set; }
        /// <summary>
        /// Starts at 0, which is None (Actual).
        /// </summary>
        public WatermarkItem.ScaleOrientations scaleOrientations = new WatermarkItem.ScaleOrientations();
        public WatermarkItem.LocationUnits LocationUnit { get; set; }
        public Padding ImagePadding { get; set; }
        public Image SourceImage { get; set; }
        public string SourceImagePath { get; set; }
        public string FileRelativePath { get; set; }
        public bool MakeWhiteTransparent { get; set; }
        public int BorderCornerRadius { get; set; }

        protected ImageWatermark()
            : base()
        {
            // The starting scale and opacity for a new view; FromWatermarkItem replaces both.
            ScalePercent = 25;
            Opacity = 100;
        }

        /// <summary>
        /// Rebuilds Image from SourceImage; a missing source gives a null Image.
        /// </summary>
        protected void DrawSourceImage()
        {
            try
            {
                if (SourceImage == null)
                {
                    this.Image = null;
                    return;
                }

                Size size = WatermarkPlacement.GetScaledSize(SourceImage.Size, scaleOrientations, ScalePercent, PictureWidth, PictureHeight);
                // Only the left padding is used, on all four sides. FromWatermarkItem always
                // builds an even Padding.
                int padding = Math.Max(0, ImagePadding.Left);
                int border = Math.Max(0, BorderThickness);
                // For example, a scaled picture of 100x50 with padding 5 and border 2 gives a
                // 114x64 box, with the picture placed at 7,7.
                int boxWidth = size.Width + 2 * (padding + border);
                int boxHeight = size.Height + 2 * (padding + border);

                // The work is done on a copy, so MakeTransparent leaves SourceImage unchanged.
                Bitmap picture = new Bitmap(SourceImage);
                if (MakeWhiteTransparent)
                {
                    picture.MakeTransparent(Color.White);
                }

                Bitmap bmp = new Bitmap(boxWidth, boxHeight);
                using (Graphics graphics = Graphics.FromImage(bmp))
                {
                    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    graphics.SmoothingMode = SmoothingMode.HighQuality;
                    graphics.CompositingQuality = CompositingQuality.HighQuality;

                    // The background and border are drawn first, so the picture lies on top of
                    // them.
                    WatermarkPlacement.DrawBackgroundAndBorder(graphics, new Rectangle(0, 0, boxWidth, boxHeight),
                        BackGroundColor, BackgroundOpacity, BorderColor, border, BorderCornerRadius, ApplyOpacity);
                    WatermarkPlacement.DrawImageWithOpacity(graphics, picture,
                        new Rectangle(padding + border, padding + border, size.Width, size.Height), Opacity);
                }
                // Only the working copy is disposed; SourceImage is kept for the next redraw.
                picture.Dispose();

                Image drawn = bmp;
                // The image is rotated only when the angle is not a whole turn: 360 or -720 skip
                // rotation, while 90 or -90 rotate. Only Rotate's result is kept, and the
                // unrotated box is disposed.
                if (RotationAngle % 360 != 0)
                {
                    drawn = WatermarkPlacement.Rotate(bmp, RotationAngle);
                    bmp.Dispose();
                }
                this.Image = drawn;
                // Size follows the final image, so after a rotation it can differ from the box
                // size.
                this.Size = drawn.Size;
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error while drawing " + GetType().Name + ". Error detail is:\n\t" + ex.Message, 9);
            }
        }

        /// <summary>
        /// Redraws for the current picture size.
        /// </summary>
        protected abstract void Redraw();

        /// <summary>
        /// Draws the watermark onto sourceimage itself at its place (or tiled) and returns it.
        /// </summary>
        public Image WatermarkImage(Image sourceimage)
        {
            // A Pixel unit means the offsets count in pixels; any other unit means percent.
            return WatermarkImage(sourceimage, LocationUnit.Equals(WatermarkItem.LocationUnits.Pixel));
        }

        public Image WatermarkImage(Image sourceimage, bool offsetsArePixels)
        {
            this.PictureWidth = sourceimage.Width;
            this.PictureHeight = sourceimage.Height;
            Redraw();
            // Without a source picture, the photo comes back unchanged.
            if (this.Image == null)
                return sourceimage;

            // SetWatermarkLocation is called only when both offsets are zero; any nonzero offset
            // skips it.
            if (OffsetX == 0 && OffsetY == 0)
                SetWatermarkLocation();

            // The result is kept both in AbsoluteLocationOnImage and in the control's Location.
            this.AbsoluteLocationOnImage = WatermarkPlacement.GetAbsoluteLocation(LocationOnImage, PictureWidth, PictureHeight,
                this.Image.Width, this.Image.Height, OffsetX, OffsetY, offsetsArePixels);
            this.Location = AbsoluteLocationOnImage;
            return WatermarkPlacement.DrawOnto(sourceimage, this.Image, AbsoluteLocationOnImage, Repeattocover, RepeattoCoverGap);
        }

        /// <summary>
        /// To convert to WatermarkItem object
        /// </summary>
        public WatermarkItem ToWatermarkItem()
        {
            WatermarkItem item = new WatermarkItem();
            item.Type = this._labelWatermarkType;
            item.Name = this.WatermarkName ?? this.Name;
            item.BackgroundColor = BackGroundColor;
            // Background opacity is stored as alpha. For example, 20 percent becomes 51
            // (255*20/100). A transparent colour or an opacity of 0 is stored unchanged.
            if (BackGroundColor != Color.Transparent && BackgroundOpacity != 0)
            {
                item.BackgroundColor = Color.FromArgb((255 * BackgroundOpacity) / 100, BackGroundColor);
            }
            item.Rotation = RotationAngle;
            item.Opacity = Opacity;
            item.OffsetX = OffsetX;
            item.OffsetY = OffsetY;
            // The grid index 0-8 is stored in the item's location.
            item.location = LocationOnImage;
            item.LocationUnit = LocationUnit;
            item.ScaleOrientation = scaleOrientations;
            item.ScalePercent = ScalePercent;
            item.RepeatToCoverImage = Repeattocover;
            item.RepeatToCoverGap = RepeattoCoverGap;
            item.MakeWhiteTransparent = MakeWhiteTransparent;
            item.TextboxPadding = ImagePadding.Left;
            item.BorderColor = BorderColor;
            item.BorderThickness = BorderThickness;
            item.BorderCornerRadius = BorderCornerRadius;
            item.FileRelativePath = FileRelativePath;
            item.FileFullyQualifiedName = SourceImagePath;
            // A picture chosen in the editor has no relative path yet: it is kept under the
            // watermarks folder (the .iwk4 file also carries it). '/' works on both systems; under
            // Mono GDI+ opens files without MONO_IOMAP's '\\' mapping.
            if (string.IsNullOrEmpty(item.FileRelativePath) && !string.IsNullOrEmpty(SourceImagePath))
            {
                item.FileRelativePath = "/watermarks/" + Path.GetFileName(SourceImagePath);
            }
            return item;
        }

        /// <summary>
        /// Takes the members every picture view shares from the item.
        /// </summary>
        protected void FromWatermarkItem(WatermarkItem watermarkitem)
        {
            _labelWatermarkType = watermarkitem.Type;
            WatermarkName = watermarkitem.Name;
            Name = watermarkitem.Name ?? string.Empty;
            BackGroundColor = watermarkitem.BackgroundColor;
            // The reverse of ToWatermarkItem: alpha 51 becomes 100*51/255 = 20 percent, and alpha
            // 0 stays 0.
            BackgroundOpacity = watermarkitem.BackgroundColor.A;
            if (BackgroundOpacity != 0)
            {
                BackgroundOpacity = (100 * BackgroundOpacity) / 255;
            }
            RotationAngle = watermarkitem.Rotation;
            Opacity = watermarkitem.Opacity;
            OffsetX = watermarkitem.OffsetX;
            OffsetY = watermarkitem.OffsetY;
            LocationOnImage = watermarkitem.location;
            LocationUnit = watermarkitem.LocationUnit;
            scaleOrientations = watermarkitem.ScaleOrientation;
            ScalePercent = watermarkitem.ScalePercent;
            Repeattocover = watermarkitem.RepeatToCoverImage;
            RepeattoCoverGap = watermarkitem.RepeatToCoverGap;
            MakeWhiteTransparent = watermarkitem.MakeWhiteTransparent;
            // A single value is applied to every side, truncated from the float.
            ImagePadding = new Padding((int)watermarkitem.TextboxPadding);
            BorderColor = watermarkitem.BorderColor;
            BorderThickness = watermarkitem.BorderThickness;
            BorderCornerRadius = watermarkitem.BorderCornerRadius;
            FileRelativePath = watermarkitem.FileRelativePath;
            SourceImagePath = watermarkitem.FileFullyQualifiedName;
        }
    }

    /// <summary>
    /// A picture (logo, signature, ...) watermark.
    /// </summary>
    public class GraphicsWatermark : ImageWatermark
    {
        /// <summary>
        /// A graphic is drawn just from its source picture.
        /// </summary>
        public void DrawGraphics()
        {
            DrawSourceImage();
        }

        protected override void Redraw()
        {
            DrawGraphics();
        }

        /// <summary>
        /// Only the shared members are read; the source picture itself is not loaded here.
        /// </summary>
        public void ToGraphicsWatermark(WatermarkItem watermarkitem)
        {
            FromWatermarkItem(watermarkitem);
        }
    }

    /// <summary>
    /// A vector-art watermark, drawn from its rendered picture like a graphic.
    /// </summary>
    public class VectorWatermark : ImageWatermark
    {
        /// <summary>
        /// A vector is drawn from its source picture exactly as a graphic is.
        /// </summary>
        public void DrawVector()
        {
            DrawSourceImage();
        }

        protected override void Redraw()
        {
            DrawVector();
        }

        public void ToVectorWatermark(WatermarkItem watermarkitem)
        {
            FromWatermarkItem(watermarkitem);
        }
    }
}
