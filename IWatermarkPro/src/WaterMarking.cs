/*
 * Renders watermarks onto photos with GDI+. ApplyWaterMark picks a drawing helper by watermark
 * type, hands it the item's settings and the photo's size, and returns the composited image.
 * ApplyWatermarkShadow and the private Ex methods instead build a separate watermark tile with one
 * of the Overlay methods and draw it onto the source image in place. Every tile is placed by
 * GetWatermarkPosition, which turns the anchor, offsets and scale settings into a pixel rectangle;
 * the Overlay methods then grow that rectangle to the bounding box of the rotation and report it
 * through out parameters. Text can carry angle-bracket tags that are swapped for file, date,
 * settings or image-size values before drawing, and optional blend modes replace the covered
 * region with a blended patch. Several methods write back into the WatermarkItem they receive
 * (path, colors, shadow settings), so a reused item carries those changes into later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data;
using IWatermarkPro.Watermarks;
using IWatermarkPro.Properties;


namespace IWatermarkPro
{
    /// <summary>
    /// All members are static and work on images and WatermarkItem objects passed in by the caller.
    /// ApplyWaterMark and ApplyWatermarkShadow are the public entry points that route to the
    /// type-specific and Ex methods, while the Overlay methods, GetWatermarkPosition and the tag
    /// and image-extension helpers are also public.
    /// </summary>
    public class WaterMarking
    {
        static bool IsCalledOnce=false;
        /// <summary>
        /// Entry point for every watermark type. On any failure the exception is logged and the
        /// untouched source image is returned, so callers never see an exception from here. For the
        /// three text types, a non-null file path fills watermarkItem.Text with tag values while
        /// it is drawn; the item keeps its tags for the next photo.
        /// </summary>
        public static Image ApplyWaterMark(Image sourceImage, WatermarkItem watermarkItem, string srcImageFilePath = null, 
            WatermarkItem.BlendingMode blendMode = WatermarkItem.BlendingMode.Normal, bool forceBlendMode = false, int H = 0)
        {
            // The template is saved before any branch writes to Text. Besides the tag values,
            // ApplyTextWatermark also writes its newline conversion into Text, and restoring in
            // finally undoes both, whether the branch returns, throws or falls through.
            string tagText = watermarkItem.Text;
            try
            {
                // This first test is a plain if, not else if. Because its branch returns in every
                // case, the chain still acts as a single dispatch on Type.
                if (watermarkItem.Type == WatermarkItem.WatermarkTypes.ios_TEXT)
                {
                    if (srcImageFilePath != null)
                    {
                        // Tags are resolved through WatermarkTagValues, not through the
                        // angle-bracket parser further down in this class. With a null path the
                        // stored text is drawn as it is, tag markers included.
                        watermarkItem.Text = WatermarkTagValues.GetWatermarkTextString(watermarkItem, srcImageFilePath);
                    }

                    return ApplyTextWatermark(sourceImage, watermarkItem);
                }
                if (watermarkItem.Type == WatermarkItem.WatermarkTypes.ios_ARC_TEXT)
                {
                    if (srcImageFilePath != null)
                    {
                       watermarkItem.Text = WatermarkTagValues.GetWatermarkTextString(watermarkItem, srcImageFilePath);
                    }
                    return ApplyArcTextWatermark(sourceImage, watermarkItem);
                }
                else if (watermarkItem.Type == WatermarkItem.WatermarkTypes.ios_BANNER_TEXT)
                {
                    if (srcImageFilePath != null)
                    {
                        watermarkItem.Text = WatermarkTagValues.GetWatermarkTextString(watermarkItem, srcImageFilePath);
                    }

                    return ApplyBannerTextWatermark(sourceImage, watermarkItem);
                }
                else if (watermarkItem.Type == WatermarkItem.WatermarkTypes.ios_GRAPHIC)
                {
                    // For the four image-based types a null path skips drawing, although none of
                    // their helpers takes the path. Control leaves the if chain, the failure
                    // message is logged, and the untouched source is returned.
                    if (srcImageFilePath != null)
                    {
                        return ApplyGraphicsWatermark(sourceImage, watermarkItem);
                    }
                }
                else if (watermarkItem.Type == WatermarkItem.WatermarkTypes.ios_VECTOR)
                {
                    if (srcImageFilePath != null)
                    {
                        return ApplyVectorWatermark(sourceImage, watermarkItem);
                    }
                }
                else if (watermarkItem.Type == WatermarkItem.WatermarkTypes.ios_QR_CODE)
                {
                    if (srcImageFilePath != null)
                    {
                        return ApplyQRCodeWatermark(sourceImage, watermarkItem);
                    }
                }
                else if (watermarkItem.Type == WatermarkItem.WatermarkTypes.ios_X_LINES)
                {
                    if (srcImageFilePath != null)
                    {
                        return ApplyLinesWatermark(sourceImage, watermarkItem);
                    }
                }
                else
                {
                    // Reached only for a Type with no branch above; the generic failure message
                    // below is logged as well.
                    LogManager.GetInstance().GoLogMessage("Unknown WaterMark '" + srcImageFilePath + "'. Of Type:\n\t" + watermarkItem.Type, 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error occured while ApplyWaterMark '" + srcImageFilePath + "'. Error detail is:\n\t" + ex.Message, 9);
            }
            finally
            {
                watermarkItem.Text = tagText;
            }

            // Reached after an unknown type, after an image-based type with a null path, and after
            // any exception caught above. The source object itself is returned, not a copy.
            LogManager.GetInstance().GoLogMessage("Failed to apply watermark. So returning source image without any changes.", 9);
            return sourceImage;
        }

        /// <summary>
        /// Order matters here. ToLinesWatermark copies the item's settings first, the photo size is
        /// set next, and DrawLines runs only after both are in place. WatermarkImage is then given
        /// the photo, and its result is returned.
        /// </summary>
        static Image ApplyLinesWatermark(Image sourceimage, WatermarkItem watermarkitem)
        {
            LinesWatermark ch_LinesWatermark = new LinesWatermark();

            ch_LinesWatermark.ToLinesWatermark(watermarkitem);
            ch_LinesWatermark.PictureWidth = sourceimage.Width;
            ch_LinesWatermark.PictureHeight = sourceimage.Height;
            ch_LinesWatermark.DrawLines();

            return ch_LinesWatermark.WatermarkImage(sourceimage);
        }
        static Image ApplyQRCodeWatermark(Image sourceimage, WatermarkItem watermarkitem)
        {
            QRCodeWatermark ch_QRCodeWatermark = new QRCodeWatermark();

            // Two fixed folder segments are removed from the stored relative path before it is
            // resolved. Replace removes every occurrence, and the cleaned path is written back to
            // the item, so the change persists for later calls.
            if (watermarkitem.FileRelativePath.Contains(@"\iWatermark Pro\"))
            {
                watermarkitem.FileRelativePath = watermarkitem.FileRelativePath.Replace(@"\iWatermark Pro\", @"\");
            }
            if (watermarkitem.FileRelativePath.Contains(@"Library\Application Support\Norbetor\"))
            {
                watermarkitem.FileRelativePath = watermarkitem.FileRelativePath.Replace(@"Library\Application Support\Norbetor\", @"");
            }

            ch_QRCodeWatermark.ToQRCodeWatermark(watermarkitem);
            // Image.FromFile reads the resolved path. A missing or undecodable file throws here,
            // and ApplyWaterMark's catch turns that into returning the source unchanged.
            ch_QRCodeWatermark.SourceImage = Image.FromFile(globalDefines.GetWatermarkFullyQualifiedPath(watermarkitem.FileRelativePath));
            ch_QRCodeWatermark.PictureWidth = sourceimage.Width;
            ch_QRCodeWatermark.PictureHeight = sourceimage.Height;

            // The flag passed to DrawQRCode is false when the QR text is null or empty and true
            // otherwise. QRCodeText is read only after ToQRCodeWatermark has filled the object, so
            // these calls cannot be reordered.
            if (string.IsNullOrEmpty(ch_QRCodeWatermark.QRCodeText))
            {
                ch_QRCodeWatermark.DrawQRCode(false);
            }
            else
            {
                ch_QRCodeWatermark.DrawQRCode(true);
            }
            
            // The second argument is true only when the item's offsets are in pixels; with
            // percentage units it is false.
            return ch_QRCodeWatermark.WatermarkImage(sourceimage,watermarkitem.LocationUnit.Equals(WatermarkItem.LocationUnits.Pixel));
        }
        /// <summary>
        /// Unlike the graphic and QR paths, the relative path is resolved exactly as stored, with
        /// no folder segments removed. The photo size is set before DrawVector, so the drawing step
        /// runs with both the settings and the size in place.
        /// </summary>
        static Image ApplyVectorWatermark(Image sourceimage, WatermarkItem watermarkitem)
        {
            VectorWatermark ch_VectorWatermark = new VectorWatermark();

            ch_VectorWatermark.ToVectorWatermark(watermarkitem);
            ch_VectorWatermark.SourceImage = Image.FromFile(globalDefines.GetWatermarkFullyQualifiedPath(watermarkitem.FileRelativePath));
            ch_VectorWatermark.PictureWidth = sourceimage.Width;
            ch_VectorWatermark.PictureHeight = sourceimage.Height;
            ch_VectorWatermark.DrawVector();
            return ch_VectorWatermark.WatermarkImage(sourceimage);
        }

        /// <summary>
        /// Follows the same sequence as the QR path. The relative path is cleaned and persisted,
        /// the settings are copied, the image file is loaded and the photo size is set.
        /// DrawGraphics then runs, and finally the photo is handed to WatermarkImage.
        /// </summary>
        static Image ApplyGraphicsWatermark(Image sourceimage, WatermarkItem watermarkitem)
        {
            GraphicsWatermark ch_GraphicsWatermark = new GraphicsWatermark();
            if (watermarkitem.FileRelativePath.Contains(@"\iWatermark Pro\"))
            {
                watermarkitem.FileRelativePath = watermarkitem.FileRelativePath.Replace(@"\iWatermark Pro\", @"\");
            }
            if (watermarkitem.FileRelativePath.Contains(@"Library\Application Support\Norbetor\"))
            {
                watermarkitem.FileRelativePath = watermarkitem.FileRelativePath.Replace(@"Library\Application Support\Norbetor\", @"");
            }

            ch_GraphicsWatermark.ToGraphicsWatermark(watermarkitem);
            ch_GraphicsWatermark.SourceImage = Image.FromFile(globalDefines.GetWatermarkFullyQualifiedPath(watermarkitem.FileRelativePath));
            
            ch_GraphicsWatermark.PictureWidth = sourceimage.Width;
            ch_GraphicsWatermark.PictureHeight = sourceimage.Height;

            ch_GraphicsWatermark.DrawGraphics();

            return ch_GraphicsWatermark.WatermarkImage(sourceimage);
        }

        /// <summary>
        /// BackColor is assigned after ToBannerTextWatermark, so any background color that call
        /// copied in is replaced by transparent before DrawBanner runs.
        /// </summary>
        static Image ApplyBannerTextWatermark(Image sourceimage, WatermarkItem watermarkitem)
        {
            BannerWatermark ch_BannerWatermark = new BannerWatermark();

            ch_BannerWatermark.ToBannerTextWatermark(watermarkitem);
            ch_BannerWatermark.PictureWidth = sourceimage.Width;
            ch_BannerWatermark.PictureHeight = sourceimage.Height;
            ch_BannerWatermark.BackColor = Color.Transparent;
            ch_BannerWatermark.DrawBanner();

            return ch_BannerWatermark.WatermarkImage(sourceimage);
        }



        static Image ApplyTextWatermark(Image sourceimage, WatermarkItem watermarkitem)
        {
            // A lone LF becomes Environment.NewLine, which is CRLF on Windows, so text that
            // already holds CRLF ends up with CR CR LF. The converted text is written into the
            // item and lasts only until ApplyWaterMark's finally restores the saved template.
            watermarkitem.Text = watermarkitem.Text.Replace("\n", Environment.NewLine);

            TextWatermark ch_TextWatermark = new TextWatermark();

            ch_TextWatermark.ToTextWatermark(watermarkitem);
            ch_TextWatermark.BackColor = Color.Transparent;

            ch_TextWatermark.PictureWidth = sourceimage.Width;
            ch_TextWatermark.PictureHeight = sourceimage.Height;

            ch_TextWatermark.DrawText();
            return ch_TextWatermark.WatermarkImage(sourceimage);

        }


        /// <summary>
        /// Follows the same sequence as the text path, with one extra step: when the radius is
        /// fixed, the drawing box is sized from it before DrawArcText runs.
        /// </summary>
        static Image ApplyArcTextWatermark(Image sourceimage, WatermarkItem watermarkitem)
        {
            TextArcWatermark ch_TextArcWatermark = new TextArcWatermark();

            ch_TextArcWatermark.ToArcTextWatermark(watermarkitem);
            ch_TextArcWatermark.BackColor = Color.Transparent;

            ch_TextArcWatermark.PictureWidth = sourceimage.Width;
            ch_TextArcWatermark.PictureHeight = sourceimage.Height;

            // A fixed radius makes the box a square whose side is the diameter, so RadiusOfCircle
            // 150 gives 300 x 300. With AutoRadius the size left by ToArcTextWatermark is kept.
            if (!ch_TextArcWatermark.AutoRadius)
            {
                ch_TextArcWatermark.Width = ch_TextArcWatermark.RadiusOfCircle * 2;
                ch_TextArcWatermark.Height = ch_TextArcWatermark.RadiusOfCircle * 2;
            }

            ch_TextArcWatermark.DrawArcText();
            
            return ch_TextArcWatermark.WatermarkImage(sourceimage);

        }

        /// <summary>
        /// Stamps an image watermark into srcImageFile itself and returns that same object; every
        /// early exit returns it untouched. H supplies the height of the canvas used for placement,
        /// so with the default of 0 the vertical anchors are computed against a zero-height area
        /// rather than the photo.
        /// </summary>
        private static Image ApplyImageWaterMarkEx(Image srcImageFile, WatermarkItem watermarkItem, WatermarkItem.BlendingMode blendMode = WatermarkItem.BlendingMode.Normal, bool forceBlendMode = false, int H = 0)
        {

            string watermarkImagePath = "";

            // The relative path is tried first. FileFullyQualifiedName is the fallback when that
            // file does not exist or no relative path is set, because File.Exists also returns
            // false for the empty string.
            if (watermarkItem.FileRelativePath != null)
            {
                watermarkImagePath = globalDefines.GetWatermarkFullyQualifiedPath(watermarkItem.FileRelativePath);
            }

            if (!File.Exists(watermarkImagePath))
            {
                if (!string.IsNullOrEmpty(watermarkItem.FileFullyQualifiedName))
                {
                    watermarkImagePath = watermarkItem.FileFullyQualifiedName;
                }

                if (!File.Exists(watermarkImagePath))
                {
                    LogManager.GetInstance().GoLogMessage("Watermark image not found at '" + watermarkImagePath + "'", 9);
                    // The modal box blocks until the user closes it, and the source is then
                    // returned unchanged. The failed path was already logged.
                    MessageBox.Show(frmIWaterMarkPro.gResx.GetString("WatermarkImageNotFound", System.Threading.Thread.CurrentThread.CurrentCulture) + watermarkImagePath + "'", globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return srcImageFile;
                }
            }

            Image watermarkImage = null;
            
            try
            {
                
                watermarkImage = utilUtilites.ResizeImageBasedOnAspectRatio(utilUtilites.sourceImage, new Size(utilUtilites.sourceImage.Height, utilUtilites.sourceImage.Width));
            }
            catch (OutOfMemoryException outMemEx)
            {
                LogManager.GetInstance().GoLogMessage("Out of memory while loading image file '" + watermarkImagePath + "'. Error detail is:\n\t" + outMemEx.Message, 9);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error occured while loading image file '" + watermarkImagePath + "'. Error detail is:\n\t" + ex.Message, 9);
            }

            // Both catch blocks only log, so after a failed load watermarkImage is still null and
            // the source goes back untouched.
            if (watermarkImage == null)
            {
                return srcImageFile;
            }

            Rectangle actualRect = new Rectangle();
            Rectangle imageRect;
            int minHeightRequired = 0;
            // The returned tile already carries rotation, border, background and opacity.
            // actualRect receives where the tile goes on the photo, already grown to the rotated
            // bounding box, and imageRect receives the unrotated placement.
            watermarkImage = OverlayImageWaterMarkImpl(new Rectangle(Point.Empty, new Size(srcImageFile.Width,H)), watermarkImage, watermarkItem, out actualRect,out imageRect,0);

            // An empty rectangle is treated like a missing tile, and the photo is returned
            // unchanged.
            if ((watermarkImage == null) || (actualRect.IsEmpty))
            {
                return srcImageFile;
            }

            Rectangle watermarkPosition = actualRect;

            //need to adjust watermark with negative token
            if (Properties.Settings.Default.checkBoxAllowExtendImage && watermarkItem.OffsetY < 0)
            {
                float yslider = -(int)watermarkItem.OffsetY;
                // Example: OffsetY -10 on an 800-pixel-high photo gives yslider 10 and yDiff 80,
                // so the tile is drawn 80 pixels higher. The int cast drops the fraction before
                // negation, so -10.7 counts as -10. The shift applies only when the extend-image
                // setting is on.
                int yDiff = (int)(srcImageFile.Height * (yslider / 100));
                if (minHeightRequired < yDiff)
                {
                    minHeightRequired = yDiff;
                }

                watermarkPosition.Y = watermarkPosition.Y - yDiff;
            }

            Image watermarkToOverlap = watermarkImage;

            // forceBlendMode lets the caller's blendMode override the item's own BlendModes;
            // otherwise the item decides.
            WatermarkItem.BlendingMode blendingMode = forceBlendMode ? blendMode : watermarkItem.BlendModes;
            if (blendingMode != WatermarkItem.BlendingMode.Normal)
            {
                // ApplyBlendMode returns a blended patch clipped to the photo. Its out parameter
                // replaces watermarkPosition, including any Y shift made above.
                watermarkToOverlap = ApplyBlendMode(srcImageFile, watermarkImage, actualRect, blendingMode, out watermarkPosition);
            }

            Graphics gr = null;
            try
            {
                gr = Graphics.FromImage(srcImageFile);
                // Drawing goes onto the caller's image, so the source is modified in place and the
                // same object is returned.
                gr.DrawImage(watermarkToOverlap, watermarkPosition);
                return srcImageFile;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (gr != null)
                {
                    gr.Dispose();
                }
            }
        }

        /// <summary>
        /// Text counterpart of ApplyImageWaterMarkEx. The tile comes from OverlayTextWaterMarkImpl,
        /// drawing watermarkText instead of the item's Text, and placement uses the full source
        /// size. The result is drawn into srcImageFile in place, with optional padding placement
        /// and tiling.
        /// </summary>
        private static Image ApplyTextWaterMarkEx(Image srcImageFile, WatermarkItem watermarkItem, String watermarkText, WatermarkItem.BlendingMode blendMode = WatermarkItem.BlendingMode.Normal, bool forceBlendMode = false)
        {
            Rectangle watermarkActualRectangle;
            Rectangle watermarkModifiedRectangle;

            Image watermarkImage = OverlayTextWaterMarkImpl(new Rectangle(Point.Empty, srcImageFile.Size), watermarkItem, out watermarkActualRectangle, out watermarkModifiedRectangle, watermarkText);

            if ((watermarkImage == null) || (watermarkActualRectangle.IsEmpty))
            {
                return srcImageFile;
            }

            Rectangle watermarkPosition = watermarkActualRectangle;
            //need to adjust watermark with negative token
            if (Properties.Settings.Default.checkBoxAllowExtendImage && watermarkItem.OffsetY < 0)
            {
                // This is the same upward shift as the image path. For example, OffsetY -25 on a
                // 600-pixel photo moves the tile 150 pixels up.
                float yslider = -(int)watermarkItem.OffsetY;
                int yDiff = (int)(srcImageFile.Height * (yslider / 100));

                watermarkPosition.Y = watermarkPosition.Y - yDiff;
            }

            Image watermarkToOverlap = watermarkImage;

            WatermarkItem.BlendingMode blendingMode = forceBlendMode ? blendMode : watermarkItem.BlendModes;
            if (blendingMode != WatermarkItem.BlendingMode.Normal)
            {
                watermarkToOverlap = ApplyBlendMode(srcImageFile, watermarkImage, watermarkActualRectangle, blendingMode, out watermarkPosition);
            }

            Graphics gr = null;
            try
            {
                gr = Graphics.FromImage(srcImageFile);
                // Padding is cast to int, so fractions are dropped. A padding of zero or less
                // keeps the position from the tile and skips the recalculation below.
                int padding = (int)watermarkItem.TextboxPadding;

                if (padding > 0)
                {
                    int width = watermarkPosition.Width + padding * 2;
                    int height = watermarkPosition.Height + padding * 2;
                    // Here X and Y are recomputed from OffsetX and OffsetY as percentages of the
                    // free space, ignoring the anchor and LocationUnit. Example: a 1000 x 800
                    // photo, a 200 x 50 tile, padding 10, OffsetX 50 and OffsetY 10 give width 220
                    // and height 70. Then x = 780 * 0.5 = 390 and y = (800 - (70 + 75)) * 0.1 =
                    // 65.5, so the tile lands at (400, 75).
                    float x = (srcImageFile.Width - width) * watermarkItem.OffsetX / 100f;
                    float y = (srcImageFile.Height - (height + ((width - height) / 2))) * watermarkItem.OffsetY / 100f;
                    watermarkPosition.X = (int)x + padding;
                    watermarkPosition.Y = (int)y + padding;
                }


                // Tiling starts at the photo's origin and overwrites the position computed above,
                // so offsets and padding placement do not shift the grid. Tiles continue until
                // their origin passes the photo size plus one tile, and parts beyond the edges are
                // clipped when drawn.
                if (watermarkItem.RepeatToCoverImage == true)
                {
                    int width = watermarkPosition.Width;
                    int height = watermarkPosition.Height;
                    int sX = 0;
                    int sY = 0;
                    int eX = srcImageFile.Width + width;
                    int eY = srcImageFile.Height + height;
                    // The gap setting is multiplied by 5 to give the pixels between tiles. The
                    // drawn size stays at watermarkPosition's size; only the step grows.
                    width = width + (watermarkItem.RepeatToCoverGap * 5);
                    height = height + (watermarkItem.RepeatToCoverGap * 5);

                    // Example: a 200 x 50 tile on a 1000 x 800 photo with gap 2 and no padding
                    // gives a horizontal step of 200 + 10 + 2 = 212 and a vertical step of 60.
                    // Columns then start at 0, 212, 424, 636, 848 and 1060 (limit 1200), and rows
                    // at 0 through 840 (limit 850).
                    for (int stepY = sY; stepY <= eY; stepY = stepY + height + (padding * 2))
                    {
                        for (int stepX = sX; stepX <= eX; stepX = stepX + width + (padding * 2) + 2)
                        {
                            watermarkPosition.X = stepX;
                            watermarkPosition.Y = stepY;
                            gr.DrawImage(watermarkToOverlap, watermarkPosition);
                        }
                    }
                }
                else
                {
                    gr.DrawImage(watermarkToOverlap, watermarkPosition);
                }
                return srcImageFile;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (gr != null)
                {
                    gr.Dispose();
                }
            }
        }

        /// <summary>
        /// Overlays watermark on source image
        /// </summary>
        /// <param name="srcImageFile"></param>
        /// <param name="watermarkItem"></param>
        /// <param name="outputPath"></param>
        /// <param name="outputImageName"></param>
        /// <param name="quality">between [0 and 100], requird when encoding to jpegs, 
        /// ignored for other file formats</param>
        public static void ApplyRtfWaterMark(string srcImageFile, WatermarkItem watermarkItem, string outputPath, string outputImageName, byte quality)
        {

            // The information box is modal, so nothing below runs until the user closes it.
            MessageBox.Show(frmIWaterMarkPro.gResx.GetString("WorkInProgress", System.Threading.Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

            //all stuff before from actual rtf file is irrelevant
            string watermarkRtf = watermarkItem.Rtf;
            //parsing watermark rtf requres removing RtfIdentifier and everything before it
            int indexOfRtfIdentifier = watermarkRtf.IndexOf(";}}");
            //removing rtf identifier itself
            indexOfRtfIdentifier += ";}}".Length;
            // If the marker is absent, IndexOf returns -1 and the start becomes 2, so only the
            // first two characters are dropped.
            string watermarkRtfActualContent = watermarkRtf.Substring(indexOfRtfIdentifier);

            Bitmap srcImageFileBitmap = null;
            Graphics srcGraphics = null;

            try
            {
                // getData reads the whole file into memory and closes it before the image is
                // decoded from the MemoryStream. The as-cast yields null when the decoded image is
                // not a Bitmap, for example a metafile.
                srcImageFileBitmap = Bitmap.FromStream(new MemoryStream(getData(srcImageFile))) as Bitmap;
                srcGraphics = Graphics.FromImage(srcImageFileBitmap);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            

            try
            {

                // This overload returns Text as stored, so tags are not resolved on this path.
                String watermarkText = GetWatermarkTextString(watermarkItem);
                FontStyle fs = GetFontStyle(watermarkItem);
                Font fnt = new Font(watermarkItem.FontName, watermarkItem.FontSize, fs);
                Color watermarkColor = ApplyOpacity(watermarkItem.TextColor, watermarkItem.Opacity);

                // A layout width of int.MaxValue means the text is measured without wrapping.
                // Explicit line breaks decide the line count, and the widest line decides the
                // width.
                SizeF size = srcGraphics.MeasureString(watermarkText, fnt, int.MaxValue);
                Rectangle watermarkPosition = GetWatermarkPosition(srcImageFileBitmap.Height, srcImageFileBitmap.Width, size.Height, size.Width, watermarkItem);

                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.None;
                format.FormatFlags |= StringFormatFlags.FitBlackBox;
                srcGraphics.SmoothingMode = SmoothingMode.AntiAlias;

                // The three transforms rotate about the centre of the placement rectangle: the
                // centre moves to the origin, the drawing rotates by the negated Rotation, and the
                // centre moves back. Example: placement (100, 50, 200, 40) rotates about (200,
                // 70). Everything drawn afterwards, border and text included, uses this rotation.
                srcGraphics.TranslateTransform(watermarkPosition.X + (watermarkPosition.Width / 2), watermarkPosition.Y + (watermarkPosition.Height / 2));
                srcGraphics.RotateTransform(-(float)watermarkItem.Rotation);
                srcGraphics.TranslateTransform(-(watermarkPosition.X + (watermarkPosition.Width / 2)), -(watermarkPosition.Y + (watermarkPosition.Height / 2)));

                Pen watermarkBorder = new Pen(new SolidBrush(ApplyOpacity(watermarkItem.BorderColor, watermarkItem.Opacity)), watermarkItem.BorderThickness);
                // GetWatermarkBorderPosition grows the placement so the border rectangle surrounds
                // the text rectangle; that method shows the exact offsets.
                Rectangle selectRect = GetWatermarkBorderPosition(watermarkPosition, watermarkItem.BorderThickness);
                Brush watermarkBackground = new SolidBrush(ApplyOpacity(watermarkItem.BackgroundColor, watermarkItem.Opacity));

                ExtendedGraphics egr = new ExtendedGraphics(srcGraphics, selectRect, watermarkItem.BorderCornerRadius);
                egr.DrawRoundRectangle(watermarkBorder);
                egr.FillRoundRectangle(watermarkBackground);

                srcGraphics.DrawString(watermarkText, fnt, new SolidBrush(watermarkColor), watermarkPosition, format);

                // The format is looked up from the source path, and the encoder matching it is
                // chosen below. The output therefore keeps the source format even if
                // outputImageName has another extension.
                System.Drawing.Imaging.ImageFormat imgFormat = utilFileIOAndImage.GetImageFileFormats(srcImageFile);
                if (quality < 0 || quality > 100)
                    throw new ArgumentOutOfRangeException(string.Format("quality must be 0, 100"));


                // Encoder parameter for image quality 
                System.Drawing.Imaging.EncoderParameter qualityParam =
                      new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);

                // Image codec matching the source format
                System.Drawing.Imaging.ImageCodecInfo jpegCodec =
                      (from e in System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()
                       where (imgFormat != null && e.FormatID.Equals(imgFormat.Guid))
                       select e).FirstOrDefault();
                // Despite its name, jpegCodec is whichever installed encoder matches the source
                // format, and it is null when none matches. Only the quality parameter is sent.
                System.Drawing.Imaging.EncoderParameters encoderParams = new System.Drawing.Imaging.EncoderParameters(1);
                encoderParams.Param[0] = qualityParam;

                // The directory and the file name are joined with a single backslash.
                srcImageFileBitmap.Save(outputPath + "\\" + outputImageName, jpegCodec, encoderParams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Draws the watermark image into a new bitmap sized to its rotated bounding box. The
        /// border is stroked and the background filled first, then opacity and optional
        /// white-to-transparent are applied. pbrect receives where that bitmap goes on the photo,
        /// actualImageRect receives the unrotated placement, and the caller owns the returned
        /// bitmap.
        /// </summary>
        public static Image OverlayImageWaterMarkImpl(Rectangle srcImageRect, Image watermarkImage, WatermarkItem watermarkItem,  out Rectangle pbrect, out Rectangle actualImageRect,int extendedHeight = 0)
        {
            // A null image yields a null result and two empty rectangles, which the Ex callers
            // treat as nothing to draw.
            if (watermarkImage == null)
            {
                pbrect = Rectangle.Empty;
                actualImageRect = Rectangle.Empty;
                return null;
            }

            

            Bitmap modifiedImage = null;
            Graphics gr = null;



            try
            {
                // The watermark's natural pixel size goes in. GetWatermarkPosition applies the
                // scale setting and returns the final size, which may differ from the image's own.
                Rectangle watermarkPosition = GetWatermarkPosition(srcImageRect.Height, srcImageRect.Width, watermarkImage.Height, watermarkImage.Width, watermarkItem);
                actualImageRect = watermarkPosition;
                double angle = (watermarkItem.Rotation * Math.PI) / 180.0;

                int borderWidth = watermarkItem.BorderThickness;

                Rectangle rect = new Rectangle(0, 0, watermarkPosition.Width, watermarkPosition.Height);
                // Example with a 100 x 50 placement and BorderThickness 4: watermarkArea, where
                // the image is drawn, is (4, 4, 92, 42). selectRect, the path the border is
                // stroked on, is (2, 2, 96, 46), so a 4-pixel pen centred on it covers exactly the
                // outer 4 pixels.
                Rectangle watermarkArea = new Rectangle(watermarkItem.BorderThickness, watermarkItem.BorderThickness, watermarkPosition.Width - (borderWidth * 2), watermarkPosition.Height - (borderWidth * 2));
                Rectangle selectRect = new Rectangle(watermarkItem.BorderThickness / 2, watermarkItem.BorderThickness / 2, watermarkPosition.Width - (watermarkItem.BorderThickness), watermarkPosition.Height - (watermarkItem.BorderThickness));


                // width holds the horizontal extent of the rotated box and height holds the
                // vertical extent. For example, a 100 x 50 box at 90 degrees gives width 50 and
                // height 100. At 0 degrees it stays 100 and 50.
                double width = watermarkPosition.Height * Math.Abs(Math.Sin(angle)) + watermarkPosition.Width * Math.Abs(Math.Cos(angle));
                double height = watermarkPosition.Width * Math.Abs(Math.Sin(angle)) + watermarkPosition.Height * Math.Abs(Math.Cos(angle));

                // Integer division happens before the conversion to double, so a 101-pixel width
                // gives 50, not 50.5.
                double srcx = rect.Width / 2;
                double srcy = rect.Height / 2;

                // Example at 45 degrees for a 100 x 50 placement: width and height are both about
                // 106.07. xOffset is then 6 / 2 = 3 and yOffset is 56 / 2 = 28, so the bounding
                // box starts 3 pixels left of and 28 pixels above the placement, and the two share
                // a centre.
                int xOffset = (int)(width - watermarkPosition.Width) / 2;
                int yOffset = (int)(height - watermarkPosition.Height) / 2;

                // Width and height are truncated here but rounded up for the bitmap below. At 45
                // degrees, for example, the rectangle is 106 wide while the bitmap is 107.
                Rectangle pictureBoxRect = new Rectangle(watermarkPosition.X - xOffset, watermarkPosition.Y - yOffset, (int)width, (int)height);
                pbrect = pictureBoxRect;

                // Only positive rotations get this shift. It sets X back to the placement's X and
                // moves Y up by yOffset once more. In the 45-degree example, a placement at (300,
                // 200) first gives (297, 172), then (300, 144).
                if (watermarkItem.Rotation > 0)
                {
                    int x = actualImageRect.X - pbrect.X;
                    int y = actualImageRect.Y - pbrect.Y;

                    pbrect.X = pbrect.X + x;
                    pbrect.Y = pbrect.Y - y;
                }

                // Rounding up keeps the canvas from being smaller than the rotated box.
                modifiedImage = new Bitmap((int)Math.Ceiling(width), (int)Math.Ceiling(height));

                LogManager.GetInstance().GoLogMessage("File Open: #(" + modifiedImage.GetHashCode() + ") new Bitmap(X,Y)", 12);
                gr = Graphics.FromImage(modifiedImage);
                // The transforms apply to drawn points in reverse order of these calls. A point is
                // moved by half the unrotated box, rotated by the negated Rotation, then moved to
                // the canvas centre. A box drawn at (0, 0) with the unrotated size therefore ends
                // up rotated about the canvas centre. Because GDI+ turns positive angles
                // clockwise, a positive Rotation turns the box counter-clockwise.
                gr.TranslateTransform((float)width / 2, (float)height / 2);
                gr.RotateTransform(-(float)watermarkItem.Rotation);
                gr.TranslateTransform((float)-srcx, (float)-srcy);

                ExtendedGraphics egr = new ExtendedGraphics(gr, selectRect, watermarkItem.BorderCornerRadius);
                // Nothing is stroked for a zero thickness. The border color takes the item's
                // opacity through ApplyOpacity.
                if (watermarkItem.BorderThickness != 0)
                {
                    Brush brush = new SolidBrush(ApplyOpacity(watermarkItem.BorderColor, watermarkItem.Opacity));
                    Pen watermarkBorder = new Pen(brush, watermarkItem.BorderThickness);
                    egr.DrawRoundRectangle(watermarkBorder);
                    watermarkBorder.Dispose();
                    brush.Dispose();
                }

                // The background is filled only if some alpha is left after opacity is applied; a
                // fully transparent result is skipped.
                Color backgroundcolor = ApplyOpacity(watermarkItem.BackgroundColor, watermarkItem.Opacity);
                if (backgroundcolor.A > 0)
                {
                    Brush brush = new SolidBrush(backgroundcolor);
                    egr.FillRoundRectangle(brush);
                    brush.Dispose();
                }

                // Template textures are applied after the plain border and background and before
                // the watermark image, so the image stays on top.
                SetBackgroundAndBorder(watermarkItem, gr, egr, modifiedImage, pbrect);

                ColorMatrix cm = new ColorMatrix();
                // A new ColorMatrix starts as the identity, and Matrix33 scales each pixel's
                // alpha. Opacity 60 therefore draws the image at 60 percent of its own alpha.
                cm.Matrix33 = watermarkItem.Opacity / 100f;

                ImageAttributes attr = new ImageAttributes();
                attr.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                // The whole source image is scaled into watermarkArea, inside the border. With the
                // example above, a watermark of any size is drawn at 92 x 42.
                gr.DrawImage(watermarkImage, watermarkArea, 0, 0, watermarkImage.Width, watermarkImage.Height, GraphicsUnit.Pixel, attr);

                // MakeTransparent runs on the finished tile, so matching white pixels anywhere on
                // it, border and background included, become transparent, not only those from the
                // image.
                if (watermarkItem.MakeWhiteTransparent == true)
                {
                    modifiedImage.MakeTransparent(Color.White);
                }

                return modifiedImage;
            }
            catch (Exception ex)
            {
                // On failure, pbrect is set to the source rectangle before the exception is
                // rethrown.
                pbrect = srcImageRect;
                throw ex;
            }
            finally
            {
                if (gr != null)
                {
                    gr.Dispose();
                }
            }
        }

        /// <summary>
        /// Composes the tile exactly as OverlayImageWaterMarkImpl does, including the
        /// positive-rotation shift of pbrect.
        /// </summary>
        public static Image OverlayImageWaterMarkImplOpacityRotation(Rectangle srcImageRect, Image watermarkImage, WatermarkItem watermarkItem, out Rectangle pbrect, out Rectangle actualImageRect, int extendedHeight = 0)
        {
            if (watermarkImage == null)
            {
                pbrect = Rectangle.Empty;
                actualImageRect = Rectangle.Empty;
                return null;
            }

            Bitmap modifiedImage = null;
            Graphics gr = null;



            try
            {
                Rectangle watermarkPosition = GetWatermarkPosition(srcImageRect.Height, srcImageRect.Width, watermarkImage.Height, watermarkImage.Width, watermarkItem);
                actualImageRect = watermarkPosition;
                double angle = (watermarkItem.Rotation * Math.PI) / 180.0;

                int borderWidth = watermarkItem.BorderThickness;

                Rectangle rect = new Rectangle(0, 0, watermarkPosition.Width, watermarkPosition.Height);
                Rectangle watermarkArea = new Rectangle(watermarkItem.BorderThickness, watermarkItem.BorderThickness, watermarkPosition.Width - (borderWidth * 2), watermarkPosition.Height - (borderWidth * 2));
                Rectangle selectRect = new Rectangle(watermarkItem.BorderThickness / 2, watermarkItem.BorderThickness / 2, watermarkPosition.Width - (watermarkItem.BorderThickness), watermarkPosition.Height - (watermarkItem.BorderThickness));


                double width = watermarkPosition.Height * Math.Abs(Math.Sin(angle)) + watermarkPosition.Width * Math.Abs(Math.Cos(angle));
                double height = watermarkPosition.Width * Math.Abs(Math.Sin(angle)) + watermarkPosition.Height * Math.Abs(Math.Cos(angle));

                double srcx = rect.Width / 2;
                double srcy = rect.Height / 2;

                int xOffset = (int)(width - watermarkPosition.Width) / 2;
                int yOffset = (int)(height - watermarkPosition.Height) / 2;

                Rectangle pictureBoxRect = new Rectangle(watermarkPosition.X - xOffset, watermarkPosition.Y - yOffset, (int)width, (int)height);
                pbrect = pictureBoxRect;

                if (watermarkItem.Rotation > 0)
                {
                    int x = actualImageRect.X - pbrect.X;
                    int y = actualImageRect.Y - pbrect.Y;

                    pbrect.X = pbrect.X + x;
                    pbrect.Y = pbrect.Y - y;
                }

                modifiedImage = new Bitmap((int)Math.Ceiling(width), (int)Math.Ceiling(height));

                LogManager.GetInstance().GoLogMessage("File Open: #(" + modifiedImage.GetHashCode() + ") new Bitmap(X,Y)", 12);
                gr = Graphics.FromImage(modifiedImage);
                gr.TranslateTransform((float)width / 2, (float)height / 2);
                gr.RotateTransform(-(float)watermarkItem.Rotation);
                gr.TranslateTransform((float)-srcx, (float)-srcy);

                ExtendedGraphics egr = new ExtendedGraphics(gr, selectRect, watermarkItem.BorderCornerRadius);
                if (watermarkItem.BorderThickness != 0)
                {
                    Brush brush = new SolidBrush(ApplyOpacity(watermarkItem.BorderColor, watermarkItem.Opacity));
                    Pen watermarkBorder = new Pen(brush, watermarkItem.BorderThickness);
                    egr.DrawRoundRectangle(watermarkBorder);
                    watermarkBorder.Dispose();
                    brush.Dispose();
                }

                Color backgroundcolor = ApplyOpacity(watermarkItem.BackgroundColor, watermarkItem.Opacity);
                if (backgroundcolor.A > 0)
                {
                    Brush brush = new SolidBrush(backgroundcolor);
                    egr.FillRoundRectangle(brush);
                    brush.Dispose();
                }

                SetBackgroundAndBorder(watermarkItem, gr, egr, modifiedImage, pbrect);

                ColorMatrix cm = new ColorMatrix();
                cm.Matrix33 = watermarkItem.Opacity / 100f;

                ImageAttributes attr = new ImageAttributes();
                attr.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                gr.DrawImage(watermarkImage, watermarkArea, 0, 0, watermarkImage.Width, watermarkImage.Height, GraphicsUnit.Pixel, attr);

                if (watermarkItem.MakeWhiteTransparent == true)
                {
                    modifiedImage.MakeTransparent(Color.White);
                }

                return modifiedImage;
            }
            catch (Exception ex)
            {
                pbrect = srcImageRect;
                throw ex;
            }
            finally
            {
                if (gr != null)
                {
                    gr.Dispose();
                }
            }
        }

        /// <summary>
        /// Same composition as OverlayImageWaterMarkImpl, except that extendedHeight is subtracted
        /// from the canvas height before placement. Example: a 1000 x 880 canvas with
        /// extendedHeight 80 places bottom anchors against an 800-pixel height.
        /// </summary>
        public static Image OverlayImageWaterMarkImplOpacity(Rectangle srcImageRect, Image watermarkImage, WatermarkItem watermarkItem, out Rectangle pbrect, out Rectangle actualImageRect,int extendedHeight = 0)
        {
            if (watermarkImage == null)
            {
                pbrect = Rectangle.Empty;
                actualImageRect = Rectangle.Empty;
                return null;
            }

            Bitmap modifiedImage = null;
            Graphics gr = null;



            try
            {
                Rectangle watermarkPosition = GetWatermarkPosition(srcImageRect.Height - extendedHeight, srcImageRect.Width, watermarkImage.Height, watermarkImage.Width, watermarkItem);
                actualImageRect = watermarkPosition;
                double angle = (watermarkItem.Rotation * Math.PI) / 180.0;

                int borderWidth = watermarkItem.BorderThickness;

                Rectangle rect = new Rectangle(0, 0, watermarkPosition.Width, watermarkPosition.Height);
                Rectangle watermarkArea = new Rectangle(watermarkItem.BorderThickness, watermarkItem.BorderThickness, watermarkPosition.Width - (borderWidth * 2), watermarkPosition.Height - (borderWidth * 2));
                Rectangle selectRect = new Rectangle(watermarkItem.BorderThickness / 2, watermarkItem.BorderThickness / 2, watermarkPosition.Width - (watermarkItem.BorderThickness), watermarkPosition.Height - (watermarkItem.BorderThickness));


                double width = watermarkPosition.Height * Math.Abs(Math.Sin(angle)) + watermarkPosition.Width * Math.Abs(Math.Cos(angle));
                double height = watermarkPosition.Width * Math.Abs(Math.Sin(angle)) + watermarkPosition.Height * Math.Abs(Math.Cos(angle));

                double srcx = rect.Width / 2;
                double srcy = rect.Height / 2;

                int xOffset = (int)(width - watermarkPosition.Width) / 2;
                int yOffset = (int)(height - watermarkPosition.Height) / 2;

                Rectangle pictureBoxRect = new Rectangle(watermarkPosition.X - xOffset, watermarkPosition.Y - yOffset, (int)width, (int)height);
                pbrect = pictureBoxRect;

                if (watermarkItem.Rotation > 0)
                {
                    int x = actualImageRect.X - pbrect.X;
                    int y = actualImageRect.Y - pbrect.Y;

                    pbrect.X = pbrect.X + x;
                    pbrect.Y = pbrect.Y - y;
                }

                modifiedImage = new Bitmap((int)Math.Ceiling(width), (int)Math.Ceiling(height));

                LogManager.GetInstance().GoLogMessage("File Open: #(" + modifiedImage.GetHashCode() + ") new Bitmap(X,Y)", 12);
                gr = Graphics.FromImage(modifiedImage);
                gr.TranslateTransform((float)width / 2, (float)height / 2);
                gr.RotateTransform(-(float)watermarkItem.Rotation);
                gr.TranslateTransform((float)-srcx, (float)-srcy);

                ExtendedGraphics egr = new ExtendedGraphics(gr, selectRect, watermarkItem.BorderCornerRadius);
                if (watermarkItem.BorderThickness != 0)
                {
                    Brush brush = new SolidBrush(ApplyOpacity(watermarkItem.BorderColor, watermarkItem.Opacity));
                    Pen watermarkBorder = new Pen(brush, watermarkItem.BorderThickness);
                    egr.DrawRoundRectangle(watermarkBorder);
                    watermarkBorder.Dispose();
                    brush.Dispose();
                }

                Color backgroundcolor = ApplyOpacity(watermarkItem.BackgroundColor, watermarkItem.Opacity);
                if (backgroundcolor.A > 0)
                {
                    Brush brush = new SolidBrush(backgroundcolor);
                    egr.FillRoundRectangle(brush);
                    brush.Dispose();
                }

                SetBackgroundAndBorder(watermarkItem, gr, egr, modifiedImage, pbrect);

                ColorMatrix cm = new ColorMatrix();
                cm.Matrix33 = watermarkItem.Opacity / 100f;

                ImageAttributes attr = new ImageAttributes();
                attr.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                gr.DrawImage(watermarkImage, watermarkArea, 0, 0, watermarkImage.Width, watermarkImage.Height, GraphicsUnit.Pixel, attr);

                if (watermarkItem.MakeWhiteTransparent == true)
                {
                    modifiedImage.MakeTransparent(Color.White);
                }

                return modifiedImage;
            }
            catch (Exception ex)
            {
                pbrect = srcImageRect;
                throw ex;
            }
            finally
            {
                if (gr != null)
                {
                    gr.Dispose();
                }
            }
        }

        /// <summary>
        /// Same as OverlayImageWaterMarkImplOpacity but without the positive-rotation shift, so
        /// pbrect stays centred on the unrotated placement for every angle.
        /// </summary>
        public static Image OverlayImageWaterMarkImplOpacityModified(Rectangle srcImageRect, Image watermarkImage, WatermarkItem watermarkItem, out Rectangle pbrect, out Rectangle actualImageRect, int extendedHeight = 0)
        {

            if (watermarkImage == null)
            {
                pbrect = Rectangle.Empty;
                actualImageRect = Rectangle.Empty;
                return null;
            }

            Bitmap modifiedImage = null;
            Graphics gr = null;
            try
            {
                Rectangle watermarkPosition = GetWatermarkPosition(srcImageRect.Height - extendedHeight, srcImageRect.Width, watermarkImage.Height, watermarkImage.Width, watermarkItem);
                actualImageRect = watermarkPosition;
                double angle = (watermarkItem.Rotation * Math.PI) / 180.0;

                int borderWidth = watermarkItem.BorderThickness;

                Rectangle rect = new Rectangle(0, 0, watermarkPosition.Width, watermarkPosition.Height);
                Rectangle watermarkArea = new Rectangle(watermarkItem.BorderThickness, watermarkItem.BorderThickness, watermarkPosition.Width - (borderWidth * 2), watermarkPosition.Height - (borderWidth * 2));
                Rectangle selectRect = new Rectangle(watermarkItem.BorderThickness / 2, watermarkItem.BorderThickness / 2, watermarkPosition.Width - (watermarkItem.BorderThickness), watermarkPosition.Height - (watermarkItem.BorderThickness));


                double width = watermarkPosition.Height * Math.Abs(Math.Sin(angle)) + watermarkPosition.Width * Math.Abs(Math.Cos(angle));
                double height = watermarkPosition.Width * Math.Abs(Math.Sin(angle)) + watermarkPosition.Height * Math.Abs(Math.Cos(angle));

                double srcx = rect.Width / 2;
                double srcy = rect.Height / 2;

                int xOffset = (int)(width - watermarkPosition.Width) / 2;
                int yOffset = (int)(height - watermarkPosition.Height) / 2;

                Rectangle pictureBoxRect = new Rectangle(watermarkPosition.X - xOffset, watermarkPosition.Y - yOffset, (int)width, (int)height);
                pbrect = pictureBoxRect;

                modifiedImage = new Bitmap((int)Math.Ceiling(width), (int)Math.Ceiling(height));

                LogManager.GetInstance().GoLogMessage("File Open: #(" + modifiedImage.GetHashCode() + ") new Bitmap(X,Y)", 12);
                gr = Graphics.FromImage(modifiedImage);
                gr.TranslateTransform((float)width / 2, (float)height / 2);
                gr.RotateTransform(-(float)watermarkItem.Rotation);
                gr.TranslateTransform((float)-srcx, (float)-srcy);

                ExtendedGraphics egr = new ExtendedGraphics(gr, selectRect, watermarkItem.BorderCornerRadius);
                if (watermarkItem.BorderThickness != 0)
                {
                    Brush brush = new SolidBrush(ApplyOpacity(watermarkItem.BorderColor, watermarkItem.Opacity));
                    Pen watermarkBorder = new Pen(brush, watermarkItem.BorderThickness);
                    egr.DrawRoundRectangle(watermarkBorder);
                    watermarkBorder.Dispose();
                    brush.Dispose();
                }

                Color backgroundcolor = ApplyOpacity(watermarkItem.BackgroundColor, watermarkItem.Opacity);
                if (backgroundcolor.A > 0)
                {
                    Brush brush = new SolidBrush(backgroundcolor);
                    egr.FillRoundRectangle(brush);
                    brush.Dispose();
                }

                SetBackgroundAndBorder(watermarkItem, gr, egr, modifiedImage, pbrect);

                ColorMatrix cm = new ColorMatrix();
                cm.Matrix33 = watermarkItem.Opacity / 100f;

                ImageAttributes attr = new ImageAttributes();
                attr.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                gr.DrawImage(watermarkImage, watermarkArea, 0, 0, watermarkImage.Width, watermarkImage.Height, GraphicsUnit.Pixel, attr);

                if (watermarkItem.MakeWhiteTransparent == true)
                {
                    modifiedImage.MakeTransparent(Color.White);
                }

                return modifiedImage;
            }
            catch (Exception ex)
            {
                pbrect = srcImageRect;
                throw ex;
            }
            finally
            {
                if (gr != null)
                {
                    gr.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds a shadow tile: the same rotated box as the image overlay, but with border and
        /// background in the shadow color and the watermark drawn as a flat silhouette in that
        /// color. shadowrect receives where the tile goes, offset from the watermark's own
        /// placement by GetShadowPoint.
        /// </summary>
        public static Image OverlayImageWaterMarkShadowImpl(Rectangle srcImageRect, Image watermarkImage, WatermarkItem watermarkItem, out Rectangle shadowrect)
        {
            if (watermarkImage == null)
            {
                shadowrect = Rectangle.Empty;
                return null;
            }

            Bitmap modifiedImage = null;
            Graphics gr = null;
            try
            {
                Rectangle watermarkPosition = GetWatermarkPosition(srcImageRect.Height, srcImageRect.Width, watermarkImage.Height, watermarkImage.Width, watermarkItem);

                double angle = (watermarkItem.Rotation * Math.PI) / 180.0;

                int borderWidth = watermarkItem.BorderThickness;

                Rectangle rect = new Rectangle(0, 0, watermarkPosition.Width, watermarkPosition.Height);
                Rectangle watermarkArea = new Rectangle(watermarkItem.BorderThickness, watermarkItem.BorderThickness, watermarkPosition.Width - (borderWidth * 2), watermarkPosition.Height - (borderWidth * 2));
                Rectangle selectRect = new Rectangle(watermarkItem.BorderThickness / 2, watermarkItem.BorderThickness / 2, watermarkPosition.Width - (watermarkItem.BorderThickness), watermarkPosition.Height - (watermarkItem.BorderThickness));

                double width = watermarkPosition.Height * Math.Abs(Math.Sin(angle)) + watermarkPosition.Width * Math.Abs(Math.Cos(angle));
                double height = watermarkPosition.Width * Math.Abs(Math.Sin(angle)) + watermarkPosition.Height * Math.Abs(Math.Cos(angle));

                double srcx = rect.Width / 2;
                double srcy = rect.Height / 2;
                // The shadow's top-left is the placement's top-left moved ShadowOffset pixels in
                // the direction of ShadowAngle. The rotated box is then centred on that moved
                // rectangle.
                Point ShadowWatermarkPosition = GetShadowPoint(watermarkPosition, watermarkItem.ShadowAngle, watermarkItem.ShadowOffset);

                int xOffset = (int)(width - watermarkPosition.Width) / 2;
                int yOffset = (int)(height - watermarkPosition.Height) / 2;

                // Unlike the plain overlays, width and height are rounded up here, so shadowrect
                // matches the bitmap size exactly.
                Rectangle pictureBoxRect = new Rectangle(ShadowWatermarkPosition.X - xOffset, ShadowWatermarkPosition.Y - yOffset, (int)Math.Ceiling(width), (int)Math.Ceiling(height));
                shadowrect = pictureBoxRect;

                // For a positive rotation, X is set back to watermarkPosition.X and Y is moved up
                // by its distance to watermarkPosition.Y. This is the same correction as in the
                // plain overlay, but measured from the unshadowed placement.
                if (watermarkItem.Rotation > 0)
                {
                    int x = watermarkPosition.X - shadowrect.X;
                    int y = watermarkPosition.Y - shadowrect.Y;

                    shadowrect.X = shadowrect.X + x;
                    shadowrect.Y = shadowrect.Y - y;
                }

                modifiedImage = new Bitmap((int)Math.Ceiling(width), (int)Math.Ceiling(height));
                LogManager.GetInstance().GoLogMessage("File Open: #(" + modifiedImage.GetHashCode() + ") new Bitmap(X,Y)", 12);
                gr = Graphics.FromImage(modifiedImage);
                gr.TranslateTransform((float)width / 2, (float)height / 2);
                gr.RotateTransform(-(float)watermarkItem.Rotation);
                gr.TranslateTransform((float)-srcx, (float)-srcy);


                ExtendedGraphics egr = new ExtendedGraphics(gr, selectRect, watermarkItem.BorderCornerRadius);

                if (watermarkItem.BorderThickness != 0)
                {
                    Brush brush = new SolidBrush(ApplyOpacity(watermarkItem.ShadowColor, watermarkItem.Opacity));
                    Pen watermarkBorder = new Pen(brush, watermarkItem.BorderThickness);
                    egr.DrawRoundRectangle(watermarkBorder);
                    watermarkBorder.Dispose();
                    brush.Dispose();
                }

                // The background keeps the item's background alpha but takes the shadow's RGB, so
                // a transparent background also stays transparent in the shadow.
                Color backgroundcolor = Color.FromArgb(watermarkItem.BackgroundColor.A, watermarkItem.ShadowColor);
                backgroundcolor = ApplyOpacity(backgroundcolor, watermarkItem.Opacity);
                if (backgroundcolor.A > 0)
                {
                    Brush brush = new SolidBrush(backgroundcolor);
                    egr.FillRoundRectangle(brush);
                    brush.Dispose();
                }
                Color shadowColor = ApplyOpacity(watermarkItem.ShadowColor, watermarkItem.Opacity);
                float a = (shadowColor.A / 255.0F);
                float r = (shadowColor.R / 255.0F);
                float g = (shadowColor.G / 255.0F);
                float b = (shadowColor.B / 255.0F);

                // In GDI+ color matrices the last row adds constants, so every pixel's RGB is
                // replaced by the shadow color while its alpha is multiplied by a. Example: a gray
                // (128, 128, 128) shadow at Opacity 50 gives a = 127 / 255. An opaque pixel then
                // becomes gray at an alpha of about 127, and a transparent pixel stays
                // transparent.
                ColorMatrix cm = new ColorMatrix(new float[][]{new float[] {0,0,0,0,0},
                    new float[] {0,0,0,0,0},
                    new float[] {0,0,0,0,0},
                    new float[] {0,0,0,a,0},
                    new float[] {r,g,b,0,1}});

                ImageAttributes attr = new ImageAttributes();
                attr.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                // This makes white transparent in the caller's own watermark bitmap before it is
                // drawn, so white areas cast no shadow, and the change remains on that bitmap. An
                // image that is not a Bitmap is drawn unchanged.
                if (watermarkItem.MakeWhiteTransparent == true)
                {
                    Bitmap watermarkImageBitmap = watermarkImage as Bitmap;

                    if (watermarkImageBitmap != null)
                    {
                        watermarkImageBitmap.MakeTransparent(Color.White);
                    }
                }

                 gr.DrawImage(watermarkImage, watermarkArea, 0, 0, watermarkImage.Width, watermarkImage.Height, GraphicsUnit.Pixel, attr);
                int shadowStrength = watermarkItem.ShadowBlur;
                return modifiedImage;
            }
            catch (Exception ex)
            {
                shadowrect = srcImageRect;
                throw ex;
            }
            finally
            {
                if (gr != null)
                {
                    gr.Dispose();
                }
            }
        }

        /// <summary>
        /// Same shadow tile as OverlayImageWaterMarkShadowImpl, with two differences:
        /// actualImageRect also returns the unshadowed placement, and shadowrect gets no rotation
        /// correction.
        /// </summary>
        public static Image OverlayImageWaterMarkShadowImplShadow(Rectangle srcImageRect, Image watermarkImage, WatermarkItem watermarkItem, out Rectangle shadowrect, out Rectangle actualImageRect)
        {
            if (watermarkImage == null)
            {
                shadowrect = Rectangle.Empty;
                actualImageRect = Rectangle.Empty;
                return null;
            }

            Bitmap modifiedImage = null;
            Graphics gr = null;
            try
            {
                Rectangle watermarkPosition = GetWatermarkPosition(srcImageRect.Height, srcImageRect.Width, watermarkImage.Height, watermarkImage.Width, watermarkItem);

                double angle = (watermarkItem.Rotation * Math.PI) / 180.0;

                int borderWidth = watermarkItem.BorderThickness;

                Rectangle rect = new Rectangle(0, 0, watermarkPosition.Width, watermarkPosition.Height);
                Rectangle watermarkArea = new Rectangle(watermarkItem.BorderThickness, watermarkItem.BorderThickness, watermarkPosition.Width - (borderWidth * 2), watermarkPosition.Height - (borderWidth * 2));
                Rectangle selectRect = new Rectangle(watermarkItem.BorderThickness / 2, watermarkItem.BorderThickness / 2, watermarkPosition.Width - (watermarkItem.BorderThickness), watermarkPosition.Height - (watermarkItem.BorderThickness));

                double width = watermarkPosition.Height * Math.Abs(Math.Sin(angle)) + watermarkPosition.Width * Math.Abs(Math.Cos(angle));
                double height = watermarkPosition.Width * Math.Abs(Math.Sin(angle)) + watermarkPosition.Height * Math.Abs(Math.Cos(angle));

                double srcx = rect.Width / 2;
                double srcy = rect.Height / 2;
                Point ShadowWatermarkPosition = GetShadowPoint(watermarkPosition, watermarkItem.ShadowAngle, watermarkItem.ShadowOffset);

                actualImageRect = watermarkPosition;

                int xOffset = (int)(width - watermarkPosition.Width) / 2;
                int yOffset = (int)(height - watermarkPosition.Height) / 2;

                Rectangle pictureBoxRect = new Rectangle(ShadowWatermarkPosition.X - xOffset, ShadowWatermarkPosition.Y - yOffset, (int)Math.Ceiling(width), (int)Math.Ceiling(height));
                shadowrect = pictureBoxRect;

                modifiedImage = new Bitmap((int)Math.Ceiling(width), (int)Math.Ceiling(height));
                LogManager.GetInstance().GoLogMessage("File Open: #(" + modifiedImage.GetHashCode() + ") new Bitmap(X,Y)", 12);
                gr = Graphics.FromImage(modifiedImage);
                gr.TranslateTransform((float)width / 2, (float)height / 2);
                gr.RotateTransform(-(float)watermarkItem.Rotation);
                gr.TranslateTransform((float)-srcx, (float)-srcy);



                ExtendedGraphics egr = new ExtendedGraphics(gr, selectRect, watermarkItem.BorderCornerRadius);

                if (watermarkItem.BorderThickness != 0)
                {
                    Brush brush = new SolidBrush(ApplyOpacity(watermarkItem.ShadowColor, watermarkItem.Opacity));
                    Pen watermarkBorder = new Pen(brush, watermarkItem.BorderThickness);
                    egr.DrawRoundRectangle(watermarkBorder);
                    watermarkBorder.Dispose();
                    brush.Dispose();
                }

                Color backgroundcolor = Color.FromArgb(watermarkItem.BackgroundColor.A, watermarkItem.ShadowColor);
                backgroundcolor = ApplyOpacity(backgroundcolor, watermarkItem.Opacity);
                if (backgroundcolor.A > 0)
                {
                    Brush brush = new SolidBrush(backgroundcolor);
                    egr.FillRoundRectangle(brush);
                    brush.Dispose();
                }
                Color shadowColor = ApplyOpacity(watermarkItem.ShadowColor, watermarkItem.Opacity);
                float a = (shadowColor.A / 255.0F);
                float r = (shadowColor.R / 255.0F);
                float g = (shadowColor.G / 255.0F);
                float b = (shadowColor.B / 255.0F);

                ColorMatrix cm = new ColorMatrix(new float[][]{new float[] {0,0,0,0,0},
                    new float[] {0,0,0,0,0},
                    new float[] {0,0,0,0,0},
                    new float[] {0,0,0,a,0},
                    new float[] {r,g,b,0,1}});

                ImageAttributes attr = new ImageAttributes();
                attr.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                if (watermarkItem.MakeWhiteTransparent == true)
                {
                    Bitmap watermarkImageBitmap = watermarkImage as Bitmap;

                    if (watermarkImageBitmap != null)
                    {
                        watermarkImageBitmap.MakeTransparent(Color.White);
                    }
                }

                gr.DrawImage(watermarkImage, watermarkArea, 0, 0, watermarkImage.Width, watermarkImage.Height, GraphicsUnit.Pixel, attr);
                int shadowStrength = watermarkItem.ShadowBlur;

                return modifiedImage;
            }
            catch (Exception ex)
            {
                shadowrect = srcImageRect;
                throw ex;
            }
            finally
            {
                if (gr != null)
                {
                    gr.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns a new bitmap with inputImage rotated about its centre by angleDegrees, clockwise
        /// for positive values. upsizeOk grows the canvas to fit the rotated image. With neither
        /// upsizing nor clipping allowed, the image is scaled down to fit the original canvas;
        /// otherwise the corners are clipped to the original size. The input is not changed.
        /// </summary>
        public static Bitmap RotateImage(Image inputImage, float angleDegrees, bool upsizeOk, bool clipOk, System.Drawing.Color backgroundColor)
        {
            if (angleDegrees == 0)
            {
                // A zero angle returns a clone and ignores the other arguments, including the
                // background color and the pixel format choice.
                return (Bitmap)inputImage.Clone();
            }

            // Set up old and new image dimensions, assuming upsizing not wanted and clipping OK
            int oldWidth = inputImage.Width;
            int oldHeight = inputImage.Height;
            int newWidth = oldWidth;
            int newHeight = oldHeight;
            float scaleFactor = 1;

            // If upsizing wanted or clipping not OK calculate the size of the resulting bitmap
            if (upsizeOk || !clipOk)
            {
                double angleRadians = angleDegrees * Math.PI / 180d;

                double cos = Math.Abs(Math.Cos(angleRadians));
                double sin = Math.Abs(Math.Sin(angleRadians));
                // Example: a 200 x 100 image at 30 degrees needs 200 * 0.866 + 100 * 0.5 = 223 by
                // 200 * 0.5 + 100 * 0.866 = 187 pixels after rounding.
                newWidth = (int)Math.Round(oldWidth * cos + oldHeight * sin);
                newHeight = (int)Math.Round(oldWidth * sin + oldHeight * cos);
            }

            // If upsizing not wanted and clipping not OK need a scaling factor
            if (!upsizeOk && !clipOk)
            {
                // Continuing the example, the factor is min(200 / 223, 100 / 187), about 0.53, so
                // the rotated image shrinks to fit back into 200 x 100.
                scaleFactor = Math.Min((float)oldWidth / newWidth, (float)oldHeight / newHeight);
                newWidth = oldWidth;
                newHeight = oldHeight;
            }

            //If image has transparent (alpha < 100%) background set canvas up for ARGB, otherwise set it up for RGB (for better backwards compatibility with some viewers, doesn't really matter due to the use of DrawImage)
            Bitmap newBitmap = new Bitmap(newWidth, newHeight, backgroundColor == System.Drawing.Color.Transparent ? PixelFormat.Format32bppArgb : PixelFormat.Format24bppRgb);
            newBitmap.SetResolution(inputImage.HorizontalResolution, inputImage.VerticalResolution);

            // ...and graphics
            using (Graphics graphicsObject = Graphics.FromImage(newBitmap))
            {
                graphicsObject.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphicsObject.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphicsObject.SmoothingMode = SmoothingMode.HighQuality;

                //Set background color for non-transparent result
                if (backgroundColor != System.Drawing.Color.Transparent)
                {
                    // A new ARGB bitmap starts fully transparent, so only opaque backgrounds need
                    // an explicit clear.
                    graphicsObject.Clear(backgroundColor);
                }

                // Set up rotation and scaling
                graphicsObject.TranslateTransform(newWidth / 2f, newHeight / 2f);

                if (scaleFactor != 1)
                {
                    graphicsObject.ScaleTransform(scaleFactor, scaleFactor);
                }

                graphicsObject.RotateTransform(angleDegrees);
                graphicsObject.TranslateTransform(-oldWidth / 2f, -oldHeight / 2f);

                // Draw result to canvas
                graphicsObject.DrawImage(inputImage, 0, 0);
            }

            // Return the bitmap
            return newBitmap;
        }

        /// <summary>
        /// Renders text line by line into a new bitmap sized to its rotated bounding box, with
        /// border, background and the item's text effects. watermarkTextOverwrite replaces Text
        /// when it is not null. pbrect receives the tile's place on the photo, without the
        /// positive-rotation shift used elsewhere, and actualImageRect receives the unrotated
        /// placement.
        /// </summary>
        public static Image OverlayTextWaterMarkImpl(Rectangle srcImageRect, WatermarkItem watermarkItem, out Rectangle pbrect, out Rectangle actualImageRect, String watermarkTextOverwrite = null, int extendedHeight = 0)
        {
            string watermarkText = watermarkItem.Text;
            if (watermarkTextOverwrite != null)
            {
                watermarkText = watermarkTextOverwrite;
            }

            // Null or empty text, after any override, yields null and empty rectangles.
            if (string.IsNullOrEmpty(watermarkText))
            {
                pbrect = Rectangle.Empty;
                actualImageRect = Rectangle.Empty;
                return null;
            }

            try
            {
                FontStyle fs = GetFontStyle(watermarkItem);
                Font WatermarkFont = null;

                // Actual keeps FontSize. Any other orientation multiplies it by the factor that
                // makes the measured text meet the target width or height.
                if (watermarkItem.ScaleOrientation == WatermarkItem.ScaleOrientations.Actual)
                {
                    WatermarkFont = new Font(watermarkItem.FontName, watermarkItem.FontSize, fs);
                }
                else
                {
                    float factor = GetFontScalingFactor(srcImageRect.Height, srcImageRect.Width, watermarkItem, fs, watermarkText);
                    WatermarkFont = new Font(watermarkItem.FontName, watermarkItem.FontSize * factor, fs);
                }

                Graphics tempG;
                SizeF tempSize;
                tempG = Graphics.FromImage(new Bitmap(1, 1));
                // MeasureString needs a Graphics, and a 1 x 1 bitmap supplies one. The border
                // thickness is added on both sides so the box leaves room for it.
                tempSize = tempG.MeasureString(watermarkText, WatermarkFont, Int32.MaxValue);
                tempSize.Height += watermarkItem.BorderThickness * 2;
                tempSize.Width += watermarkItem.BorderThickness * 2;
                
                tempG.Dispose();

                // Because the font has already been scaled, the scale step in GetWatermarkPosition
                // sees a size close to its target and changes it little.
                Rectangle watermarkPosition = GetWatermarkPosition(srcImageRect.Height, srcImageRect.Width, tempSize.Height, tempSize.Width, watermarkItem);
                actualImageRect = watermarkPosition;
                
                double angle = (watermarkItem.Rotation * Math.PI) / 180.0;

                int borderWidth = watermarkItem.BorderThickness;

                Rectangle watermarkRect = new Rectangle(0, 0, watermarkPosition.Width, watermarkPosition.Height);
                Rectangle textArea = new Rectangle(watermarkItem.BorderThickness, watermarkItem.BorderThickness, watermarkPosition.Width - (borderWidth * 2), watermarkPosition.Height - (borderWidth * 2));
                Rectangle fillingArea = new Rectangle(watermarkItem.BorderThickness / 2, watermarkItem.BorderThickness / 2, watermarkPosition.Width - (watermarkItem.BorderThickness), watermarkPosition.Height - (watermarkItem.BorderThickness));


                double width = watermarkPosition.Height * Math.Abs(Math.Sin(angle)) + watermarkPosition.Width * Math.Abs(Math.Cos(angle));
                double height = watermarkPosition.Width * Math.Abs(Math.Sin(angle)) + watermarkPosition.Height * Math.Abs(Math.Cos(angle));

                double srcx = watermarkRect.Width / 2;
                double srcy = watermarkRect.Height / 2;


                Bitmap modifiedImage = new Bitmap((int)Math.Ceiling(width), (int)Math.Ceiling(height));
                
                LogManager.GetInstance().GoLogMessage("File Open: #(" + modifiedImage.GetHashCode() + ") new Bitmap(X,Y)", 12);
                Graphics gr = Graphics.FromImage(modifiedImage);
                // These anti-aliasing settings apply to everything drawn on this tile, shapes as
                // well as text.
                gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                gr.SmoothingMode = SmoothingMode.AntiAlias;
                gr.TranslateTransform((float)width / 2, (float)height / 2);
                gr.RotateTransform(-(float)watermarkItem.Rotation);
                gr.TranslateTransform((float)-srcx, (float)-srcy);



                int xOffset = (int)(width - watermarkPosition.Width) / 2;
                int yOffset = (int)(height - watermarkPosition.Height) / 2;

                // pbrect centres the rotated box on the unrotated placement. Unlike the Opacity
                // variant, there is no positive-rotation shift here.
                Rectangle pictureBoxRect = new Rectangle(watermarkPosition.X - xOffset, watermarkPosition.Y - yOffset, (int)width, (int)height);
                pbrect = pictureBoxRect;

                ExtendedGraphics egr = new ExtendedGraphics(gr, fillingArea, watermarkItem.BorderCornerRadius);
                if (watermarkItem.BorderThickness > 0)
                {
                    Brush brush = new SolidBrush(ApplyOpacity(watermarkItem.BorderColor, watermarkItem.Opacity));
                    Pen watermarkBorder = new Pen(brush, watermarkItem.BorderThickness);
                    egr.DrawRoundRectangle(watermarkBorder);
                    watermarkBorder.Dispose();
                    brush.Dispose();
                }

                Color backgroundcolor = ApplyOpacity(watermarkItem.BackgroundColor, watermarkItem.Opacity);
                if (backgroundcolor.A > 0)
                {
                    Brush brush = new SolidBrush(backgroundcolor);
                    egr.FillRoundRectangle(brush);
                    brush.Dispose();
                }

                // Effects 98 and 99 replace the item's TextColor with its inverse, each channel
                // subtracted from WaterMarkConstants.Rgbmax. The three-argument FromArgb makes the
                // color fully opaque, and the result is written into the item, so it carries into
                // later calls.
                if (watermarkItem.Effect == 98 || watermarkItem.Effect == 99)
                {
                    watermarkItem.TextColor = Color.FromArgb(WaterMarkConstants.Rgbmax - watermarkItem.TextColor.R, WaterMarkConstants.Rgbmax - watermarkItem.TextColor.G, WaterMarkConstants.Rgbmax - watermarkItem.TextColor.B);
                }

                // Lines are split on LF only. Each line is measured and placed on its own, while
                // the box size comes from measuring the whole text above.
                string[] textLines = watermarkText.Split('\n');
                Size BoxSize = new Size(watermarkPosition.Width, watermarkPosition.Height);
                int previousPosition = 0;
                bool FirstValueSet = false;

                
                Color textColor = ApplyOpacity(watermarkItem.TextColor, watermarkItem.Opacity);

                // Each line's location depends on the previous line's Y, so the lines must be
                // processed in order.
                for (int i = 0; i < textLines.Length; i++)
                {
                    Size CurrenttextSize = gr.MeasureString(textLines[i], WatermarkFont).ToSize();
                    Point currentlinelocation;

                    currentlinelocation = GetAlignmentLocation(watermarkItem, CurrenttextSize, BoxSize, (i + 1), textLines.Length, previousPosition, FirstValueSet);

                    previousPosition = currentlinelocation.Y;
                    FirstValueSet = true;
                    // Effects 4 and 98 draw only the outline, with no fill and no shadow.
                    if (watermarkItem.Effect == 4 || watermarkItem.Effect == 98)
                    {
                        DrawOutlineText(watermarkItem, WatermarkFont, textLines[i], currentlinelocation, currentlinelocation, gr);
                    }
                    else
                    {
                        // A drop shadow is drawn before the fill for effects 7 and 3, or whenever
                        // ShadowOffset is positive, so the text covers it.
                        if (watermarkItem.Effect == 7 || watermarkItem.Effect == 3 || watermarkItem.ShadowOffset > 0)
                        {
                            ShowDropShadow(watermarkItem, WatermarkFont, textLines[i], currentlinelocation, gr);
                        }
                        // Effect 6 overwrites the item's shadow settings with blur 0, angle 0 and
                        // black. Angle 0 matches no case in ShowDropShadow, so both shadow copies
                        // land exactly under the text. With ShadowOffset positive, a shadow from
                        // the branch above is drawn first as well.
                        if (watermarkItem.Effect == 6)
                        {
                            watermarkItem.ShadowBlur = 0;
                            watermarkItem.ShadowAngle = 0;
                            watermarkItem.ShadowColor = Color.Black;
                            ShowDropShadow(watermarkItem, WatermarkFont, textLines[i], currentlinelocation, gr);
                        }
                        // The fill uses the item's TextColor through ApplyOpacity. FromArgb with
                        // the color's own alpha gives an equivalent color.
                        gr.DrawString(textLines[i], WatermarkFont, new SolidBrush(ApplyOpacity(Color.FromArgb(watermarkItem.TextColor.A, watermarkItem.TextColor), watermarkItem.Opacity)), currentlinelocation);
                    }
                }

                gr.Dispose();

                return modifiedImage;
            }
            catch (Exception ex)
            {
                pbrect = srcImageRect;
                throw ex;
            }

        }

#region DropShadow
        /// <summary>
        /// Draws two shadow copies of the text, 1 and 2 pixels away diagonally, in the shadow color
        /// with alpha reduced by the blur setting. Only 45, 135, 225 and 315 move the copies: 45
        /// goes up and right, 135 up and left, 225 down and left, and 315 down and right. Any other
        /// angle draws both copies at the text position.
        /// </summary>
        static void ShowDropShadow(WatermarkItem watermarkitem, Font font, string Text, Point TextPosition, Graphics e)
        {
            Point shadowediting = new Point(TextPosition.X, TextPosition.Y);
            Point shadowediting2 = new Point(TextPosition.X, TextPosition.Y);

            switch (watermarkitem.ShadowAngle)
            {
                case 45:
                    shadowediting.X = shadowediting.X + 1; shadowediting.Y = shadowediting.Y - 1;
                    shadowediting2.X = shadowediting2.X + 2; shadowediting2.Y = shadowediting2.Y - 2; break;
                case 135:
                    shadowediting.X = shadowediting.X - 1; shadowediting.Y = shadowediting.Y - 1;
                    shadowediting2.X = shadowediting2.X - 2; shadowediting2.Y = shadowediting2.Y - 2; break;
                case 225:
                    shadowediting.X = shadowediting.X - 1; shadowediting.Y = shadowediting.Y + 1;
                    shadowediting2.X = shadowediting2.X - 2; shadowediting2.Y = shadowediting2.Y + 2; break;
                case 315:
                    shadowediting.X = shadowediting.X + 1; shadowediting.Y = shadowediting.Y + 1;
                    shadowediting2.X = shadowediting2.X + 2; shadowediting2.Y = shadowediting2.Y + 2; break;

            }
            // Each blur step removes 10 points of opacity, so ShadowBlur 3 gives opacity 70 and an
            // opaque shadow color is drawn at alpha 178. A blur above 10 makes the opacity
            // negative, and Color.FromArgb throws for a negative alpha.
            e.DrawString(Text, font, new SolidBrush(ApplyOpacity(watermarkitem.ShadowColor, 100 - (watermarkitem.ShadowBlur * 10))), shadowediting);
            e.DrawString(Text, font, new SolidBrush(ApplyOpacity(watermarkitem.ShadowColor, 100 - (watermarkitem.ShadowBlur * 10))), shadowediting2);
        }
#endregion

#region decorated Text
        static void DrawOutlineText(WatermarkItem watermarkitem, Font font, string TexttoDraw, Point shadowLayerPos, Point topLayerPos, Graphics e)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // The size is converted from points to pixels at the surface DPI. For example, 12 pt
            // at 96 DPI gives 16 px. It takes the size of the font it is given, which is already
            // scaled to the photo.
            path.AddString(TexttoDraw, font.FontFamily, 0, e.DpiY * font.Size / 72, topLayerPos, new StringFormat());

            // Only the outline is stroked, with a one-pixel pen in the text color at the item's
            // opacity; glyph interiors stay empty. AddString gets style 0, which is regular, so
            // the font's bold or italic style is not used for the path.
            e.DrawPath(new Pen(ApplyOpacity(watermarkitem.TextColor, watermarkitem.Opacity)), path);
        }
#endregion


        /// <summary>
        /// Each flag set on the item is OR-ed in, so bold plus underline gives Bold | Underline.
        /// With no flag set, the result is Regular.
        /// </summary>
        static FontStyle GetFontStyle(WatermarkItem watermarkitem)
        {
            FontStyle fs = FontStyle.Regular;

            if (watermarkitem.IsBold == true)
            {
                fs |= FontStyle.Bold;
            }
            if (watermarkitem.IsItalic == true)
            {
                fs |= FontStyle.Italic;
            }
            if (watermarkitem.IsUnderline == true)
            {
                fs |= FontStyle.Underline;
            }
            if (watermarkitem.IsStrikeOut == true)
            {
                fs |= FontStyle.Strikeout;
            }

            return fs;
        }

        /// <summary>
        /// Set background and border of watermarked images
        /// </summary>
        /// <param name="modifiedImage">The watermarked image</param>
        private static void SetBackgroundAndBorder(WatermarkItem watermarkItem, Graphics gr, ExtendedGraphics egr, Image modifiedImage, Rectangle pbrect)
        {
            #region Indestructible / Metal Template Processing
            // Nothing happens when EffectTemplate is None. Five templates go through
            // OverlayGraphicsWaterMarkEffectsImpl. Every other template fills the rounded
            // rectangle with a texture from createBackgroundTextures at the item's opacity.
            if (watermarkItem.EffectTemplate != WatermarkItem.EffectTemplates.None)
            {

                if ((watermarkItem.EffectTemplate == WatermarkItem.EffectTemplates.Engraved) ||
                    (watermarkItem.EffectTemplate == WatermarkItem.EffectTemplates.Shadow) ||
                    (watermarkItem.EffectTemplate == WatermarkItem.EffectTemplates.Emboss) ||
                    (watermarkItem.EffectTemplate == WatermarkItem.EffectTemplates.OutlineText) ||
                    (watermarkItem.EffectTemplate == WatermarkItem.EffectTemplates.Background))
                {
                    // Assigning the result to modifiedImage changes only this method's parameter,
                    // not the caller's reference. The size used below comes from whatever bitmap
                    // came back.
                    modifiedImage = OverlayGraphicsWaterMarkEffectsImpl((Bitmap)modifiedImage, watermarkItem);
                    if ((watermarkItem.EffectTemplate == WatermarkItem.EffectTemplates.Engraved) && (watermarkItem.BlendModes == WatermarkItem.BlendingMode.Overlay))
                    {
                        // Only Engraved combined with the Overlay blend mode tiles the 8 x 8
                        // engraved pattern over the whole canvas, on top of what is already drawn.
                        Brush brush = new TextureBrush(imageEngravedOverlayEffect());
                        gr.FillRectangle(brush, new Rectangle(new Point(0, 0), modifiedImage.Size));
                    }
                }
                else
                {
                    // pbrect is handed to createBackgroundTextures as the drawing area.
                    TextureBrush backgroundTexture = createBackgroundTextures(watermarkItem, pbrect);
                    egr.FillRoundRectangle(backgroundTexture);
                }
            }
            #endregion

        }

        /// <summary>
        /// Returns the top-left of one line inside the box. The first line sits at Y 0, and each
        /// later line at the previous line's Y plus its own height, so three 30-pixel lines sit at
        /// 0, 30 and 60.
        /// </summary>
        static Point GetAlignmentLocation(WatermarkItem watermarkitem, Size CurrenttextSize, Size BoxSize, int LineNumber, int LinesCount, int PrevisousPosition, bool FirstValueSet)
        {
            int x = 0, y = 0;

            if (!FirstValueSet)
            {
                y = 0;
            }
            else
            {
                // The current line's height is used, not the previous one's, so lines of different
                // heights are spaced by the lower line's height.
                y = PrevisousPosition + CurrenttextSize.Height;
            }

            // TextAlignment 0 places the line at the left, 1 centres it and 2 places it at the
            // right. Example: a 120-pixel line in a 300-pixel box gets x 0, 90 or 180.
            switch ((int)watermarkitem.TextAlignment)
            {
                case (1):
                    {
                        x = (BoxSize.Width - CurrenttextSize.Width) / 2;
                        break;
                    }
                case (0):
                    {
                        x = 0;
                        break;
                    }
                case (2):
                    {
                        x = BoxSize.Width - CurrenttextSize.Width;
                        break;
                    }
                default:
                    {
                        // Any other alignment value returns Point.Empty, which also drops the
                        // stacked Y, so every line is drawn at the top-left corner.
                        return Point.Empty;
                    }

            }
            return new Point(x, y);
        }

        /// <summary>
        /// Like OverlayTextWaterMarkImpl, but draws the whole text in one call, centred in the area
        /// inside the border. It also applies template textures, subtracts extendedHeight from the
        /// placement height, and gives pbrect the positive-rotation shift. Effects and per-line
        /// alignment are not applied here.
        /// </summary>
        public static Image OverlayTextWaterMarkImplOpacity(Rectangle srcImageRect, WatermarkItem watermarkItem, out Rectangle pbrect, out Rectangle actualImageRect, String watermarkTextOverwrite = null,int extendedHeight = 0)
        {
            string watermarkText = watermarkItem.Text;
            if (watermarkTextOverwrite != null)
            {
                watermarkText = watermarkTextOverwrite;
            }

            if (string.IsNullOrEmpty(watermarkText))
            {
                pbrect = Rectangle.Empty;
                actualImageRect = Rectangle.Empty;
                return null;
            }

            try
            {
                FontStyle fs = GetFontStyle(watermarkItem);
                Font WatermarkFont = null;

                if (watermarkItem.ScaleOrientation == WatermarkItem.ScaleOrientations.Actual)
                {
                    WatermarkFont = new Font(watermarkItem.FontName, watermarkItem.FontSize, fs);
                }
                else
                {
                    float factor = GetFontScalingFactor(srcImageRect.Height, srcImageRect.Width, watermarkItem, fs, watermarkText);
                    WatermarkFont = new Font(watermarkItem.FontName, watermarkItem.FontSize * factor, fs);
                }

                Graphics tempG;
                SizeF tempSize;

                tempG = Graphics.FromImage(new Bitmap(1, 1));
                tempSize = tempG.MeasureString(watermarkText, WatermarkFont, Int32.MaxValue);
                tempSize.Height += watermarkItem.BorderThickness * 2;
                tempSize.Width += watermarkItem.BorderThickness * 2;
                
                tempG.Dispose();
                


                // The canvas height minus extendedHeight is used for placement, as in
                // OverlayImageWaterMarkImplOpacity.
                Rectangle watermarkPosition = GetWatermarkPosition(srcImageRect.Height - extendedHeight, srcImageRect.Width, tempSize.Height, tempSize.Width, watermarkItem);
                actualImageRect = watermarkPosition;
                double angle = (watermarkItem.Rotation * Math.PI) / 180.0;

                int borderWidth = watermarkItem.BorderThickness;

                Rectangle watermarkRect = new Rectangle(0, 0, watermarkPosition.Width, watermarkPosition.Height);
                Rectangle textArea = new Rectangle(watermarkItem.BorderThickness, watermarkItem.BorderThickness, watermarkPosition.Width - (borderWidth * 2), watermarkPosition.Height - (borderWidth * 2));
                Rectangle fillingArea = new Rectangle(watermarkItem.BorderThickness / 2, watermarkItem.BorderThickness / 2, watermarkPosition.Width - (watermarkItem.BorderThickness), watermarkPosition.Height - (watermarkItem.BorderThickness));


                double width = watermarkPosition.Height * Math.Abs(Math.Sin(angle)) + watermarkPosition.Width * Math.Abs(Math.Cos(angle));
                double height = watermarkPosition.Width * Math.Abs(Math.Sin(angle)) + watermarkPosition.Height * Math.Abs(Math.Cos(angle));

                double srcx = watermarkRect.Width / 2;
                double srcy = watermarkRect.Height / 2;


                Bitmap modifiedImage = new Bitmap((int)Math.Ceiling(width), (int)Math.Ceiling(height));

                LogManager.GetInstance().GoLogMessage("File Open: #(" + modifiedImage.GetHashCode() + ") new Bitmap(X,Y)", 12);
                Graphics gr = Graphics.FromImage(modifiedImage);
                gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                gr.SmoothingMode = SmoothingMode.AntiAlias;
                gr.TranslateTransform((float)width / 2, (float)height / 2);
                gr.RotateTransform(-(float)watermarkItem.Rotation);
                gr.TranslateTransform((float)-srcx, (float)-srcy);



                int xOffset = (int)(width - watermarkPosition.Width) / 2;
                int yOffset = (int)(height - watermarkPosition.Height) / 2;

                Rectangle pictureBoxRect = new Rectangle(watermarkPosition.X - xOffset, watermarkPosition.Y - yOffset, (int)width, (int)height);
                pbrect = pictureBoxRect;
                if (watermarkItem.Rotation > 0)
                {
                    int x = actualImageRect.X - pbrect.X;
                    int y = actualImageRect.Y - pbrect.Y;

                    pbrect.X = pbrect.X + x;
                    pbrect.Y = pbrect.Y - y;
                }

                ExtendedGraphics egr = new ExtendedGraphics(gr, fillingArea, watermarkItem.BorderCornerRadius);
                if (watermarkItem.BorderThickness > 0)
                {
                    Brush brush = new SolidBrush(ApplyOpacity(watermarkItem.BorderColor, watermarkItem.Opacity));
                    Pen watermarkBorder = new Pen(brush, watermarkItem.BorderThickness);
                    egr.DrawRoundRectangle(watermarkBorder);
                    watermarkBorder.Dispose();
                    brush.Dispose();
                }

                Color backgroundcolor = ApplyOpacity(watermarkItem.BackgroundColor, watermarkItem.Opacity);
                if (backgroundcolor.A > 0)
                {
                    Brush brush = new SolidBrush(backgroundcolor);
                    egr.FillRoundRectangle(brush);
                    brush.Dispose();
                }

                // Here the unrotated placement, not pbrect, is passed as the texture area.
                SetBackgroundAndBorder(watermarkItem, gr, egr, modifiedImage, actualImageRect);

                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                Color textColor = ApplyOpacity(watermarkItem.TextColor, watermarkItem.Opacity);
                // Horizontal and vertical centring inside textArea keep the text within the
                // border, and multi-line text is centred line by line.
                gr.DrawString(watermarkText, WatermarkFont, new SolidBrush(Color.FromArgb(textColor.A,textColor)), textArea, sf);

                gr.Dispose();

                return modifiedImage;
            }
            catch (Exception ex)
            {
                pbrect = srcImageRect;
                throw ex;
            }
        }

        /// <summary>
        /// Builds the shadow tile for a text watermark. It uses the same rotated box as the Opacity
        /// text variant, with border, background and text all in the shadow color, and is placed by
        /// GetShadowPoint.
        /// </summary>
        public static Image OverlayTextWaterMarkShadowImpl(Rectangle srcImageRect, WatermarkItem watermarkItem, out Rectangle shadowrect, String watermarkTextOverwrite = null)
        {
            string watermarkText = watermarkItem.Text;
            if (watermarkTextOverwrite != null)
            {
                watermarkText = watermarkTextOverwrite;
            }

            
            
            try
            {
                FontStyle fs = GetFontStyle(watermarkItem);
                Font WatermarkFont = null;

                if (watermarkItem.ScaleOrientation == WatermarkItem.ScaleOrientations.Actual)
                {
                    WatermarkFont = new Font(watermarkItem.FontName, watermarkItem.FontSize, fs);
                }
                else
                {
                    float factor = GetFontScalingFactor(srcImageRect.Height, srcImageRect.Width, watermarkItem, fs, watermarkText);
                    WatermarkFont = new Font(watermarkItem.FontName, watermarkItem.FontSize * factor, fs);
                }

                Graphics tempG;
                SizeF tempSize;
                tempG = Graphics.FromImage(new Bitmap(1, 1));
                tempSize = tempG.MeasureString(watermarkText, WatermarkFont, Int32.MaxValue);
                tempSize.Height += watermarkItem.BorderThickness * 2;
                tempSize.Width += watermarkItem.BorderThickness * 2;
                tempG.Dispose();

                Rectangle watermarkPosition = GetWatermarkPosition(srcImageRect.Height, srcImageRect.Width, tempSize.Height, tempSize.Width, watermarkItem);

                double angle = (watermarkItem.Rotation * Math.PI) / 180.0;

                int borderWidth = watermarkItem.BorderThickness;

                Rectangle watermarkRect = new Rectangle(0, 0, watermarkPosition.Width, watermarkPosition.Height);
                Rectangle textArea = new Rectangle(watermarkItem.BorderThickness, watermarkItem.BorderThickness, watermarkPosition.Width - (borderWidth * 2), watermarkPosition.Height - (borderWidth * 2));
                Rectangle fillingArea = new Rectangle(watermarkItem.BorderThickness / 2, watermarkItem.BorderThickness / 2, watermarkPosition.Width - (watermarkItem.BorderThickness), watermarkPosition.Height - (watermarkItem.BorderThickness));

                double width = watermarkPosition.Height * Math.Abs(Math.Sin(angle)) + watermarkPosition.Width * Math.Abs(Math.Cos(angle));
                double height = watermarkPosition.Width * Math.Abs(Math.Sin(angle)) + watermarkPosition.Height * Math.Abs(Math.Cos(angle));

                double srcx = watermarkRect.Width / 2;
                double srcy = watermarkRect.Height / 2;


                Bitmap modifiedImage = new Bitmap((int)Math.Ceiling(width), (int)Math.Ceiling(height));

                LogManager.GetInstance().GoLogMessage("File Open: #(" + modifiedImage.GetHashCode() + ") new Bitmap(X,Y)", 12);
                Graphics gr = Graphics.FromImage(modifiedImage);
                gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                gr.SmoothingMode = SmoothingMode.AntiAlias;
                gr.TranslateTransform((float)width / 2, (float)height / 2);
                gr.RotateTransform(-(float)watermarkItem.Rotation);
                gr.TranslateTransform((float)-srcx, (float)-srcy);



                int xOffset = (int)(width - watermarkPosition.Width) / 2;
                int yOffset = (int)(height - watermarkPosition.Height) / 2;

                Point ShadowWatermarkPosition = GetShadowPoint(watermarkPosition, watermarkItem.ShadowAngle, watermarkItem.ShadowOffset);

                Rectangle pictureBoxRect = new Rectangle(ShadowWatermarkPosition.X - xOffset, ShadowWatermarkPosition.Y - yOffset, (int)width, (int)height);
                shadowrect = pictureBoxRect;

                ExtendedGraphics egr = new ExtendedGraphics(gr, fillingArea, watermarkItem.BorderCornerRadius);
                if (watermarkItem.BorderThickness > 0)
                {
                    // The border keeps the border color's alpha but takes the shadow's RGB, and
                    // then the item's opacity is applied.
                    Brush brush = new SolidBrush(ApplyOpacity(Color.FromArgb(watermarkItem.BorderColor.A, watermarkItem.ShadowColor), watermarkItem.Opacity));
                    Pen watermarkBorder = new Pen(brush, watermarkItem.BorderThickness);
                    egr.DrawRoundRectangle(watermarkBorder);
                    watermarkBorder.Dispose();
                    brush.Dispose();
                }


                // The alpha test runs before opacity is applied. A background with some alpha left
                // still reaches FillRoundRectangle at Opacity 0, with a fully transparent brush.
                Color backgroundcolor = Color.FromArgb(watermarkItem.BackgroundColor.A, watermarkItem.ShadowColor);
                if (backgroundcolor.A > 0)
                {
                    Brush brush = new SolidBrush(ApplyOpacity(backgroundcolor, watermarkItem.Opacity));
                    egr.FillRoundRectangle(brush);
                    brush.Dispose();
                }



                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                Color textColor = ApplyOpacity(watermarkItem.ShadowColor, watermarkItem.Opacity);
                // The text is drawn in the shadow color and centred in the area inside the border,
                // in the same way the text is placed in OverlayTextWaterMarkImplOpacity.
                gr.DrawString(watermarkText, WatermarkFont, new SolidBrush(textColor), textArea, sf);

                gr.Dispose();

                return modifiedImage;
            }
            catch (Exception ex)
            {
                shadowrect = srcImageRect;
                throw ex;
            }
        }

        /// <summary>
        /// Moves the rectangle's top-left ShadowOffset pixels in the direction of ShadowAngle,
        /// measured clockwise from straight up: 0 moves up, 90 right, 180 down and 270 left. The
        /// branches supply only the sign for each quadrant; the distances come from the absolute
        /// sine and cosine.
        /// </summary>
        static System.Drawing.Point GetShadowPoint(Rectangle actualRect, int ShadowAngle, int ShadowOffset)
        {
            Point newShadowWaterMarkLocation = new Point();

            newShadowWaterMarkLocation.X = 0;
            newShadowWaterMarkLocation.Y = 0;

            // Example: a rectangle at (100, 100) with angle 45 and offset 10 moves about 7.07 each
            // way. Truncation toward zero gives X 107 but Y 92, because 92.93 truncates down.
            double angle = ShadowAngle * Math.PI / 180;

            if (ShadowAngle >= 0 && ShadowAngle <= 90)
            {
                newShadowWaterMarkLocation.X = (int)(actualRect.X + (ShadowOffset * Math.Abs(Math.Sin(angle))));
                newShadowWaterMarkLocation.Y = (int)(actualRect.Y - (ShadowOffset * Math.Abs(Math.Cos(angle))));
            }
            else if (ShadowAngle > 90 && ShadowAngle <= 180)
            {
                newShadowWaterMarkLocation.X = (int)(actualRect.X + (ShadowOffset * Math.Abs(Math.Sin(angle))));
                newShadowWaterMarkLocation.Y = (int)(actualRect.Y + (ShadowOffset * Math.Abs(Math.Cos(angle))));
            }
            else if (ShadowAngle > 180 && ShadowAngle <= 270)
            {
                newShadowWaterMarkLocation.X = (int)(actualRect.X - (ShadowOffset * Math.Abs(Math.Sin(angle))));
                newShadowWaterMarkLocation.Y = (int)(actualRect.Y + (ShadowOffset * Math.Abs(Math.Cos(angle))));
            }
            else
            {
                newShadowWaterMarkLocation.X = (int)(actualRect.X - (ShadowOffset * Math.Abs(Math.Sin(angle))));
                newShadowWaterMarkLocation.Y = (int)(actualRect.Y - (ShadowOffset * Math.Abs(Math.Cos(angle))));
            }

            return newShadowWaterMarkLocation;
        }

        /// <summary>
        /// Applies effects before overlying watermark
        /// </summary>
        private static Bitmap OverlayGraphicsWaterMarkEffectsImpl(Bitmap modifiedImage, WatermarkItem watermarkItem)
        {
            return modifiedImage;
        }

        /// <summary>
        /// Builds an 8 x 8 tile split into four 4 x 4 squares: silver top-left and bottom-right,
        /// dark gray elsewhere, both at alpha 80. When tiled by a TextureBrush, it forms a fine
        /// checkerboard.
        /// </summary>
        private static Bitmap imageEngravedOverlayEffect()
        {
            Color s = Color.FromArgb(80, Color.Silver);
            Color d = Color.FromArgb(80, Color.DarkGray);

            int sz = 8;
            int m = sz / 2;

            Bitmap bmp = new Bitmap(sz, sz, PixelFormat.Format32bppArgb);
            LogManager.GetInstance().GoLogMessage("File Open: #(" + bmp.GetHashCode() + ") new Bitmap(X,Y)", 12); 

            for (int x = 0; x < sz; x++)
            {
                for (int y = 0; y < sz; y++)
                {
                    if (((x < m) && (y < m)) || ((x >= m) && (y >= m)))
                    {
                        bmp.SetPixel(x, y, s);
                    }
                    else
                    {
                        bmp.SetPixel(x, y, d);
                    }
                }
            }

            return bmp;
        }

        /// <summary>
        /// Convenience overload that turns a size into a rectangle at the origin.
        /// </summary>
        private static TextureBrush createBackgroundTextures(WatermarkItem watermarkItem, Size sz)
        {
            return createBackgroundTextures(watermarkItem, new Rectangle(0, 0, sz.Width, sz.Height));
        }

        /// <summary>
        /// takes the background texture from the resources and creates a texture brush
        /// </summary>
        /// <param name="watermarkItem">effect template</param>
        /// <param name="rect">Rectangle that represents the area to use whe drawing the texture</param>
        /// <returns>TexturedBrush created from effectTemplate, or null if effectTemplate is unknown</returns>
        private static TextureBrush createBackgroundTextures(WatermarkItem watermarkItem, Rectangle rect)
        {
            // Each named template maps to one texture bitmap from the resources. Any other
            // template, including the ones SetBackgroundAndBorder sends elsewhere, logs a message
            // and leaves the brush null.
            Bitmap textureImage = null;

            switch (watermarkItem.EffectTemplate)
            {
                case WatermarkItem.EffectTemplates.Bronze:
                    textureImage = Resources.bronze;
                    break;
                case WatermarkItem.EffectTemplates.Gold:
                    textureImage = Resources.gold;
                    break;
                case WatermarkItem.EffectTemplates.Silver:
                    textureImage = Resources.silver;
                    break;
                case WatermarkItem.EffectTemplates.BlueMarble:
                    textureImage = Resources.blueMarble;
                    break;
                case WatermarkItem.EffectTemplates.RedMarble:
                    textureImage = Resources.RedMarble;
                    break;
                case WatermarkItem.EffectTemplates.GreenMarble:
                    textureImage = Resources.greenMarble;
                    break;
                case WatermarkItem.EffectTemplates.BlackMarble:
                    textureImage = Resources.blackMarble;
                    break;
                case WatermarkItem.EffectTemplates.BlueWater:
                    textureImage = Resources.bluewater;
                    break;
                case WatermarkItem.EffectTemplates.PurpleTexture:
                    textureImage = Resources.purpletexture;
                    break;
                case WatermarkItem.EffectTemplates.YellowTexture:
                    textureImage = Resources.yellowtexture;
                    break;
                case WatermarkItem.EffectTemplates.PinkTexture:
                    textureImage = Resources.pinktexture;
                    break;
                case WatermarkItem.EffectTemplates.RedTexture:
                    textureImage = Resources.redtexture;
                    break;
                case WatermarkItem.EffectTemplates.GreenTexture:
                    textureImage = Resources.greentexture;
                    break;
                case WatermarkItem.EffectTemplates.BlueTexture:
                    textureImage = Resources.bluetexture;
                    break;
                default:
                    LogManager.GetInstance().GoLogMessage("Unknown effect template '" + watermarkItem.EffectTemplate.ToString() + "' for background texture is requested.", 8);
                    break;
            }

            TextureBrush backgroundTexture = null;

            if (textureImage != null)
            {
                try
                {
                    // Only the alpha entry differs from the identity, so the texture keeps its
                    // colors and has its alpha scaled by Opacity; an Opacity of 40 gives 40
                    // percent.
                    float alpha = watermarkItem.Opacity / 100f;
                    ColorMatrix colorMatrix = new ColorMatrix(
                            new float[][]
                            {
                                new float[]{1,   0,  0,  0, 0},
                                new float[]{0,   1,  0,  0, 0},
                                new float[]{0,   0,  1,  0, 0},
                                new float[]{0,   0,  0,  alpha,  0},
                                new float[]{0,   0,  0,  0, 1}
                            });
                    ImageAttributes attr = new ImageAttributes();
                    attr.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                    Rectangle bounds;
                    bounds = new Rectangle();
                    bounds.Width = rect.Width;
                    bounds.Height = rect.Height;

                    backgroundTexture = new TextureBrush(textureImage, new Rectangle(0, 0, textureImage.Width, textureImage.Height), attr);
                    // TileFlipXY mirrors neighbouring tiles horizontally and vertically, so
                    // adjacent copies meet along matching edges when the area is larger than the
                    // texture.
                    backgroundTexture.WrapMode = WrapMode.TileFlipXY;
                }
                catch (Exception ex)
                {
                    LogManager.GetInstance().GoLogMessage("Error occured while creating texture brush:\n\t" + ex.Message, 8);
                }
            }

            // Null is returned for an unknown template, or when brush creation failed, which is
            // logged.
            return backgroundTexture;
        }

        /// <summary>
        /// Returns a new bitmap of rect's size with the whole image stretched into it. The position
        /// of rect is ignored and the aspect ratio is not kept, so a 400 x 200 image resized to 100
        /// x 100 is squashed horizontally.
        /// </summary>
        public static Image GetResizedImage(Image img, Rectangle rect)
        {
            Bitmap resizedImage = new Bitmap(rect.Width, rect.Height);
            LogManager.GetInstance().GoLogMessage("File Open: #(" + resizedImage.GetHashCode() + ") new Bitmap(X,Y)", 12);
            Graphics blankCanvas = Graphics.FromImage(resizedImage);
            blankCanvas.InterpolationMode = InterpolationMode.HighQualityBicubic;
            blankCanvas.DrawImage(img, 0, 0, rect.Width, rect.Height);
            blankCanvas.Dispose();
            return resizedImage;
        }

        private static byte[] getData(string filePath)
        {
            // The whole file is read into memory and the stream is closed on return, so the caller
            // decodes the bytes without holding the file open.
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            using (BinaryReader br = new BinaryReader(fs))
                return br.ReadBytes((int)fs.Length);
        }

        /// <summary>
        /// Calculates overlay watermark position on source image based on watermark item position
        /// </summary>
        /// <returns>Estimated Rectangle of watermark placement</returns>
        public static Rectangle GetWatermarkPosition(Image srcImage, Image watermarkImage, WatermarkItem watermarkItem)
        {
            // The images' natural pixel sizes are passed; scaling and anchoring happen in the
            // private overload.
            return GetWatermarkPosition(srcImage.Height, srcImage.Width, watermarkImage.Height, watermarkImage.Width, watermarkItem);
        }

        /// <summary>
        /// Computes where a watermark of the given natural size lands on a photo of the given size.
        /// Offsets are converted to pixels, the size is scaled according to ScaleOrientation, an
        /// anchor from LocationList sets X and Y, and the result becomes an integer rectangle.
        /// Offsets push inward from the anchored edges.
        /// </summary>
        private static Rectangle GetWatermarkPosition(int srcImageHeight, int srcImageWidth, float watermarkHeight, float watermarkWidth, WatermarkItem watermarkItem)
        {
            float srcImageMaxY = srcImageHeight;
            float srcImageMaxX = srcImageWidth;

            float WatermarkXSize = watermarkWidth;
            float WatermarkYSize = watermarkHeight;

            float offsetX;

            // With pixel units the offsets are used as given. Otherwise they are percentages of
            // the matching photo side, so OffsetX 5 on a 1000-pixel width gives 50 pixels and
            // OffsetY 5 on an 800-pixel height gives 40.
            if (watermarkItem.LocationUnit == WatermarkItem.LocationUnits.Pixel)
            {
                offsetX = watermarkItem.OffsetX;
            }
            else
            {
                // convert offset in percentage to pixel
                offsetX = (srcImageWidth * watermarkItem.OffsetX) / 100;
            }

            float offsetY;

            if (watermarkItem.LocationUnit == WatermarkItem.LocationUnits.Pixel)
            {
                offsetY = watermarkItem.OffsetY;
            }
            else
            {
                // convert offset in percentage to pixel
                offsetY = (srcImageHeight * watermarkItem.OffsetY) / 100;
            }

            // ratio stays 1 for Actual and for any orientation not listed, which leaves the
            // natural size.
            float ratio = 1;
            switch (watermarkItem.ScaleOrientation)
            {
                case WatermarkItem.ScaleOrientations.Horizontal: //FIT HORIZONTAL TO OVERLAYIMAGE
                    {
                        // The target width is ScalePercent of srcImageMaxX. For example, 1000 x 20
                        // gives 200. The other side is scaled by the same ratio to keep the aspect
                        // ratio.
                        float ScalingFactor = (float)(srcImageMaxX * watermarkItem.ScalePercent / 100d);

                        WatermarkXSize = (float)Math.Ceiling(ScalingFactor);
                        ratio = ScalingFactor / watermarkWidth;

                        WatermarkYSize *= ratio;
                        break;
                    }
                // Example: an 800-pixel-high photo with ScalePercent 10 gives a height of 80. A
                // 200 x 100 watermark then gets ratio 0.8 and width 160.
                case WatermarkItem.ScaleOrientations.Vertical: //FIT VERTICAL TO OVERLAYIMAGE
                    {
                        float ScalingFactor = (float)(srcImageMaxY * watermarkItem.ScalePercent / 100d);
                        WatermarkYSize = (float)Math.Ceiling(ScalingFactor);
                        ratio = ScalingFactor / watermarkHeight;

                        WatermarkXSize *= ratio;
                        break;
                    }
                case WatermarkItem.ScaleOrientations.Actual:
                    {//USE ACTUAL SIZE OF WATERMARK
                        break;
                    }
            }
            float yCoordinate = 0;
            float xCoordinate = 0;

            // Offsets apply only along the edges the anchor touches, and centred axes ignore them.
            // So center ignores both offsets, and topcenter and bottomcenter ignore OffsetX. An Id
            // that matches no case leaves the watermark at (0, 0) with no offset.
            switch (ApplicationEnumerations.LocationList[watermarkItem.location].Id)
            {
                case WaterMarkConstants.TopLeft:
                    {
                        xCoordinate = offsetX;
                        yCoordinate = offsetY;
                        break;
                    }
                case WaterMarkConstants.topcenter:
                    {
                        yCoordinate = offsetY;
                        xCoordinate = ((srcImageMaxX - WatermarkXSize) / 2);
                        break;
                    }
                case WaterMarkConstants.Topright:
                    {
                        yCoordinate = offsetY;
                        xCoordinate = (srcImageMaxX - WatermarkXSize) - offsetX;
                        break;
                    }
                case WaterMarkConstants.leftcenter:
                    {
                        yCoordinate = (srcImageMaxY - WatermarkYSize) / 2;
                        xCoordinate = offsetX;
                        break;
                    }
                case WaterMarkConstants.center:
                    {
                        yCoordinate = (srcImageMaxY - WatermarkYSize) / 2;
                        xCoordinate = (srcImageMaxX - WatermarkXSize) / 2;
                        break;
                    }
                case WaterMarkConstants.rightcenter:
                    {
                        yCoordinate = (srcImageMaxY - WatermarkYSize) / 2;
                        xCoordinate = (srcImageMaxX - WatermarkXSize) - offsetX;
                        break;
                    }
                case WaterMarkConstants.BottomLeft:
                    {
                        yCoordinate = (srcImageMaxY - WatermarkYSize) - offsetY;
                        xCoordinate = offsetX;
                        break;
                    }
                case WaterMarkConstants.bottomcenter:
                    {
                        yCoordinate = (srcImageMaxY - WatermarkYSize) - offsetY;
                        xCoordinate = (srcImageMaxX - WatermarkXSize) / 2;
                        break;
                    }
                // Example: a 200 x 50 watermark on a 1000 x 800 photo with pixel offsets 10 and 20
                // lands at x = 800 - 10 = 790 and y = 750 - 20 = 730.
                case WaterMarkConstants.Bottomright:
                    {
                        yCoordinate = (srcImageMaxY - WatermarkYSize) - offsetY;
                        xCoordinate = (srcImageMaxX - WatermarkXSize) - offsetX;
                        break;
                    }
            }

            RectangleF locationRectangle = new RectangleF(xCoordinate, yCoordinate, WatermarkXSize, WatermarkYSize);
            // The position is truncated toward zero and the size rounded up. So X 12.9 becomes 12,
            // X -2.5 becomes -2, and a width of 123.2 becomes 124.
            return new Rectangle((int)locationRectangle.X, (int)locationRectangle.Y, (int)Math.Ceiling(locationRectangle.Width), (int)Math.Ceiling(locationRectangle.Height));
        }

        private static Rectangle GetWatermarkBorderPosition(Rectangle watermarkRect, int borderWidth)
        {

            Rectangle selectRect = new Rectangle(watermarkRect.X, watermarkRect.Y, watermarkRect.Width, watermarkRect.Height);
            if (borderWidth == 0)
            {
                return selectRect;
            }
            else
            {
                // The origin moves out by half the thickness, rounded up, while the size grows by
                // the full thickness on each side. Example: thickness 3 on (10, 10, 100, 40) gives
                // (8, 8, 106, 46), so the rectangle reaches 2 pixels past the left and top edges
                // and 4 past the right and bottom.
                int border = ((borderWidth + 1) / 2);

                selectRect.X = selectRect.X - border;
                selectRect.Y = selectRect.Y - border;
                selectRect.Width = selectRect.Width + borderWidth * 2;
                selectRect.Height = selectRect.Height + borderWidth * 2;
                return selectRect;
            }
        }

        /// <summary>
        /// Finds correct font scaling factor based watermark scaling options
        /// Note that vertical/horizontal scaling is relative to  original watermark dimension
        /// </summary>
        /// <param name="srcImageHeight">Source image height</param>
        /// <param name="srcImageWidth">Source image width</param>
        /// <param name="watermarkItem">watermark settings to use</param>
        /// <param name="fs">Font style</param>
        /// <param name="watermarkText">Text to watermark</param>
        /// <returns>scaling factor</returns>
        private static float GetFontScalingFactor(int srcImageHeight, int srcImageWidth, WatermarkItem watermarkItem, FontStyle fs, string watermarkText)
        {
            Font WatermarkFont = new Font(watermarkItem.FontName, watermarkItem.FontSize, fs);
            Graphics tempG = null;

            try
            {

                tempG = Graphics.FromImage(new Bitmap(1, 1));
                // The text is measured at the unscaled FontSize with the border added on both
                // sides, the same way the Overlay text methods measure it. The factor therefore
                // targets the box size including the border.
                SizeF tempSize = tempG.MeasureString(watermarkText, WatermarkFont, Int32.MaxValue);
                tempSize.Height += watermarkItem.BorderThickness * 2;
                tempSize.Width += watermarkItem.BorderThickness * 2;

                float height = tempSize.Height;
                float width = tempSize.Width;

                float factor = 1;


                switch (watermarkItem.ScaleOrientation)
                {
                    case (WatermarkItem.ScaleOrientations.Horizontal):
                        {
                            // The target is an integer pixel count. Example: a 1000-pixel-wide
                            // photo with ScalePercent 30 gives 300, and text measuring 150 wide
                            // gives factor 2, so FontSize 20 becomes 40.
                            int horizontalWatermarkWidth = (srcImageWidth * watermarkItem.ScalePercent) / 100;
                            //if text is bigger than size then adjust it

                            factor = tempSize.Width > 0 ? horizontalWatermarkWidth / tempSize.Width : 1;

                            break;
                        }
                    case (WatermarkItem.ScaleOrientations.Vertical):
                        {
                            int verticalWatermarkHeight = (srcImageHeight * watermarkItem.ScalePercent) / 100;
                            // Vertical scaling works the same way against the photo height, so the
                            // text's height, not its width, decides the font size.
                            factor = tempSize.Height > 0 ? verticalWatermarkHeight / tempSize.Height : 1;

                            break;
                        }
                    case (WatermarkItem.ScaleOrientations.Actual):
                        {
                            break;
                        }
                }
                // A zero target, for example from ScalePercent 0, gives factor 0, which is reset
                // to 1; an infinite factor is reset the same way. In both cases the font keeps
                // FontSize.
                if (factor <= 0)
                {
                    factor = 1;
                }
                if (Single.IsInfinity(factor))
                {
                    factor = 1;
                }
                return factor;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (tempG != null)
                {
                    tempG.Dispose();
                }
            }
        }

        /// <summary>
        /// Replaces the covered region with a blended patch. The target rectangle is clipped to the
        /// photo, and the matching parts of photo and watermark are copied as 32-bit ARGB.
        /// ImageBlender then combines them, and the photo copy is returned together with the
        /// clipped rectangle where it belongs.
        /// </summary>
        private static Image ApplyBlendMode(Image srcImage, Image watermarkImage, Rectangle watermarkPosition, WatermarkItem.BlendingMode blendMode, out Rectangle newWatermarkPosition)
        {
            Rectangle actualWatermarkRectangle = new Rectangle(Point.Empty, watermarkImage.Size);
            newWatermarkPosition = watermarkPosition;

            // Normal mode returns the watermark itself, with the position unchanged.
            if (blendMode == WatermarkItem.BlendingMode.Normal)
            {
                return watermarkImage;
            }

            //make sure that all locations are inside of the image
            if (newWatermarkPosition.X < 0)
            {
                // Example: position (-30, 10, 200, 50) crops the watermark from x 30, shrinks both
                // widths to 170, and starts the patch at x 0.
                actualWatermarkRectangle.X = -newWatermarkPosition.X;
                actualWatermarkRectangle.Width += newWatermarkPosition.X;
                newWatermarkPosition.Width += newWatermarkPosition.X;
                newWatermarkPosition.X = 0;
            }

            if (newWatermarkPosition.Y < 0)
            {
                actualWatermarkRectangle.Y = -newWatermarkPosition.Y;
                actualWatermarkRectangle.Height += newWatermarkPosition.Y;
                newWatermarkPosition.Height += newWatermarkPosition.Y;
                newWatermarkPosition.Y = 0;
            }

            // Right and bottom overflow are cut the same way. Position (900, 10, 200, 50) on a
            // 1000-pixel-wide photo keeps the left 100 pixels of the watermark.
            if (newWatermarkPosition.Width + newWatermarkPosition.X > srcImage.Width)
            {
                newWatermarkPosition.Width = srcImage.Width - newWatermarkPosition.X;
                actualWatermarkRectangle.Width = newWatermarkPosition.Width;
            }
            if (newWatermarkPosition.Height + newWatermarkPosition.Y > srcImage.Height)
            {
                newWatermarkPosition.Height = srcImage.Height - newWatermarkPosition.Y;
                actualWatermarkRectangle.Height = newWatermarkPosition.Height;
            }

            // The as-casts expect both images to be Bitmaps. Cloning makes independent copies, so
            // the photo itself is untouched until the caller draws the patch.
            Bitmap srcBitmap = (srcImage as Bitmap).Clone(newWatermarkPosition, PixelFormat.Format32bppArgb);
            Bitmap watermarkBitmap = (watermarkImage as Bitmap).Clone(actualWatermarkRectangle, PixelFormat.Format32bppArgb);

            ImageBlender blender = new ImageBlender();
            // The patch returned is srcBitmap, after BlendImages has run on it with the watermark.
            blender.BlendImages(srcBitmap, watermarkBitmap, blendMode);

            return srcBitmap;
        }

        /// <summary>
        /// Draws only a shadow, not the watermark itself, onto sourceImage in place. Graphic and QR
        /// types use the image shadow path and plain text uses the text shadow path. Every other
        /// type, arc and banner text included, returns the source unchanged.
        /// </summary>
        public static Image ApplyWatermarkShadow(Image sourceImage, WatermarkItem watermarkItem, string srcImageFilePath = null, 
            WatermarkItem.BlendingMode blendMode = WatermarkItem.BlendingMode.Normal, bool forceBlendMode = false, int H = 0)
        {
            if ((watermarkItem.Type == WatermarkItem.WatermarkTypes.ios_GRAPHIC) || (watermarkItem.Type == WatermarkItem.WatermarkTypes.ios_QR_CODE))
            {
                return ApplyImageWatermarkShadowEx(sourceImage, watermarkItem, blendMode, forceBlendMode,H);
            }
            else if (watermarkItem.Type == WatermarkItem.WatermarkTypes.ios_TEXT)
            {
                String watermarkText = watermarkItem.Text;
                if (srcImageFilePath != null)
                {
                    // Tags go through this class's angle-bracket parser, not WatermarkTagValues,
                    // and the item's Text is not changed.
                    watermarkText = GetWatermarkTextString(watermarkItem, srcImageFilePath);
                }

                return ApplyTextWatermarkShadowEx(sourceImage, watermarkItem, watermarkText, blendMode, forceBlendMode);
            }

            return sourceImage;
        }

        /// <summary>
        /// Shadow counterpart of ApplyImageWaterMarkEx, with the same path fallback, load handling
        /// and upward shift, but it draws the silhouette from OverlayImageWaterMarkShadowImpl. The
        /// shadow offset is already included in actualRect.
        /// </summary>
        private static Image ApplyImageWatermarkShadowEx(Image srcImageFile, WatermarkItem watermarkItem, WatermarkItem.BlendingMode blendMode = WatermarkItem.BlendingMode.Normal, 
            bool forceBlendMode = false, int H = 0)
        {

            string watermarkImagePath = globalDefines.GetWatermarkFullyQualifiedPath(watermarkItem.FileRelativePath);

            if (!File.Exists(watermarkImagePath))
            {
                if (!string.IsNullOrEmpty(watermarkItem.FileFullyQualifiedName))
                {
                    watermarkImagePath = watermarkItem.FileFullyQualifiedName;
                }

                if (!File.Exists(watermarkImagePath))
                {
                    LogManager.GetInstance().GoLogMessage("Watermark image not found at '" + watermarkImagePath + "'", 9);
                    MessageBox.Show(frmIWaterMarkPro.gResx.GetString("WatermarkImageNotFound", System.Threading.Thread.CurrentThread.CurrentCulture) + watermarkImagePath + "'", globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return srcImageFile;
                }
            }

            Image watermarkImage = null;

            
            try
            {

                watermarkImage = utilUtilites.ResizeImageBasedOnAspectRatio(utilUtilites.sourceImage, new Size(utilUtilites.sourceImage.Height, utilUtilites.sourceImage.Width));
            }
            catch (OutOfMemoryException outMemEx)
            {
                LogManager.GetInstance().GoLogMessage("Out of memory while loading image file '" + watermarkImagePath + "'. Error detail is:\n\t" + outMemEx.Message, 9);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error occured while loading image file '" + watermarkImagePath + "'. Error detail is:\n\t" + ex.Message, 9);
            }

            if (watermarkImage == null)
            {
                return srcImageFile;

            }

            Rectangle actualRect = new Rectangle();

            // The canvas is the source width by H, as in ApplyImageWaterMarkEx.
            watermarkImage = OverlayImageWaterMarkShadowImpl(new Rectangle(Point.Empty, new Size(srcImageFile.Width, H)), watermarkImage, watermarkItem, out actualRect);

            if ((watermarkImage == null) || (actualRect.IsEmpty))
            {
                return srcImageFile;
            }

            Rectangle watermarkPosition = actualRect;

            //need to adjust watermark with negative token
            if (Properties.Settings.Default.checkBoxAllowExtendImage && watermarkItem.OffsetY < 0)
            {
                float yslider = -(int)watermarkItem.OffsetY;
                int yDiff = (int)(srcImageFile.Height * (yslider / 100));
                

                watermarkPosition.Y = watermarkPosition.Y - yDiff;
            }

            Image watermarkToOverlap = watermarkImage;

            WatermarkItem.BlendingMode blendingMode = forceBlendMode ? blendMode : watermarkItem.BlendModes;
            if (blendingMode != WatermarkItem.BlendingMode.Normal)
            {
                watermarkToOverlap = ApplyBlendMode(srcImageFile, watermarkImage, actualRect, blendingMode, out watermarkPosition);
            }

            Graphics gr = null;
            try
            {
                gr = Graphics.FromImage(srcImageFile);
                gr.DrawImage(watermarkToOverlap, watermarkPosition);
                       

                return srcImageFile;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (gr != null)
                {
                    gr.Dispose();
                }
            }
        }

        /// <summary>
        /// Text shadow counterpart of ApplyTextWaterMarkEx, without padding, tiling or the upward
        /// shift for negative offsets.
        /// </summary>
        private static Image ApplyTextWatermarkShadowEx(Image sourceImage, WatermarkItem watermarkItem, String watermarkText, WatermarkItem.BlendingMode blendMode = WatermarkItem.BlendingMode.Normal, bool forceBlendMode = false)
        {
            Rectangle watermarkActualRectangle;

            Image watermarkImage = OverlayTextWaterMarkShadowImpl(new Rectangle(Point.Empty, sourceImage.Size), watermarkItem, out watermarkActualRectangle, watermarkText);

            if ((watermarkImage == null) || (watermarkActualRectangle.IsEmpty))
            {
                return sourceImage;
            }

            Rectangle watermarkPosition = watermarkActualRectangle;

            Image watermarkToOverlap = watermarkImage;

            WatermarkItem.BlendingMode blendingMode = forceBlendMode ? blendMode : watermarkItem.BlendModes;
            if (blendingMode != WatermarkItem.BlendingMode.Normal)
            {
                watermarkToOverlap = ApplyBlendMode(sourceImage, watermarkImage, watermarkActualRectangle, blendingMode, out watermarkPosition);
            }

            Graphics gr = null;

            try
            {
                gr = Graphics.FromImage(sourceImage);
                gr.DrawImage(watermarkToOverlap, watermarkPosition);


                return sourceImage;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (gr != null)
                {
                    gr.Dispose();
                }
            }
        }

        /// <summary>
        /// Scales the color's own alpha by an opacity given in percent, using integer steps.
        /// Example: Opacity 80 gives 204 of 255, and a color with alpha 100 becomes 204 * 100 / 255
        /// = 80. An opacity outside 0 to 100 can push alpha outside 0 to 255, which makes
        /// Color.FromArgb throw.
        /// </summary>
        private static Color ApplyOpacity(Color color, int opacity)
        {
            return Color.FromArgb((opacity * 255 / 100) * color.A / 255, color);
        }

        /// <summary>
        /// Replaces meta tags with text value including tags enclosed in angle brackets values
        /// </summary>
        /// <param name="watermarkItem"></param>
        /// <param name="srcImgPath"></param>
        /// <returns>Watermark text with replaced tags</returns>
        static string GetWatermarkTextString(WatermarkItem watermarkItem, string srcImgPath)
        {
            StringBuilder watermarkTextString = new StringBuilder();
            List<String> metaDataTags = new List<string>();
            bool tagFoundFlag = false;
            StringBuilder currentTag = new StringBuilder();

            for (int index = 0; index < watermarkItem.Text.Length; index++)
            {
                char currentChar = watermarkItem.Text[index];

                if ((currentChar == '<') && (tagFoundFlag == false))
                {
                    tagFoundFlag = true;
                }
                else if ((currentChar == '>') && (tagFoundFlag == true))
                {
                    tagFoundFlag = false;
                    metaDataTags.Add(currentTag.ToString());
                    watermarkTextString.Append(GetMetadataTagValue(currentTag.ToString(), srcImgPath));
                    currentTag.Clear();
                }
                else if (tagFoundFlag == true)
                {
                    currentTag.Append(currentChar);
                }
                else
                {
                    watermarkTextString.Append(currentChar);
                }
            }

            return watermarkTextString.ToString();
        }

        /// <summary>
        /// Matching ignores case through ToLower, but spaces count, so "&lt;Year&gt;" matches and
        /// "&lt; year&gt;" does not. Contact tags go to GetAddressBookMetadata and date and file
        /// tags to GetFileAttributeMetadata. "image (w x h)" returns the pixel size as "W x H",
        /// such as "4000 x 3000".
        /// </summary>
        public static string GetMetadataTagValue(string tag, string srcImgPath)
        {
            var tagStr = tag.ToLower();
            switch (tagStr)
            {

                case "me":
                case "url":
                case "email":
                case "ab.company":
                case "ab.email":
                case "ab.email1":
                case "ab.email2":
                case "ab.email3":
                case "ab.email4":
                case "ab.email5":
                case "ab.email6":
                case "ab.hompage":
                case "ab.url":
                case "ab.phone1":
                case "ab.phone2":
                    return GetAddressBookMetadata(tag);
                case "current time":
                case "current time 24":
                case "file extension":
                case "file name no extension":
                case "file name":
                case "file size":
                case "file type":
                case "year":
                case "current year":
                case "year created":
                case "month abr":
                case "month name":
                case "month##":
                case "month":
                case "day##":
                case "day":
                case "day created":
                    return GetFileAttributeMetadata(tag, srcImgPath);
                case "image (w x h)":
                    Size s = utilUtilites.GetImageDimensions(srcImgPath);
                    return s.Width + " x " + s.Height;
                default:
                    // Any unrecognised tag returns the same WatermarkTagValues result, whatever
                    // the tag's text.
                    return WatermarkTagValues.GetValuesOfIPTCGridCellValue(2);
            }          

        }

        /// <summary>
        /// Returns the text for one date or file tag, or an empty string for a tag it does not
        /// handle. Errors are logged and give an empty result.
        /// </summary>
        public static string GetFileAttributeMetadata(string tag, string srcImgPath)
        {
            if (tag == null && tag == string.Empty && srcImgPath == null && srcImgPath == string.Empty)
            {
                return string.Empty;
            }

            string tagValue = string.Empty;
            try
            {
                // The creation time is read before the tag is examined, so a null or malformed
                // path fails for every tag, even those that use only the current time. The catch
                // below then returns an empty string.
                DateTime fileCreationTime = File.GetCreationTime(srcImgPath);
                switch (tag.ToLower())
                {

                    case ("current time"):
                        // Format "T" is the current culture's long time pattern, while "current
                        // time 24" is fixed at HH:mm:ss. The "MMM" and "MMMM" month names are also
                        // culture-dependent.
                        tagValue = System.DateTime.Now.ToString("T");
                        break;

                    case ("current time 24"):
                        tagValue = System.DateTime.Now.ToString("HH:mm:ss");
                        break;


                    // "year" and "current year" come from the clock; "year created", the month
                    // tags and the day tags come from the file's creation time.
                    case ("year"):
                    case ("current year"):
                        tagValue = System.DateTime.Now.ToString("yyyy");
                        break;
                    case ("year created"):
                        tagValue = fileCreationTime.ToString("yyyy");
                        break;
                    case ("month abr"):
                        tagValue = fileCreationTime.ToString("MMM");
                        break;
                    case ("month name"):
                        tagValue = fileCreationTime.ToString("MMMM");
                        break;
                    case ("month##"):
                        tagValue = fileCreationTime.ToString("MM");
                        break;
                    case ("month"):
                        // "month" is unpadded, giving 3 rather than "03", while "month##" and
                        // "day##" keep two digits. "day" gives the same result as "day created".
                        tagValue = fileCreationTime.Month.ToString();
                        break;
                    case ("day##"):
                        tagValue = fileCreationTime.ToString("dd");
                        break;
                    case ("day"):
                    case ("day created"):
                        {
                            tagValue = fileCreationTime.Day.ToString();
                            break;
                        }
                    case ("file extension"):
                        tagValue = Path.GetExtension(srcImgPath);
                        break;
                    case ("file name no extension"):
                        tagValue = Path.GetFileNameWithoutExtension(srcImgPath);
                        break;
                    case ("file name"):
                        tagValue = Path.GetFileName(srcImgPath);
                        break;
                    case ("file size"):
                        FileInfo srcImgFileInfo = new FileInfo(srcImgPath);
                        long srcImgFileSize = srcImgFileInfo.Length;
                        // Sizes are given in whole units by integer division: 1023 bytes gives
                        // "1023 B", 1536 gives "1 KB", and 3,500,000 gives "3 MB".
                        if (srcImgFileSize < 1024)
                        {
                            tagValue = srcImgFileSize.ToString() + " B";
                        }
                        else if (srcImgFileSize < 1024 * 1024)
                        {
                            tagValue = (srcImgFileSize / 1024).ToString() + " KB";
                        }
                        else
                        {
                            tagValue = (srcImgFileSize / (1024 * 1024)).ToString() + " MB";
                        }


                        break;
                    case ("file type"):
                        string ext = Path.GetExtension(srcImgPath);
                        switch (ext.ToLower())
                        {
                            case (".jpg"):
                            case (".jpeg"):
                                tagValue = "JPEG Image";
                                break;
                            case (".png"):
                                tagValue = "Portable Network Graphics image";
                                break;
                            case (".tiff"):
                                tagValue = "Tagged Image File Format";
                                break;
                            case (".bmp"):
                                tagValue = "Bitmap Image";
                                break;
                            case (".psd"):
                                tagValue = "Adobe Photoshop file";
                                break;
                            default:
                                // Unlisted extensions are upper-cased without the dot, so ".gif"
                                // gives "GIF File" and ".tif" gives "TIF File". A file with no
                                // extension gives " File".
                                tagValue = ext.Trim('.').ToUpper() + " File";
                                break;
                        }
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error occured while retrieving metadata tag " + tag + "\n" + ex.Message, 3);
            }

            
            return tagValue;
        }

        /// <summary>
        /// Only four tags resolve, all from application settings: "me" gives the licensee's full
        /// name, and "ab.company", "email", "ab.email1" and "ab.email" give the licensee email.
        /// Every other tag is logged and returns an empty string.
        /// </summary>
        private static string GetAddressBookMetadata(String tag)
        {
            if ((tag == null) || (tag == string.Empty))
            {
                return string.Empty;
            }

            switch (tag.ToLower())
            {
                case ("me"):
                    return Settings.Default.LicenseeFullName;
                case ("ab.company"):
                case ("email"):
                case ("ab.email1"):
                case ("ab.email"):
                    return Settings.Default.LicenseeEmail;
                default:
                    LogManager.GetInstance().GoLogMessage("AddressBook metadata support is not implemented. Returning blank text for tag " + tag, 3);
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns Text as stored, with tags unresolved; ApplyRtfWaterMark uses this overload.
        /// </summary>
        static string GetWatermarkTextString(WatermarkItem watermarkItem)
        {
            return watermarkItem.Text;
        }

        /// <summary>
        /// Reduces an angle to its offset within its quadrant: 135 gives 45, 200 gives 20 and 300
        /// gives 30, while 0 to 90 pass through unchanged. The upper bound of each later quadrant
        /// maps to 90, so 180 gives 90. Angles below 0 or above 360 give 0.
        /// </summary>
        private static int FilterAngle(int angle)
        {
            int yAxisAngle = 0;

            if (angle >= 0 && angle <= 90)
            {
                return angle;
            }
            else if (angle > 90 && angle <= 180)
            {
                yAxisAngle = angle - 90;
            }
            else if (angle > 180 && angle <= 270)
            {
                yAxisAngle = angle - 180;
            }
            else if (angle > 270 && angle <= 360)
            {
                yAxisAngle = angle - 270;
            }

            return yAxisAngle;
        }

        /// <summary>
        /// Returns an image shadowYDiff pixels taller, with the original at the top and the extra
        /// rows filled with the ExtendedAreaBackColor setting. The original is disposed once the
        /// copy is made, so callers must switch to the returned image. A zero or negative
        /// difference, or any exception, returns originalImage.
        /// </summary>
        static Image ExtendingOnRunTimeTheImageMaxHeightShadow(Image originalImage, int shadowYDiff)
        {
            try
            {
                Bitmap bitmapExtendedArea = null;
                Image extendedImage = null;
                
                if (shadowYDiff >0)
                {
                    extendedImage = new Bitmap(originalImage.Width, originalImage.Height + shadowYDiff);
                    bitmapExtendedArea = new Bitmap(originalImage.Width, shadowYDiff);
                    Graphics gr = Graphics.FromImage(extendedImage);
                    gr.Clear(Properties.Settings.Default.ExtendedAreaBackColor);
                    gr.DrawImage(originalImage, new Point(0, 0));
                    if (bitmapExtendedArea != null)
                    {
                        gr.DrawImage(bitmapExtendedArea, new Point(bitmapExtendedArea.Width, bitmapExtendedArea.Height));
                    }

                    if (gr != null)
                    {
                        gr.Dispose();
                    }

                    if (bitmapExtendedArea != null)
                    {
                        bitmapExtendedArea.Dispose();
                    }

                    if (originalImage != null)
                    {
                        originalImage.Dispose();
                    }

                    if (extendedImage != null)
                    {
                        return extendedImage;
                    }
                    else
                    {
                        return originalImage;
                    }
                }
                else if (extendedImage != null)
                {
                    return extendedImage;
                }
                else
                {
                    return originalImage;
                }
            }

            catch (Exception)
            {
                return originalImage;
            }
        }

        /// <summary>
        /// When the extend-image setting is on and yOffset is negative, returns a new bitmap taller
        /// by that percentage of the height. The original sits at the top and the extra rows at the
        /// bottom are filled with ExtendedAreaBackColor; yOffset -10 on an 800-pixel image, for
        /// example, adds 80 rows. Otherwise the input is returned. The input is cast to Bitmap and
        /// is not disposed.
        /// </summary>
        public static Image ExtendProcessingImagebyHeight(Image underProcessImage, float yOffset)
        {
            if (!Properties.Settings.Default.checkBoxAllowExtendImage)
            {
                return underProcessImage;
            }
            Bitmap bitmapOrg = (Bitmap)underProcessImage;
            Bitmap bitmapExtendedArea = (Bitmap)underProcessImage;
            float yslider = -(int)yOffset;
            Image bitmapExtended = null;
            int yDiff = (int)(bitmapOrg.Height * (yslider / 100));

            if (yDiff > 0)
            {
                bitmapExtended = new Bitmap(bitmapOrg.Width, yDiff);
                // This Bitmap constructor scales the original to the new size, but the clear below
                // wipes that copy before the original is drawn at its own size at the top.
                bitmapExtendedArea = new Bitmap(bitmapOrg, bitmapOrg.Width, bitmapOrg.Height + (yDiff > 0 ? yDiff : 0));
                Graphics g = Graphics.FromImage(bitmapExtendedArea);
                g.Clear(Properties.Settings.Default.ExtendedAreaBackColor);
                g.DrawImage(bitmapOrg, new Point(0, 0));
                if (bitmapExtended != null)
                {
                    g.DrawImage(bitmapExtended, new Point(bitmapExtended.Width, 0));
                }

                bitmapOrg = bitmapExtendedArea;

                if (bitmapExtended != null)
                {
                    bitmapExtended.Dispose();
                }
            }

            return bitmapExtendedArea;
        }
        /// <summary>
        /// Gives the same layout as ExtendProcessingImagebyHeight, but starts from a blank canvas
        /// and disposes the original once a taller image is made, so only the returned image may be
        /// used afterwards. An exception returns the input.
        /// </summary>
        public static Image ExtendProcessingImagebyHeightNew(Image underProcessImage, float yOffset)
        {

            if (!Properties.Settings.Default.checkBoxAllowExtendImage)
            {
                return underProcessImage;
            }
            Bitmap bitmapOrg = (Bitmap)underProcessImage;
            
            try
            {
                float yslider = -(int)yOffset;
                int yDiff = (int)(underProcessImage.Height * (yslider / 100));

                Image newImagetobeExtended = null;
                if (yDiff > 0)
                {
                    Image bitmapExtended = new Bitmap(bitmapOrg.Width, yDiff);
                    newImagetobeExtended = new Bitmap(bitmapOrg.Width, bitmapOrg.Height + (yDiff > 0 ? yDiff : 0));
                    Graphics g = Graphics.FromImage(newImagetobeExtended);
                    g.Clear(Properties.Settings.Default.ExtendedAreaBackColor);
                    g.DrawImage(bitmapOrg, new Point(0, 0));
                    g.DrawImage(bitmapExtended, new Point(0, bitmapExtended.Height));

                    if (bitmapExtended != null)
                    {
                        bitmapExtended.Dispose();
                    }

                    if (bitmapOrg != null)
                    {
                        bitmapOrg.Dispose();
                    }
                }
                if (newImagetobeExtended != null)
                {
                    return newImagetobeExtended;
                }
                else
                {
                    return underProcessImage;
                }
            }
            catch (Exception)
            {
                return underProcessImage;
            }
        }
    }




}
