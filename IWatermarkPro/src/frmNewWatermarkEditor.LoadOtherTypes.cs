/*
 * Rebuilds the editor's preview and option controls from a stored WatermarkItem, with one loader
 * per watermark kind: banner text, lines, QR code, stegomark, border and vector. Most loaders
 * follow the same order: create a new watermark object in a form field, fill it with its To...
 * conversion, reset an out-of-range offset to 0 with a warning, copy the preview image size, push
 * the properties into the form controls, draw, add the watermark control to pictureContainer, then
 * call UpdateWatermarkLocation. The stegomark loader only fills its text and password boxes, and
 * the border loader only converts the item. Every loader catches any exception and shows it in a
 * localized message box, so controls set before the failure keep their new values.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IWatermarkPro.Watermarks;

namespace IWatermarkPro
{
    public partial class frmNewWatermarkEditor : Form
    {
        /// <summary>
        /// Loads a banner text watermark. pictureContainer must already hold an image; if it does
        /// not, reading Image.Width throws and the catch block reports the error.
        /// </summary>
        private void LoadBannerTextWatermark(WatermarkItem watermarkitem)
        {
            try
            {


                // A new instance replaces the bannerwatermark field on each call, so the form
                // always works on this object from here on.
                bannerwatermark = new BannerWatermark();


                bannerwatermark.ToBannerTextWatermark(watermarkitem);
                // The allowed offset range is -75 to 95 inclusive. For example, a stored OffsetX
                // of -80 is reset to 0 and a warning is shown, while -75 and 95 are kept as they
                // are.
                if ((bannerwatermark.OffsetX < -75) || (bannerwatermark.OffsetX > 95))
                {
                    bannerwatermark.OffsetX = 0;

                    MessageBox.Show(frmIWaterMarkPro.gResx.GetString("OffsetXOutRange", Thread.CurrentThread.CurrentCulture), frmIWaterMarkPro.gResx.GetString("iWatermarkPro", Thread.CurrentThread.CurrentCulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if ((bannerwatermark.OffsetY < -75) || (bannerwatermark.OffsetY > 95))
                {
                    bannerwatermark.OffsetY = 0;

                    MessageBox.Show(frmIWaterMarkPro.gResx.GetString("OffsetYOutRange", Thread.CurrentThread.CurrentCulture), frmIWaterMarkPro.gResx.GetString("iWatermarkPro", Thread.CurrentThread.CurrentCulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The watermark is given the preview image's pixel size before DrawBanner runs
                // further down.
                bannerwatermark.PictureWidth = pictureContainer.Image.Width;
                bannerwatermark.PictureHeight = pictureContainer.Image.Height;
                bannerwatermark.BackColor = Color.Transparent;


                // The drop shadow controls are only set when the shadow is enabled. When it is
                // off, those controls are not reset here and keep whatever state they already had.
                if (bannerwatermark.DropShadowEnable)
                {
                    labelTextDropShadowColor.BackColor = bannerwatermark.DropShadowColor;
                    labelTextDropShadowColor.Enabled = true;
                    labelTextDropShadowColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    dropShadow.Checked = true;
                }

                // The second assignment overwrites the first, so the box shows the metadata name
                // rather than the watermark's own Name.
                textBoxWatermarkName.Text = bannerwatermark.Name;//appears above text banner's dashed(---) box
                textBoxWatermarkName.Text = _watermarkMetadataInformation.Name;

                // R, G, B and alpha are compared, so only the exact transparent color leaves the
                // checkbox unchecked here.
                if ((bannerwatermark.BackGroundColor.R != Color.Transparent.R) || (bannerwatermark.BackGroundColor.G != Color.Transparent.G) || (bannerwatermark.BackGroundColor.B != Color.Transparent.B) || (bannerwatermark.BackGroundColor.A != Color.Transparent.A))
                {
                    labelBackgroundColor.BackColor = bannerwatermark.BackGroundColor;
                    checkBoxBackgroundColor.Checked = true;
                }
                else
                {
                    checkBoxBackgroundColor.Checked = false;
                }

                // With repeat-to-cover on, the gap slider takes the stored gap, and the size,
                // location and offset inputs are disabled. When it is off, nothing here re-enables
                // them.
                if (bannerwatermark.Repeattocover)
                {
                    checkBoxRepeatToCoverImage.Checked = true;
                    trackBarRepeattoCoverGap.Value = bannerwatermark.RepeattoCoverGap;
                    textBoxSize.Enabled = false;
                    comboBoxLocation.Enabled = false;
                    trackBarOffsetX.Enabled = false;
                    trackBarOffsetY.Enabled = false;
                    textBoxXoffset.Enabled = false;
                    textBoxYoffset.Enabled = false;


                }

                #region Load Label Effect

                // Maps the stored effect number to a fixed position in comboBoxEffects (Emboss 0
                // through WrapTextDown 9). BoldFont, Curved and any value not listed leave the
                // current selection unchanged.
                switch (bannerwatermark.LabelEffect)
                {

                    case (int)EffectType.Emboss:
                        comboBoxEffects.SelectedIndex = 0;
                        break;
                    case (int)EffectType.MultiLineup:
                        comboBoxEffects.SelectedIndex = 1;
                        break;
                    case (int)EffectType.MultiLinedown:
                        comboBoxEffects.SelectedIndex = 2;
                        break;
                    case (int)EffectType.WrapTextTopLeft:
                        comboBoxEffects.SelectedIndex = 3;
                        break;
                    case (int)EffectType.WrapTextTopRight:
                        comboBoxEffects.SelectedIndex = 4;
                        break;
                    case (int)EffectType.WrapTextBottomLeft:
                        comboBoxEffects.SelectedIndex = 5;
                        break;
                    case (int)EffectType.WrapTextBottomRight:
                        comboBoxEffects.SelectedIndex = 6;
                        break;
                    case (int)EffectType.WrapTextEllipse:
                        comboBoxEffects.SelectedIndex = 7;
                        break;
                    case (int)EffectType.WrapTextUp:
                        comboBoxEffects.SelectedIndex = 8;
                        break;
                    case (int)EffectType.WrapTextDown:
                        comboBoxEffects.SelectedIndex = 9;
                        break;
                    case (int)EffectType.BoldFont:
                        break;
                    case (int)EffectType.Curved:
                        break;

                }
                #endregion

                labelTextColor.BackColor = bannerwatermark.TextColor;
                // FindStringExact returns -1 when the font name is not in the list, and setting
                // SelectedIndex to -1 clears the selection instead of throwing.
                comboBoxFonts.SelectedIndex = comboBoxFonts.FindStringExact(bannerwatermark.font.Name);

                // Clamps the shown size to 1–100 and truncates it: 0.5 shows "1", 12.75 shows
                // "12", and 144 shows "100".
                if (bannerwatermark.font.Size < 1)
                    textBoxSize.Text = "1";
                else if (bannerwatermark.font.Size > 100)
                    textBoxSize.Text = "100";
                else
                    textBoxSize.Text = ((int)bannerwatermark.font.Size).ToString();

                // A TrackBar throws ArgumentOutOfRangeException when the value is outside its
                // Minimum–Maximum, and that exception ends the load in the catch block.
                trackBarOpacity.Value = bannerwatermark.Opacity;
                CheckBoxTextArcInvert.Checked = bannerwatermark.TextInvert;
                // Only the left padding is shown, so the text box holds one value for all sides.
                txtTextPadding.Text = bannerwatermark.ImagePadding.Left.ToString();

                // Vertical banners also copy TextInvert into checkBoxInvertText; horizontal ones
                // leave that box untouched.
                if (bannerwatermark.HorizontalAligned == true)
                {
                    radioButtonHorizontal.Checked = true;
                }
                else
                {
                    radioButtonVertical.Checked = true;
                    if (bannerwatermark.TextInvert == true)
                        checkBoxInvertText.Checked = true;
                }

                // The location list depends on orientation. The loop does not break, so the last
                // pair whose Id matches is selected, and if none match the previous selection
                // stays.
                if (bannerwatermark.HorizontalAligned == true)
                {
                    foreach (LocationPair pair in ApplicationEnumerations.TextBannerLocationListHorizontal)
                    {
                        if (pair.Id == bannerwatermark.LocationOnImage)
                        {
                            comboBoxLocation.SelectedItem = pair;
                        }
                    }
                }
                else
                {
                    foreach (LocationPair pair in ApplicationEnumerations.TextBannerLocationListVertical)
                    {
                        if (pair.Id == bannerwatermark.LocationOnImage)
                        {
                            comboBoxLocation.SelectedItem = pair;
                        }
                    }
                }


                // Split always returns at least one element, so text[0] exists even for an empty
                // string. Pieces are rejoined with Environment.NewLine, so "A\nB" shows as two
                // lines, A and B, in the text box.
                string[] text = bannerwatermark.BannerWatermarkText.Split('\n');
                textBoxText.Text = text[0];
                for (int i = 1; i < text.Length; i++)
                {
                    textBoxText.AppendText(Environment.NewLine);
                    textBoxText.AppendText(text[i]);
                }

                // The banner is drawn before it is added to pictureContainer. pictureBoxGraphic
                // has its child controls cleared, and the watermark is added to pictureContainer,
                // not to pictureBoxGraphic.
                bannerwatermark.DrawBanner();
                pictureBoxGraphic.Controls.Clear();
                pictureContainer.Controls.Add(bannerwatermark);

                // Positions the newly added control using the offsets and location checked above.
                UpdateWatermarkLocation(bannerwatermark);
            }

            catch (Exception exception)
            {
                // Every loader reports failures the same way: the localized "ExceptionOccured"
                // text, then ": " and the exception message. The exception is not rethrown.
                MessageBox.Show(string.Format(frmIWaterMarkPro.gResx.GetString("ExceptionOccured", Thread.CurrentThread.CurrentCulture) + ": {0}", exception.Message), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads a lines watermark. This is the only loader that clears pictureContainer first,
        /// which removes every child control there, not just an earlier lines watermark.
        /// </summary>
        private void LoadLinesWatermark(WatermarkItem watermarkitem)
        {
            try
            {

                if (lineswatermark != null)
                {
                    lineswatermark = null;
                    pictureContainer.Controls.Clear();
                }
                lineswatermark = new LinesWatermark();


                // The lines loader has no offset range check, because its settings are widths,
                // margins and patterns rather than a placed position.
                lineswatermark.ToLinesWatermark(watermarkitem);
                textBoxWatermarkName.Text = _watermarkMetadataInformation.Name;
                lineswatermark.PictureWidth = pictureContainer.Image.Width;
                lineswatermark.PictureHeight = pictureContainer.Image.Height;

                // Both pattern flags are copied directly, so plus lines and cross lines can be on
                // at the same time.
                checkBoxLinePatternPlus.Checked = lineswatermark.CreatePlusLines;
                checkBoxLinePatternX.Checked = lineswatermark.CreateCrossLines;
                // Each of these sliders throws if the stored value is outside its range, which
                // sends the load to the catch block.
                trackBarLineWidth.Value = lineswatermark.LineWidth;
                trackBarLineXmargin.Value = lineswatermark.XMargin;
                trackBarLineYmargin.Value = lineswatermark.YMargin;
                trackBarLinebroder.Value = lineswatermark.BorderMargin;
                labelLinesBackgroundColor.BackColor = lineswatermark.BackGroundColor;
                trackBarOpacity.Value = lineswatermark.Opacity;


                // redraw.
                lineswatermark.DrawLines();
                // The lines are drawn just above, before the control is attached and positioned,
                // in the same order as the banner loader.
                pictureBoxGraphic.Controls.Clear();
                pictureContainer.Controls.Add(lineswatermark);

                UpdateWatermarkLocation(lineswatermark);
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Format(frmIWaterMarkPro.gResx.GetString("ExceptionOccured", Thread.CurrentThread.CurrentCulture) + ": {0}", exception.Message), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Loads a QR code watermark. It combines the offset checks of the banner loader with
        /// graphic settings (scaling, rotation, padding) and a source image read from disk.
        /// </summary>
        private void LoadQRCodeWatermark(WatermarkItem watermarkitem)
        {
            try
            {

                qrcodewatermark = new QRCodeWatermark();


                qrcodewatermark.ToQRCodeWatermark(watermarkitem);

                if ((qrcodewatermark.OffsetX < -75) || (qrcodewatermark.OffsetX > 95))
                {
                    qrcodewatermark.OffsetX = 0;

                    MessageBox.Show(frmIWaterMarkPro.gResx.GetString("OffsetXOutRange", Thread.CurrentThread.CurrentCulture), frmIWaterMarkPro.gResx.GetString("iWatermarkPro", Thread.CurrentThread.CurrentCulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if ((qrcodewatermark.OffsetY < -75) || (qrcodewatermark.OffsetY > 95))
                {
                    qrcodewatermark.OffsetY = 0;

                    MessageBox.Show(frmIWaterMarkPro.gResx.GetString("OffsetYOutRange", Thread.CurrentThread.CurrentCulture), frmIWaterMarkPro.gResx.GetString("iWatermarkPro", Thread.CurrentThread.CurrentCulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                qrcodewatermark.PictureWidth = pictureContainer.Image.Width;
                qrcodewatermark.PictureHeight = pictureContainer.Image.Height;

                richTextBoxQRCodText.ForeColor = Color.Black;
                // The stored QR text is shown in black in the text box.
                richTextBoxQRCodText.Text = qrcodewatermark.QRCodeText;

                if (qrcodewatermark.Repeattocover)
                {
                    checkBoxRepeatToCoverImage.Checked = true;
                    trackBarRepeattoCoverGap.Value = qrcodewatermark.RepeattoCoverGap;
                    comboBoxLocation.Enabled = false;
                    trackBarOffsetX.Enabled = false;
                    trackBarOffsetY.Enabled = false;
                    textBoxXoffset.Enabled = false;
                    textBoxYoffset.Enabled = false;


                }

                // The stored error-correction value is used directly as a combo index, so it must
                // be a valid index, otherwise setting it throws.
                comboBoxQRCodeErrorCorrection.SelectedIndex = qrcodewatermark.ErrorCorrection;
                // Padding.All returns -1 when the four sides differ, so a non-uniform padding
                // shows as "-1".
                textBoxQRCodePadding.Text = qrcodewatermark.ImagePadding.All.ToString();

                textBoxWatermarkName.Text = qrcodewatermark.Name;
                textBoxWatermarkName.Text = _watermarkMetadataInformation.Name;

                // Background color and its opacity are applied only when the stored color is not
                // exactly Color.Transparent. Otherwise those controls keep their previous values.
                if ((qrcodewatermark.BackGroundColor.R != Color.Transparent.R) || (qrcodewatermark.BackGroundColor.G != Color.Transparent.G) || (qrcodewatermark.BackGroundColor.B != Color.Transparent.B) || (qrcodewatermark.BackGroundColor.A != Color.Transparent.A))
                {
                    labelQRCodeBackgroundColor.BackColor = qrcodewatermark.BackGroundColor;
                    trackBarQRCodeOpacity.Value = qrcodewatermark.BackgroundOpacity;
                }

                // QR and vector watermarks share the general LocationList. The last matching Id
                // wins, and if none match the selection is left as it was.
                foreach (LocationPair pair in ApplicationEnumerations.LocationList)
                {
                    if (pair.Id == qrcodewatermark.LocationOnImage)
                    {
                        comboBoxLocation.SelectedItem = pair;
                    }
                }

                trackBarOpacity.Value = qrcodewatermark.Opacity;
                txtGraphicsPadding.Text = qrcodewatermark.ImagePadding.All.ToString();

                // Only Horizontal and Vertical show the scaling slider and text box and load
                // ScalePercent into them. Actual selects index 0 but does not hide controls made
                // visible earlier.
                switch (qrcodewatermark.scaleOrientations)
                {
                    case WatermarkItem.ScaleOrientations.Actual:
                        comboBoxScaling.SelectedIndex = 0;
                        break;
                    case WatermarkItem.ScaleOrientations.Horizontal:
                        comboBoxScaling.SelectedIndex = 1;
                        trackBarScaling.Visible = true;
                        textBoxScaling.Visible = true;
                        trackBarScaling.Value = qrcodewatermark.ScalePercent;
                        textBoxScaling.Text = qrcodewatermark.ScalePercent.ToString();
                        break;
                    case WatermarkItem.ScaleOrientations.Vertical:
                        comboBoxScaling.SelectedIndex = 2;
                        trackBarScaling.Visible = true;
                        textBoxScaling.Visible = true;
                        trackBarScaling.Value = qrcodewatermark.ScalePercent;
                        textBoxScaling.Text = qrcodewatermark.ScalePercent.ToString();
                        break;
                }

                // Angles 0, 90, 180 and 270 map to combo indices 1–4, and any other angle selects
                // index 0; for example, 45 selects index 0. The numeric box below always gets the
                // exact angle, and it throws if that angle is outside its limits.
                switch (qrcodewatermark.RotationAngle)
                {
                    case 0:
                        comboBoxGraphicsRotation.SelectedIndex = 1;
                        break;
                    case 90:
                        comboBoxGraphicsRotation.SelectedIndex = 2;
                        break;
                    case 180:
                        comboBoxGraphicsRotation.SelectedIndex = 3;
                        break;
                    case 270:
                        comboBoxGraphicsRotation.SelectedIndex = 4;
                        break;
                    default:
                        comboBoxGraphicsRotation.SelectedIndex = 0;
                        break;
                }
                numericUpDownGraphicsRotation.Value = qrcodewatermark.RotationAngle;

                // Normalizes the stored relative path in two steps: a fixed application-folder
                // segment is replaced by a single backslash, then a fixed support-folder prefix is
                // removed entirely. The result is written back into watermarkitem, so the caller's
                // item is changed as well.
                if (watermarkitem.FileRelativePath.Contains("\\iWatermark Pro\\"))
                {
                    watermarkitem.FileRelativePath = watermarkitem.FileRelativePath.Replace("\\iWatermark Pro\\", "\\");
                }
                if (watermarkitem.FileRelativePath.Contains("Library\\Application Support\\Norbetor\\"))
                {
                    watermarkitem.FileRelativePath = watermarkitem.FileRelativePath.Replace("Library\\Application Support\\Norbetor\\", "");
                }
                qrcodewatermark.FileRelativePath = watermarkitem.FileRelativePath;
                // Image.FromFile keeps the file open until the image is disposed. A missing or
                // unreadable file throws, and the catch block reports it.
                qrcodewatermark.SourceImage = System.Drawing.Image.FromFile(globalDefines.GetWatermarkFullyQualifiedPath(watermarkitem.FileRelativePath));
                // The thumbnail is always 150×150, so a non-square source is stretched to fit. The
                // abort callback always returns false, so generation is never cancelled.
                Image myThumbnail = qrcodewatermark.SourceImage.GetThumbnailImage(150, 150, new Image.GetThumbnailImageAbort(() => { return false; }), IntPtr.Zero);
                pictureBoxGraphic.Image = myThumbnail;

                // The QR code is drawn, then attached to pictureContainer and positioned, in the
                // same order as the other loaders.
                qrcodewatermark.DrawQRCode(true);

                pictureBoxGraphic.Controls.Clear();
                pictureContainer.Controls.Add(qrcodewatermark);

                UpdateWatermarkLocation(qrcodewatermark);

                // Repeat-to-cover runs only after the control is placed, so it starts from the
                // positioned single watermark.
                if (qrcodewatermark.Repeattocover)
                {
                    PerformQRCodeRepeatToCover();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Format(frmIWaterMarkPro.gResx.GetString("ExceptionOccured", Thread.CurrentThread.CurrentCulture) + ": {0}", exception.Message), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Loads a stegomark watermark into its text and password boxes. Nothing is drawn or added
        /// to pictureContainer here, and the picture size is not set.
        /// </summary>
        private void LoadStegomarkWatermark(WatermarkItem watermarkitem)
        {
            try
            {
                stegomarkwatermark = new StegoMarkWatermark();

                stegomarkwatermark.ToStegomarkWatermark(watermarkitem);

                // Uses the same -75 to 95 offset rule as the other loaders. MessageBoxIcon.Hand
                // has the same value as MessageBoxIcon.Error, so the dialogs look the same.
                if ((stegomarkwatermark.OffsetX < -75) || (stegomarkwatermark.OffsetX > 95))
                {
                    stegomarkwatermark.OffsetX = 0;

                    MessageBox.Show(frmIWaterMarkPro.gResx.GetString("OffsetXOutRange", Thread.CurrentThread.CurrentCulture), frmIWaterMarkPro.gResx.GetString("iWatermarkPro", Thread.CurrentThread.CurrentCulture), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                if ((stegomarkwatermark.OffsetY < -75) || (stegomarkwatermark.OffsetY > 95))
                {
                    stegomarkwatermark.OffsetY = 0;

                    MessageBox.Show(frmIWaterMarkPro.gResx.GetString("OffsetYOutRange", Thread.CurrentThread.CurrentCulture), frmIWaterMarkPro.gResx.GetString("iWatermarkPro", Thread.CurrentThread.CurrentCulture), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                textBoxWatermarkName.Text = stegomarkwatermark.Name;
                textBoxWatermarkName.Text = _watermarkMetadataInformation.Name;

                // The text turns black only when stored text exists. An empty value leaves the
                // box's current color.
                if (!(String.IsNullOrEmpty(stegomarkwatermark.StegomarkText)))
                {
                    richTextBoxStegomarkText.ForeColor = System.Drawing.Color.Black;
                }
                richTextBoxStegomarkText.Text = stegomarkwatermark.StegomarkText;

                // Masking with '*' and the black color are applied only when a password is stored,
                // so an empty password leaves the box's previous PasswordChar and color in place.
                if (!(String.IsNullOrEmpty(stegomarkwatermark.StegomarkPassword)))
                {
                    textBoxStegomarkPassword.ForeColor = System.Drawing.Color.Black;
                    textBoxStegomarkPassword.PasswordChar = '*';
                }
                textBoxStegomarkPassword.Text = stegomarkwatermark.StegomarkPassword;
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Format(frmIWaterMarkPro.gResx.GetString("ExceptionOccured", Thread.CurrentThread.CurrentCulture) + ": {0}", exception.Message), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads a border watermark by creating a new borderwatermark and converting the item into
        /// it. No controls are updated, nothing is drawn and no control is added here.
        /// </summary>
        private void LoadBorderWatermark(WatermarkItem watermarkitem)
        {
            try
            {
                borderwatermark = new BorderWatermark();

                borderwatermark.ToBorderWatermark(watermarkitem);
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Format(frmIWaterMarkPro.gResx.GetString("ExceptionOccured", Thread.CurrentThread.CurrentCulture) + ": {0}", exception.Message), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads a vector watermark. It follows the QR loader's sequence, adds the
        /// white-to-transparent option, and shows or hides the background opacity slider depending
        /// on whether a background color is set.
        /// </summary>
        private void LoadVectorWatermark(WatermarkItem watermarkitem)
        {
            try
            {
                vectorwatermark = new VectorWatermark();

                vectorwatermark.ToVectorWatermark(watermarkitem);

                if ((vectorwatermark.OffsetX < -75) || (vectorwatermark.OffsetX > 95))
                {
                    vectorwatermark.OffsetX = 0;

                    MessageBox.Show(frmIWaterMarkPro.gResx.GetString("OffsetXOutRange", Thread.CurrentThread.CurrentCulture), frmIWaterMarkPro.gResx.GetString("iWatermarkPro", Thread.CurrentThread.CurrentCulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if ((vectorwatermark.OffsetY < -75) || (vectorwatermark.OffsetY > 95))
                {
                    vectorwatermark.OffsetY = 0;

                    MessageBox.Show(frmIWaterMarkPro.gResx.GetString("OffsetYOutRange", Thread.CurrentThread.CurrentCulture), frmIWaterMarkPro.gResx.GetString("iWatermarkPro", Thread.CurrentThread.CurrentCulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                vectorwatermark.PictureWidth = pictureContainer.Image.Width;
                vectorwatermark.PictureHeight = pictureContainer.Image.Height;

                // Copies the stored white-to-transparent flag into its checkbox.
                checkBoxGraphicsWhiteTransparent.Checked = vectorwatermark.MakeWhiteTransparent;

                textBoxWatermarkName.Text = vectorwatermark.Name;
                textBoxWatermarkName.Text = _watermarkMetadataInformation.Name;

                // A background color is treated as set only when it differs from Color.Transparent
                // in R, G, B or alpha. In that case the opacity label and slider are shown and
                // filled; otherwise both are hidden.
                if ((vectorwatermark.BackGroundColor.R != Color.Transparent.R) || (vectorwatermark.BackGroundColor.G != Color.Transparent.G) || (vectorwatermark.BackGroundColor.B != Color.Transparent.B) || (vectorwatermark.BackGroundColor.A != Color.Transparent.A))
                {
                    labelGraphicsBackgroundColor.BackColor = vectorwatermark.BackGroundColor;
                    trackBarGraphicBackgroundOpacity.Value = vectorwatermark.BackgroundOpacity;
                    labelGraphicsBackgroundOpacity.Visible = true;
                    trackBarGraphicBackgroundOpacity.Visible = true;
                }
                else
                {
                    labelGraphicsBackgroundOpacity.Visible = false;
                    trackBarGraphicBackgroundOpacity.Visible = false;
                }

                // Repeat-to-cover disables the location and offset inputs but, unlike the banner
                // loader, leaves textBoxSize enabled.
                if (vectorwatermark.Repeattocover)
                {
                    checkBoxRepeatToCoverImage.Checked = true;
                    trackBarRepeattoCoverGap.Value = vectorwatermark.RepeattoCoverGap;
                    comboBoxLocation.Enabled = false;
                    trackBarOffsetX.Enabled = false;
                    trackBarOffsetY.Enabled = false;
                    textBoxXoffset.Enabled = false;
                    textBoxYoffset.Enabled = false;

                }

                foreach (LocationPair pair in ApplicationEnumerations.LocationList)
                {
                    if (pair.Id == vectorwatermark.LocationOnImage)
                    {
                        comboBoxLocation.SelectedItem = pair;
                    }
                }
                trackBarOpacity.Value = vectorwatermark.Opacity;
                txtGraphicsPadding.Text = vectorwatermark.ImagePadding.All.ToString();

                // Same scaling mapping as in the QR loader: Actual selects index 0, and Horizontal
                // or Vertical reveal the scaling inputs and load ScalePercent.
                switch (vectorwatermark.scaleOrientations)
                {
                    case WatermarkItem.ScaleOrientations.Actual:
                        comboBoxScaling.SelectedIndex = 0;
                        break;
                    case WatermarkItem.ScaleOrientations.Horizontal:
                        comboBoxScaling.SelectedIndex = 1;
                        trackBarScaling.Visible = true;
                        textBoxScaling.Visible = true;
                        trackBarScaling.Value = vectorwatermark.ScalePercent;
                        textBoxScaling.Text = vectorwatermark.ScalePercent.ToString();
                        break;
                    case WatermarkItem.ScaleOrientations.Vertical:
                        comboBoxScaling.SelectedIndex = 2;
                        trackBarScaling.Visible = true;
                        textBoxScaling.Visible = true;
                        trackBarScaling.Value = vectorwatermark.ScalePercent;
                        textBoxScaling.Text = vectorwatermark.ScalePercent.ToString();
                        break;
                }

                // Same rotation mapping as in the QR loader: the four right angles map to indices
                // 1–4, and every other angle selects index 0.
                switch (vectorwatermark.RotationAngle)
                {
                    case 0:
                        comboBoxGraphicsRotation.SelectedIndex = 1;
                        break;
                    case 90:
                        comboBoxGraphicsRotation.SelectedIndex = 2;
                        break;
                    case 180:
                        comboBoxGraphicsRotation.SelectedIndex = 3;
                        break;
                    case 270:
                        comboBoxGraphicsRotation.SelectedIndex = 4;
                        break;
                    default:
                        comboBoxGraphicsRotation.SelectedIndex = 0;
                        break;
                }
                numericUpDownGraphicsRotation.Value = vectorwatermark.RotationAngle;

                // Same two-step path normalization as in the QR loader, which also rewrites
                // watermarkitem.FileRelativePath.
                if (watermarkitem.FileRelativePath.Contains("\\iWatermark Pro\\"))
                {
                    watermarkitem.FileRelativePath = watermarkitem.FileRelativePath.Replace("\\iWatermark Pro\\", "\\");
                }
                if (watermarkitem.FileRelativePath.Contains("Library\\Application Support\\Norbetor\\"))
                {
                    watermarkitem.FileRelativePath = watermarkitem.FileRelativePath.Replace("Library\\Application Support\\Norbetor\\", "");
                }
                vectorwatermark.FileRelativePath = watermarkitem.FileRelativePath;
                // The source file is loaded into SourceImage, and a fixed 150×150 thumbnail is
                // made from it for pictureBoxGraphic.
                vectorwatermark.SourceImage = Image.FromFile(globalDefines.GetWatermarkFullyQualifiedPath(watermarkitem.FileRelativePath));
                Image myThumbnail = vectorwatermark.SourceImage.GetThumbnailImage(150, 150, new Image.GetThumbnailImageAbort(() => { return false; }), IntPtr.Zero);
                pictureBoxGraphic.Image = myThumbnail;

                // The vector is drawn before the control is attached and positioned.
                vectorwatermark.DrawVector();
                pictureBoxGraphic.Controls.Clear();
                pictureContainer.Controls.Add(vectorwatermark);

                UpdateWatermarkLocation(vectorwatermark);

                // As with QR codes, the repeat-to-cover layout is built only after
                // UpdateWatermarkLocation has placed the single watermark.
                if (vectorwatermark.Repeattocover)
                {
                    PerformVectorRepeatToCover();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Format(frmIWaterMarkPro.gResx.GetString("ExceptionOccured", Thread.CurrentThread.CurrentCulture) + ": {0}", exception.Message), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
