/*
 * Part of the watermark editor form that handles the scaling slider, opens the
 * background-and-border dialog for graphic watermarks, enables offset controls by anchor position,
 * and releases designer components. HVScalingValueChanged picks the watermark object for
 * SelectedWatermarkType and copies trackBarScaling.Value into its ScalePercent. It then redraws
 * that watermark and moves its Location by half the size change, so the watermark grows or shrinks
 * about its centre before UpdateWatermarkLocation is called. Graphic, QR code and vector
 * watermarks then run their repeat-to-cover pass when Repeattocover is set. The border handler
 * keeps the open dialog in backgroundandborderPtr and closes any earlier one before showing a new
 * one.
 */
using IWatermarkPro.Watermarks;
using System;
using System.Drawing;
using System.Windows.Forms;
using Point = System.Drawing.Point;

namespace IWatermarkPro
{
    public partial class frmNewWatermarkEditor : Form
    {
        //-----------------------------------------------------------------------------
        // When user changes the scroll bar for horizontal or vertical scaling
        //-----------------------------------------------------------------------------
        void HVScalingValueChanged()
        {
            // Only the five listed types are handled; any other SelectedWatermarkType leaves the
            // watermarks and the text box untouched.
            switch (SelectedWatermarkType)
            {
                case WatermarkItem.WatermarkTypes.ios_TEXT:
                    // When no text watermark exists, nothing is scaled and the text box is not
                    // updated for this type.
                    if (textwatermark != null)
                    {
                        // The size is captured before the redraw so the centring step below can
                        // compare the old and new dimensions.
                        int w = textwatermark.Width;
                        int h = textwatermark.Height;
                        // Only Horizontal or Vertical orientation applies the new percent; for any
                        // other orientation the size stays the same, so the centring step adds
                        // zero and the position does not change.
                        if (textwatermark.scaleOrientations == WatermarkItem.ScaleOrientations.Horizontal)
                        {
                            
                            // ScalePercent is assigned before DrawText, so the redraw uses the new
                            // slider value.
                            textwatermark.ScalePercent = trackBarScaling.Value;
                            textBoxScaling.Text = Convert.ToString(trackBarScaling.Value);
                            textwatermark.DrawText();
                        }
                        else if (textwatermark.scaleOrientations == WatermarkItem.ScaleOrientations.Vertical)
                        {
                           
                            textwatermark.ScalePercent = trackBarScaling.Value;
                            textBoxScaling.Text = Convert.ToString(trackBarScaling.Value);
                            textwatermark.DrawText();
                        }

                        // The offset is half the change in size, so the centre stays put: an old
                        // width of 200 and a new width of 240 give (200 - 240) / 2 = -20, and X
                        // moves left by 20. Integer division truncates, so an odd difference such
                        // as -5 gives -2.
                        int x1 = textwatermark.Location.X + (w - textwatermark.Width) / 2;
                        int y1 = textwatermark.Location.Y + (h - textwatermark.Height) / 2;
                        textwatermark.Location = new Point(x1, y1);
                        
                        // The watermark is handed on only after its Location has been recentred.
                        UpdateWatermarkLocation(textwatermark);
                    }
                    break;
                case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:
                    
                    // Arc text follows the same capture, scale, redraw and recentre steps, using
                    // DrawArcText.
                    if (textarcwatermark != null)
                    {
                        int w = textarcwatermark.Width;
                        int h = textarcwatermark.Height;
                        if (textarcwatermark.scaleOrientations == WatermarkItem.ScaleOrientations.Horizontal)
                        {
                            textarcwatermark.ScalePercent = trackBarScaling.Value;
                            textBoxScaling.Text = Convert.ToString(trackBarScaling.Value);
                            textarcwatermark.DrawArcText();
                        }
                        else if (textarcwatermark.scaleOrientations == WatermarkItem.ScaleOrientations.Vertical)
                        {
                            textarcwatermark.ScalePercent = trackBarScaling.Value;
                            textBoxScaling.Text = Convert.ToString(trackBarScaling.Value);
                            textarcwatermark.DrawArcText();
                        }

                        int x1 = textarcwatermark.Location.X + (w - textarcwatermark.Width) / 2;
                        int y1 = textarcwatermark.Location.Y + (h - textarcwatermark.Height) / 2;
                        textarcwatermark.Location = new Point(x1, y1);

                        
                        
                        UpdateWatermarkLocation(textarcwatermark);
                    }
                    break;
                case WatermarkItem.WatermarkTypes.ios_GRAPHIC:
                    // For graphic, QR code and vector types the text box is set before the null
                    // check, so it shows the slider value even when no watermark of that type
                    // exists.
                    textBoxScaling.Text = Convert.ToString(trackBarScaling.Value);
                    if (graphicswatermark != null)
                    {
                        // Size before scaling, used to keep the graphic centred after DrawGraphics
                        // changes its dimensions.
                        int w = graphicswatermark.Width;
                        int h = graphicswatermark.Height;
                        if (graphicswatermark.scaleOrientations == WatermarkItem.ScaleOrientations.Horizontal)
                        {
                            graphicswatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Horizontal;
                            graphicswatermark.ScalePercent = trackBarScaling.Value;
                            graphicswatermark.DrawGraphics();
                        }
                        else if (graphicswatermark.scaleOrientations == WatermarkItem.ScaleOrientations.Vertical)
                        {
                            graphicswatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Vertical;
                            graphicswatermark.ScalePercent = trackBarScaling.Value;
                            graphicswatermark.DrawGraphics();
                        }

                        int x1 = graphicswatermark.Location.X + (w - graphicswatermark.Width) / 2;
                        int y1 = graphicswatermark.Location.Y + (h - graphicswatermark.Height) / 2;
                        graphicswatermark.Location = new Point(x1, y1);
                        UpdateWatermarkLocation(graphicswatermark);

                        // Repeat-to-cover runs last, after the size and location are final, so the
                        // repeated copies use the new dimensions.
                        if (graphicswatermark.Repeattocover == true)
                            PerformGraphicsRepeatToCover();
                    }
                    break;
                case WatermarkItem.WatermarkTypes.ios_QR_CODE:
                    textBoxScaling.Text = Convert.ToString(trackBarScaling.Value);
                    if (qrcodewatermark != null)
                    {
                        // Same capture-and-recentre pattern as the graphic case, redrawing with
                        // DrawQRCode(true).
                        int w = qrcodewatermark.Width;
                        int h = qrcodewatermark.Height;
                        if (qrcodewatermark.scaleOrientations == WatermarkItem.ScaleOrientations.Horizontal)
                        {
                            qrcodewatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Horizontal;
                            qrcodewatermark.ScalePercent = trackBarScaling.Value;
                            qrcodewatermark.DrawQRCode(true);
                        }
                        else if (qrcodewatermark.scaleOrientations == WatermarkItem.ScaleOrientations.Vertical)
                        {
                            qrcodewatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Vertical;
                            qrcodewatermark.ScalePercent = trackBarScaling.Value;
                            qrcodewatermark.DrawQRCode(true);
                        }

                        int x1 = qrcodewatermark.Location.X + (w - qrcodewatermark.Width) / 2;
                        int y1 = qrcodewatermark.Location.Y + (h - qrcodewatermark.Height) / 2;
                        qrcodewatermark.Location = new Point(x1, y1);
                        UpdateWatermarkLocation(qrcodewatermark);

                        // As with graphics, the QR code is repeated only after it has been resized
                        // and moved.
                        if (qrcodewatermark.Repeattocover == true)
                            PerformQRCodeRepeatToCover();
                    }
                    break;

                case WatermarkItem.WatermarkTypes.ios_VECTOR:
                    textBoxScaling.Text = Convert.ToString(trackBarScaling.Value);
                    if (vectorwatermark != null)
                    {
                        // Same capture-and-recentre pattern, redrawing with DrawVector.
                        int w = vectorwatermark.Width;
                        int h = vectorwatermark.Height;
                        if (vectorwatermark.scaleOrientations == WatermarkItem.ScaleOrientations.Horizontal)
                        {
                            vectorwatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Horizontal;
                            vectorwatermark.ScalePercent = trackBarScaling.Value;
                            vectorwatermark.DrawVector();
                        }
                        else if (vectorwatermark.scaleOrientations == WatermarkItem.ScaleOrientations.Vertical)
                        {
                            vectorwatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Vertical;
                            vectorwatermark.ScalePercent = trackBarScaling.Value;
                            vectorwatermark.DrawVector();
                        }

                        int x1 = vectorwatermark.Location.X + (w - vectorwatermark.Width) / 2;
                        int y1 = vectorwatermark.Location.Y + (h - vectorwatermark.Height) / 2;
                        vectorwatermark.Location = new Point(x1, y1);
                        UpdateWatermarkLocation(vectorwatermark);

                        // Vector repetition follows the final resize and move, as in the other
                        // image-like types.
                        if (vectorwatermark.Repeattocover == true)
                            PerformVectorRepeatToCover();
                    }
                    break;
            }

            
        }

