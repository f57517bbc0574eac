/*
 * Handles the appearance and placement controls of the watermark editor: offset track bars, the
 * font size box, the font list, the alignment buttons, the opacity slider, the symbol buttons and
 * the effects list. Most handlers follow one pattern. They switch on SelectedWatermarkType, check
 * that the matching watermark field (textwatermark, textarcwatermark, bannerwatermark and so on)
 * is not null, write the changed property, and call that type's own Draw method. If Repeattocover
 * is set, they then rerun the matching repeat routine. The UpdateWatermarkLocation overloads run
 * after a redraw: they copy the stored offsets back into the track bars, compute an absolute
 * point, and assign it to Location.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using System.Text;
using System.Threading;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ImageMagick;
using System.Diagnostics.CodeAnalysis;
using IWatermarkPro.Watermarks;

namespace IWatermarkPro
{
    public partial class frmNewWatermarkEditor : Form
    {
        /// <summary>
        /// The same shared method serves both axes. It receives true from this X handler and false
        /// from the Y handler below, and that flag is all that tells it which axis the value
        /// belongs to.
        /// </summary>
        private void trackBarOffsetX_Scroll(object sender, EventArgs e)
        {
            setOffSetXYValuesforWatermark(trackBarOffsetX.Value, true);
        }

        private void trackBarOffsetY_Scroll(object sender, EventArgs e)
        {
            setOffSetXYValuesforWatermark(trackBarOffsetY.Value, false);
        }

        /// <summary>
        /// Places a border watermark at the top-left corner of the image as it sits centred in
        /// pictureContainer. The stored offsets only feed the track bars and take no part in the
        /// point that is computed.
        /// </summary>
        private void UpdateWatermarkLocation(IWatermarkPro.Watermarks.BorderWatermark WatermarkItem)
        {
            // The float offsets are truncated for the track bars, so 12.7 shows as 12.
            // TrackBar.Value throws ArgumentOutOfRangeException for a value outside its Minimum to
            // Maximum range.
            trackBarOffsetX.Value = (int)WatermarkItem.OffsetX;
            trackBarOffsetY.Value = (int)WatermarkItem.OffsetY;

            int pictureWidth = pictureContainer.Image.Width;
            int pictureHeight = pictureContainer.Image.Height;

            int watermarkWidth = WatermarkItem.Width;
            int watermarkHeight = WatermarkItem.Height;

            // Both offsets at zero count as a watermark that has no position yet, so the watermark
            // is asked to place itself.
            if (WatermarkItem.OffsetX == 0 && WatermarkItem.OffsetY == 0)
            {
                WatermarkItem.SetWatermarkLocation();
            }

            float OffsetX = WatermarkItem.OffsetX;
            float OffsetY = WatermarkItem.OffsetY;

            //Calculate Some Absolute points to store on watermark
            int AbsoluteX = 0;
            int AbsoluteY = 0;

            // The point is half the spare room between the container and the image. For example, a
            // 800x600 container with a 600x400 image gives (100, 100). Integer division drops odd
            // pixels, so 801 - 600 gives 100. An image larger than the container gives a negative
            // point, for example (500 - 600) / 2 = -50.
            AbsoluteX += (pictureContainer.Width - pictureContainer.Image.Width) / 2;
            AbsoluteY += (pictureContainer.Height - pictureContainer.Image.Height) / 2;

            WatermarkItem.AbsoluteLocationOnImage = new Point(AbsoluteX, AbsoluteY);
            // Location and AbsoluteLocationOnImage end up holding the same point.
            WatermarkItem.Location = WatermarkItem.AbsoluteLocationOnImage;
        }

        /// <summary>
        /// Same steps as the BorderWatermark overload: sync the track bars, let the watermark place
        /// itself when both offsets are zero, then pin it to the corner of the centred image.
        /// </summary>
        private void UpdateWatermarkLocation(IWatermarkPro.Watermarks.VectorWatermark WatermarkItem)
        {
            trackBarOffsetX.Value = (int)WatermarkItem.OffsetX;
            trackBarOffsetY.Value = (int)WatermarkItem.OffsetY;

            int pictureWidth = pictureContainer.Image.Width;
            int pictureHeight = pictureContainer.Image.Height;

            int watermarkWidth = WatermarkItem.Width;
            int watermarkHeight = WatermarkItem.Height;

            if (WatermarkItem.OffsetX == 0 && WatermarkItem.OffsetY == 0)
            {
                WatermarkItem.SetWatermarkLocation();
            }

            float OffsetX = WatermarkItem.OffsetX;
            float OffsetY = WatermarkItem.OffsetY;

            //Calculate Some Absolute points to store on watermark
            int AbsoluteX = 0;
            int AbsoluteY = 0;

            AbsoluteX += (pictureContainer.Width - pictureContainer.Image.Width) / 2;
            AbsoluteY += (pictureContainer.Height - pictureContainer.Image.Height) / 2;

            WatermarkItem.AbsoluteLocationOnImage = new Point(AbsoluteX, AbsoluteY);
            WatermarkItem.Location = WatermarkItem.AbsoluteLocationOnImage;
        }

        /// <summary>
        /// Works like the border overload except that SetWatermarkLocation is never called, so zero
        /// offsets stay at zero.
        /// </summary>
        private void UpdateWatermarkLocation(IWatermarkPro.Watermarks.LinesWatermark WatermarkItem)
        {
            trackBarOffsetX.Value = (int)WatermarkItem.OffsetX;
            trackBarOffsetY.Value = (int)WatermarkItem.OffsetY;

            int pictureWidth = pictureContainer.Image.Width;
            int pictureHeight = pictureContainer.Image.Height;

            int watermarkWidth = WatermarkItem.Width;
            int watermarkHeight = WatermarkItem.Height;

            float OffsetX = WatermarkItem.OffsetX;
            float OffsetY = WatermarkItem.OffsetY;

            //Calculate Some Absolute points to store on watermark
            int AbsoluteX = 0;
            int AbsoluteY = 0;

            AbsoluteX += (pictureContainer.Width - pictureContainer.Image.Width) / 2;
            AbsoluteY += (pictureContainer.Height - pictureContainer.Image.Height) / 2;

            WatermarkItem.AbsoluteLocationOnImage = new Point(AbsoluteX, AbsoluteY);
            WatermarkItem.Location = WatermarkItem.AbsoluteLocationOnImage;
        }

        /// <summary>
        /// Positions a QR code watermark from its own size, its offsets, the form's unit flag and
        /// its LocationOnImage anchor. Unlike the border, vector and lines overloads, the offsets
        /// here do feed the final point.
        /// </summary>
        private void UpdateWatermarkLocation(IWatermarkPro.Watermarks.QRCodeWatermark WatermarkItem)
        {
            trackBarOffsetX.Value = (int)WatermarkItem.OffsetX;
            trackBarOffsetY.Value = (int)WatermarkItem.OffsetY;

            int watermarkWidth = WatermarkItem.Width;
            int watermarkHeight = WatermarkItem.Height;

            // The offsets are read only after this call, so any values that SetWatermarkLocation
            // writes are the ones passed on below.
            if (WatermarkItem.OffsetX == 0 && WatermarkItem.OffsetY == 0)
            {
                WatermarkItem.SetWatermarkLocation();
            }

            float OffsetX = WatermarkItem.OffsetX;
            float OffsetY = WatermarkItem.OffsetY;

            // The helper gets _isLocationUnitPixel unchanged, so the same offset numbers can give
            // different points depending on the unit chosen on the form.
            Point absolutePoint = getWatermarkAbsolutePointsforPixelandAmpercent(watermarkWidth, watermarkHeight, OffsetX, OffsetY, _isLocationUnitPixel, WatermarkItem.LocationOnImage);
            WatermarkItem.AbsoluteLocationOnImage = new Point(absolutePoint.X, absolutePoint.Y);
            WatermarkItem.Location = WatermarkItem.AbsoluteLocationOnImage;
        }

        /// <summary>
        /// Same steps as the QR code overload, applied to a graphics watermark.
        /// </summary>
        private void UpdateWatermarkLocation(IWatermarkPro.Watermarks.GraphicsWatermark WatermarkItem)
        {
            trackBarOffsetX.Value = (int)WatermarkItem.OffsetX;
            trackBarOffsetY.Value = (int)WatermarkItem.OffsetY;

            //Absoute point is having point with respect to Original Image

            int watermarkWidth = WatermarkItem.Width;
            int watermarkHeight = WatermarkItem.Height;

            if (WatermarkItem.OffsetX == 0 && WatermarkItem.OffsetY == 0)
            {
                WatermarkItem.SetWatermarkLocation();
            }

            float OffsetX = WatermarkItem.OffsetX;
            float OffsetY = WatermarkItem.OffsetY;

            Point absolutePoint = getWatermarkAbsolutePointsforPixelandAmpercent(watermarkWidth, watermarkHeight, OffsetX, OffsetY, _isLocationUnitPixel, WatermarkItem.LocationOnImage);
            WatermarkItem.AbsoluteLocationOnImage = new Point(absolutePoint.X, absolutePoint.Y);
            WatermarkItem.Location = WatermarkItem.AbsoluteLocationOnImage;
        }

        /// <summary>
        /// Banner version. It first recolours the alignment buttons to match the banner's
        /// TextAlignment. It never calls SetWatermarkLocation, so zero offsets go to the helper as
        /// they are.
        /// </summary>
        private void UpdateWatermarkLocation(BannerWatermark WatermarkItem)
        {
            textAlignButtonColorChange(WatermarkItem.TextAlignment);
            trackBarOffsetX.Value = (int)WatermarkItem.OffsetX;
            trackBarOffsetY.Value = (int)WatermarkItem.OffsetY;

            //Absoute point is having point with respect to Original Image

            int watermarkWidth = WatermarkItem.Width;
            int watermarkHeight = WatermarkItem.Height;

            float OffsetX = WatermarkItem.OffsetX;
            float OffsetY = WatermarkItem.OffsetY;

            Point absolutePoint = getWatermarkAbsolutePointsforPixelandAmpercent(watermarkWidth, watermarkHeight, OffsetX, OffsetY, _isLocationUnitPixel, WatermarkItem.LocationOnImage);
            WatermarkItem.AbsoluteLocationOnImage = new Point(absolutePoint.X, absolutePoint.Y);
            WatermarkItem.Location = WatermarkItem.AbsoluteLocationOnImage;
        }

        /// <summary>
        /// Arc text version. After placing the watermark it also refreshes the size box and the
        /// repeated copies.
        /// </summary>
        private void UpdateWatermarkLocation(TextArcWatermark WatermarkItem)
        {
            trackBarOffsetX.Value = (int)WatermarkItem.OffsetX;
            trackBarOffsetY.Value = (int)WatermarkItem.OffsetY;

            int watermarkWidth = WatermarkItem.Width;
            int watermarkHeight = WatermarkItem.Height;

            if (WatermarkItem.OffsetX == 0 && WatermarkItem.OffsetY == 0)
            {
                WatermarkItem.SetWatermarkLocation();
            }

            float OffsetX = WatermarkItem.OffsetX;
            float OffsetY = WatermarkItem.OffsetY;

            Point absolutePoint = getWatermarkAbsolutePointsforPixelandAmpercent(watermarkWidth, watermarkHeight, OffsetX, OffsetY, _isLocationUnitPixel, WatermarkItem.LocationOnImage);
            WatermarkItem.AbsoluteLocationOnImage = new Point(absolutePoint.X, absolutePoint.Y);
            WatermarkItem.Location = WatermarkItem.AbsoluteLocationOnImage;
            // With scaling at index 1 or 2 the size box only shows the size.
            // textBoxSize_TextChanged returns early for those same indices, so writing the text
            // here does not start a second redraw.
            if (comboBoxScaling.SelectedIndex == 1 || comboBoxScaling.SelectedIndex == 2)
            {
                // The size is truncated for display, for example 23.8 shows as "23".
                textBoxSize.Text = ((int)WatermarkItem.font.Size).ToString();
            }

            // This runs last, after Location has its final value.
            if (WatermarkItem.Repeattocover == true)
            {
                PerformArcTextRepeatToCover();
            }
        }

        /// <summary>
        /// Text watermark version, with the same steps as the arc text overload but calling
        /// PerformRepeatToCover.
        /// </summary>
        private void UpdateWatermarkLocation(IWatermarkPro.Watermarks.TextWatermark WatermarkItem)
        {
            textAlignButtonColorChange(WatermarkItem.TextAlignment);
            trackBarOffsetX.Value = (int)WatermarkItem.OffsetX;
            trackBarOffsetY.Value = (int)WatermarkItem.OffsetY;

            int watermarkWidth = WatermarkItem.Width;
            int watermarkHeight = WatermarkItem.Height;
            // As in the other overloads, offsets of exactly (0, 0) hand placement to the watermark
            // itself.
            if (WatermarkItem.OffsetX == 0 && WatermarkItem.OffsetY == 0)
            {

                WatermarkItem.SetWatermarkLocation();
            }

            float OffsetX = WatermarkItem.OffsetX;
            float OffsetY = WatermarkItem.OffsetY;

            Point absolutePoint = getWatermarkAbsolutePointsforPixelandAmpercent(watermarkWidth, watermarkHeight, OffsetX, OffsetY, _isLocationUnitPixel, WatermarkItem.LocationOnImage);
            WatermarkItem.AbsoluteLocationOnImage = new Point(absolutePoint.X, absolutePoint.Y);
            WatermarkItem.Location = WatermarkItem.AbsoluteLocationOnImage;

            //Update The font size at textbox for any updates happens on the control.
            //(Like wordwrap Or text alignment)

            if (comboBoxScaling.SelectedIndex == 1 || comboBoxScaling.SelectedIndex == 2)
            {
                // Same truncation as for arc text: a 17.6 point font shows as "17".
                textBoxSize.Text = ((int)WatermarkItem.font.Size).ToString();
            }
            if (WatermarkItem.Repeattocover == true)
            {
                PerformRepeatToCover();
            }
        }

        /// <summary>
        /// Applies a typed font size to the current text, arc text or banner watermark. An empty
        /// box or a lone "-" returns silently, so the user can clear the box or start typing
        /// without getting an error.
        /// </summary>
        private void textBoxSize_TextChanged(object sender, EventArgs e)
        {
            int iConvertedValue = 0;
            if (textBoxSize.Text.Equals(string.Empty) || textBoxSize.Text.Equals("-"))
            {
                return;
            }

            //only for manual scaling
            if (comboBoxScaling.SelectedIndex == 1 || comboBoxScaling.SelectedIndex == 2)
            {
                return;
            }

            Int32 FontSize = -1;

            // Only whole numbers pass. "12.5" or "abc" shows the error and leaves the box
            // unchanged.
            if (Int32.TryParse(textBoxSize.Text, out FontSize) == false)
            {
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ErrorValue",
                    Thread.CurrentThread.CurrentCulture) +
                    textBoxSize.Text + "\n" +
                   frmIWaterMarkPro.gResx.GetString("AllowedValue",
                   Thread.CurrentThread.CurrentCulture),
                     globalDefines.iWatermarkProMessageBoxTitle,
                             MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The allowed range is 1 to 100. A value outside it is replaced and reported, and no
            // font change happens in this call.
            if ((FontSize < 1) || (FontSize > 100))
            {
                String Adjusted = "";
                // The text is saved before it is overwritten so the message can quote what the
                // user typed.
                string OriginalFontSize = textBoxSize.Text;
                if (FontSize < 1)
                {
                    Adjusted = frmIWaterMarkPro.gResx.GetString("ChangedTo1",
                    Thread.CurrentThread.CurrentCulture);
                    // Setting Text raises TextChanged again. That nested call parses "1" and
                    // applies it, and only then does this call show its message. Typing 150 works
                    // the same way: the nested call applies 100, then the message quotes 150.
                    textBoxSize.Text = "1";
                }
                if (FontSize > 100)
                {
                    Adjusted = frmIWaterMarkPro.gResx.GetString("ChangedTo100",
                    Thread.CurrentThread.CurrentCulture);
                    textBoxSize.Text = "100";
                }
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ErrorValue",
                    Thread.CurrentThread.CurrentCulture) +
                    OriginalFontSize + "\n" +
                   frmIWaterMarkPro.gResx.GetString("AllowedValue",
                   Thread.CurrentThread.CurrentCulture) +
                   Adjusted,
                     globalDefines.iWatermarkProMessageBoxTitle,
                             MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return;
            }

            iConvertedValue = FontSize;
            switch (SelectedWatermarkType)
            {

                case WatermarkItem.WatermarkTypes.ios_TEXT:

                    // The checks guard against a missing watermark. By this point the size is
                    // already known to lie between 1 and 100.
                    if ((textwatermark != null) && (!String.IsNullOrEmpty(textBoxSize.Text)) && (iConvertedValue > 0))
                    {
                        // The new font keeps the current style and takes the family from the font
                        // list. The size text has already parsed as an integer, so "24" becomes
                        // 24f.
                        textwatermark.font = new Font(comboBoxFonts.Text, (float)Convert.ToInt32(Math.Truncate(Convert.ToDecimal(textBoxSize.Text))), textwatermark.font.Style);

                        textwatermark.ActualFontSizeStored = false;
                        textwatermark.DrawText();
                        // The location is recomputed after DrawText, so it uses Width and Height
                        // as they stand after the redraw.
                        UpdateWatermarkLocation(textwatermark);

                        // UpdateWatermarkLocation(textwatermark) already calls
                        // PerformRepeatToCover when Repeattocover is true, so with that flag set
                        // the repeat routine runs twice on this path.
                        if (textwatermark.Repeattocover == true)
                        {
                            PerformRepeatToCover();
                        }
                    }

                    break;

                case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:

                    if ((textarcwatermark != null) && (!String.IsNullOrEmpty(textBoxSize.Text)) && (iConvertedValue > 0))
                    {
                        textarcwatermark.font = new Font(comboBoxFonts.Text, (float)Convert.ToInt32(Math.Truncate(Convert.ToDecimal(textBoxSize.Text))), textarcwatermark.font.Style);

                        textarcwatermark.ActualFontSizeStored = false;
                        textarcwatermark.DrawArcText();
                        // The arc text overload likewise calls PerformArcTextRepeatToCover itself
                        // when Repeattocover is true.
                        UpdateWatermarkLocation(textarcwatermark);

                        if (textarcwatermark.Repeattocover == true)
                        {
                            PerformArcTextRepeatToCover();
                        }
                    }

                    break;

                case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT:

                    if ((bannerwatermark != null) && (!String.IsNullOrEmpty(textBoxSize.Text)) && (iConvertedValue > 0))
                    {
                        bannerwatermark.font = new Font(comboBoxFonts.Text, (float)Convert.ToInt32(Math.Truncate(Convert.ToDecimal(textBoxSize.Text))), bannerwatermark.font.Style);
                        // The banner keeps the new point size in ActualFontSize. The text and arc
                        // text types instead have their ActualFontSizeStored flag cleared.
                        bannerwatermark.ActualFontSize = bannerwatermark.font.Size;
                        bannerwatermark.DrawBanner();
                        UpdateWatermarkLocation(bannerwatermark);
                    }

                    break;

                default:
                    break;
            }

        }

        /// <summary>
        /// Rebuilds the font with the newly chosen family while keeping the size and style.
        /// WinForms raises SelectionChangeCommitted only for a selection made by the user, not when
        /// code sets the selection.
        /// </summary>
        private void comboBoxFonts_SelectionChangeCommitted(object sender, EventArgs e)
        {
            decimal sizeValue;
            // The size must parse as a decimal, so an empty box or a lone "-" leaves the font
            // unchanged.
            if (!decimal.TryParse(textBoxSize.Text, out sizeValue))
            {
                return;
            }
            switch (SelectedWatermarkType)
            {
                case WatermarkItem.WatermarkTypes.ios_TEXT:

                    if (textwatermark != null)
                    {
                        // A fractional size is cut down, not rounded, for example "12.9" becomes
                        // 12. The text and arc text paths redraw without recomputing the location.
                        // Only the banner path below does that.
                        textwatermark.font = new Font(comboBoxFonts.Text, (float)Convert.ToInt32(Math.Truncate(Convert.ToDecimal(textBoxSize.Text))), textwatermark.font.Style);
                        textwatermark.DrawText();
                        if (textwatermark.Repeattocover == true)
                        {
                            PerformRepeatToCover();
                        }
                    }

                    break;

                case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:

                    if (textarcwatermark != null)
                    {
                        textarcwatermark.font = new Font(comboBoxFonts.Text, (float)Convert.ToInt32(Math.Truncate(Convert.ToDecimal(textBoxSize.Text))), textarcwatermark.font.Style);
                        textarcwatermark.DrawArcText();
                        if (textarcwatermark.Repeattocover == true)
                        {
                            PerformArcTextRepeatToCover();
                        }
                    }

                    break;

                case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT:

                    if (bannerwatermark != null)
                    {
                        bannerwatermark.font = new Font(comboBoxFonts.Text, (float)Convert.ToInt32(Math.Truncate(Convert.ToDecimal(textBoxSize.Text))), bannerwatermark.font.Style);
                        bannerwatermark.DrawBanner();
                        UpdateWatermarkLocation(bannerwatermark);
                    }

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Centres the text of a text or banner watermark. Arc text is left unchanged. Any
        /// exception raised while redrawing is caught by the empty handler, so the click has no
        /// visible effect in that case.
        /// </summary>
        private void buttonMiddleAlign_Click(object sender, EventArgs e)
        {
            try
            {
                switch (SelectedWatermarkType)
                {
                    case WatermarkItem.WatermarkTypes.ios_TEXT:

                        if (textwatermark != null)
                        {
                            textwatermark.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                            textAlignButtonColorChange(textwatermark.TextAlignment);

                            // For text watermarks AutoSize is turned off before DrawText, and it
                            // is not turned back on anywhere in these handlers.
                            textwatermark.AutoSize = false;
                            textwatermark.DrawText();
                            if (textwatermark.Repeattocover == true)
                            {
                                PerformRepeatToCover();
                            }
                        }

                        break;

                    case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:

                        if (textarcwatermark != null)
                        {
                            break;
                        }

                        break;

                    case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT:

                        if (bannerwatermark != null)
                        {
                            bannerwatermark.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                            textAlignButtonColorChange(bannerwatermark.TextAlignment);
                            // The banner is redrawn without a repeat step, because no repeat
                            // routine for banners is called in these handlers.
                            bannerwatermark.DrawBanner();
                        }

                        break;

                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as the middle button but with MiddleRight. Again only text and banner watermarks
        /// change, and any exception is swallowed.
        /// </summary>
        private void buttonRightAlign_Click(object sender, EventArgs e)
        {
            try
            {
                switch (SelectedWatermarkType)
                {
                    case WatermarkItem.WatermarkTypes.ios_TEXT:

                        if (textwatermark != null)
                        {
                            textwatermark.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
                            textAlignButtonColorChange(textwatermark.TextAlignment);

                            textwatermark.AutoSize = false;
                            textwatermark.DrawText();
                            if (textwatermark.Repeattocover == true)
                            {
                                PerformRepeatToCover();
                            }
                        }

                        break;

                    case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:

                        if (textarcwatermark != null)
                        {
                            break;
                        }

                        break;

                    case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT:

                        if (bannerwatermark != null)
                        {
                            bannerwatermark.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
                            textAlignButtonColorChange(bannerwatermark.TextAlignment);
                            bannerwatermark.DrawBanner();
                        }

                        break;

                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as the middle button but with MiddleLeft, for text and banner watermarks.
        /// </summary>
        private void buttonLeftAlign_Click(object sender, EventArgs e)
        {
            try
            {
                switch (SelectedWatermarkType)
                {
                    case WatermarkItem.WatermarkTypes.ios_TEXT:

                        if (textwatermark != null)
                        {
                            textwatermark.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                            textAlignButtonColorChange(textwatermark.TextAlignment);

                            textwatermark.AutoSize = false;
                            textwatermark.DrawText();
                            if (textwatermark.Repeattocover == true)
                            {
                                PerformRepeatToCover();
                            }
                        }

                        break;

                    case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:

                        if (textarcwatermark != null)
                        {
                            break;
                        }

                        break;

                    case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT:

                        if (bannerwatermark != null)
                        {
                            bannerwatermark.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                            textAlignButtonColorChange(bannerwatermark.TextAlignment);
                            bannerwatermark.DrawBanner();
                        }

                        break;

                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies the slider value as opacity to whichever watermark type is selected, then
        /// mirrors the value into textBoxOpacity. textBoxOpacityValueChanged is false for the whole
        /// handler, including the moment textBoxOpacity.Text is written, and it becomes true again
        /// only at the end.
        /// </summary>
        private void trackBarOpacity_Scroll(object sender, EventArgs e)
        {
            textBoxOpacityValueChanged = false;

            switch (SelectedWatermarkType)
            {
                case WatermarkItem.WatermarkTypes.ios_TEXT:

                    if (textwatermark != null)
                    {
                        SetTextWatermarkOpacity();
                    }

                    break;

                case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:

                    if (textarcwatermark != null)
                    {
                        SetArcTextWatermarkOpacity();
                    }

                    break;

                case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT:

                    if (bannerwatermark != null)
                    {
                        SetBannerTextWatermarkOpacity();
                    }

                    break;

                case WatermarkItem.WatermarkTypes.ios_GRAPHIC:

                    if (graphicswatermark != null)
                    {
                        SetGraphicsWatermarkOpacity();
                    }

                    break;

                case WatermarkItem.WatermarkTypes.ios_QR_CODE:

                    if (qrcodewatermark != null)
                    {
                        SetQRCodeWatermarkOpacity();
                    }

                    break;

                case WatermarkItem.WatermarkTypes.ios_X_LINES:

                    if (lineswatermark != null)
                    {
                        SetLineWatermarkOpacity();
                    }

                    break;

                case WatermarkItem.WatermarkTypes.ios_VECTOR:

                    if (vectorwatermark != null)
                    {
                        SetVectorWatermarkOpacity();
                    }

                    break;


                default:
                    break;
            }
            // The box is updated after the redraw, so it always shows the value just applied.
            textBoxOpacity.Text = trackBarOpacity.Value.ToString();
            textBoxOpacityValueChanged = true;
        }

        /// <summary>
        /// Lines take the slider value directly and are redrawn without any repeat step.
        /// </summary>
        private void SetLineWatermarkOpacity()
        {
            if (lineswatermark != null)
            {
                lineswatermark.Opacity = trackBarOpacity.Value;
                lineswatermark.DrawLines();
            }
        }

        /// <summary>
        /// The slider value, on the same scale as the opacity box, becomes the QR code's Opacity
        /// before it is redrawn and, if needed, repeated.
        /// </summary>
        private void SetQRCodeWatermarkOpacity()
        {
            if (qrcodewatermark != null)
            {
                qrcodewatermark.Opacity = trackBarOpacity.Value;
                qrcodewatermark.DrawQRCode(true);

                if (qrcodewatermark.Repeattocover == true)
                {
                    PerformQRCodeRepeatToCover();
                }
            }
        }
        /// <summary>
        /// Vector version: set Opacity, redraw, then repeat if Repeattocover is set.
        /// </summary>
        private void SetVectorWatermarkOpacity()
        {
            if (vectorwatermark != null)
            {
                vectorwatermark.Opacity = trackBarOpacity.Value;
                vectorwatermark.DrawVector();

                if (vectorwatermark.Repeattocover == true)
                {
                    PerformVectorRepeatToCover();
                }
            }
        }
        /// <summary>
        /// Graphics version: set Opacity, redraw, then repeat if Repeattocover is set.
        /// </summary>
        private void SetGraphicsWatermarkOpacity()
        {
            if (graphicswatermark != null)
            {
                graphicswatermark.Opacity = trackBarOpacity.Value;
                graphicswatermark.DrawGraphics();

                if (graphicswatermark.Repeattocover == true)
                {
                    PerformGraphicsRepeatToCover();
                }
            }
        }

        /// <summary>
        /// For arc text, lowering the opacity widens the drop shadow.
        /// </summary>
        private void SetArcTextWatermarkOpacity()
        {
            if (textarcwatermark != null)
            {
                textarcwatermark.Opacity = trackBarOpacity.Value;
                // This uses integer division: opacity 100 gives radius 0, 75 gives 2, 35 gives 6,
                // and 0 gives 10.
                textarcwatermark.DropShadowRadius = (100 - trackBarOpacity.Value) / 10;
                textarcwatermark.DrawArcText();
            }
        }

        /// <summary>
        /// Same opacity-to-shadow rule as arc text, for example opacity 50 gives radius 5. Banners
        /// are not repeated afterwards.
        /// </summary>
        private void SetBannerTextWatermarkOpacity()
        {
            if (bannerwatermark != null)
            {
                bannerwatermark.Opacity = trackBarOpacity.Value;
                bannerwatermark.DropShadowRadius = (100 - trackBarOpacity.Value) / 10;
                bannerwatermark.DrawBanner();
            }
        }

        /// <summary>
        /// Same rule as above, but text watermarks are also repeated when Repeattocover is set.
        /// </summary>
        private void SetTextWatermarkOpacity()
        {
            if (textwatermark != null)
            {
                textwatermark.Opacity = trackBarOpacity.Value;
                textwatermark.DropShadowRadius = (100 - trackBarOpacity.Value) / 10;
                textwatermark.DrawText();
                if (textwatermark.Repeattocover == true)
                {
                    PerformRepeatToCover();
                }
            }
        }

        /// <summary>
        /// Inserts a Windows line break ("\r\n") into the watermark text at the caret. Nothing
        /// happens while the box is empty or holds only whitespace.
        /// </summary>
        private void buttonNewLine_Click(object sender, EventArgs e)
        {
            try
            {
                Button clickedButton = sender as Button;
                if (clickedButton != null)
                {
                    if (string.IsNullOrWhiteSpace(textBoxText.Text))
                    {
                        //Do not add Newline when textbox is empty.
                        return;
                    }

                    int iCurrentTextCursorPosition = textBoxText.SelectionStart;
                    // A caret at position 0 appends the break to the end of the text instead of
                    // inserting it before the first character.
                    if (iCurrentTextCursorPosition == 0)
                    {
                        textBoxText.Text = textBoxText.Text + "\r\n";
                    }
                    else
                    {
                        textBoxText.Text = textBoxText.Text.Insert(iCurrentTextCursorPosition, "\r\n");
                    }
                    // Focus moves to the button and then back to the text box, so the text box
                    // ends up holding the focus.
                    clickedButton.Focus();
                    textBoxText.Focus();
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ExceptionOccured") + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Inserts the button's text at CursorPositiononTextWatermark and advances that position by
        /// one. The position is kept elsewhere on the form. An index past the end of the text makes
        /// Insert throw, and that error is reported in the message box.
        /// </summary>
        private void buttonTrademark_Click(object sender, EventArgs e)
        {
            try
            {
                textBoxText.Text = textBoxText.Text.Insert(CursorPositiononTextWatermark, buttonTrademark.Text);
                CursorPositiononTextWatermark++;
                textBoxText.Focus();
                // Selects one character starting at the advanced position, which is the character
                // just after the inserted symbol. At the end of the text, TextBox clips the
                // selection to zero length.
                textBoxText.Select(CursorPositiononTextWatermark, 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ExceptionOccured") + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Same insertion as the trademark button, using the dot button's text. The position again
        /// moves by exactly one.
        /// </summary>
        private void buttonDot_Click(object sender, EventArgs e)
        {
            try
            {
                textBoxText.Text = textBoxText.Text.Insert(CursorPositiononTextWatermark, buttonDot.Text);
                CursorPositiononTextWatermark++;
                textBoxText.Focus();
                textBoxText.Select(CursorPositiononTextWatermark, 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ExceptionOccured") + ": " + ex.Message);
            }
        }

        private void buttonCopyright_Click(object sender, EventArgs e)
        {
            try
            {
                textBoxText.Text = textBoxText.Text.Insert(CursorPositiononTextWatermark, buttonCopyright.Text);
                CursorPositiononTextWatermark++;
                textBoxText.Focus();
                textBoxText.Select(CursorPositiononTextWatermark, 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ExceptionOccured") + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Maps the chosen effect index to a LabelEffect code on the current text, arc text or
        /// banner watermark, then redraws it. The handler returns unless the combo box has focus,
        /// so selections set from code elsewhere do not restyle the watermark.
        /// </summary>
        private void comboBoxEffects_SelectedIndexChanged(object sender, EventArgs e)
        {

            ComboBox cb = sender as ComboBox;
            if (cb.Focused == false)
            {
                return;
            }
            if (cb != null)
            {
                switch (SelectedWatermarkType)
                {
                    case WatermarkItem.WatermarkTypes.ios_TEXT:

                        if (textwatermark != null)
                        {
                            // The text path copies the checkbox state before the switch. For
                            // indices 3 to 6 it therefore reads the state from before the box is
                            // ticked below.
                            textwatermark.DropShadowEnable = dropShadow.Checked;
                            int selectedEffect = cb.SelectedIndex;
                            switch (selectedEffect)
                            {
                                // The codes are passed as they stand, for example index 1 gives 99
                                // and index 7 gives 7.
                                case 0:
                                    textwatermark.LabelEffect = 1;
                                    break;
                                case 1:
                                    textwatermark.LabelEffect = 99;
                                    break;
                                case 2:
                                    textwatermark.LabelEffect = 98;
                                    break;
                                // Indices 3 to 6 also fix the shadow colour, black for 3 and 4 and
                                // white for 5 and 6. They tick dropShadow and enable the colour
                                // swatch to match.
                                case 3:
                                    textwatermark.LabelEffect = 6;
                                    textwatermark.DropShadowColor = Color.Black;
                                    labelTextDropShadowColor.BackColor = Color.Black;
                                    labelTextDropShadowColor.Enabled = true;
                                    dropShadow.Checked = true;
                                    break;
                                case 4:
                                    textwatermark.LabelEffect = 8;
                                    textwatermark.DropShadowColor = Color.Black;
                                    labelTextDropShadowColor.BackColor = Color.Black;
                                    labelTextDropShadowColor.Enabled = true;
                                    dropShadow.Checked = true;
                                    break;
                                case 5:
                                    textwatermark.LabelEffect = 9;
                                    textwatermark.DropShadowColor = Color.White;
                                    labelTextDropShadowColor.BackColor = Color.White;
                                    labelTextDropShadowColor.Enabled = true;
                                    dropShadow.Checked = true;
                                    break;
                                case 6:
                                    textwatermark.LabelEffect = 10;
                                    textwatermark.DropShadowColor = Color.White;
                                    labelTextDropShadowColor.BackColor = Color.White;
                                    labelTextDropShadowColor.Enabled = true;
                                    dropShadow.Checked = true;
                                    break;
                                case 7:
                                    textwatermark.LabelEffect = 7;
                                    break;
                                case 8:
                                    textwatermark.LabelEffect = 3;
                                    break;
                                case 9:
                                    textwatermark.LabelEffect = 4;
                                    break;
                                default:
                                    break;
                            }
                            // Only the text path sets LabelEffectChange before redrawing.
                            textwatermark.LabelEffectChange = true;
                            textwatermark.DrawText();

                            if (textwatermark.Repeattocover == true)
                            {
                                PerformRepeatToCover();
                            }
                        }

                        break;

                    case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:

                        if (textarcwatermark != null)
                        {
                            int selectedEffect = cb.SelectedIndex;
                            switch (selectedEffect)
                            {
                                // The arc text and banner paths copy the checkbox into
                                // DropShadowEnable only for index 0.
                                case 0:
                                    textarcwatermark.LabelEffect = 1;
                                    textarcwatermark.DropShadowEnable = dropShadow.Checked;
                                    break;
                                case 1:
                                    textarcwatermark.LabelEffect = 99;
                                    break;
                                case 2:
                                    textarcwatermark.LabelEffect = 98;
                                    break;
                                case 3:
                                    textarcwatermark.LabelEffect = 6;
                                    textarcwatermark.DropShadowColor = Color.Black;
                                    labelTextDropShadowColor.BackColor = Color.Black;
                                    labelTextDropShadowColor.Enabled = true;
                                    dropShadow.Checked = true;
                                    break;
                                case 4:
                                    textarcwatermark.LabelEffect = 8;
                                    textarcwatermark.DropShadowColor = Color.Black;
                                    labelTextDropShadowColor.BackColor = Color.Black;
                                    labelTextDropShadowColor.Enabled = true;
                                    dropShadow.Checked = true;
                                    break;
                                case 5:
                                    textarcwatermark.LabelEffect = 9;
                                    textarcwatermark.DropShadowColor = Color.White;
                                    labelTextDropShadowColor.BackColor = Color.White;
                                    labelTextDropShadowColor.Enabled = true;
                                    dropShadow.Checked = true;
                                    break;
                                case 6:
                                    textarcwatermark.LabelEffect = 10;
                                    textarcwatermark.DropShadowColor = Color.White;
                                    labelTextDropShadowColor.BackColor = Color.White;
                                    labelTextDropShadowColor.Enabled = true;
                                    dropShadow.Checked = true;
                                    break;
                                case 7:
                                    textarcwatermark.LabelEffect = 7;
                                    break;
                                case 8:
                                    textarcwatermark.LabelEffect = 3;
                                    break;
                                case 9:
                                    textarcwatermark.LabelEffect = 4;
                                    break;
                                default:
                                    break;
                            }
                            // Arc text is redrawn and then repeated if Repeattocover is set, as in
                            // the other arc text handlers.
                            textarcwatermark.DrawArcText();

                            if (textarcwatermark.Repeattocover == true)
                            {
                                PerformArcTextRepeatToCover();
                            }
                        }

                        break;

                    case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT:

                        if (bannerwatermark != null)
                        {
                            int selectedEffect = cb.SelectedIndex;
                            switch (selectedEffect)
                            {
                                // The banner mapping matches the arc text one, including index 0
                                // taking the shadow state from the checkbox.
                                case 0:
                                    bannerwatermark.LabelEffect = 1;
                                    bannerwatermark.DropShadowEnable = dropShadow.Checked;
                                    break;
                                case 1:
                                    bannerwatermark.LabelEffect = 99;
                                    break;
                                case 2:
                                    bannerwatermark.LabelEffect = 98;
                                    break;
                                case 3:
                                    bannerwatermark.LabelEffect = 6;
                                    bannerwatermark.DropShadowColor = Color.Black;
                                    labelTextDropShadowColor.BackColor = Color.Black;
                                    labelTextDropShadowColor.Enabled = true;
                                    dropShadow.Checked = true;
                                    break;
                                case 4:
                                    bannerwatermark.LabelEffect = 8;
                                    bannerwatermark.DropShadowColor = Color.Black;
                                    labelTextDropShadowColor.BackColor = Color.Black;
                                    labelTextDropShadowColor.Enabled = true;
                                    dropShadow.Checked = true;
                                    break;
                                case 5:
                                    bannerwatermark.LabelEffect = 9;
                                    bannerwatermark.DropShadowColor = Color.White;
                                    labelTextDropShadowColor.BackColor = Color.White;
                                    labelTextDropShadowColor.Enabled = true;
                                    dropShadow.Checked = true;
                                    break;
                                case 6:
                                    bannerwatermark.LabelEffect = 10;
                                    bannerwatermark.DropShadowColor = Color.White;
                                    labelTextDropShadowColor.BackColor = Color.White;
                                    labelTextDropShadowColor.Enabled = true;
                                    dropShadow.Checked = true;
                                    break;
                                case 7:
                                    bannerwatermark.LabelEffect = 7;
                                    break;
                                case 8:
                                    bannerwatermark.LabelEffect = 3;
                                    break;
                                case 9:
                                    bannerwatermark.LabelEffect = 4;
                                    break;
                                default:
                                    break;
                            }
                            // The banner is redrawn without a repeat step.
                            bannerwatermark.DrawBanner();

                        }

                        break;

                    default:
                        break;
                }
            }
        }
    }
}
