/*
 * Event handlers for the watermark editor form that copy control values into the live watermark
 * objects and redraw them. Most handlers follow the same path: return early when the target field
 * is null, set one or more properties, then call RedrawCurrent. RedrawCurrent picks the draw
 * method by SelectedWatermarkType, places the result with UpdateWatermarkLocation and, for the
 * types that support it, tiles it. The per-type fields (textwatermark, textarcwatermark,
 * bannerwatermark and the rest) are shared state, and several handlers write to every non-null one
 * at once. Many handlers enable or hide related controls before the null check, so the form
 * reflects a choice even when no watermark exists yet.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IWatermarkPro.Watermarks;

namespace IWatermarkPro
{
    public partial class frmNewWatermarkEditor : Form
    {
        #region Text

        /// <summary>
        /// The gray placeholder goes when the user starts typing.
        /// </summary>
        private void textBoxText_Enter(object sender, EventArgs e)
        {
            // Only the exact placeholder is cleared, so any text the user typed stays when the box
            // gets focus again.
            if (textBoxText.Text == IWatermarkPro.Properties.Resources.getWatermarkPlaceholderText)
            {
                textBoxText.Text = string.Empty;
                textBoxText.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// The typed text is drawn at once (the placeholder is never drawn).
        /// </summary>
        private void textBoxText_TextChanged(object sender, EventArgs e)
        {
            string text = textBoxText.Text;
            // This uses Contains, not equality, so any text that includes the placeholder is
            // skipped and neither recoloured nor drawn.
            if (text.Contains(IWatermarkPro.Properties.Resources.getWatermarkPlaceholderText))
            {
                return;
            }
            // The colour is set only after the placeholder check, so the placeholder keeps its
            // gray.
            textBoxText.ForeColor = Color.Black;
            // Only the watermark of the selected type gets the text. Other types keep their old
            // text until they are selected and the box changes again.
            switch (SelectedWatermarkType)
            {
                case WatermarkItem.WatermarkTypes.ios_TEXT:
                    if (textwatermark != null)
                    {
                        textwatermark.TextWatermarkText = text;
                        textwatermark.DrawText();
                        UpdateWatermarkLocation(textwatermark);
                    }
                    break;
                case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:
                    if (textarcwatermark != null)
                    {
                        textarcwatermark.TextArcWatermarkText = text;
                        textarcwatermark.DrawArcText();
                        UpdateWatermarkLocation(textarcwatermark);
                    }
                    break;
                case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT:
                    if (bannerwatermark != null)
                    {
                        bannerwatermark.BannerWatermarkText = text;
                        bannerwatermark.DrawBanner();
                        UpdateWatermarkLocation(bannerwatermark);
                    }
                    break;
            }
        }

        private void numericUpDownRotation_ValueChanged(object sender, EventArgs e)
        {
            // The rotation box is used only by plain text watermarks. Other types read
            // numericUpDownGraphicsRotation instead.
            if (textwatermark != null && SelectedWatermarkType == WatermarkItem.WatermarkTypes.ios_TEXT)
            {
                PerformTextWatermarkRotation();
                textwatermark.DrawText();
                UpdateWatermarkLocation(textwatermark);
            }
        }

        private void txtTextPadding_TextChanged(object sender, EventArgs e)
        {
            int padding;
            // Text that does not parse as an integer, such as an empty box or a half-typed "-", is
            // ignored and the last padding stays in effect.
            if (textwatermark != null && SelectedWatermarkType == WatermarkItem.WatermarkTypes.ios_TEXT &&
                int.TryParse(txtTextPadding.Text, out padding))
            {
                // new Padding(n) sets the same value on all four sides, so typing 10 gives a 10
                // pixel margin all round.
                textwatermark.ImagePadding = new Padding(padding);
                textwatermark.DrawText();
                UpdateWatermarkLocation(textwatermark);
            }
        }

        private void dropShadow_CheckedChanged(object sender, EventArgs e)
        {
            Watermark watermark = CurrentWatermark();
            // The colour swatch and options button follow the checkbox even when there is no
            // watermark to change.
            labelTextDropShadowColor.Enabled = buttonDropShadowOptions.Enabled = dropShadow.Checked;
            if (watermark == null)
            {
                return;
            }
            watermark.DropShadowEnable = dropShadow.Checked;
            // The shadow takes the colour currently shown on the swatch, so turning the shadow on
            // reuses the last colour picked.
            watermark.DropShadowColor = labelTextDropShadowColor.BackColor;
            RedrawCurrent();
        }

        private void buttonDropShadowOptions_Click(object sender, EventArgs e)
        {
            // The direction menu opens at the mouse pointer instead of being anchored to the
            // button.
            contextMenuStripDirection.Show(Cursor.Position);
        }

        private void checkBoxBackgroundColor_CheckedChanged(object sender, EventArgs e)
        {
            labelBackgroundColor.Enabled = checkBoxBackgroundColor.Checked;
            Watermark watermark = CurrentWatermark();
            if (watermark == null)
            {
                return;
            }
            // When unchecked, the colour becomes Transparent, but the swatch keeps its colour for
            // the next time the box is checked.
            watermark.BackGroundColor = checkBoxBackgroundColor.Checked ? labelBackgroundColor.BackColor : Color.Transparent;
            // Alpha 0–255 is scaled to a 0–100 percentage with integer division. Alpha 255 gives
            // 100, alpha 128 gives 12800/255 = 50, and alpha 0 gives 0.
            watermark.BackgroundOpacity = labelBackgroundColor.BackColor.A * 100 / 255;
            RedrawCurrent();
        }

        /// <summary>
        /// Colour swatches: a click picks the colour, the watermark takes it.
        /// </summary>
        private void labelColor_Click(object sender, EventArgs e)
        {
            Label label = sender as Label;
            // A disabled swatch opens no dialog. This is how the drop shadow and background
            // swatches stay inert while their checkboxes are off.
            if (label == null || !label.Enabled)
            {
                return;
            }
            using (ColorDialog dlg = new ColorDialog { Color = label.BackColor, FullOpen = true })
            {
                // Cancelling the dialog changes nothing, neither the swatch nor any watermark.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The swatch itself stores the chosen colour. The branches below and other
                // handlers read it back from BackColor.
                label.BackColor = dlg.Color;
            }

            if (label == labelTextColor)
            {
                // The plain text watermark takes the colour only when it is the selected type.
                // Every other non-null text-bearing watermark takes it regardless of the selected
                // type.
                if (textwatermark != null && SelectedWatermarkType == WatermarkItem.WatermarkTypes.ios_TEXT) textwatermark.ForeColor = label.BackColor;
                if (textarcwatermark != null) textarcwatermark.TextColor = label.BackColor;
                if (bannerwatermark != null) bannerwatermark.TextColor = label.BackColor;
                if (qrcodewatermark != null) qrcodewatermark.TextColor = label.BackColor;
                if (lineswatermark != null) lineswatermark.TextColor = label.BackColor;
            }
            else if (label == labelTextDropShadowColor)
            {
                Watermark watermark = CurrentWatermark();
                if (watermark != null)
                {
                    watermark.DropShadowColor = label.BackColor;
                    // The same swatch feeds both the drop shadow and the emboss colour.
                    watermark.EmbossColor = label.BackColor;
                }
            }
            else if (label == labelBackgroundColor)
            {
                // The background swatch goes through the checkbox handler so that the checked
                // state and the opacity from alpha are applied the same way. That handler redraws,
                // hence the early return.
                checkBoxBackgroundColor_CheckedChanged(sender, e);
                return;
            }
            else
            {
                // The graphic, QR code and lines backgrounds.
                Watermark watermark = CurrentWatermark();
                if (watermark != null)
                {
                    watermark.BackGroundColor = label.BackColor;
                }
                // The background opacity slider is shown only when a real colour is set, because
                // opacity has no effect on a transparent background.
                labelGraphicsBackgroundOpacity.Visible = trackBarGraphicBackgroundOpacity.Visible = label.BackColor != Color.Transparent;
            }
            RedrawCurrent();
        }

        /// <summary>
        /// The font and position lists show names (their DisplayMember comes from resources).
        /// </summary>
        private void comboBoxNames_Format(object sender, ListControlConvertEventArgs e)
        {
            // Items that are neither a FontFamily nor a LocationPair keep the text the control
            // would show by default.
            if (e.ListItem is FontFamily)
            {
                e.Value = ((FontFamily)e.ListItem).Name;
            }
            else if (e.ListItem is LocationPair)
            {
                e.Value = ((LocationPair)e.ListItem).Name;
            }
        }

        /// <summary>
        /// A typed opacity moves the slider and is applied as a slider move is; the slider's own
        /// rewrite of the box (flag false) is not taken as typing.
        /// </summary>
        private void textBoxOpacity_TextChanged(object sender, EventArgs e)
        {
            int opacity;
            // The range check is needed because TrackBar.Value throws ArgumentOutOfRangeException
            // outside Minimum..Maximum. With a 0–100 slider, typing 150 is ignored.
            if (textBoxOpacityValueChanged && int.TryParse(textBoxOpacity.Text, out opacity) &&
                opacity >= trackBarOpacity.Minimum && opacity <= trackBarOpacity.Maximum)
            {
                trackBarOpacity.Value = opacity;
                // The slider's Scroll handler is called directly because setting Value in code
                // does not raise Scroll.
                trackBarOpacity_Scroll(sender, e);
            }
        }
        #endregion

        #region Scaling and repeat

        private void comboBoxScaling_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is horizontal and index 2 is vertical scaling. Any other index means actual
            // size, which hides the scale slider and allows a typed size instead.
            bool scaled = comboBoxScaling.SelectedIndex == 1 || comboBoxScaling.SelectedIndex == 2;
            trackBarScaling.Visible = textBoxScaling.Visible = scaled;
            textBoxSize.Enabled = !scaled;
            // Only a change made while the combo has focus reaches the watermarks. When the index
            // is set in code, only the visibility and enabled state above change.
            if (!comboBoxScaling.Focused)
            {
                return;
            }
            // Worked case: index 2 gives Vertical, index 0 or -1 gives Actual.
            WatermarkItem.ScaleOrientations orientation = comboBoxScaling.SelectedIndex == 1 ? WatermarkItem.ScaleOrientations.Horizontal
                : comboBoxScaling.SelectedIndex == 2 ? WatermarkItem.ScaleOrientations.Vertical : WatermarkItem.ScaleOrientations.Actual;
            // The orientation goes to every non-null scalable watermark. The banner, lines and
            // border watermarks are not set here.
            if (textwatermark != null) textwatermark.scaleOrientations = orientation;
            if (textarcwatermark != null) textarcwatermark.scaleOrientations = orientation;
            if (graphicswatermark != null) graphicswatermark.scaleOrientations = orientation;
            if (qrcodewatermark != null) qrcodewatermark.scaleOrientations = orientation;
            if (vectorwatermark != null) vectorwatermark.scaleOrientations = orientation;
            // Scaled modes go through HVScalingValueChanged, which reads the slider. Actual size
            // only needs a redraw.
            if (scaled)
            {
                HVScalingValueChanged();
            }
            else
            {
                RedrawCurrent();
            }
        }

        private void trackBarScaling_Scroll(object sender, EventArgs e)
        {
            HVScalingValueChanged();
        }

        private void checkBoxRepeatToCoverImage_CheckedChanged(object sender, EventArgs e)
        {
            bool repeat = checkBoxRepeatToCoverImage.Checked;
            trackBarRepeattoCoverGap.Enabled = repeat;
            // While tiling covers the image, neither a placement nor offsets apply, so the
            // location list and all offset controls are disabled.
            comboBoxLocation.Enabled = !repeat;
            if (repeat)
            {
                trackBarOffsetX.Enabled = trackBarOffsetY.Enabled = textBoxXoffset.Enabled = textBoxYoffset.Enabled = false;
            }
            else
            {
                // When tiling is turned off, the offset controls do not all come back. The current
                // location index decides which ones are enabled.
                EnableDisableOffsetControls(comboBoxLocation.SelectedIndex);
            }
            Watermark watermark = CurrentWatermark();
            if (watermark == null)
            {
                return;
            }
            watermark.Repeattocover = repeat;
            // The gap is copied along with the flag, so turning repeat on uses the slider's
            // current value without waiting for a scroll.
            watermark.RepeattoCoverGap = trackBarRepeattoCoverGap.Value;
            RedrawCurrent();
        }

        private void trackBarRepeattoCoverGap_Scroll(object sender, EventArgs e)
        {
            Watermark watermark = CurrentWatermark();
            if (watermark != null)
            {
                watermark.RepeattoCoverGap = trackBarRepeattoCoverGap.Value;
                RedrawCurrent();
            }
        }

        /// <summary>
        /// Draws the current watermark again with its Draw method, places it, and tiles it when
        /// repeat to cover is on.
        /// </summary>
        private void RedrawCurrent()
        {
            // A null field for the selected type returns without drawing. An unlisted type falls
            // through the switch and does nothing.
            switch (SelectedWatermarkType)
            {
                case WatermarkItem.WatermarkTypes.ios_TEXT:
                    if (textwatermark == null) return;
                    textwatermark.DrawText();
                    UpdateWatermarkLocation(textwatermark);
                    // Each tiling step runs after UpdateWatermarkLocation, so it starts from the
                    // freshly placed watermark.
                    PerformRepeatToCover();
                    break;
                case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:
                    if (textarcwatermark == null) return;
                    textarcwatermark.DrawArcText();
                    // The arc text control is added back to the picture container if it is not
                    // already there, since drawing alone does not show a control that is missing
                    // from it.
                    if (!pictureContainer.Controls.Contains(textarcwatermark))
                    {
                        pictureContainer.Controls.Add(textarcwatermark);
                    }
                    UpdateWatermarkLocation(textarcwatermark);
                    PerformArcTextRepeatToCover();
                    break;
                case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT:
                    if (bannerwatermark == null) return;
                    bannerwatermark.DrawBanner();
                    UpdateWatermarkLocation(bannerwatermark);
                    // Banner, lines and border are drawn and placed but never tiled, whatever the
                    // repeat setting.
                    break;
                case WatermarkItem.WatermarkTypes.ios_GRAPHIC:
                    if (graphicswatermark == null) return;
                    graphicswatermark.DrawGraphics();
                    UpdateWatermarkLocation(graphicswatermark);
                    PerformGraphicsRepeatToCover();
                    break;
                case WatermarkItem.WatermarkTypes.ios_QR_CODE:
                    if (qrcodewatermark == null) return;
                    // The QR code is the only draw call that takes an argument here, and this path
                    // always passes true.
                    qrcodewatermark.DrawQRCode(true);
                    UpdateWatermarkLocation(qrcodewatermark);
                    PerformQRCodeRepeatToCover();
                    break;
                case WatermarkItem.WatermarkTypes.ios_X_LINES:
                    if (lineswatermark == null) return;
                    lineswatermark.DrawLines();
                    UpdateWatermarkLocation(lineswatermark);
                    break;
                case WatermarkItem.WatermarkTypes.ios_VECTOR:
                    if (vectorwatermark == null) return;
                    vectorwatermark.DrawVector();
                    UpdateWatermarkLocation(vectorwatermark);
                    PerformVectorRepeatToCover();
                    break;
                case WatermarkItem.WatermarkTypes.ios_BORDER:
                    if (borderwatermark == null) return;
                    borderwatermark.DrawBorder();
                    UpdateWatermarkLocation(borderwatermark);
                    break;
            }
        }

        #endregion

        #region Arc and banner

        private void trackBarTextArcAngle_Scroll(object sender, EventArgs e)
        {
            // The box follows the slider even when there is no arc watermark.
            TextBoxTextArcAngle.Text = trackBarTextArcAngle.Value.ToString();
            if (textarcwatermark != null)
            {
                textarcwatermark.ArcAngle = trackBarTextArcAngle.Value;
                RedrawCurrent();
            }
        }

        private void trackBarTextArcRadius_Scroll(object sender, EventArgs e)
        {
            // The slider holds the diameter, the box the radius.
            textBoxTextArcRadius.Text = (trackBarTextArcRadius.Value / 2).ToString();
            if (textarcwatermark != null)
            {
                textarcwatermark.RadiusOfCircle = trackBarTextArcRadius.Value / 2;
                RedrawCurrent();
            }
        }

        private void checkBoxTextArcAutosizeRadius_CheckedChanged(object sender, EventArgs e)
        {
            // With auto radius on, the radius controls are locked and the arc watermark sizes the
            // circle itself.
            trackBarTextArcRadius.Enabled = textBoxTextArcRadius.Enabled = !checkBoxTextArcAutosizeRadius.Checked;
            if (textarcwatermark != null)
            {
                textarcwatermark.AutoRadius = checkBoxTextArcAutosizeRadius.Checked;
                RedrawCurrent();
            }
        }

        private void CheckBoxTextArcInvert_CheckedChanged(object sender, EventArgs e)
        {
            if (textarcwatermark != null)
            {
                textarcwatermark.TextInvert = CheckBoxTextArcInvert.Checked;
                RedrawCurrent();
            }
        }

        private void radioButtonBanner_CheckedChanged(object sender, EventArgs e)
        {
            if (bannerwatermark != null)
            {
                // The handler reads only radioButtonHorizontal, so it can serve both banner radio
                // buttons. Any state other than horizontal counts as vertical.
                bannerwatermark.HorizontalAligned = radioButtonHorizontal.Checked;
                RedrawCurrent();
            }
        }

        private void checkBoxInvertText_CheckedChanged(object sender, EventArgs e)
        {
            if (bannerwatermark != null)
            {
                bannerwatermark.TextInvert = checkBoxInvertText.Checked;
                RedrawCurrent();
            }
        }

        #endregion

        #region Graphic, QR code, lines, border, stegomark

        private void numericUpDownGraphicsRotation_ValueChanged(object sender, EventArgs e)
        {
            // One rotation value drives the graphic, QR code and vector watermarks together. The
            // up-down's decimal is cast to int, so fractional degrees are dropped.
            int angle = (int)numericUpDownGraphicsRotation.Value;
            if (graphicswatermark != null) graphicswatermark.RotationAngle = angle;
            if (qrcodewatermark != null) qrcodewatermark.RotationAngle = angle;
            if (vectorwatermark != null) vectorwatermark.RotationAngle = angle;
            RedrawCurrent();
        }

        private void comboBoxGraphicsRotation_SelectedIndexChanged(object sender, EventArgs e)
        {
            int angle;
            // A preset such as "90°" is parsed as 90 once the degree sign is trimmed. Setting the
            // up-down then raises its ValueChanged only if the value differs.
            if (comboBoxGraphicsRotation.Focused && int.TryParse(comboBoxGraphicsRotation.Text.TrimEnd('°'), out angle))
            {
                numericUpDownGraphicsRotation.Value = angle;
            }
        }

        private void buttonFlip_Click(object sender, EventArgs e)
        {
            if (graphicswatermark == null || graphicswatermark.SourceImage == null)
            {
                return;
            }
            // RotateFlip changes the source bitmap in place, so each click flips it again and two
            // clicks on the same button restore it. The vertical button flips on Y, and any other
            // sender flips on X.
            graphicswatermark.SourceImage.RotateFlip(sender == buttonFlipVertical ? RotateFlipType.RotateNoneFlipY : RotateFlipType.RotateNoneFlipX);
            RedrawCurrent();
        }

        private void checkBoxGraphicsWhiteTransparent_CheckedChanged(object sender, EventArgs e)
        {
            // The graphic and vector watermarks share this checkbox. Each non-null one takes the
            // value, not just the selected one.
            if (graphicswatermark != null) graphicswatermark.MakeWhiteTransparent = checkBoxGraphicsWhiteTransparent.Checked;
            if (vectorwatermark != null) vectorwatermark.MakeWhiteTransparent = checkBoxGraphicsWhiteTransparent.Checked;
            RedrawCurrent();
        }

        private void txtGraphicsPadding_TextChanged(object sender, EventArgs e)
        {
            int padding;
            // Text that does not parse leaves both padding values unchanged and skips the redraw.
            if (!int.TryParse(txtGraphicsPadding.Text, out padding))
            {
                return;
            }
            if (graphicswatermark != null) graphicswatermark.ImagePadding = new Padding(padding);
            if (vectorwatermark != null) vectorwatermark.ImagePadding = new Padding(padding);
            RedrawCurrent();
        }

        private void trackBarGraphicBackgroundOpacity_Scroll(object sender, EventArgs e)
        {
            Watermark watermark = CurrentWatermark();
            if (watermark != null)
            {
                // The slider value is used as the opacity directly. It is not rescaled the way the
                // background colour's alpha is in checkBoxBackgroundColor_CheckedChanged.
                watermark.BackgroundOpacity = trackBarGraphicBackgroundOpacity.Value;
                RedrawCurrent();
            }
        }

        /// <summary>
        /// The QR code is built again from its text and error correction.
        /// </summary>
        private void qrCode_Changed(object sender, EventArgs e)
        {
            // Blank or whitespace text keeps the existing QR code instead of replacing it with an
            // empty one.
            if (SelectedWatermarkType != WatermarkItem.WatermarkTypes.ios_QR_CODE || string.IsNullOrWhiteSpace(richTextBoxQRCodText.Text))
            {
                return;
            }
            if (qrcodewatermark != null)
            {
                // The old control is taken out of the container before a new one is built.
                // Otherwise the previous code would stay on the picture under the new one.
                pictureContainer.Controls.Remove(qrcodewatermark);
            }
            // The field is not cleared here. CreateQRCodeWatermark is left to build the new object
            // from the text.
            CreateQRCodeWatermark(richTextBoxQRCodText.Text);
        }

        private void trackBarQRCodeOpacity_Scroll(object sender, EventArgs e)
        {
            if (qrcodewatermark != null)
            {
                qrcodewatermark.BackgroundOpacity = trackBarQRCodeOpacity.Value;
                RedrawCurrent();
            }
        }

        private void lines_Changed(object sender, EventArgs e)
        {
            // The percent boxes mirror the sliders before the null check, so they stay in step
            // even with no lines watermark.
            textBoxLineXmarginpercent.Text = trackBarLineXmargin.Value.ToString();
            textBoxLineYmarginpercent.Text = trackBarLineYmargin.Value.ToString();
            textBoxLinebroderpercent.Text = trackBarLinebroder.Value.ToString();
            if (lineswatermark == null)
            {
                return;
            }
            // The plus and X patterns are separate flags, so both, one or neither can be set.
            lineswatermark.CreatePlusLines = checkBoxLinePatternPlus.Checked;
            lineswatermark.CreateCrossLines = checkBoxLinePatternX.Checked;
            lineswatermark.LineWidth = trackBarLineWidth.Value;
            lineswatermark.XMargin = trackBarLineXmargin.Value;
            lineswatermark.YMargin = trackBarLineYmargin.Value;
            lineswatermark.BorderThickness = trackBarLinebroder.Value;
            // BorderThickness and BorderMargin both take the value of trackBarLinebroder.
            lineswatermark.BorderMargin = trackBarLinebroder.Value;
            RedrawCurrent();
        }

        private void border_Changed(object sender, EventArgs e)
        {
            if (borderwatermark == null)
            {
                return;
            }
            // Every border setting is read on each call, so this handler can serve all the border
            // controls at once.
            borderwatermark.Opacity = trackBarBorderOpacity.Value;
            // Both colours come from the color buttons' Color property, not from a label's
            // BackColor like the text swatches.
            borderwatermark.BorderFillColor = colorButtonBorderFillColor.Color;
            borderwatermark.BorderStrokeColor = colorButtonBorderStokeColor.Color;
            borderwatermark.BorderLineWidth = trackBarBorderLineWidth.Value;
            borderwatermark.BorderInset = trackBarBorderInset.Value;
            RedrawCurrent();
        }

        private void richTextBoxStegomarkText_TextChanged(object sender, EventArgs e)
        {
            // Each text change rebuilds the stegomark through CreateStegomarkWatermark. No type or
            // null check is made here.
            CreateStegomarkWatermark();
        }

        #endregion
    }
}
