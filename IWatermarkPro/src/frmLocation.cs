/*
 * Implements a borderless floating tool window for positioning the watermark selected in the
 * owning frmNewWatermarkEditor. LoadParameterValues copies the item's anchor position, location
 * unit, X/Y offsets and repeat flag into the controls. The event handlers write user changes back
 * onto the owner's SelectedWatermark and then notify the owner through watermarkModified or
 * watermarkMoved. The owner also pushes positions in through UpdateOffsets, UpdateTrackBarValues
 * and SetComboBoxLocation. The offset track bars are shared state: their range follows the current
 * unit and must be set before any value is assigned. When the layout logging setting is on, each
 * change is logged at level 10.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.Text;
using ImageMagick;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace IWatermarkPro
{
    /// <summary>
    /// Summary description for frmLocation.
    /// </summary>
    public class frmLocation : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owner editor passed to the constructor; every use casts it to frmNewWatermarkEditor, so
        /// it must be that type for the handlers to do anything.
        /// </summary>
        protected System.Windows.Forms.Form _oOwner;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The owner is stored before the controls are built. Localization runs after
        /// InitializeComponent so that it finds the created controls in this.Controls.
        /// </summary>
        public frmLocation(System.Windows.Forms.Form parentForm)
        {
            _oOwner = parentForm;
            InitializeComponent();
            globalDefines.Localize(this.Controls, "IWatermarkPro.Forms.frmLocation", this);
        }

        /// <summary>
        /// Close icon handler. It hides the window rather than disposing it, so the same instance
        /// can be shown again. It also resets the owner's showedToolForm to None so the editor no
        /// longer treats this tool as open. Any exception, such as an owner of the wrong type, is
        /// swallowed.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                Hide();
                ((frmNewWatermarkEditor)_oOwner).showedToolForm = ApplicationEnumerations.ToolsForms.None;
                Owner.Activate();
            }
            catch { }
        }

        /// <summary>
        /// Pushes the selected watermark's state into the controls. If nothing is selected, the
        /// controls are disabled instead.
        /// </summary>
        public void LoadParameterValues()
        {
            WatermarkItem item = ((frmNewWatermarkEditor)_oOwner).SelectedWatermark;
            if (item != null)
            {
                EnableControls(true);
                // Maps the position to the combo's row-major 3x3 grid: 0-2 top, 3-5 middle, 6-8
                // bottom, left to right. For example, BottomMiddle is row 2, column 1, so 2*3+1 =
                // 7. Absolute has no entry, so the previous selection stays.
                switch (item.Position)
                {
                    case WatermarkItem.WatermarkPosition.TopLeft:
                        { this.comboLocation.SelectedIndex = 0; break; }
                    case WatermarkItem.WatermarkPosition.TopRight:
                        { this.comboLocation.SelectedIndex = 2; break; }
                    case WatermarkItem.WatermarkPosition.TopMiddle:
                        { this.comboLocation.SelectedIndex = 1; break; }
                    case WatermarkItem.WatermarkPosition.BottomLeft:
                        { this.comboLocation.SelectedIndex = 6; break; }
                    case WatermarkItem.WatermarkPosition.BottomRight:
                        { this.comboLocation.SelectedIndex = 8; break; }
                    case WatermarkItem.WatermarkPosition.BottomMiddle:
                        { this.comboLocation.SelectedIndex = 7; break; }
                    case WatermarkItem.WatermarkPosition.MiddleLeft:
                        { this.comboLocation.SelectedIndex = 3; break; }
                    case WatermarkItem.WatermarkPosition.MiddleRight:
                        { this.comboLocation.SelectedIndex = 5; break; }
                    case WatermarkItem.WatermarkPosition.Center:
                        { this.comboLocation.SelectedIndex = 4; break; }
                    case WatermarkItem.WatermarkPosition.Absolute:
                    default:
                        break;
                }

                if (item.LocationUnit == WatermarkItem.LocationUnits.Percentage)
                {
                    this.radioButtonUnitsPercentage.Checked = true;
                }
                else
                {
                    this.radioButtonUnitsPixel.Checked = true;
                }

                // The range must match the item's unit before the values are assigned. Otherwise a
                // pixel offset such as 500 would be checked against the percentage bounds of ±75.
                SetOffsetTrackBarsRange(item.LocationUnit);

                // An offset outside the current bounds leaves the thumb where it was, but the
                // label below still shows the real value. The cast truncates toward zero, so 12.7
                // becomes 12 and -3.9 becomes -3.
                if ((int)item.OffsetX >= MinHorizontalOffset() &&
                     (int)item.OffsetX <= MaxHorizontalOffset())
                {
                    this.trackBarOffsetX.Value = (int)item.OffsetX;
                }

                this.labelOffsetXValue.Text = item.OffsetX.ToString() + item.LocationUnitToString();

                if ((int)item.OffsetY >= MinVerticalOffset() &&
                     (int)item.OffsetY <= MaxVerticalOffset())
                {
                    this.trackBarOffsetY.Value = (int)item.OffsetY;
                }
                this.labelOffsetYValue.Text = item.OffsetY.ToString() + item.LocationUnitToString();

                // Setting Checked can raise CheckedChanged, which writes the same value back to
                // the item and notifies the owner.
                this.checkBoxRepeatCoverImage.Checked = item.RepeatToCoverImage;
            }
            else
            {
                EnableControls(false);
            }
        }

        /// <summary>
        /// Exceptions from loading are discarded so that the window still opens.
        /// </summary>
        private void frmLocation_Load(object sender, EventArgs e)
        {
            try
            {

                // Load parameter values
                this.LoadParameterValues();

            }
            catch { }
        }

        /// <summary>
        /// The repeat checkbox is not included, so it stays usable even when no watermark is
        /// selected.
        /// </summary>
        private void EnableControls(bool bEnable = true)
        {
            this.comboLocation.Enabled = bEnable;

            this.trackBarOffsetX.Enabled = bEnable;
            this.trackBarOffsetY.Enabled = bEnable;

            this.radioButtonUnitsPercentage.Enabled = bEnable;
            this.radioButtonUnitsPixel.Enabled = bEnable;
        }

        /// <summary>
        /// Fires only when the user commits a choice in the list, not when SelectedIndex is set in
        /// code. It turns the combo index back into a position, using the same 0-8 grid as
        /// LoadParameterValues.
        /// </summary>
        private void comboLocation_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // Starts as Center, so an index outside 0-8, such as -1, is treated as Center.
                WatermarkItem.WatermarkPosition newPosition = WatermarkItem.WatermarkPosition.Center;
                switch (this.comboLocation.SelectedIndex)
                {
                    case 0:
                        {
                            newPosition = WatermarkItem.WatermarkPosition.TopLeft;
                            //if the log user interface checkbox is checked, put log message
                            if (IWatermarkPro.Properties.Settings.Default.checkBoxWatermarkLayout)
                            {
                                LogManager.GetInstance().GoLogMessage("Watermark positions is selected to top left", 10);
                            }
                            break;
                        }
                    case 1:
                        {
                            newPosition = WatermarkItem.WatermarkPosition.TopMiddle;
                            //if the log user interface checkbox is checked, put log message
                            if (IWatermarkPro.Properties.Settings.Default.checkBoxWatermarkLayout)
                            {
                                LogManager.GetInstance().GoLogMessage("Watermark positions is selected to top middle", 10);
                            }
                            break;
                        }
                    case 2:
                        {
                            newPosition = WatermarkItem.WatermarkPosition.TopRight;
                            //if the log user interface checkbox is checked, put log message
                            if (IWatermarkPro.Properties.Settings.Default.checkBoxWatermarkLayout)
                            {
                                LogManager.GetInstance().GoLogMessage("Watermark positions is selected to top right", 10);
                            }
                            break;
                        }
                    case 3:
                        {
                            newPosition = WatermarkItem.WatermarkPosition.MiddleLeft;
                            //if the log user interface checkbox is checked, put log message
                            if (IWatermarkPro.Properties.Settings.Default.checkBoxWatermarkLayout)
                            {
                                LogManager.GetInstance().GoLogMessage("Watermark positions is selected to middle left", 10);
                            }
                            break;
                        }
                    case 4:
                        {
                            newPosition = WatermarkItem.WatermarkPosition.Center;
                            //if the log user interface checkbox is checked, put log message
                            if (IWatermarkPro.Properties.Settings.Default.checkBoxWatermarkLayout)
                            {
                                LogManager.GetInstance().GoLogMessage("Watermark positions is selected to center", 10);
                            }
                            break;
                        }
                    case 5:
                        {
                            newPosition = WatermarkItem.WatermarkPosition.MiddleRight;
                            //if the log user interface checkbox is checked, put log message
                            if (IWatermarkPro.Properties.Settings.Default.checkBoxWatermarkLayout)
                            {
                                LogManager.GetInstance().GoLogMessage("Watermark positions is selected to middle right", 10);
                            }
                            break;
                        }
                    case 6:
                        {
                            newPosition = WatermarkItem.WatermarkPosition.BottomLeft;
                            //if the log user interface checkbox is checked, put log message
                            if (IWatermarkPro.Properties.Settings.Default.checkBoxWatermarkLayout)
                            {
                                LogManager.GetInstance().GoLogMessage("Watermark positions is selected to bottom left", 10);
                            }
                            break;
                        }
                    case 7:
                        {
                            newPosition = WatermarkItem.WatermarkPosition.BottomMiddle;
                            //if the log user interface checkbox is checked, put log message
                            if (IWatermarkPro.Properties.Settings.Default.checkBoxWatermarkLayout)
                            {
                                LogManager.GetInstance().GoLogMessage("Watermark positions is selected to bottom middle", 10);
                            }
                            break;
                        }
                    case 8:
                        {
                            newPosition = WatermarkItem.WatermarkPosition.BottomRight;
                            //if the log user interface checkbox is checked, put log message
                            if (IWatermarkPro.Properties.Settings.Default.checkBoxWatermarkLayout)
                            {
                                LogManager.GetInstance().GoLogMessage("Watermark positions is selected to bottom right", 10);
                            }
                            break;
                        }
                }

                // Choosing the current position again changes nothing and does not notify the
                // owner.
                if (((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.Position == newPosition)
                {
                    return;
                }

                ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.Position = newPosition;

                ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.OffsetX = trackBarOffsetX.Value;
                ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.OffsetY = trackBarOffsetY.Value;

                // After the position changes, the current slider offsets are copied in, then the
                // offset on each centred axis is zeroed. Center zeroes both offsets, TopMiddle and
                // BottomMiddle zero X, and MiddleLeft and MiddleRight zero Y. For example, moving
                // to TopMiddle with sliders at (20, 5) stores (0, 5).
                if (((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.Position == WatermarkItem.WatermarkPosition.Center)
                {
                    ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.OffsetX = 0;
                    ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.OffsetY = 0;
                }
                else if (((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.Position == WatermarkItem.WatermarkPosition.TopMiddle ||
                         ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.Position == WatermarkItem.WatermarkPosition.BottomMiddle)
                {
                    ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.OffsetX = 0;
                }
                else if (((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.Position == WatermarkItem.WatermarkPosition.MiddleLeft ||
                         ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.Position == WatermarkItem.WatermarkPosition.MiddleRight)
                {
                    ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.OffsetY = 0;
                }
                // Reported as a horizontal (non-Y) modification, even when the position change
                // also affected Y.
                watermarkModified(false);

            }
            catch { }
        }

        /// <summary>
        /// The label always follows the thumb. The X offset is stored only for positions that are
        /// not horizontally centred, matching the axes zeroed in
        /// comboLocation_SelectionChangeCommitted.
        /// </summary>
        private void trackBarOffsetX_Scroll(object sender, EventArgs e)
        {
            try
            {
                labelOffsetXValue.Text = trackBarOffsetX.Value.ToString() + ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.LocationUnitToString();

                if (((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.Position != WatermarkItem.WatermarkPosition.TopMiddle &&
                    ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.Position != WatermarkItem.WatermarkPosition.Center &&
                    ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.Position != WatermarkItem.WatermarkPosition.BottomMiddle)
                {
                    ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.OffsetX = trackBarOffsetX.Value;
                    // A focused bar means the user is dragging, which counts as a modification. An
                    // unfocused bar counts only as a move, which is reported through a different
                    // owner callback.
                    if((sender as TrackBar).Focused)
                    {
                        watermarkModified(); 
                    }
                    else
                    {
                        watermarkMoved();
                    }
                }

                //if the log user interface checkbox is checked, put log message
                if (IWatermarkPro.Properties.Settings.Default.checkBoxWatermarkLayout)
                {
                    LogManager.GetInstance().GoLogMessage("Watermark x offset set to: " + labelOffsetXValue.Text, 10);
                }
            }
            catch { }            
        }

        /// <summary>
        /// Mirror of the X handler for the vertical axis. It skips positions that are vertically
        /// centred and passes IsY = true to either owner callback.
        /// </summary>
        private void trackBarOffsetY_Scroll(object sender, EventArgs e)
        {
            try
            {
                labelOffsetYValue.Text = trackBarOffsetY.Value.ToString() + ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.LocationUnitToString();

                if (((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.Position != WatermarkItem.WatermarkPosition.MiddleLeft &&
                    ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.Position != WatermarkItem.WatermarkPosition.Center &&
                    ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.Position != WatermarkItem.WatermarkPosition.MiddleRight)
                {
                    ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.OffsetY = trackBarOffsetY.Value;
                    if((sender as TrackBar).Focused)
                    {
                        watermarkModified(true); 
                    }
                    else
                    {
                        watermarkMoved(true);
                    }
                }

                //if the log user interface checkbox is checked, put log message
                if (IWatermarkPro.Properties.Settings.Default.checkBoxWatermarkLayout)
                {
                    LogManager.GetInstance().GoLogMessage("Watermark y offset set to: " + labelOffsetYValue.Text, 10);
                }
            }
            catch { }
        }

        /// <summary>
        /// Stores the repeat flag directly and always reports a non-Y modification, whether the
        /// change came from the user or from LoadParameterValues.
        /// </summary>
        private void checkBoxRepeatCoverImage_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.RepeatToCoverImage = checkBoxRepeatCoverImage.Checked;
                this.watermarkModified();

                //if the log user interface checkbox is checked, put log message
                if (IWatermarkPro.Properties.Settings.Default.checkBoxWatermarkLayout)
                {
                    if (checkBoxRepeatCoverImage.Checked)
                    {
                        LogManager.GetInstance().GoLogMessage("Repeate to cover Image enabled", 10);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Repeate to cover Image disabled", 10);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Click is used instead of CheckedChanged, so only user clicks switch units. The order
        /// matters: widen or narrow the slider range first, then change the item's unit, then ask
        /// the owner for the offset expressed in the new unit. Finally, UpdateOffsets applies that
        /// offset to the sliders, labels and item.
        /// </summary>
        private void radioButtonUnitsPercentage_Click(object sender, EventArgs e)
        {
            //Handle event ONLY if radio is checked

            RadioButton radio = sender as RadioButton;

            // A click that leaves the radio unchecked is ignored, and so is a click on the unit
            // the item already uses.
            if (radio != null && radio.Checked == false)
            {
                return;
            }

            //if already selected then return
            if (((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.LocationUnit == WatermarkItem.LocationUnits.Percentage)
            {
                return;
            }

            SetOffsetTrackBarsRange(WatermarkItem.LocationUnits.Percentage);

            if (((frmNewWatermarkEditor)this._oOwner).SelectedWatermark != null)
            {
                ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.LocationUnit = WatermarkItem.LocationUnits.Percentage;

                // The owner returns the converted offset. Both components are stored on the item
                // before UpdateOffsets runs, so a component that falls outside the new range is
                // still kept on the item.
                PointF offset = ((frmNewWatermarkEditor)this._oOwner).GetSelectedItemOffset(WatermarkItem.LocationUnits.Percentage);

                ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.OffsetX = offset.X;
                ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.OffsetY = offset.Y;
                UpdateOffsets(offset.X, offset.Y, WatermarkItem.LocationUnits.Percentage);
            }
        }

        /// <summary>
        /// Sets Location in Pixels
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonUnitsPixel_Click(object sender, EventArgs e)
        {
            //Handle event ONLY if radio is checked

            RadioButton radio = sender as RadioButton;

            // Same checks as the percentage handler: only a click that leaves this radio checked,
            // on a unit the item does not already use, goes on to the conversion.
            if (radio != null && radio.Checked == false)
            {
                return;
            }

            //if already selected then return
            if (((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.LocationUnit == WatermarkItem.LocationUnits.Pixel)
            {
                return;
            }

            // The range moves to ±2000 before the converted pixel values are applied, so that
            // typical pixel offsets fit.
            SetOffsetTrackBarsRange(WatermarkItem.LocationUnits.Pixel);

            if (((frmNewWatermarkEditor)this._oOwner).SelectedWatermark != null)
            {
                //move watermark to pixel based location
                ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.LocationUnit = WatermarkItem.LocationUnits.Pixel;

                //convert to pixels
                PointF offset = ((frmNewWatermarkEditor)this._oOwner).GetSelectedItemOffset(WatermarkItem.LocationUnits.Pixel);

                ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.OffsetX = offset.X;
                ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.OffsetY = offset.Y;

                UpdateOffsets(offset.X, offset.Y, WatermarkItem.LocationUnits.Pixel);
            }
        }

        /// <summary>
        /// Reports a user change to the owner. The first argument is always false here, and IsY
        /// tells the owner which axis changed.
        /// </summary>
        private void watermarkModified(bool IsY = false)
        {
            //inform to user interface that something is changed
            ((frmNewWatermarkEditor)this._oOwner).OnSelectedWatermarkEntityModifiedLocation(false, IsY);
        }

        /// <summary>
        /// Reports a position change that did not come from user input on the bars.
        /// </summary>
        private void watermarkMoved(bool IsY = false)
        {
            // Inform to user interface that something is changed
            ((frmNewWatermarkEditor)this._oOwner).OnSelectedWatermarkEntityMoved(IsY);
        }

        /// <summary>
        /// Update Track bar without showing movement on watermark image
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="locationUnit"></param>
        public void UpdateTrackBarValues(float x, float y, WatermarkItem.LocationUnits locationUnit)
        {
            // Moves only the thumbs: there is no range check, no label refresh, no write to the
            // item and no owner notification. Callers must pass values inside the current
            // Minimum..Maximum.
            this.trackBarOffsetX.Value = (int)x;
            this.trackBarOffsetY.Value = (int)y;
        }

        /// <summary>
        /// Update Track bar movement and show changes on watermark image
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="locationUnit"></param>
        public void UpdateOffsets(float x, float y, WatermarkItem.LocationUnits locationUnit)
        {
            // Used by the owner and the unit radios to apply a new offset. Each axis is handled on
            // its own and only when its truncated value fits the bar's current bounds. An axis out
            // of range keeps its previous thumb, label and stored offset.
            try
            {
                if (((frmNewWatermarkEditor)this._oOwner).SelectedWatermark == null)
                {
                    return;
                }
                // Tracks whether either axis was applied, so that the owner is notified once at
                // most. For example, in pixel units with x = 2500 and y = 300, X is skipped, Y is
                // set to 300, and watermarkMoved runs once.
                bool bChanged = false;

                if ((int)x >= this.trackBarOffsetX.Minimum && (int)x <= this.trackBarOffsetX.Maximum)
                {
                    this.trackBarOffsetX.Value = (int)x;
                    labelOffsetXValue.Text = trackBarOffsetX.Value.ToString() + ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.LocationUnitToString();

                    if (((frmNewWatermarkEditor)this._oOwner).SelectedWatermark != null)
                    {
                        ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.OffsetX = trackBarOffsetX.Value;
                    }

                    //if the log user interface checkbox is checked, put log message
                    if (IWatermarkPro.Properties.Settings.Default.checkBoxWatermarkLayout)
                    {
                        LogManager.GetInstance().GoLogMessage("Watermark x offset updated to: " + labelOffsetXValue.Text, 10);
                    }

                    bChanged = true;

                }

                if ((int)y >= this.trackBarOffsetY.Minimum && (int)y <= this.trackBarOffsetY.Maximum)
                {
                    this.trackBarOffsetY.Value = (int)y;
                    labelOffsetYValue.Text = trackBarOffsetY.Value.ToString() + ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.LocationUnitToString();

                    if (((frmNewWatermarkEditor)this._oOwner).SelectedWatermark != null)
                    {
                        ((frmNewWatermarkEditor)this._oOwner).SelectedWatermark.OffsetY = trackBarOffsetY.Value;
                    }

                    //if the log user interface checkbox is checked, put log message
                    if (IWatermarkPro.Properties.Settings.Default.checkBoxWatermarkLayout)
                    {
                        LogManager.GetInstance().GoLogMessage("Watermark y offset updated to: " + labelOffsetYValue.Text, 10);
                    }

                    bChanged = true;
                }


                if (bChanged)
                {
                    // Called without IsY, so the owner hears of a horizontal move even when only Y
                    // changed.
                    watermarkMoved();
                }
            }
            catch (Exception exp)
            {
                // Every exception in this method is logged with the same horizontal-limit text,
                // including failures on the Y axis.
                LogManager.GetInstance().GoLogMessage("Watermark is out of horizontal limit. Detail: " + exp.Message, 10);
            }
        }

        /// <summary>
        /// Both bars always share one range: ±2000 for pixels and ±75 for percentages, the latter
        /// matching the designer defaults. Changing Minimum or Maximum can move an existing thumb
        /// value to fit the new bounds.
        /// </summary>
        private void SetOffsetTrackBarsRange(WatermarkItem.LocationUnits unit)
        {
            if (unit == WatermarkItem.LocationUnits.Pixel)
            {
                this.trackBarOffsetY.Minimum = this.trackBarOffsetX.Minimum = -2000;
                this.trackBarOffsetY.Maximum = this.trackBarOffsetX.Maximum = 2000;
            }
            else
            {
                this.trackBarOffsetY.Minimum = this.trackBarOffsetX.Minimum = -75;
                this.trackBarOffsetY.Maximum = this.trackBarOffsetX.Maximum = 75;
            }
        }

        /// <summary>
        /// Selects the combo entry for a position using the same grid as LoadParameterValues.
        /// Because the index is set in code, SelectionChangeCommitted does not fire, so the item is
        /// not rewritten. Absolute and any unlisted value leave the selection unchanged.
        /// </summary>
        public void SetComboBoxLocation(WatermarkItem.WatermarkPosition pos)
        {
            switch (pos)
            {
                case WatermarkItem.WatermarkPosition.TopLeft:
                    comboLocation.SelectedIndex = 0;
                    break;
                case WatermarkItem.WatermarkPosition.TopMiddle:
                    comboLocation.SelectedIndex = 1;
                    break;
                case WatermarkItem.WatermarkPosition.TopRight:
                    comboLocation.SelectedIndex = 2;
                    break;
                case WatermarkItem.WatermarkPosition.MiddleLeft:
                    comboLocation.SelectedIndex = 3;
                    break;
                case WatermarkItem.WatermarkPosition.Center:
                    comboLocation.SelectedIndex = 4;
                    break;
                case WatermarkItem.WatermarkPosition.MiddleRight:
                    comboLocation.SelectedIndex = 5;
                    break;
                case WatermarkItem.WatermarkPosition.BottomLeft:
                    comboLocation.SelectedIndex = 6;
                    break;
                case WatermarkItem.WatermarkPosition.BottomMiddle:
                    comboLocation.SelectedIndex = 7;
                    break;
                case WatermarkItem.WatermarkPosition.BottomRight:
                    comboLocation.SelectedIndex = 8;
                    break;
            }
        }

        //floating forms do not need clientsize so we provide own functions
        public int MinHorizontalOffset()
        {
            // These bounds come from the bars themselves, so they reflect the unit last passed to
            // SetOffsetTrackBarsRange.
            return this.trackBarOffsetX.Minimum;
        }

        public int MaxHorizontalOffset()
        {
            return this.trackBarOffsetX.Maximum;
        }

        public int MinVerticalOffset()
        {
            return this.trackBarOffsetY.Minimum;
        }

        public int MaxVerticalOffset()
        {
            return this.trackBarOffsetY.Maximum;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose call. Child controls are
            // released by the base Form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLocation));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.labelScale = new System.Windows.Forms.Label();
            this.labelOffsetXValue = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelOffsetYValue = new System.Windows.Forms.Label();
            this.checkBoxRepeatCoverImage = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labelUnits = new System.Windows.Forms.Label();
            this.radioButtonUnitsPercentage = new System.Windows.Forms.RadioButton();
            this.radioButtonUnitsPixel = new System.Windows.Forms.RadioButton();
            this.trackBarOffsetY = new IWatermarkPro.TrackBarEx();
            this.trackBarOffsetX = new IWatermarkPro.TrackBarEx();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOffsetY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOffsetX)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Gray;
            this.pictureBox1.Image = global::IWatermarkPro.Properties.Resources.smallIconClose;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Gray;
            this.pictureBox2.BackgroundImage = global::IWatermarkPro.Properties.Resources.ToolbarTransparency;
            this.pictureBox2.Image = global::IWatermarkPro.Properties.Resources.ToolbarLocation;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // comboLocation
            // 
            this.comboLocation.BackColor = System.Drawing.Color.Gray;
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Items.AddRange(new object[] {
            resources.GetString("comboLocation.Items"),
            resources.GetString("comboLocation.Items1"),
            resources.GetString("comboLocation.Items2"),
            resources.GetString("comboLocation.Items3"),
            resources.GetString("comboLocation.Items4"),
            resources.GetString("comboLocation.Items5"),
            resources.GetString("comboLocation.Items6"),
            resources.GetString("comboLocation.Items7"),
            resources.GetString("comboLocation.Items8")});
            resources.ApplyResources(this.comboLocation, "comboLocation");
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.SelectionChangeCommitted += new System.EventHandler(this.comboLocation_SelectionChangeCommitted);
            // 
            // labelScale
            // 
            resources.ApplyResources(this.labelScale, "labelScale");
            this.labelScale.BackColor = System.Drawing.Color.Transparent;
            this.labelScale.Name = "labelScale";
            // 
            // labelOffsetXValue
            // 
            this.labelOffsetXValue.BackColor = System.Drawing.Color.Transparent;
            this.labelOffsetXValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelOffsetXValue, "labelOffsetXValue");
            this.labelOffsetXValue.Name = "labelOffsetXValue";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // labelOffsetYValue
            // 
            this.labelOffsetYValue.BackColor = System.Drawing.Color.Transparent;
            this.labelOffsetYValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelOffsetYValue, "labelOffsetYValue");
            this.labelOffsetYValue.Name = "labelOffsetYValue";
            // 
            // checkBoxRepeatCoverImage
            // 
            this.checkBoxRepeatCoverImage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBoxRepeatCoverImage, "checkBoxRepeatCoverImage");
            this.checkBoxRepeatCoverImage.Name = "checkBoxRepeatCoverImage";
            this.checkBoxRepeatCoverImage.UseVisualStyleBackColor = false;
            this.checkBoxRepeatCoverImage.CheckedChanged += new System.EventHandler(this.checkBoxRepeatCoverImage_CheckedChanged);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // labelUnits
            // 
            resources.ApplyResources(this.labelUnits, "labelUnits");
            this.labelUnits.BackColor = System.Drawing.Color.Transparent;
            this.labelUnits.Name = "labelUnits";
            // 
            // radioButtonUnitsPercentage
            // 
            resources.ApplyResources(this.radioButtonUnitsPercentage, "radioButtonUnitsPercentage");
            this.radioButtonUnitsPercentage.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonUnitsPercentage.Name = "radioButtonUnitsPercentage";
            this.radioButtonUnitsPercentage.UseVisualStyleBackColor = false;
            this.radioButtonUnitsPercentage.Click += new System.EventHandler(this.radioButtonUnitsPercentage_Click);
            // 
            // radioButtonUnitsPixel
            // 
            resources.ApplyResources(this.radioButtonUnitsPixel, "radioButtonUnitsPixel");
            this.radioButtonUnitsPixel.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonUnitsPixel.Name = "radioButtonUnitsPixel";
            this.radioButtonUnitsPixel.UseVisualStyleBackColor = false;
            this.radioButtonUnitsPixel.Click += new System.EventHandler(this.radioButtonUnitsPixel_Click);
            // 
            // trackBarOffsetY
            // 
            resources.ApplyResources(this.trackBarOffsetY, "trackBarOffsetY");
            this.trackBarOffsetY.BackColor = System.Drawing.Color.Gray;
            this.trackBarOffsetY.LargeChange = 10;
            this.trackBarOffsetY.Maximum = 75;
            this.trackBarOffsetY.Minimum = -75;
            this.trackBarOffsetY.Name = "trackBarOffsetY";
            this.trackBarOffsetY.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarOffsetY.Scroll += new System.EventHandler(this.trackBarOffsetY_Scroll);
            // 
            // trackBarOffsetX
            // 
            resources.ApplyResources(this.trackBarOffsetX, "trackBarOffsetX");
            this.trackBarOffsetX.BackColor = System.Drawing.Color.Gray;
            this.trackBarOffsetX.LargeChange = 10;
            this.trackBarOffsetX.Maximum = 75;
            this.trackBarOffsetX.Minimum = -75;
            this.trackBarOffsetX.Name = "trackBarOffsetX";
            this.trackBarOffsetX.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarOffsetX.Scroll += new System.EventHandler(this.trackBarOffsetX_Scroll);
            // 
            // frmLocation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.radioButtonUnitsPixel);
            this.Controls.Add(this.radioButtonUnitsPercentage);
            this.Controls.Add(this.labelUnits);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.checkBoxRepeatCoverImage);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelOffsetYValue);
            this.Controls.Add(this.trackBarOffsetY);
            this.Controls.Add(this.labelScale);
            this.Controls.Add(this.labelOffsetXValue);
            this.Controls.Add(this.trackBarOffsetX);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboLocation);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label10);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLocation";
            this.Opacity = 0.9;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TransparencyKey = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.frmLocation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOffsetY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOffsetX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Label label1;
        private Label label3;
        /// <summary>
        /// The item order, loaded from resources, must match the 0-8 grid used by the switch
        /// statements that map positions to indexes and back.
        /// </summary>
        private ComboBox comboLocation;
        private Label labelScale;
        private Label labelOffsetXValue;
        /// <summary>
        /// Custom track bar type; its range is switched between the pixel and percentage bounds at
        /// run time.
        /// </summary>
        private TrackBarEx trackBarOffsetX;
        private Label label2;
        private Label labelOffsetYValue;
        private TrackBarEx trackBarOffsetY;
        private CheckBox checkBoxRepeatCoverImage;
        private Label label5;
        private Label label10;
        private Label labelUnits;
        /// <summary>
        /// Together with radioButtonUnitsPixel, this selects the location unit for the sliders and
        /// the watermark. It is handled through Click, not CheckedChanged.
        /// </summary>
        private RadioButton radioButtonUnitsPercentage;
        private RadioButton radioButtonUnitsPixel;
    }
}