        private void btnBorderDetailsGraphics_Clicked(object sender, EventArgs e)
        {
            // The dialog is seeded with the colour currently shown on the graphics background
            // label, along with the stored border colour, thickness, corner radius and padding.
            borderDetailsBackgroundColor = labelGraphicsBackgroundColor.BackColor;
            
            frmBackgroundAndBorder frm = new frmBackgroundAndBorder(graphicswatermark, borderDetailsBackgroundColor, borderDetailsBorderColor,
                                                                    borderDetailsThickness, borderDetailsCornerRadius, borderDetailsPadding);
            backgroundandBorderEnabled = true;
            // Each Refresh raised by the dialog reruns PerformGraphicsRepeatToCover, so the
            // repeated graphics follow edits made there.
            frm.Refresh += new RefreshWatermark(PerformGraphicsRepeatToCover);
            // Closing the dialog is routed to backgroundandborder_Close.
            frm.FormClosing += new FormClosingEventHandler(backgroundandborder_Close);

            frm.StartPosition = FormStartPosition.Manual;
            // Manual placement puts the dialog's right edge at the cursor and its top edge at the
            // cursor height: a cursor at (800, 300) and a dialog 350 wide give a location of (450,
            // 300).
            frm.Location = new Point(Cursor.Position.X - frm.Width, Cursor.Position.Y);
            // Parameter values are loaded while the dialog is still hidden, before Show.
            frm.LoadParameterValues(true);

            // An earlier dialog is closed first so only the newest one stays referenced; if that
            // dialog was created here, closing it also raises its FormClosing handler.
            if (backgroundandborderPtr != null)
            {
                backgroundandborderPtr.Close();
                backgroundandborderPtr = null;
            }
            backgroundandborderPtr = frm;

            // Show opens the dialog without blocking, so the editor stays usable while it is open.
            backgroundandborderPtr.Show();
            backgroundandborderPtr.BringToFront();
        }

