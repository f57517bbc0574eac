using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace IWatermarkPro.Watermarks
{
    /// <summary>
    /// Placement, scaling, opacity, rotation and tiling shared by the image-like views
    /// (text, graphic, QR code, vector).
    /// </summary>
    internal static class WatermarkPlacement
    {
        /// <summary>
        /// Top-left corner of a watermark on the picture: a 3x3 grid (0-8, row by row), the
        /// offsets move it inward from its anchored edges and are ignored on centred axes.
        /// Percentage offsets are a percent of the picture width / height.
        /// </summary>
        public static Point GetAbsoluteLocation(int location, int pictureWidth, int pictureHeight,
            int watermarkWidth, int watermarkHeight, float offsetX, float offsetY, bool offsetsArePixels)
        {
            if (!offsetsArePixels)
            {
                offsetX = pictureWidth * offsetX / 100f;
                offsetY = pictureHeight * offsetY / 100f;
            }

            float x = 0, y = 0;
            switch (location % 3)
            {
                case 0: x = offsetX; break;
                case 1: x = (pictureWidth - watermarkWidth) / 2f; break;
                case 2: x = pictureWidth - watermarkWidth - offsetX; break;
            }
            switch (location / 3)
            {
                case 0: y = offsetY; break;
                case 1: y = (pictureHeight - watermarkHeight) / 2f; break;
                case 2: y = pictureHeight - watermarkHeight - offsetY; break;
            }
            if (location < 0 || location > 8)
            {
                x = 0;
                y = 0;
            }
            return new Point((int)x, (int)y);
        }

        /// <summary>
        /// Size of the watermark after scaling to the picture: Horizontal makes its width
        /// ScalePercent of the picture width, Vertical its height ScalePercent of the picture
        /// height (aspect ratio kept); Actual keeps the size.
        /// </summary>
        public static Size GetScaledSize(Size size, WatermarkItem.ScaleOrientations orientation, int scalePercent,
            int pictureWidth, int pictureHeight)
        {
            if (size.Width <= 0 || size.Height <= 0 || scalePercent <= 0)
                return size;
            switch (orientation)
            {
                case WatermarkItem.ScaleOrientations.Horizontal:
                    {
                        int w = Math.Max(1, pictureWidth * scalePercent / 100);
                        return new Size(w, Math.Max(1, (int)((long)size.Height * w / size.Width)));
                    }
                case WatermarkItem.ScaleOrientations.Vertical:
                    {
                        int h = Math.Max(1, pictureHeight * scalePercent / 100);
                        return new Size(Math.Max(1, (int)((long)size.Width * h / size.Height)), h);
                    }
            }
            return size;
        }

        /// <summary>
        /// Draws image into g with opacity (0-100) through a colour matrix.
        /// </summary>
        public static void DrawImageWithOpacity(Graphics g, Image image, Rectangle dest, int opacity)
        {
            using (ImageAttributes attributes = new ImageAttributes())
            {
                ColorMatrix matrix = new ColorMatrix();
                matrix.Matrix33 = Math.Max(0, Math.Min(100, opacity)) / 100f;
                attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                g.DrawImage(image, dest, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        /// <summary>
        /// The image turned by angle degrees (clockwise) on a transparent canvas that holds all of it.
        /// </summary>
        public static Bitmap Rotate(Image image, int angle)
        {
            if (angle % 360 == 0)
                return new Bitmap(image);
            double radians = angle * Math.PI / 180.0;
            double cos = Math.Abs(Math.Cos(radians)), sin = Math.Abs(Math.Sin(radians));
            int width = Math.Max(1, (int)Math.Ceiling(image.Width * cos + image.Height * sin));
            int height = Math.Max(1, (int)Math.Ceiling(image.Width * sin + image.Height * cos));
            Bitmap rotated = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(rotated))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.TranslateTransform(width / 2f, height / 2f);
                g.RotateTransform(angle);
                g.TranslateTransform(-image.Width / 2f, -image.Height / 2f);
                g.DrawImage(image, 0, 0, image.Width, image.Height);
            }
            return rotated;
        }

        /// <summary>
        /// Draws the background (rounded by cornerRadius) and the border of a box.
        /// </summary>
        public static void DrawBackgroundAndBorder(Graphics g, Rectangle box, Color background, int backgroundOpacity,
            Color border, int borderThickness, int cornerRadius, Func<Color, int, Color> applyOpacity)
        {
            if (background.A != 0 && background != Color.Transparent)
            {
                using (Brush brush = new SolidBrush(applyOpacity(background, backgroundOpacity == 0 ? 100 : backgroundOpacity)))
                {
                    new ExtendedGraphics(g, box, cornerRadius).FillRoundRectangle(brush);
                }
            }
            if (borderThickness > 0 && border.A != 0)
            {
                Rectangle inner = new Rectangle(box.X + borderThickness / 2, box.Y + borderThickness / 2,
                    Math.Max(1, box.Width - borderThickness), Math.Max(1, box.Height - borderThickness));
                using (Pen pen = new Pen(border, borderThickness))
                {
                    new ExtendedGraphics(g, inner, cornerRadius).DrawRoundRectangle(pen);
                }
            }
        }

        /// <summary>
        /// Draws the watermark once at its place, or tiled over the whole picture (step = size +
        /// gap x 5) when repeat to cover is on. Draws into sourceimage itself and returns it.
        /// </summary>
        public static Image DrawOnto(Image sourceimage, Image watermark, Point location, bool repeatToCover, int gap)
        {
            if (watermark == null)
                return sourceimage;
            using (Graphics g = Graphics.FromImage(sourceimage))
            {
                if (repeatToCover)
                {
                    int stepX = watermark.Width + gap * 5;
                    int stepY = watermark.Height + gap * 5;
                    for (int j = 0; j <= sourceimage.Height; j += stepY)
                    {
                        for (int i = 0; i <= sourceimage.Width; i += stepX)
                        {
                            g.DrawImage(watermark, i, j, watermark.Width, watermark.Height);
                        }
                    }
                }
                else
                {
                    g.DrawImage(watermark, location.X, location.Y, watermark.Width, watermark.Height);
                }
            }
            return sourceimage;
        }
    }
}
