/*
 * Switches the editor between watermark kinds by showing only the group boxes of the chosen kind.
 * It also keeps the preview and the watermark view of that kind in step with the controls. Menu
 * handlers set SelectedWatermarkType before calling a Show method or a Create method.
 * CurrentWatermark maps that type to the field holding its view, and the offset, location and
 * repeat code finds its target through it. The preview is always rebuilt as a fresh copy of
 * originalImage scaled to the current preview size, so any drawn tiles are dropped.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using IWatermarkPro.Watermarks;

namespace IWatermarkPro
{
    public partial class frmNewWatermarkEditor : Form
    {
        #region Watermark GUI

        /// <summary>
        /// Shows only the group boxes of one watermark kind; the name/type/save box stays.
        /// </summary>
        private void ShowGroups(params Control[] groups)
        {
            // Only the direct children of leftPanel are checked, so group boxes nested deeper keep
            // their visibility.
            foreach (Control c in leftPanel.Controls)
            {
                // groupBoxType is skipped whatever is passed, so the name, type and save box never
                // changes state here.
                if (c is GroupBox && c != groupBoxType)
                {
                    // A group box stays visible only when it is one of the arguments. Called with
                    // no arguments, every group box except groupBoxType is hidden.
                    c.Visible = Array.IndexOf(groups, c) >= 0;
                }
            }
        }

        private void ShowTextWatermarkGUI()
        {
            // The text and arc-text panels differ only in the alignment box versus the
            // autosize-radius box. Neither method sets SelectedWatermarkType, so the caller must
            // set it first.
            ShowGroups(groupBoxText, groupBoxInsert, groupBoxAlignment, groupBoxOpacity, groupBoxScaling, groupBoxLocation, groupBoxOffsets);
        }

        private void ShowArcTextWatermarkGUI()
        {
            ShowGroups(groupBoxText, groupBoxInsert, groupBoxAutosizeRadius, groupBoxOpacity, groupBoxScaling, groupBoxLocation, groupBoxOffsets);
        }

        private void ShowBannerWatermarkGUI()
        {
            // The banner panel adds groupBox and leaves out scaling and offsets.
            ShowGroups(groupBoxText, groupBoxInsert, groupBoxAlignment, groupBox, groupBoxOpacity, groupBoxLocation);
        }

        private void ShowGraphicsWatermarkGUI()
        {
            // Unlike the text kinds, this method sets the type itself, so it can be called
            // directly.
            SelectedWatermarkType = WatermarkItem.WatermarkTypes.ios_GRAPHIC;
            ShowGroups(groupBoxGraphicSelection, groupBoxGrphicsRotationandFlip, groupBoxGrphicWatermarkOptions, groupBoxOpacity, groupBoxScaling, groupBoxLocation, groupBoxOffsets);
        }

        private void ShowQRCodeWatermarkGUI()
        {
            SelectedWatermarkType = WatermarkItem.WatermarkTypes.ios_QR_CODE;
            ShowGroups(groupBoxQRCode, groupBoxOpacity, groupBoxScaling, groupBoxLocation, groupBoxOffsets);
            // Forces a selection when the list has none, so the QR code always has an
            // error-correction level. Index 0 is the first entry.
            if (comboBoxQRCodeErrorCorrection.SelectedIndex < 0)
            {
                comboBoxQRCodeErrorCorrection.SelectedIndex = 0;
            }
        }

        private void ShowLinesWatermarkGUI()
        {
            SelectedWatermarkType = WatermarkItem.WatermarkTypes.ios_X_LINES;
            ShowGroups(groupBoxLine, groupBoxOpacity);
            // A lines view is created only for a brand-new watermark that has none yet. Reopening
            // the panel or editing a loaded watermark keeps the existing view.
            if (oldwatermarkitem == null && lineswatermark == null)
            {
                CreateLinesWatermark();
            }
        }

        private void ShowVectorWatermarkGUI()
        {
            SelectedWatermarkType = WatermarkItem.WatermarkTypes.ios_VECTOR;
            // Vector watermarks use exactly the same boxes as graphics watermarks.
            ShowGroups(groupBoxGraphicSelection, groupBoxGrphicsRotationandFlip, groupBoxGrphicWatermarkOptions, groupBoxOpacity, groupBoxScaling, groupBoxLocation, groupBoxOffsets);
        }

        private void ShowBorderWatermarkGUI()
        {
            SelectedWatermarkType = WatermarkItem.WatermarkTypes.ios_BORDER;
            ShowGroups(groupBoxBorders);
        }

        private void ShowMetaDataWatermarkGUI()
        {
            SelectedWatermarkType = WatermarkItem.WatermarkTypes.ios_EXIF_TAGS;
            ShowGroups(groupBoxMetadata);
        }

        /// <summary>
        /// Clears the preview of any earlier watermark of another kind.
        /// </summary>
        private void ClearPreview()
        {
            // Removes every child control of the preview, which takes the placed watermark views
            // with it.
            pictureContainer.Controls.Clear();
            if (originalImage != null && pictureContainer.Image != null)
            {
                // Restores an unmarked preview at its current displayed size. If either image is
                // missing, the preview image is left as it is.
                pictureContainer.Image = new Bitmap(originalImage, pictureContainer.Image.Size);
            }
        }

        /// <summary>
        /// Where Arial is not installed, a new text watermark starts in the system's sans-serif
        /// font rather than the first family of the list.
        /// </summary>
        private void SelectDefaultFont()
        {
            // Applies only to a new watermark whose font box does not already show Arial; a loaded
            // watermark keeps its font.
            if (oldwatermarkitem == null && comboBoxFonts.Text != "Arial")
            {
                int index = comboBoxFonts.FindStringExact(FontFamily.GenericSansSerif.Name);
                // If the generic sans-serif family is not in the list, the current selection
                // stays.
                if (index >= 0)
                {
                    comboBoxFonts.SelectedIndex = index;
                }
            }
        }

        private void textToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectedWatermarkType = WatermarkItem.WatermarkTypes.ios_TEXT;
            ShowTextWatermarkGUI();
            SelectDefaultFont();
            // Clears and creates only for a new watermark or when switching away from the loaded
            // kind. For a new watermark, every click builds a fresh view, while re-choosing the
            // loaded kind keeps its view.
            if (oldwatermarkitem == null || oldwatermarkitem.Type != SelectedWatermarkType)
            {
                ClearPreview();
                CreateTextWatermark();
            }
        }

        private void textOnArcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectedWatermarkType = WatermarkItem.WatermarkTypes.ios_ARC_TEXT;
            ShowArcTextWatermarkGUI();
            SelectDefaultFont();
            if (oldwatermarkitem == null || oldwatermarkitem.Type != SelectedWatermarkType)
            {
                ClearPreview();
                CreateTextArcWatermark();
            }
        }

        private void textBannerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectedWatermarkType = WatermarkItem.WatermarkTypes.ios_BANNER_TEXT;
            ShowBannerWatermarkGUI();
            SelectDefaultFont();
            if (oldwatermarkitem == null || oldwatermarkitem.Type != SelectedWatermarkType)
            {
                ClearPreview();
                CreateBannerWatermark();
            }
        }

        private void stegnomarkinvisibleTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers, no view is created here; the stegomark panel is shown and
            // the preview is cleared.
            SelectedWatermarkType = WatermarkItem.WatermarkTypes.ios_HIDDENStego;
            ShowGroups(groupBoxStegomark);
            if (oldwatermarkitem == null || oldwatermarkitem.Type != SelectedWatermarkType)
            {
                ClearPreview();
            }
        }

        #endregion

        #region Location

        /// <summary>
        /// The watermark view of the kind being edited, or null.
        /// </summary>
        private Watermark CurrentWatermark()
        {
            // Any type without a case, such as ios_INVALID, falls through to null.
            switch (SelectedWatermarkType)
            {
                case WatermarkItem.WatermarkTypes.ios_TEXT: return textwatermark;
                case WatermarkItem.WatermarkTypes.ios_ARC_TEXT: return textarcwatermark;
                case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT: return bannerwatermark;
                case WatermarkItem.WatermarkTypes.ios_GRAPHIC: return graphicswatermark;
                case WatermarkItem.WatermarkTypes.ios_QR_CODE: return qrcodewatermark;
                case WatermarkItem.WatermarkTypes.ios_X_LINES: return lineswatermark;
                case WatermarkItem.WatermarkTypes.ios_VECTOR: return vectorwatermark;
                case WatermarkItem.WatermarkTypes.ios_BORDER: return borderwatermark;
                case WatermarkItem.WatermarkTypes.ios_EXIF_TAGS: return metadatawatermark;
                case WatermarkItem.WatermarkTypes.ios_HIDDENStego: return stegomarkwatermark;
            }
            return null;
        }

        /// <summary>
        /// Places any watermark view: the overload for its runtime type does the work.
        /// </summary>
        private void UpdateWatermarkLocation(Control watermark)
        {
            // Each cast selects the type-specific overload at compile time. Calling with the
            // Control itself would recurse into this method. Null or any other control matches no
            // branch and nothing happens.
            if (watermark is TextWatermark) UpdateWatermarkLocation((TextWatermark)watermark);
            else if (watermark is TextArcWatermark) UpdateWatermarkLocation((TextArcWatermark)watermark);
            else if (watermark is BannerWatermark) UpdateWatermarkLocation((BannerWatermark)watermark);
            else if (watermark is VectorWatermark) UpdateWatermarkLocation((VectorWatermark)watermark);
            else if (watermark is BorderWatermark) UpdateWatermarkLocation((BorderWatermark)watermark);
            else if (watermark is QRCodeWatermark) UpdateWatermarkLocation((QRCodeWatermark)watermark);
            else if (watermark is GraphicsWatermark) UpdateWatermarkLocation((GraphicsWatermark)watermark);
            else if (watermark is LinesWatermark) UpdateWatermarkLocation((LinesWatermark)watermark);
        }

        /// <summary>
        /// An offset slider moved: the watermark takes the value and is placed again.
        /// </summary>
        private void setOffSetXYValuesforWatermark(int value, bool isX)
        {
            Watermark watermark = CurrentWatermark();
            // With no view of the selected kind, the slider change is ignored.
            if (watermark == null)
            {
                return;
            }
            if (isX)
            {
                watermark.OffsetX = value;
            }
            else
            {
                watermark.OffsetY = value;
            }
            // Cast to Control so the dispatching overload chooses the placement code for the
            // view's runtime type.
            UpdateWatermarkLocation((Control)watermark);
        }

        /// <summary>
        /// Where a watermark of w x h sits in pictureContainer: the 3x3 grid position on the
        /// preview image (offsets in pixels or percent of the image), plus the margin by which the
        /// centred image is inset in the container.
        /// </summary>
        private Point getWatermarkAbsolutePointsforPixelandAmpercent(int w, int h, float ox, float oy, bool isPixel, int location)
        {
            // Requires a preview image; a null Image throws here.
            int imageWidth = pictureContainer.Image.Width;
            int imageHeight = pictureContainer.Image.Height;
            Point onImage = WatermarkPlacement.GetAbsoluteLocation(location, imageWidth, imageHeight, w, h, ox, oy, isPixel);
            // The margin is half the spare space, using integer division. For example, a container
            // of 800x600 holding a 600x400 image gives a margin of (100,100), so (20,30) on the
            // image becomes (120,130).
            return new Point(onImage.X + (pictureContainer.Width - imageWidth) / 2,
                             onImage.Y + (pictureContainer.Height - imageHeight) / 2);
        }

        /// <summary>
        /// Marks the alignment button that matches the text alignment.
        /// </summary>
        private void textAlignButtonColorChange(ContentAlignment alignment)
        {
            // The top, middle and bottom variants of a column are treated alike. For example,
            // MiddleCenter is neither left nor right, so only the middle button is highlighted.
            bool left = alignment == ContentAlignment.TopLeft || alignment == ContentAlignment.MiddleLeft || alignment == ContentAlignment.BottomLeft;
            bool right = alignment == ContentAlignment.TopRight || alignment == ContentAlignment.MiddleRight || alignment == ContentAlignment.BottomRight;
            buttonLeftAlign.BackColor = left ? SystemColors.Highlight : SystemColors.Control;
            buttonRightAlign.BackColor = right ? SystemColors.Highlight : SystemColors.Control;
            buttonMiddleAlign.BackColor = !left && !right ? SystemColors.Highlight : SystemColors.Control;
        }

        #endregion

        #region Repeat to cover

        /// <summary>
        /// Tiles the watermark over a fresh copy of the preview (step = size + gap x 5) and hides
        /// the single watermark; with repeat off the plain preview and the watermark come back.
        /// </summary>
        private void RepeatToCover(Watermark watermark)
        {
            // If anything needed is missing, the method returns before touching the preview or the
            // view's visibility.
            if (watermark == null || pictureContainer.Image == null || originalImage == null)
            {
                return;
            }
            // Starting from a new copy each call stops tiles from earlier calls piling up.
            Image preview = new Bitmap(originalImage, pictureContainer.Image.Size);
            if (watermark.Repeattocover && watermark.Image != null)
            {
                // Tiling starts at the image's top-left corner and uses the watermark's own
                // rendered image.
                WatermarkPlacement.DrawOnto(preview, watermark.Image, Point.Empty, true, watermark.RepeattoCoverGap);
                // The single view is hidden so it is not drawn over its own tiles.
                watermark.Visible = false;
            }
            else
            {
                // This branch also runs when repeat is on but the watermark has no image yet, so
                // the view stays visible.
                watermark.Visible = true;
            }
            // Assigned in both branches, so switching repeat off also removes old tiles.
            pictureContainer.Image = preview;
        }

        private void PerformRepeatToCover()
        {
            // Each of these wrappers passes its kind's field, which may be null, in which case
            // RepeatToCover does nothing.
            RepeatToCover(textwatermark);
        }

        private void PerformArcTextRepeatToCover()
        {
            RepeatToCover(textarcwatermark);
        }

        private void PerformGraphicsRepeatToCover()
        {
            RepeatToCover(graphicswatermark);
        }

        private void PerformQRCodeRepeatToCover()
        {
            RepeatToCover(qrcodewatermark);
        }

        private void PerformVectorRepeatToCover()
        {
            RepeatToCover(vectorwatermark);
        }

        #endregion

        /// <summary>
        /// The text watermark takes the rotation box's angle; the knob shows it.
        /// </summary>
        private void PerformTextWatermarkRotation()
        {
            if (textwatermark == null)
            {
                return;
            }
            // The decimal value is truncated to an int.
            textwatermark.RotationAngle = (int)numericUpDownRotation.Value;
            // The knob reads the angle back from the watermark rather than from the box.
            knobControlRotation.Value = textwatermark.RotationAngle;
        }

        /// <summary>
        /// The background-and-border dialog closed: its values become the editor's border details.
        /// </summary>
        private void backgroundandborder_Close(object sender, FormClosingEventArgs e)
        {
            // Closing events from any other sender are ignored.
            frmBackgroundAndBorder frm = sender as frmBackgroundAndBorder;
            if (frm == null)
            {
                return;
            }
            borderDetailsBackgroundColor = frm.BackgroundColor;
            borderDetailsBorderColor = frm.BorderColor;
            borderDetailsThickness = frm.BorderThickness;
            borderDetailsCornerRadius = frm.CornerRadius;
            borderDetailsPadding = frm.Padd;
            // Only the background colour and padding are shown in the graphics controls; the
            // border colour, thickness and radius are just stored.
            labelGraphicsBackgroundColor.BackColor = borderDetailsBackgroundColor;
            txtGraphicsPadding.Text = borderDetailsPadding.ToString();
            // The reference is cleared only if it still points to this dialog, so a newer dialog
            // opened since then stays tracked.
            if (backgroundandborderPtr == frm)
            {
                backgroundandborderPtr = null;
            }
        }
    }
}