        private void colorButtonText_Click(object sender, EventArgs e)
        {
            
        }

        
        //-------------------------------------------------------------------------------------------
        // It enables and disables horizontal and vertical offset
        // bars based on the direction of the offset  
        //------------------------------------------------------------------------------------------
        void EnableDisableOffsetControls(int location)
        {
            // The location codes form a 3 by 3 grid read row by row. Corners enable both offsets,
            // top and bottom enable only Y, left and right enable only X, and centre enables
            // neither. For example, code 5 (Right) enables the X controls and disables the Y
            // controls. A code outside 0 to 8 leaves the current Enabled states unchanged.
            switch (location)
            {
                case 0: // Top Left
                    // The chained assignment gives the slider and its text box the same Enabled
                    // value, so the two never disagree.
                    trackBarOffsetY.Enabled = textBoxYoffset.Enabled = true;
                    trackBarOffsetX.Enabled = textBoxXoffset.Enabled = true;
                    break;
                case 1: // Top
                    trackBarOffsetY.Enabled = textBoxYoffset.Enabled = true;
                    trackBarOffsetX.Enabled = textBoxXoffset.Enabled = false;
                    break;
                case 2: // Top Right
                    trackBarOffsetY.Enabled = textBoxYoffset.Enabled = true;
                    trackBarOffsetX.Enabled = textBoxXoffset.Enabled = true;
                    break;
                case 3: // Left
                    trackBarOffsetY.Enabled = textBoxYoffset.Enabled = false;
                    trackBarOffsetX.Enabled = textBoxXoffset.Enabled = true;
                    break;
                case 4: // Center
                    trackBarOffsetY.Enabled = textBoxYoffset.Enabled = false;
                    trackBarOffsetX.Enabled = textBoxXoffset.Enabled = false;
                    break;
                case 5: // Right
                    trackBarOffsetY.Enabled = textBoxYoffset.Enabled = false;
                    trackBarOffsetX.Enabled = textBoxXoffset.Enabled = true;
                    break;
                case 6: // Bottom Left
                    trackBarOffsetY.Enabled = textBoxYoffset.Enabled = true;
                    trackBarOffsetX.Enabled = textBoxXoffset.Enabled = true;
                    break;
                case 7: // Bottom
                    trackBarOffsetY.Enabled = textBoxYoffset.Enabled = true;
                    trackBarOffsetX.Enabled = textBoxXoffset.Enabled = false;
                    break;
                case 8: // Bottom Right
                    trackBarOffsetY.Enabled = textBoxYoffset.Enabled = true;
                    trackBarOffsetX.Enabled = textBoxXoffset.Enabled = true;
                    break;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when disposing is true, which is the path where managed
            // objects may still be touched.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call runs on both paths, so the form's own resources are released even when
            // disposing is false.
            base.Dispose(disposing);
        }

        #endregion
    }
}
