/*
 * Blends one bitmap into another in place, over the area both share from the top-left corner.
 * BlendImages locks both bitmaps as 32-bit ARGB and copies their bytes into arrays. For each pixel
 * whose watermark alpha is above zero, it scales the colors to 0..1 and asks Blend for the mode's
 * color. Blend handles Hue, Saturation, Color and Luminosity itself through Lum, Sat, SetLum and
 * SetSat, and hands the other modes to BlendChannel one channel at a time. The result is mixed
 * into the destination by the watermark's alpha and copied back before both locks are released.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace IWatermarkPro
{
    /// <summary>
    /// Blends a watermark picture into a photo area pixel by pixel with one of the blend modes.
    /// </summary>
    public class ImageBlender
    {
        /// <summary>
        /// Blends src over dest (same size; the smaller common area otherwise) with mode, weighted
        /// by src's alpha; the result is written into dest.
        /// </summary>
        public void BlendImages(Bitmap dest, Bitmap src, WatermarkItem.BlendingMode mode)
        {
            // For example, a 100x50 destination and an 80x60 watermark give an 80x50 area.
            int width = Math.Min(dest.Width, src.Width);
            int height = Math.Min(dest.Height, src.Height);
            if (width <= 0 || height <= 0)
                return;

            Rectangle rect = new Rectangle(0, 0, width, height);
            // Both locks use the same rectangle and format, so each pixel is 4 bytes in both
            // buffers and x*4 finds it in either; the strides can still differ, so each buffer
            // keeps its own.
            BitmapData destData = dest.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            BitmapData srcData = src.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                // Changes reach the destination bitmap only through the copy back after the loops.
                byte[] d = new byte[destData.Stride * height];
                byte[] s = new byte[srcData.Stride * height];
                Marshal.Copy(destData.Scan0, d, 0, d.Length);
                Marshal.Copy(srcData.Scan0, s, 0, s.Length);

                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        int di = y * destData.Stride + x * 4;
                        int si = y * srcData.Stride + x * 4;
                        // A fully transparent watermark pixel leaves the destination pixel as it
                        // was.
                        float alpha = s[si + 3] / 255f;
                        if (alpha <= 0)
                            continue;

                        // BGRA order; work in 0..1.
                        float[] b = { d[di + 2] / 255f, d[di + 1] / 255f, d[di] / 255f };
                        float[] f = { s[si + 2] / 255f, s[si + 1] / 255f, s[si] / 255f };
                        // The arrays are in R, G, B order, because the byte indices are read in
                        // reverse.
                        float[] r = Blend(b, f, mode);

                        // The destination moves toward the blend result by alpha; with b=0.2,
                        // r=0.8 and alpha=0.5 the value is 0.5, and 127.5 rounds to 128.
                        d[di + 2] = ToByte(b[0] + (r[0] - b[0]) * alpha);
                        d[di + 1] = ToByte(b[1] + (r[1] - b[1]) * alpha);
                        d[di] = ToByte(b[2] + (r[2] - b[2]) * alpha);
                        // The destination alpha keeps the larger of the two, so blending never
                        // makes a pixel more transparent.
                        d[di + 3] = (byte)Math.Max(d[di + 3], s[si + 3]);
                    }
                }
                Marshal.Copy(d, 0, destData.Scan0, d.Length);
            }
            finally
            {
                // Both locks are released even if the blending throws.
                dest.UnlockBits(destData);
                src.UnlockBits(srcData);
            }
        }

        private static byte ToByte(float value)
        {
            // The value is clamped after scaling, so 1.2 becomes 306 and is stored as 255.
            return (byte)Math.Max(0, Math.Min(255, (int)Math.Round(value * 255)));
        }

        private static float[] Blend(float[] b, float[] f, WatermarkItem.BlendingMode mode)
        {
            // These four modes use the whole RGB triple; any other mode is blended per channel
            // below.
            switch (mode)
            {
                case WatermarkItem.BlendingMode.Hue:
                    return SetLum(SetSat(f, Sat(b)), Lum(b));
                case WatermarkItem.BlendingMode.Saturation:
                    return SetLum(SetSat(b, Sat(f)), Lum(b));
                case WatermarkItem.BlendingMode.Color:
                    return SetLum(f, Lum(b));
                case WatermarkItem.BlendingMode.Luminosity:
                    return SetLum(b, Lum(f));
            }
            float[] r = new float[3];
            for (int i = 0; i < 3; i++)
            {
                r[i] = BlendChannel(b[i], f[i], mode);
            }
            return r;
        }

        private static float BlendChannel(float b, float f, WatermarkItem.BlendingMode mode)
        {
            switch (mode)
            {
                case WatermarkItem.BlendingMode.Multiply:
                    return b * f;
                case WatermarkItem.BlendingMode.Screen:
                    return b + f - b * f;
                case WatermarkItem.BlendingMode.Overlay:
                    // Overlay picks its branch by the backdrop, while HardLight uses the same
                    // formula and picks by the watermark.
                    return b <= 0.5f ? 2 * b * f : 1 - 2 * (1 - b) * (1 - f);
                case WatermarkItem.BlendingMode.ColorDodge:
                    // The f>=1 test keeps the division away from zero.
                    return f >= 1 ? 1 : Math.Min(1, b / (1 - f));
                case WatermarkItem.BlendingMode.ColorBurn:
                    return f <= 0 ? 0 : 1 - Math.Min(1, (1 - b) / f);
                case WatermarkItem.BlendingMode.SoftLight:
                    if (f <= 0.5f)
                        return b - (1 - 2 * f) * b * (1 - b);
                    // For dark backdrops a polynomial is used; at b=0.25 it gives 0.5, the same as
                    // the square root.
                    float dd = b <= 0.25f ? ((16 * b - 12) * b + 4) * b : (float)Math.Sqrt(b);
                    return b + (2 * f - 1) * (dd - b);
                case WatermarkItem.BlendingMode.HardLight:
                    return f <= 0.5f ? 2 * b * f : 1 - 2 * (1 - b) * (1 - f);
                case WatermarkItem.BlendingMode.XOR:
                    // The channels are cut to whole 0..255 values before the XOR, so 1 and 1 give
                    // 0.
                    return (float)(((int)(b * 255) ^ (int)(f * 255)) / 255.0);
                case WatermarkItem.BlendingMode.PlusDarker:
                    return Math.Max(0, b + f - 1);
                case WatermarkItem.BlendingMode.PlusLighter:
                    return Math.Min(1, b + f);
                case WatermarkItem.BlendingMode.Inverse:
                    return 1 - b;
                default:
                    // Any mode not listed takes the watermark color as it is.
                    return f;
            }
        }

        private static float Lum(float[] c)
        {
            // The weights sum to 1, so a gray (v,v,v) has luminance v.
            return 0.3f * c[0] + 0.59f * c[1] + 0.11f * c[2];
        }

        private static float Sat(float[] c)
        {
            return Math.Max(c[0], Math.Max(c[1], c[2])) - Math.Min(c[0], Math.Min(c[1], c[2]));
        }

        private static float[] SetLum(float[] c, float l)
        {
            // Every channel is shifted by the same amount to reach l; the checks below then pull
            // out-of-range channels toward the luminance, and the nonzero tests avoid dividing by
            // zero.
            float delta = l - Lum(c);
            float[] r = { c[0] + delta, c[1] + delta, c[2] + delta };
            float lum = Lum(r);
            float min = Math.Min(r[0], Math.Min(r[1], r[2]));
            float max = Math.Max(r[0], Math.Max(r[1], r[2]));
            for (int i = 0; i < 3; i++)
            {
                if (min < 0 && lum - min != 0)
                    r[i] = lum + (r[i] - lum) * lum / (lum - min);
                if (max > 1 && max - lum != 0)
                    r[i] = lum + (r[i] - lum) * (1 - lum) / (max - lum);
            }
            return r;
        }

        private static float[] SetSat(float[] c, float s)
        {
            float min = Math.Min(c[0], Math.Min(c[1], c[2]));
            float max = Math.Max(c[0], Math.Max(c[1], c[2]));
            float[] r = new float[3];
            for (int i = 0; i < 3; i++)
            {
                // Min maps to 0 and max to s; (0.2,0.5,0.8) with s=0.3 becomes (0,0.15,0.3), and a
                // gray input becomes all zeros.
                r[i] = max > min ? (c[i] - min) * s / (max - min) : 0;
            }
            return r;
        }
    }
}
