/*
 * Draws a frame the size of the whole picture and lays it over the picture at the top-left corner
 * without tiling. WatermarkImage first takes the width and height from the picture, then calls
 * DrawBorder, which needs those values, and then draws the result. DrawBorder fills a band
 * BorderInset wide around the edge and strokes a line BorderLineWidth wide inside it, both faded
 * by Opacity. ToWatermarkItem and ToBorderWatermark keep the fill in BackgroundColor, the stroke
 * in BorderColor, the line width in BorderThickness and the inset in TextboxPadding.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace IWatermarkPro.Watermarks
{
    /// <summary>
    /// A frame round the whole picture: a band BorderInset wide in BorderFillColor with a line
    /// BorderLineWidth wide in BorderStrokeColor on its inner edge.
    /// </summary>
    public class BorderWatermark : Watermark
    {
        public int PictureWidth { get; set; }
        public int PictureHeight { get; set; }
        public Image SourceImage { get; set; }
        public string SourceImagePath { get; set; }
        public Color BorderFillColor { get; set; }
        public Color BorderStrokeColor { get; set; }
        public int BorderInset { get; set; }
        public int BorderLineWidth { get; set; }

        public BorderWatermark()
            : base()
        {
            // The starting value for a new border; ToBorderWatermark replaces it with the stored
            // opacity.
            Opacity = 100;
        }

        public void DrawBorder()
        {
            try
            {
                // A width or height of zero or less gives no bitmap, so Image is cleared instead.
                if (PictureWidth <= 0 || PictureHeight <= 0)
                {
                    this.Image = null;
                    return;
                }
                // A new Bitmap starts fully transparent, so only the band and the line cover the
                // picture.
                Bitmap bmp = new Bitmap(PictureWidth, PictureHeight);
                using (Graphics graphics = Graphics.FromImage(bmp))
                {
                    graphics.SmoothingMode = SmoothingMode.HighQuality;
                    // A negative inset counts as 0, which skips the band.
                    int inset = Math.Max(0, BorderInset);
                    if (inset > 0)
                    {
                        using (Region band = new Region(new Rectangle(0, 0, PictureWidth, PictureHeight)))
                        using (Brush fill = new SolidBrush(ApplyOpacity(BorderFillColor, Opacity)))
                        {
                            // The band is the whole picture minus the inner rectangle. For a
                            // 200x100 picture with inset 10, the inner rectangle is 10,10,180x80,
                            // which leaves 10 pixels on each side. An inset of half the size or
                            // more clamps the inner size to 0, so the whole picture is filled.
                            band.Exclude(new Rectangle(inset, inset, Math.Max(0, PictureWidth - 2 * inset), Math.Max(0, PictureHeight - 2 * inset)));
                            graphics.FillRegion(fill, band);
                        }
                    }
                    if (BorderLineWidth > 0)
                    {
                        using (Pen stroke = new Pen(ApplyOpacity(BorderStrokeColor, Opacity), BorderLineWidth))
                        {
                            stroke.Alignment = PenAlignment.Inset;
                            // DrawRectangle covers width+1 pixels, so the -1 makes the line end on
                            // the inner area's last pixel. With a 200x100 picture and inset 10,
                            // the rectangle 10,10,179x79 spans x 10 to 189. Math.Max keeps the
                            // size at least 1.
                            graphics.DrawRectangle(stroke, new Rectangle(inset, inset, Math.Max(1, PictureWidth - 2 * inset - 1), Math.Max(1, PictureHeight - 2 * inset - 1)));
                        }
                    }
                }
                this.Image = bmp;
                this.Size = bmp.Size;
                this.Location = new Point(0, 0);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error while drawing BorderWatermark. Error detail is:\n\t" + ex.Message, 9);
            }
        }

        /// <summary>
        /// Draws the frame onto sourceimage itself and returns it.
        /// </summary>
        public Image WatermarkImage(Image sourceimage)
        {
            PictureWidth = sourceimage.Width;
            PictureHeight = sourceimage.Height;
            DrawBorder();
            // The frame already matches the picture, so it is drawn at 0,0 with no repeat and gap
            // 0.
            return WatermarkPlacement.DrawOnto(sourceimage, this.Image, new Point(0, 0), false, 0);
        }

        public WatermarkItem ToWatermarkItem()
        {
            WatermarkItem item = new WatermarkItem();
            item.Type = this._labelWatermarkType;
            // WatermarkName is preferred; the control's Name is used only when WatermarkName is
            // null.
            item.Name = this.WatermarkName ?? this.Name;
            item.Opacity = Opacity;
            item.BackgroundColor = BorderFillColor;
            item.BorderColor = BorderStrokeColor;
            item.BorderThickness = BorderLineWidth;
            item.TextboxPadding = BorderInset;
            item.FileFullyQualifiedName = SourceImagePath;
            return item;
        }

        public void ToBorderWatermark(WatermarkItem watermarkitem)
        {
            _labelWatermarkType = watermarkitem.Type;
            WatermarkName = watermarkitem.Name;
            // An item without a name leaves WatermarkName null and Name empty, so ToWatermarkItem
            // then writes an empty name.
            Name = watermarkitem.Name ?? string.Empty;
            Opacity = watermarkitem.Opacity;
            BorderFillColor = watermarkitem.BackgroundColor;
            BorderStrokeColor = watermarkitem.BorderColor;
            BorderLineWidth = watermarkitem.BorderThickness;
            // The inset is read back from the float TextboxPadding with truncation.
            BorderInset = (int)watermarkitem.TextboxPadding;
            SourceImagePath = watermarkitem.FileFullyQualifiedName;
        }
    }
}
