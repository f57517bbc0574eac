/*
 * Builds the editor's watermark overlays from the values in the form's controls, and keeps them
 * placed over the preview image. Each Create method makes a new watermark object and stores it in
 * its form field. It copies the preview image size and the current settings into it, draws it, and
 * then, except for the stegomark, adds it to pictureContainer as a child control and positions it
 * with UpdateWatermarkLocation. Most creators also pass the new object to an open custom color
 * dialog, and some hand tiling to a PerformRepeatToCover helper. SetLabelWatermarkLocation is
 * shared by the creators and the location combo handler, and it acts only on the watermark that
 * matches SelectedWatermarkType. The remaining handlers copy tag menu captions, load a graphic
 * file, remember the caret, and recolor text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IWatermarkPro.Watermarks;

namespace IWatermarkPro
{
    public partial class frmNewWatermarkEditor : Form
    {

        #region FUNCTIONS

        /// <summary>
        /// Builds the arc-text watermark from the current editor settings. Every creator except
        /// CreateStegomarkWatermark reads pictureContainer.Image, so a preview image must be loaded
        /// before it is called; a null Image throws NullReferenceException at the size copy.
        /// </summary>
        private void CreateTextArcWatermark()
        {
            // Setting the field to null is immediately replaced by the new instance below. An
            // earlier arc control is not removed from pictureContainer here; that is left to the
            // caller.
            if (textarcwatermark != null)
            {
                textarcwatermark = null;
            }

            textarcwatermark = new TextArcWatermark();
            textarcwatermark._labelWatermarkType = WatermarkItem.WatermarkTypes.ios_ARC_TEXT;

            // Offsets start at 0. When a location is selected, SetLabelWatermarkLocation later
            // overwrites them with the offset trackbar values, provided the selected type is arc
            // text.
            textarcwatermark.PictureWidth = pictureContainer.Image.Width;
            textarcwatermark.PictureHeight = pictureContainer.Image.Height;
            textarcwatermark.OffsetX = 0;
            textarcwatermark.OffsetY = 0;

            if (checkBoxBackgroundColor.Checked == true)
            {
                textarcwatermark.BackGroundColor = labelBackgroundColor.BackColor;
                // The color's alpha byte is scaled to a 0 to 100 percentage with integer division.
                // For example, A=128 gives 128*100/255 = 12800/255 = 50, and A=255 gives 100. When
                // the box is unchecked, BackgroundOpacity keeps the new object's default.
                textarcwatermark.BackgroundOpacity = (labelBackgroundColor.BackColor.A * 100 / 255);
            }
            else
            {
                textarcwatermark.BackGroundColor = Color.Transparent;
            }

            textarcwatermark.Opacity = trackBarOpacity.Value;

            // int.Parse throws FormatException on empty or non-numeric radius text, and nothing in
            // this method catches it. The radius is parsed and stored even when AutoRadius is
            // checked.
            textarcwatermark.RadiusOfCircle = int.Parse(textBoxTextArcRadius.Text);
            textarcwatermark.AutoRadius = checkBoxTextArcAutosizeRadius.Checked;
            textarcwatermark.Repeattocover = checkBoxRepeatToCoverImage.Checked;

            String LabelFontName = comboBoxFonts.Text;
            // Size 5 is used only when the size box is empty. Non-numeric size text makes
            // Convert.ToInt32 throw.
            int LabelFontSize = 5;

            if (textBoxSize.Text != "")
            {
                LabelFontSize = Convert.ToInt32(textBoxSize.Text);
            }
            Font myFont = new Font(LabelFontName, LabelFontSize);
            textarcwatermark.font = myFont;

            // While the box still holds the placeholder prompt, the watermark gets empty text, so
            // the prompt is never drawn onto the image.
            if(textBoxText.Text.Contains(IWatermarkPro.Properties.Resources.getWatermarkPlaceholderText) == true)
            {
                textarcwatermark.TextArcWatermarkText = "";
            }
            else
            {
                textarcwatermark.TextArcWatermarkText = textBoxText.Text;
            }

            textarcwatermark.BackColor = Color.Transparent;
            textarcwatermark.Opacity = trackBarOpacity.Value;
            textarcwatermark.TextColor = labelTextColor.BackColor;
            textarcwatermark.EmbossColor = labelTextDropShadowColor.BackColor;

            // Drop amount, border color and border thickness are fixed here rather than taken from
            // controls.
            textarcwatermark.DropAmount = 0;
            textarcwatermark.LocationOnImage = (int)comboBoxLocation.SelectedValue;
            textarcwatermark.Opacity = trackBarOpacity.Value;

            textarcwatermark.BorderColor = Color.White;
            textarcwatermark.BorderThickness = 0;

            if (_isLocationUnitPixel)
            {
                textarcwatermark.LocationUnit = WatermarkItem.LocationUnits.Pixel;
            }
            else
            {
                textarcwatermark.LocationUnit = WatermarkItem.LocationUnits.Percentage;
            }

            // Maps the effects combo position to the numeric LabelEffect codes used by the
            // watermark classes. Index 8, for example, gives code 3. Any index outside 0 to 9,
            // including -1 when nothing is selected, leaves LabelEffect at its default.
            // CreateTextWatermark repeats the same table, so reordering the combo items affects
            // both.
            switch (comboBoxEffects.SelectedIndex)
            {
                case 0:
                    textarcwatermark.LabelEffect = 1; //normal
                    break;

                case 1:
                    textarcwatermark.LabelEffect = 99; //inverpara
                    break;

                case 2:
                    textarcwatermark.LabelEffect = 98; //inberpara
                    break;

                case 3:
                    textarcwatermark.LabelEffect = 6; //Sephia
                    break;

                case 4:
                    textarcwatermark.LabelEffect = 8; //Vivid
                    break;

                case 5:
                    textarcwatermark.LabelEffect = 9; //Black & White
                    break;

                case 6:
                    textarcwatermark.LabelEffect = 10;
                    break;

                case 7:
                    textarcwatermark.LabelEffect = 7; //Greyscale
                    break;

                case 8: //Emboss
                    textarcwatermark.LabelEffect = 3;
                    break;

                case 9: //Bas-relief
                    textarcwatermark.LabelEffect = 4;
                    break;
            }

            // Index 0 keeps actual size. Indexes 1 and 2 scale along one axis by the
            // trackBarScaling value, and ScalePercent is copied only in those two cases. Any other
            // index leaves both properties at their defaults.
            switch (comboBoxScaling.SelectedIndex)
            {
                case 0:
                    textarcwatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Actual;//none
                    break;

                case 1:
                    textarcwatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Horizontal;//Horizontal;
                    textarcwatermark.ScalePercent = trackBarScaling.Value;
                    break;

                case 2:
                    textarcwatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Vertical;//Vertical;
                    textarcwatermark.ScalePercent = trackBarScaling.Value;
                    break;
            }

            // The arc is drawn before any location is applied and before the control joins
            // pictureContainer.
            textarcwatermark.DrawArcText();

            // Nothing is positioned here if the combo holds no LocationPair, and the offsets then
            // stay at 0.
            LocationPair lp = comboBoxLocation.SelectedItem as LocationPair;

            if (lp != null)
            {
                SetLabelWatermarkLocation(lp);
            }

            // When repeating, the method returns at this point. The single arc control is neither
            // added to pictureContainer nor passed to the color dialog, and
            // PerformArcTextRepeatToCover takes over covering the image.
            if (textarcwatermark.Repeattocover == true)
            {
                PerformArcTextRepeatToCover();
                return;
            }

            pictureContainer.Controls.Add(textarcwatermark);
            UpdateWatermarkLocation((Control)textarcwatermark);

            // Points an open custom color dialog at the new instance, so color edits made there go
            // to this watermark and not to one created earlier.
            if(ptrCustomColorDialog != null)
            {
                ptrCustomColorDialog.setTextArcWatermarkPtr(textarcwatermark);
            }
        }

        /// <summary>
        /// Each tag menu handler writes the clicked item's caption into buttonTags, so the button
        /// shows the most recently chosen tag. Submenus use DropDownItemClicked, so nested items
        /// arrive through e.ClickedItem.
        /// </summary>
        private void contextMenuStripTags_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.buttonTags.Text = e.ClickedItem.Text;
        }

        private void attributesToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.buttonTags.Text = e.ClickedItem.Text;
        }

        private void lenToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.buttonTags.Text = e.ClickedItem.Text;
        }

        private void flashToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.buttonTags.Text = e.ClickedItem.Text;
        }

        private void addressBookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.buttonTags.Text = e.ToString();
        }

        private void eXIFToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.buttonTags.Text = e.ClickedItem.Text;
        }

        private void iPTCToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.buttonTags.Text = e.ClickedItem.Text;
        }

        private void iPhotoToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.buttonTags.Text = e.ClickedItem.Text;
        }

        private void tIFFToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.buttonTags.Text = e.ClickedItem.Text;
        }

        private void gPSToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.buttonTags.Text = e.ClickedItem.Text;
        }

        /// <summary>
        /// Lets the user pick an image file for the graphic watermark. A 150x150 thumbnail goes to
        /// pictureBoxGraphic, and the full image plus its path go to CreateGraphicsWatermark.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();

                DialogResult result = dlg.ShowDialog();

                if (result == DialogResult.OK)
                {
                    string Filename = dlg.FileName;

                    // GDI+ throws OutOfMemoryException when the file is not a readable image
                    // format. That is why the second catch shows the same InvalidFileFormat
                    // message as the IOException catch.
                    Image img = Image.FromFile(Filename);
                    // GetThumbnailImage requires an abort callback, and the delegate given here
                    // returns false. The thumbnail is exactly 150 by 150 whatever the source's
                    // aspect ratio.
                    Image thumbnail = img.GetThumbnailImage(150, 150, delegate { return false; }, IntPtr.Zero);
                    
                    pictureBoxGraphic.Image = thumbnail;

                    // When a graphic watermark already exists, every child control of
                    // pictureContainer is cleared, not only the old graphic, before the new
                    // graphic is built.
                    if (graphicswatermark != null)
                    {
                        pictureContainer.Controls.Clear();
                        graphicswatermark = null;
                    }
                    CreateGraphicsWatermark(img, Filename);
                }
            }
            catch (IOException iex)
            {
                // Failures are logged and reported with the same localized invalid-format message.
                // No watermark is created, and the preview thumbnail keeps whatever it showed
                // before.
                LogManager.GetInstance().GoLogMessage("Failed To Load Selected Image: " + iex.Message, 8);
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("InvalidFileFormat", Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (OutOfMemoryException oex)
            {
                LogManager.GetInstance().GoLogMessage("Failed To Load Selected Image: " + oex.Message, 8);
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("InvalidFileFormat", Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the caret index when the text box loses focus, so the position stays available
        /// afterwards through CursorPositiononTextWatermark.
        /// </summary>
        private void textBoxText_Leave(object sender, EventArgs e)
        {
            try
            {
                int i = textBoxText.SelectionStart;

                CursorPositiononTextWatermark = i;
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Failed to format and save typed text. Error detail: " + ex.Message, 8);
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("TextCanNotFormatted", Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the hidden stegomark watermark, which only carries the text. Nothing is drawn or
        /// added to pictureContainer. On empty, whitespace-only or placeholder text the method
        /// returns early, and stegomarkwatermark keeps whatever it held before.
        /// </summary>
        private void CreateStegomarkWatermark()
        {
            if(String.IsNullOrWhiteSpace(richTextBoxStegomarkText.Text))
            {
                return;
            }
            else if(richTextBoxStegomarkText.Text.Contains(IWatermarkPro.Properties.Resources.getWatermarkPlaceholderText))
            {
                return;
            }

            stegomarkwatermark = new StegoMarkWatermark();
            stegomarkwatermark._labelWatermarkType = WatermarkItem.WatermarkTypes.ios_HIDDENStego;

            stegomarkwatermark.StegomarkText = richTextBoxStegomarkText.Text;
        }

        /// <summary>
        /// Builds the plain text watermark from the current editor settings. Unlike the arc
        /// creator, it adds the control even when repeat to cover is checked and does not call a
        /// repeat helper itself.
        /// </summary>
        private void CreateTextWatermark()
        {
            // Empty or placeholder text clears the text box itself. The prompt disappears from the
            // UI, and the watermark is built with empty text.
            if(String.IsNullOrWhiteSpace(textBoxText.Text) == true || textBoxText.Text.Contains(IWatermarkPro.Properties.Resources.getWatermarkPlaceholderText) == true)
            {
                textBoxText.Text = "";
            }

            // The new instance replaces the field without removing an earlier text control from
            // pictureContainer here.
            textwatermark = new TextWatermark();
            textwatermark.PictureWidth = pictureContainer.Image.Width;
            textwatermark.PictureHeight = pictureContainer.Image.Height;
            textwatermark._labelWatermarkType = WatermarkItem.WatermarkTypes.ios_TEXT;
            textwatermark.Repeattocover = checkBoxRepeatToCoverImage.Checked;

            String LabelFontName = comboBoxFonts.Text;

            // Only a null font name takes the else branch. There a FontNotFound message is shown
            // and the method returns before anything is added to pictureContainer.
            if (LabelFontName != null)
            {
                // The size text goes through decimal and is truncated toward zero, so "12.7"
                // becomes 12. Empty or non-numeric text makes Convert.ToDecimal throw
                // FormatException.
                Font myFont = new Font(LabelFontName, Convert.ToInt32(Math.Truncate(Convert.ToDecimal(textBoxSize.Text))));
                textwatermark.font = myFont;
                textwatermark.TextWatermarkText = textBoxText.Text;
                textwatermark.BackColor = Color.Transparent;

                if (checkBoxBackgroundColor.Checked == true)
                {
                    textwatermark.BackGroundColor = labelBackgroundColor.BackColor;
                    // The same alpha-to-percentage rule as in the arc creator applies: A=128 gives
                    // 50.
                    textwatermark.BackgroundOpacity = (labelBackgroundColor.BackColor.A * 100 / 255);
                }
                else
                {
                    textwatermark.BackGroundColor = Color.Transparent;
                }

                textwatermark.Opacity = trackBarOpacity.Value;
                textwatermark.ForeColor = labelTextColor.BackColor;
                textwatermark.EmbossColor = labelTextDropShadowColor.BackColor;
                textwatermark.DropAmount = 0;

                // The cast unboxes SelectedValue. A null SelectedValue throws
                // NullReferenceException, and a non-int value throws InvalidCastException.
                textwatermark.LocationOnImage = (int)comboBoxLocation.SelectedValue;

                textwatermark.BorderColor = Color.White;
                textwatermark.BorderThickness = 0;

                textwatermark.OffsetX = 0;
                textwatermark.OffsetY = 0;

                if (_isLocationUnitPixel)
                {
                    textwatermark.LocationUnit = WatermarkItem.LocationUnits.Pixel;
                }
                else
                {
                    textwatermark.LocationUnit = WatermarkItem.LocationUnits.Percentage;
                }

                // This effect table runs twice, with LabelEffectChange set to true between the two
                // passes. Both passes give the same code for every index.
                switch (comboBoxEffects.SelectedIndex)
                {
                    case 0:
                        textwatermark.LabelEffect = 1; //normal
                        break;

                    case 1:
                        textwatermark.LabelEffect = 99; //inverpara
                        break;

                    case 2:
                        textwatermark.LabelEffect = 98; //inbepara
                        break;

                    case 3:
                        textwatermark.LabelEffect = 6; //Sephia
                        break;

                    case 4:
                        textwatermark.LabelEffect = 8; //Vivid
                        break;

                    case 5:
                        textwatermark.LabelEffect = 9; //Black & White
                        break;

                    case 6:
                        textwatermark.LabelEffect = 10;
                        break;

                    case 7:
                        textwatermark.LabelEffect = 7; //Greyscale
                        break;

                    case 8: //Emboss
                        textwatermark.LabelEffect = 3;
                        break;

                    case 9: //Bas-relief
                        textwatermark.LabelEffect = 4;
                        break;
                }

                textwatermark.LabelEffectChange = true;

                switch (comboBoxEffects.SelectedIndex)
                {
                    case 0:
                        textwatermark.LabelEffect = 1; //normal
                        break;

                    case 1:
                        textwatermark.LabelEffect = 99; // inverparaa
                        break;

                    case 2:
                        textwatermark.LabelEffect = 98; //inberpara
                        break;

                    case 3:
                        textwatermark.LabelEffect = 6; //Sephia
                        break;

                    case 4:
                        textwatermark.LabelEffect = 8; //Vivid
                        break;

                    case 5:
                        textwatermark.LabelEffect = 9; //Black & White
                        break;

                    case 6:
                        textwatermark.LabelEffect = 10; // outlineonly
                        break;

                    case 7:
                        textwatermark.LabelEffect = 7; //Greyscale
                        break;

                    case 8: //Emboss
                        textwatermark.LabelEffect = 3;
                        break;

                    case 9: //Bas-relief
                        textwatermark.LabelEffect = 4;
                        break;
                }

                // One value from txtTextPadding is applied to all four sides. int.Parse throws on
                // empty or non-integer text.
                textwatermark.ImagePadding = new Padding(int.Parse(txtTextPadding.Text));

                switch (comboBoxScaling.SelectedIndex)
                {
                    case 0:
                        textwatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Actual;//none
                        break;

                    case 1:
                        textwatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Horizontal;//Horizontal;
                        textwatermark.ScalePercent = trackBarScaling.Value;
                        break;

                    case 2:
                        textwatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Vertical;//Vertical;
                        textwatermark.ScalePercent = trackBarScaling.Value;
                        break;
                }

                // The opacity and rotation helpers run after all the properties above are set and
                // before DrawText.
                SetTextWatermarkOpacity();
                PerformTextWatermarkRotation();

                textwatermark.DrawText();

                // SetLabelWatermarkLocation changes textwatermark only when SelectedWatermarkType
                // is ios_TEXT, and it then calls UpdateWatermarkLocation, so that call can run
                // twice in this path.
                LocationPair lp = comboBoxLocation.SelectedItem as LocationPair;

                if (lp != null)
                {
                    SetLabelWatermarkLocation(lp);
                }

                UpdateWatermarkLocation((Control)textwatermark);

                if(ptrCustomColorDialog != null)
                {
                    ptrCustomColorDialog.setTextWatermarkPtr(textwatermark);
                }
            }
            else
            {
                // Nothing is added to pictureContainer on this path. The textwatermark field
                // already points to the new, unconfigured instance.
                MessageBox.Show(String.Format(frmIWaterMarkPro.gResx.GetString("FontNotFound", Thread.CurrentThread.CurrentCulture)), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Here the control is added only after it has been positioned and registered with the
            // color dialog, which is a different order from the graphic and QR code creators.
            pictureContainer.Controls.Add(textwatermark);
        }

        /// <summary>
        /// Builds the border watermark from the border trackbars and color buttons. It takes no
        /// location, offset, scaling or repeat settings and is not passed to the custom color
        /// dialog. After it is added, UpdateWatermarkLocation is its only positioning step.
        /// </summary>
        private void CreateBorderWatermark(System.Drawing.Image SourceImage,string SourceImagePath)
        {
            borderwatermark = new BorderWatermark();
            borderwatermark._labelWatermarkType = WatermarkItem.WatermarkTypes.ios_BORDER;

            borderwatermark.PictureWidth = pictureContainer.Image.Width;
            borderwatermark.PictureHeight = pictureContainer.Image.Height;

            borderwatermark.SourceImagePath = SourceImagePath;
            borderwatermark.SourceImage = SourceImage;
            borderwatermark.Opacity = trackBarBorderOpacity.Value;
            borderwatermark.BorderFillColor = colorButtonBorderFillColor.Color;
            borderwatermark.BorderStrokeColor = colorButtonBorderStokeColor.Color;
            borderwatermark.BorderLineWidth = trackBarBorderLineWidth.Value;
            borderwatermark.BorderInset = trackBarBorderInset.Value;
            
            borderwatermark.DrawBorder();

            pictureContainer.Controls.Add(borderwatermark);

            UpdateWatermarkLocation((Control)borderwatermark);
        }

        /// <summary>
        /// Builds a vector watermark from a source image and its path, taking the shared opacity,
        /// scaling, padding and repeat controls.
        /// </summary>
        private void CreateVectorWatermark(System.Drawing.Image SourceImage, string SourceImagePath)
        {
            vectorwatermark = new VectorWatermark();
            vectorwatermark._labelWatermarkType = WatermarkItem.WatermarkTypes.ios_VECTOR;

            vectorwatermark.PictureWidth = pictureContainer.Image.Width;
            vectorwatermark.PictureHeight = pictureContainer.Image.Height;

            vectorwatermark.SourceImagePath = SourceImagePath;
            vectorwatermark.SourceImage = SourceImage;
            if (_isLocationUnitPixel)
            {
                vectorwatermark.LocationUnit = WatermarkItem.LocationUnits.Pixel;
            }
            else
            {
                vectorwatermark.LocationUnit = WatermarkItem.LocationUnits.Percentage;
            }

            vectorwatermark.Opacity = trackBarOpacity.Value;
            vectorwatermark.BackGroundColor = labelGraphicsBackgroundColor.BackColor;

            // Background opacity is copied only when the background label is not
            // Color.Transparent; otherwise the object's default stays.
            if (labelGraphicsBackgroundColor.BackColor != Color.Transparent)
            {
                vectorwatermark.BackgroundOpacity = trackBarGraphicBackgroundOpacity.Value;
            }

            // The rotation goes through the decimal's string form. int.Parse therefore succeeds
            // only while the NumericUpDown value prints as a whole number, such as "45".
            vectorwatermark.RotationAngle = int.Parse(numericUpDownGraphicsRotation.Value.ToString());
            vectorwatermark.MakeWhiteTransparent = checkBoxGraphicsWhiteTransparent.Checked;
            vectorwatermark.ImagePadding = new Padding(int.Parse(txtGraphicsPadding.Text));
            
            switch (comboBoxScaling.SelectedIndex)
            {
                case 0:
                    vectorwatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Actual;//none
                    break;

                case 1:
                    vectorwatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Horizontal;//Horizontal;
                    vectorwatermark.ScalePercent = trackBarScaling.Value;
                    break;

                case 2:
                    vectorwatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Vertical;//Vertical;
                    vectorwatermark.ScalePercent = trackBarScaling.Value;
                    break;
            }

            // The location id is copied straight from the LocationPair, and the offset trackbars
            // are not read here, unlike the graphic and QR code paths that call
            // SetLabelWatermarkLocation. With no LocationPair selected, LocationOnImage keeps its
            // default.
            LocationPair lp = comboBoxLocation.SelectedItem as LocationPair;

            if (lp != null)
            {
                vectorwatermark.LocationOnImage = lp.Id;
            }

            vectorwatermark.Repeattocover = checkBoxRepeatToCoverImage.Checked;

            // The gap is read only when repeating; otherwise RepeattoCoverGap keeps its default.
            if (vectorwatermark.Repeattocover == true)
            {
                vectorwatermark.RepeattoCoverGap = trackBarRepeattoCoverGap.Value;
            }

            vectorwatermark.DrawVector();

            pictureContainer.Controls.Add(vectorwatermark);

            UpdateWatermarkLocation((Control)vectorwatermark);

            if(ptrCustomColorDialog != null)
            {
                ptrCustomColorDialog.setVectorWatermarkPtr(vectorwatermark);
            }

            // Tiling starts only after the single control has been drawn, added, positioned and
            // registered with the color dialog.
            if(vectorwatermark.Repeattocover == true)
            {
                PerformVectorRepeatToCover();
            }
        }
        /// <summary>
        /// Builds the graphic watermark. buttonSelect_Click calls it with the full-size image and
        /// its file path.
        /// </summary>
        private void CreateGraphicsWatermark(System.Drawing.Image SourceImage,string SourceImagePath)
        {
            graphicswatermark = new GraphicsWatermark();
            graphicswatermark._labelWatermarkType = WatermarkItem.WatermarkTypes.ios_GRAPHIC;

            graphicswatermark.PictureWidth = pictureContainer.Image.Width;
            graphicswatermark.PictureHeight = pictureContainer.Image.Height;

            graphicswatermark.SourceImagePath = SourceImagePath;
            graphicswatermark.SourceImage = SourceImage;
            // A fixed 100-point generic serif font is assigned, independent of the font combo.
            graphicswatermark.font = new Font(FontFamily.GenericSerif, 100);
            graphicswatermark.Opacity = trackBarOpacity.Value;
            graphicswatermark.BackGroundColor = labelGraphicsBackgroundColor.BackColor;

            if (labelGraphicsBackgroundColor.BackColor != Color.Transparent)
            {
                graphicswatermark.BackgroundOpacity = trackBarGraphicBackgroundOpacity.Value;
            }

            graphicswatermark.RotationAngle = int.Parse(numericUpDownGraphicsRotation.Value.ToString());
            graphicswatermark.MakeWhiteTransparent = checkBoxGraphicsWhiteTransparent.Checked;
            // A single padding value from txtGraphicsPadding is applied to all four sides.
            // int.Parse throws on empty or non-integer text, and the rotation parse above needs
            // the same whole-number form as in the vector path.
            graphicswatermark.ImagePadding = new Padding(int.Parse(txtGraphicsPadding.Text));

            if (_isLocationUnitPixel)
            {
                graphicswatermark.LocationUnit = WatermarkItem.LocationUnits.Pixel;
            }
            else
            {
                graphicswatermark.LocationUnit = WatermarkItem.LocationUnits.Percentage;
            }

            switch (comboBoxScaling.SelectedIndex)
            {
                case 0:
                    graphicswatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Actual;//none
                    break;

                case 1:
                    graphicswatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Horizontal;//Horizontal;
                    graphicswatermark.ScalePercent = trackBarScaling.Value;
                    break;

                case 2:
                    graphicswatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Vertical;//Vertical;
                    graphicswatermark.ScalePercent = trackBarScaling.Value;
                    break;
            }

            // Unboxing SelectedValue throws if the location combo has no value.
            graphicswatermark.LocationOnImage = (int)comboBoxLocation.SelectedValue;

            graphicswatermark.Repeattocover = checkBoxRepeatToCoverImage.Checked;
            
            if (graphicswatermark.Repeattocover == true)
            {
                graphicswatermark.RepeattoCoverGap = trackBarRepeattoCoverGap.Value;
            }

            // Border color, thickness and corner radius come from form fields and are copied only
            // while backgroundandBorderEnabled is true. Otherwise the graphic keeps its default
            // border settings.
            if(this.backgroundandBorderEnabled)
            {
                graphicswatermark.BorderColor = borderDetailsBorderColor;
                graphicswatermark.BorderThickness = borderDetailsThickness;
                graphicswatermark.BorderCornerRadius = borderDetailsCornerRadius;
            }

            graphicswatermark.DrawGraphics();

            // The control is added before SetLabelWatermarkLocation and UpdateWatermarkLocation
            // move it.
            pictureContainer.Controls.Add(graphicswatermark);

            LocationPair lp = comboBoxLocation.SelectedItem as LocationPair;

            if (lp != null)
            {
                SetLabelWatermarkLocation(lp);
            }

            UpdateWatermarkLocation((Control)graphicswatermark);

            if(ptrCustomColorDialog != null)
            {
                ptrCustomColorDialog.setGraphicsWatermarkPtr(graphicswatermark);
            }

            // Tiling runs after the single control is in place and registered, the same order as
            // in the vector path.
            if(graphicswatermark.Repeattocover == true)
            {
                PerformGraphicsRepeatToCover();
            }
        }

        /// <summary>
        /// Builds the line-pattern watermark. It has no location, offset, scaling or repeat step,
        /// and UpdateWatermarkLocation alone positions it after it is added.
        /// </summary>
        private void CreateLinesWatermark()
        {
            lineswatermark = new LinesWatermark();
            lineswatermark._labelWatermarkType = WatermarkItem.WatermarkTypes.ios_X_LINES;

            lineswatermark.PictureWidth = pictureContainer.Image.Width;
            lineswatermark.PictureHeight = pictureContainer.Image.Height;

            lineswatermark.Opacity = trackBarOpacity.Value;
            lineswatermark.BackGroundColor = labelLinesBackgroundColor.BackColor;
            if (labelGraphicsBackgroundColor.BackColor != Color.Transparent)
            {
                lineswatermark.BackgroundOpacity = trackBarGraphicBackgroundOpacity.Value;
            }
            // Plus and X patterns are independent flags, so both, either or neither can be set.
            // Width, margins and border thickness are copied straight from their trackbars.
            lineswatermark.CreatePlusLines = (checkBoxLinePatternPlus.Checked);
            lineswatermark.CreateCrossLines = (checkBoxLinePatternX.Checked);
            lineswatermark.LineWidth = trackBarLineWidth.Value;
            lineswatermark.XMargin = trackBarLineXmargin.Value;
            lineswatermark.YMargin = trackBarLineYmargin.Value;
            lineswatermark.BorderThickness = trackBarLinebroder.Value;

            lineswatermark.DrawLines();

            pictureContainer.Controls.Add(lineswatermark);

            UpdateWatermarkLocation((Control)lineswatermark);

            if (ptrCustomColorDialog != null)
            {
                ptrCustomColorDialog.setLinesWatermarkPtr(lineswatermark);
            }
        }

        /// <summary>
        /// Builds a QR code watermark for the given text. ErrorCorrection stores the combo's index
        /// number itself, so the order of the combo items defines which level each index selects.
        /// </summary>
        private void CreateQRCodeWatermark(String QRCodeText)
        {
            qrcodewatermark = new QRCodeWatermark();
            qrcodewatermark._labelWatermarkType = WatermarkItem.WatermarkTypes.ios_QR_CODE;
            qrcodewatermark.PictureWidth = pictureContainer.Image.Width;
            qrcodewatermark.PictureHeight = pictureContainer.Image.Height;

            qrcodewatermark.QRCodeText = QRCodeText;
            qrcodewatermark.ErrorCorrection = comboBoxQRCodeErrorCorrection.SelectedIndex;

            qrcodewatermark.BackGroundColor = labelQRCodeBackgroundColor.BackColor;
            
            // The background opacity here comes from trackBarQRCodeOpacity, while the overall
            // Opacity below comes from the shared trackBarOpacity.
            if(labelQRCodeBackgroundColor.BackColor != Color.Transparent)
            {
                qrcodewatermark.BackgroundOpacity = trackBarQRCodeOpacity.Value;
            }

            switch (comboBoxScaling.SelectedIndex)
            {
                case 0:
                    qrcodewatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Actual;//none
                    break;

                case 1:
                    qrcodewatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Horizontal;//Horizontal;
                    qrcodewatermark.ScalePercent = trackBarScaling.Value;
                    break;

                case 2:
                    qrcodewatermark.scaleOrientations = WatermarkItem.ScaleOrientations.Vertical;//Vertical;
                    qrcodewatermark.ScalePercent = trackBarScaling.Value;
                    break;
            }
            qrcodewatermark.Repeattocover = checkBoxRepeatToCoverImage.Checked;
            
            if(qrcodewatermark.Repeattocover == true)
            {
                qrcodewatermark.RepeattoCoverGap = trackBarRepeattoCoverGap.Value;
            }

            qrcodewatermark.Opacity = trackBarOpacity.Value;
            // Unboxing SelectedValue throws if the location combo has no value. The unit choice
            // follows the same pixel or percentage switch as the other creators.
            qrcodewatermark.LocationOnImage = (int)comboBoxLocation.SelectedValue;

            if (_isLocationUnitPixel)
            {
                qrcodewatermark.LocationUnit = WatermarkItem.LocationUnits.Pixel;
            }
            else
            {
                qrcodewatermark.LocationUnit = WatermarkItem.LocationUnits.Percentage;
            }

            qrcodewatermark.DrawQRCode(true);

            // As with the graphic, the control is added before it is positioned, and repeat tiling
            // comes last.
            pictureContainer.Controls.Add(qrcodewatermark);

            LocationPair lp = comboBoxLocation.SelectedItem as LocationPair;

            if (lp != null)
            {
                SetLabelWatermarkLocation(lp);
            }

            UpdateWatermarkLocation((Control)qrcodewatermark);

            if (ptrCustomColorDialog != null)
            {
                ptrCustomColorDialog.setQRCodeWatermarkPtr(qrcodewatermark);
            }

            if(qrcodewatermark.Repeattocover == true)
            {
                PerformQRCodeRepeatToCover();
            }
        }

        /// <summary>
        /// Applies a location picked in the location combo to the current watermark.
        /// </summary>
        private void comboBoxLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;

            if (cb != null)
            {
                // Changes that happen while the combo lacks focus, such as a selection set from
                // code, do not move the watermark.
                if(cb.Focused == false)
                {
                    return;
                }

                LocationPair lp = comboBoxLocation.SelectedItem as LocationPair;

                if (lp != null)
                {
                    SetLabelWatermarkLocation(lp);
                }
            }
        }

        /// <summary>
        /// Applies a location id and the current offset trackbar values to the watermark of the
        /// selected type, then repositions it. Offset controls are enabled or disabled for this id
        /// first. Callers check lp for null, because lp.Id is read in both the try and the finally.
        /// </summary>
        private void SetLabelWatermarkLocation(LocationPair lp)
        {
            try
            {
                int iOffsetX = trackBarOffsetX.Value;
                int iOffsetY = trackBarOffsetY.Value;

                EnableDisableOffsetControls(lp.Id);

                // Only the watermark whose type matches SelectedWatermarkType is changed.
                // ios_BORDER, and any type not listed such as lines or stegomark, leaves
                // everything as it is.
                switch (SelectedWatermarkType)
                {
                    case WatermarkItem.WatermarkTypes.ios_TEXT:
                        if (textwatermark != null)
                        {
                            textwatermark.OffsetX = iOffsetX;
                            textwatermark.OffsetY = iOffsetY;
                            textwatermark.LocationOnImage = lp.Id;

                            UpdateWatermarkLocation((Control)textwatermark);
                        }
                        break;

                    case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:
                        if (textarcwatermark != null)
                        {
                            textarcwatermark.OffsetX = iOffsetX;
                            textarcwatermark.OffsetY = iOffsetY;
                            textarcwatermark.LocationOnImage = lp.Id;

                            UpdateWatermarkLocation((Control)textarcwatermark);
                        }
                        break;

                    case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT:
                        if (bannerwatermark != null)
                        {
                            bannerwatermark.OffsetX = iOffsetX;
                            bannerwatermark.OffsetY = iOffsetY;
                            bannerwatermark.LocationOnImage = lp.Id;

                            UpdateWatermarkLocation((Control)bannerwatermark);
                        }
                        break;

                    case WatermarkItem.WatermarkTypes.ios_GRAPHIC:
                        if (graphicswatermark != null)
                        {
                            graphicswatermark.OffsetX = iOffsetX;
                            graphicswatermark.OffsetY = iOffsetY;
                            graphicswatermark.LocationOnImage = lp.Id;

                            UpdateWatermarkLocation((Control)graphicswatermark);
                        }
                        break;

                    case WatermarkItem.WatermarkTypes.ios_QR_CODE:
                        if (qrcodewatermark != null)
                        {
                            qrcodewatermark.OffsetX = iOffsetX;
                            qrcodewatermark.OffsetY = iOffsetY;
                            qrcodewatermark.LocationOnImage = lp.Id;

                            UpdateWatermarkLocation((Control)qrcodewatermark);
                        }
                        break;

                    case WatermarkItem.WatermarkTypes.ios_VECTOR:
                        if (vectorwatermark != null)
                        {
                            vectorwatermark.OffsetX = iOffsetX;
                            vectorwatermark.OffsetY = iOffsetY;
                            vectorwatermark.LocationOnImage = lp.Id;

                            UpdateWatermarkLocation((Control)vectorwatermark);
                        }
                        break;

                    case WatermarkItem.WatermarkTypes.ios_BORDER:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged but not rethrown, so the calling creator carries on
                // after a failed placement.
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ExceptionOccured", Thread.CurrentThread.CurrentCulture) + ", " + ex.Message);
                LogManager.GetInstance().GoLogMessage("Exception aoccured" + ex.Message, 8);
            }
            finally
            {
                // The finally block re-applies LocationOnImage for the selected type. The chosen
                // location id is stored even when reading the offsets or repositioning threw
                // partway through the try block.
                switch (SelectedWatermarkType)
                {
                    case WatermarkItem.WatermarkTypes.ios_TEXT:
                        if (textwatermark != null)
                        {
                            textwatermark.LocationOnImage = lp.Id;
                        }
                        break;

                    case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:
                        if (textarcwatermark != null)
                        {
                            textarcwatermark.LocationOnImage = lp.Id;
                        }
                        break;

                    case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT:
                        if (bannerwatermark != null)
                        {
                            bannerwatermark.LocationOnImage = lp.Id;
                        }
                        break;

                    case WatermarkItem.WatermarkTypes.ios_GRAPHIC:
                        if (graphicswatermark != null)
                        {
                            graphicswatermark.LocationOnImage = lp.Id;
                        }
                        break;

                    case WatermarkItem.WatermarkTypes.ios_QR_CODE:
                        if (qrcodewatermark != null)
                        {
                            qrcodewatermark.LocationOnImage = lp.Id;
                        }
                        break;

                    case WatermarkItem.WatermarkTypes.ios_VECTOR:
                        if (vectorwatermark != null)
                        {
                            vectorwatermark.LocationOnImage = lp.Id;
                        }
                        break;

                    case WatermarkItem.WatermarkTypes.ios_BORDER:
                        break;
                }
            }
        }

        /// <summary>
        /// Applies the color picked on the text color button to the current text, arc text or
        /// banner watermark and redraws it. Other watermark types ignore the change.
        /// </summary>
        private void colorButtonText_Changed(object sender, EventArgs e)
        {
            ColorButton cb = sender as ColorButton;

            if(cb != null)
            {
                switch(SelectedWatermarkType)
                {
                    case WatermarkItem.WatermarkTypes.ios_TEXT:
                        if(textwatermark!=null)
                        {
                            textwatermark.ForeColor = cb.Color;

                            // Codes 99 and 98 are cleared when a text color is chosen. Code 99
                            // goes back to 1 with combo index 0, code 98 becomes 4 with combo
                            // index 6, and ColorInveresed is reset in both cases. Setting
                            // SelectedIndex raises the combo's SelectedIndexChanged event when the
                            // index actually changes.
                            if(textwatermark.LabelEffect == 99)
                            {
                                textwatermark.LabelEffect = 1;
                                textwatermark.ColorInveresed = false;
                                comboBoxEffects.SelectedIndex = 0;
                            }
                            else
                            {
                                if(textwatermark.LabelEffect == 98)
                                {
                                    textwatermark.LabelEffect = 4;
                                    textwatermark.ColorInveresed = false;
                                    comboBoxEffects.SelectedIndex = 6;
                                }
                            }

                            // For a tiled text watermark, the work goes to PerformRepeatToCover,
                            // and the method returns without calling DrawText on the single
                            // control.
                            if(textwatermark.Repeattocover == true)
                            {
                                PerformRepeatToCover();
                                return;
                            }

                            textwatermark.DrawText();
                        }
                       break;

                    case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:
                        if (textarcwatermark != null)
                        {
                            textarcwatermark.TextColor = cb.Color;
                            // Arc text is redrawn first and then tiled again when repeat to cover
                            // is on.
                            textarcwatermark.DrawArcText();

                            if(textarcwatermark.Repeattocover == true)
                            {
                                PerformArcTextRepeatToCover();
                            }
                        }
                        break;

                    case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT:
                        if(bannerwatermark != null)
                        {
                            // The banner only takes the new color and redraws; no repeat handling
                            // runs for it here.
                            bannerwatermark.TextColor = cb.Color;
                            bannerwatermark.DrawBanner();
                        }
                        break;
                }
            }
        }
        #endregion
    }
}
