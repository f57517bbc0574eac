/*
 * Builds the watermark editor's preview and tag menus: it loads a stored graphic watermark into
 * the editor controls, builds the text-tag context menu from folders of RTF files, and creates a
 * banner watermark from the current control values. It also rescales the preview image to fit its
 * container, keeps the container centred, and redraws whichever watermark type is selected when
 * the form is resized. Every watermark is a control added to pictureContainer, and its
 * PictureWidth and PictureHeight are taken from pictureContainer.Image. That image must therefore
 * be in place before any watermark is drawn or placed. Drop-shadow menu handlers update the
 * selected watermark and redraw it, taking the repeat-to-cover path where it is on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IWatermarkPro.Watermarks;
using System.Threading;
using System.Drawing.Drawing2D;
using IWatermarkPro.Properties;
using IWatermarkPro.Forms;

namespace IWatermarkPro
{
    public partial class frmNewWatermarkEditor : Form
    {
        #region Private Methods

        /// <summary>
        /// Load Graphics Watermark data and update UI
        /// </summary>
        /// <param name="watermarkitem"></param>
        private void LoadGraphicsWatermark(WatermarkItem watermarkitem)
        {
            try
            {
                // Each load builds a fresh GraphicsWatermark and fills it from the stored item, so
                // the form field always points at the newest instance.
                graphicswatermark = new GraphicsWatermark();
                graphicswatermark.ToGraphicsWatermark(watermarkitem);

                // The accepted offset range is -75 to 95 inclusive, and each axis is checked on
                // its own. For example, a stored OffsetX of 100 is reset to 0 and one error box is
                // shown, while OffsetY 50 stays. If both are out of range, two boxes appear in
                // turn.
                if (graphicswatermark.OffsetX < -75 || graphicswatermark.OffsetX > 95)
                {
                    graphicswatermark.OffsetX = 0;
                    MessageBox.Show(frmIWaterMarkPro.gResx.GetString("OffsetXOutRange", Thread.CurrentThread.CurrentCulture), frmIWaterMarkPro.gResx.GetString("iWatermarkPro", Thread.CurrentThread.CurrentCulture), MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                if (graphicswatermark.OffsetY < -75 || graphicswatermark.OffsetY > 95)
                {
                    graphicswatermark.OffsetY = 0;
                    MessageBox.Show(frmIWaterMarkPro.gResx.GetString("OffsetYOutRange", Thread.CurrentThread.CurrentCulture), frmIWaterMarkPro.gResx.GetString("iWatermarkPro", Thread.CurrentThread.CurrentCulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The watermark measures itself against the preview image, so
                // pictureContainer.Image must already be set. A null image throws here, and the
                // catch at the end reports it.
                graphicswatermark.PictureWidth = pictureContainer.Image.Width;
                graphicswatermark.PictureHeight = pictureContainer.Image.Height;

                checkBoxGraphicsWhiteTransparent.Checked = graphicswatermark.MakeWhiteTransparent;
                textBoxWatermarkName.Text = graphicswatermark.Name;

                // older studio builds stored part of the attribute in the name, so the name
                // is taken from the metadata information instead.
                textBoxWatermarkName.Text = _watermarkMetadataInformation.Name;

                //Background Color
                if (graphicswatermark.BackGroundColor.R == Color.Transparent.R && graphicswatermark.BackGroundColor.G == Color.Transparent.G && graphicswatermark.BackGroundColor.B == Color.Transparent.B && graphicswatermark.BackGroundColor.A == Color.Transparent.A)
                {
                    // Reached when all four ARGB components equal those of Color.Transparent.
                    // Comparing components rather than Color values matches a colour built from
                    // ARGB numbers too, since Color equality also compares the colour's name. In
                    // that case the background opacity controls are hidden and their values are
                    // left alone.
                    labelGraphicsBackgroundOpacity.Visible = false;
                    trackBarGraphicBackgroundOpacity.Visible = false;

                }
                else
                {
                    labelGraphicsBackgroundOpacity.Visible = true;
                    trackBarGraphicBackgroundOpacity.Visible = true;
                    labelGraphicsBackgroundColor.BackColor = graphicswatermark.BackGroundColor;
                    // TrackBar.Value throws ArgumentOutOfRangeException outside the bar's Minimum
                    // to Maximum range. The outer catch then ends the load at this point.
                    trackBarGraphicBackgroundOpacity.Value = graphicswatermark.BackgroundOpacity;
                }
                // When repeat-to-cover is on, the location and offset controls are disabled
                // because the tiling ignores a single position. When it is off, their Enabled
                // state is left as it was.
                if (graphicswatermark.Repeattocover == true)
                {
                    checkBoxRepeatToCoverImage.Checked = true;
                    trackBarRepeattoCoverGap.Value = graphicswatermark.RepeattoCoverGap;
                    
                    //disable location boxes
                    comboBoxLocation.Enabled = false;
                    trackBarOffsetX.Enabled = false;
                    trackBarOffsetY.Enabled = false;
                    textBoxXoffset.Enabled = false;
                    textBoxYoffset.Enabled = false;
                }
                // If several entries share the stored Id, the last one wins. If none matches, the
                // combo keeps its current selection.
                foreach (LocationPair lc in ApplicationEnumerations.LocationList)
                {
                    if (lc.Id == graphicswatermark.LocationOnImage)
                    {
                        comboBoxLocation.SelectedItem = lc;

                    }
                }
                trackBarOpacity.Value = graphicswatermark.Opacity;
                // Only the uniform padding value (Padding.All) is shown in the text box.
                var pad = graphicswatermark.ImagePadding.All;
                txtGraphicsPadding.Text = pad.ToString();
                // Only the Horizontal and Vertical cases reveal the scaling bar and text box.
                // Actual selects index 0 and leaves their visibility unchanged, and any other
                // value leaves the combo untouched.
                switch (graphicswatermark.scaleOrientations)
                {
                    case WatermarkItem.ScaleOrientations.Actual:
                        comboBoxScaling.SelectedIndex = 0;
                        break;
                    case WatermarkItem.ScaleOrientations.Horizontal:
                        comboBoxScaling.SelectedIndex = 1;
                        trackBarScaling.Visible = true;
                        textBoxScaling.Visible = true;
                        trackBarScaling.Value = graphicswatermark.ScalePercent;
                        var p = graphicswatermark.ScalePercent;
                        textBoxScaling.Text = p.ToString();
                        break;
                    case WatermarkItem.ScaleOrientations.Vertical:
                        comboBoxScaling.SelectedIndex = 2;
                        trackBarScaling.Visible = true;
                        textBoxScaling.Visible = true;
                        trackBarScaling.Value = graphicswatermark.ScalePercent;
                        var pt = graphicswatermark.ScalePercent;
                        textBoxScaling.Text = pt.ToString();
                        break;
                }

                // Only the four right angles have their own combo entries, at indices 1 to 4. Any
                // other angle, such as 45, selects index 0, and the exact value is still kept in
                // the numeric box below.
                int rotationIndex = graphicswatermark.RotationAngle;
                switch (rotationIndex)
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

                // NumericUpDown.Value throws if the angle lies outside the control's Minimum to
                // Maximum range. The outer catch then reports the error.
                numericUpDownGraphicsRotation.Value = graphicswatermark.RotationAngle;

                //Fix the path returned from a plist file.
                if (watermarkitem.FileRelativePath.Contains("\\iWatermark Pro\\"))
                {
                    // The two replacements run in this order, and they change the caller's
                    // watermarkitem too. For example, "Library\Application
                    // Support\Norbetor\iWatermark Pro\Graphics\a.png" first becomes
                    // "Library\Application Support\Norbetor\Graphics\a.png", then
                    // "Graphics\a.png".
                    watermarkitem.FileRelativePath = watermarkitem.FileRelativePath.Replace("\\iWatermark Pro\\", "\\");
                }
                if (watermarkitem.FileRelativePath.Contains("Library\\Application Support\\Norbetor\\"))
                {
                    watermarkitem.FileRelativePath = watermarkitem.FileRelativePath.Replace("Library\\Application Support\\Norbetor\\", "");
                }
                // The cleaned relative path is stored on the watermark, and the next line resolves
                // it to a full path.
                graphicswatermark.FileRelativePath = watermarkitem.FileRelativePath;

                // GDI+ keeps the file opened by Image.FromFile locked for as long as this image is
                // alive.
                graphicswatermark.SourceImage = Image.FromFile(globalDefines.GetWatermarkFullyQualifiedPath(watermarkitem.FileRelativePath));

                //resize the graphic image to a smaller size before drawing to the picture box
                Image src = graphicswatermark.SourceImage;
                // The thumbnail is always 150 by 150 pixels whatever the source aspect ratio. The
                // callback returning false is required by the signature and is never used to
                // abort.
                Image dest = src.GetThumbnailImage(150, 150, () => false, IntPtr.Zero);
                pictureBoxGraphic.Image = dest;

                // The watermark's background and border settings are copied into form fields read
                // by other editor code. Only the left padding is copied, which matches the uniform
                // padding shown above.
                backgroundandBorderEnabled = true;
                borderDetailsBackgroundColor = graphicswatermark.BackGroundColor;
                borderDetailsBorderColor = graphicswatermark.BorderColor;
                borderDetailsThickness = graphicswatermark.BorderThickness;
                borderDetailsCornerRadius = graphicswatermark.BorderCornerRadius;
                borderDetailsPadding = graphicswatermark.ImagePadding.Left;



                // The steps run in this order: render the graphic, attach it to the preview
                // container, then position it. Repeat-to-cover runs last because it works from the
                // placed watermark.
                graphicswatermark.DrawGraphics();
                pictureBoxGraphic.Controls.Clear();
                pictureContainer.Controls.Add(graphicswatermark);
                UpdateWatermarkLocation(graphicswatermark);

                if (graphicswatermark.Repeattocover)
                {
                    PerformGraphicsRepeatToCover();

                }
            }
            catch (Exception ex)
            {
                // Any failure above is reported here. Controls already updated before the failing
                // step keep their new values.
                MessageBox.Show(string.Format(frmIWaterMarkPro.gResx.GetString("ExceptionOccured", Thread.CurrentThread.CurrentCulture) + ": {0}", ex.Message), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Load text libraries
        /// </summary>
        private void LoadTextLibraries()
        {
            // If the Text/Metadata folder is missing, no menu is built and the button has no context menu.
            // buttonTags_Click relies on its catch in that case.
            if (Directory.Exists(Path.Combine(globalDefines.GetTextFolderFullyQualifiedPath(), "Metadata")))
            {
                this.buttonTags.Text = frmIWaterMarkPro.gResx.GetString("Tag", Thread.CurrentThread.CurrentCulture);
                // BuildMenu appends the same "Metadata" folder name itself, so it receives the
                // parent text folder rather than the Metadata path.
                BuildMenu(globalDefines.GetTextFolderFullyQualifiedPath());
                buttonTags.ContextMenuStrip = _textLibraryContextMenu;
            }
        }
        /// <summary>
        /// Build menu
        /// </summary>
        /// <param name="path"></param>
        public void BuildMenu(string path)
        {

            // A fresh strip replaces any earlier menu, so rebuilding never duplicates entries. Its
            // single top item is the Metadata folder, and the folder tree hangs beneath it.
            _textLibraryContextMenu = new ContextMenuStrip();
            DirectoryInfo directory = new DirectoryInfo(Path.Combine(path, "Metadata"));
            ToolStripMenuItem item = GetMenuItem(directory);
            _textLibraryContextMenu.Items.Add(item);

            LogManager.GetInstance().GoLogMessage("Text libraries initialized successfully", 8);
        }
        /// <summary>
        /// Get menu item
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        private ToolStripMenuItem GetMenuItem(DirectoryInfo directory, bool setTagHandler = true)
        {
            // Only the subfolders of the given directory become entries, so files lying directly
            // in it are not listed. Each subfolder takes one of three routes: it has supported
            // text files, it is named "Metadata", or it is walked further as a plain folder.
            ToolStripMenuItem item = new ToolStripMenuItem(directory.Name);
            FileInfo[] fInfo = null;
            foreach (DirectoryInfo dInfo in directory.GetDirectories())
            {
                // Extensions are compared in lower case, and FileInfo.Extension includes the dot.
                // For example, "Title.RTF" gives ".rtf", so SupportedTextExtensions must hold
                // lower-case entries with a leading dot.
                fInfo = dInfo.EnumerateFiles().Where(f => globalDefines.SupportedTextExtensions.Contains(f.Extension.ToLower())).ToArray();
                if (fInfo.Length > 0)
                {
                    item.DropDownItems.Add(GetMenuItem(dInfo, fInfo, setTagHandler));
                }
                else if (dInfo.Name == "Metadata")
                {
                    // This call uses the default argument, so a nested Metadata folder with no
                    // text files always gets click handlers, whatever the caller passed.
                    item.DropDownItems.Add(GetMenuItem(dInfo));
                }
                else
                {
                    item.DropDownItems.Add(GetMenuItem(dInfo, setTagHandler));
                }
            }
            return item;
        }
        /// <summary>
        /// When user click on text menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TagToolStripClick(object sender, EventArgs e)
        {
            // The clicked item's Text is the plain text taken from its RTF file in GetMenuItem.
            string Tag = (sender as ToolStripItem).Text;
            //Include tag in < >
            if (string.IsNullOrEmpty(Tag) == false && Tag[0] != '<' && Tag[Tag.Length - 1] != '>') Tag = "<" + Tag + ">";

            // Placeholder text is cleared before the first tag goes in, and the colour is reset
            // from the placeholder style to normal text.
            if (
                textBoxText.Text.Contains(
                Properties.Resources.getWatermarkPlaceholderText)
            )
            {
                textBoxText.ForeColor = Color.Black;
                textBoxText.Text = string.Empty;
            }

            // String.Insert needs the stored cursor position to lie between 0 and the text length,
            // or it throws ArgumentOutOfRangeException. The position then moves past the tag, so
            // the next tag clicked is inserted after this one.
            textBoxText.Text = textBoxText.Text.Insert(CursorPositiononTextWatermark, Tag);
            CursorPositiononTextWatermark += Tag.Length;
            textBoxText.Focus();
            textBoxText.Select(CursorPositiononTextWatermark, 1);
        }
        /// <summary>
        /// Get menu item
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="fInfo"></param>
        /// <returns></returns>
        private ToolStripMenuItem GetMenuItem(DirectoryInfo directory, FileInfo[] fInfo, bool setTagHandler)
        {
            // The submenu lists subfolders that hold supported text files first, then one entry
            // per file in fInfo. Subfolders without text files are skipped here, unlike in the
            // other overload.
            ToolStripMenuItem item = new ToolStripMenuItem(directory.Name);
            ToolStripMenuItem[] menuItems = new ToolStripMenuItem[fInfo.Length];
            var childFolders = directory.GetDirectories();
            if (childFolders.Length > 0)
            {
                FileInfo[] textFiles;
                foreach (DirectoryInfo dInfo in childFolders)
                {
                    textFiles = dInfo.EnumerateFiles().Where(f => globalDefines.SupportedTextExtensions.Contains(f.Extension.ToLower())).ToArray();
                    if (textFiles.Length > 0)
                        item.DropDownItems.Add(GetMenuItem(dInfo, textFiles, setTagHandler));
                }
            }
            // The name must match "File Attributes" exactly (Equals is case-sensitive). Only that
            // folder gets separators between its entries.
            if (directory.Name.Equals("File Attributes"))
            {
                for (int i = 0; i < fInfo.Length; i++)
                {
                    menuItems[i] = new ToolStripMenuItem();
                    // The entry's Tag keeps the file's full path, while its Text shows the file's
                    // plain text.
                    menuItems[i].Tag = fInfo[i].FullName;
                    if (setTagHandler)
                    {
                        menuItems[i].Click += new EventHandler(TagToolStripClick);
                    }
                    string rtfContents = string.Empty;
                    // Each file must hold valid RTF, because setting RichTextBox.Rtf to anything
                    // else throws ArgumentException. Nothing in this method catches it.
                    rtfContents = File.ReadAllText(fInfo[i].FullName);
                    RichTextBox richTextBox = new RichTextBox();
                    richTextBox.Rtf = rtfContents;
                    string ResultString = richTextBox.Text;
                    menuItems[i].Text = ResultString;
                    // A separator is inserted before the 7th and the 9th file in enumeration
                    // order. This splits the list into groups of six, two and the rest.
                    if (i == 6 || i == 8)
                    {
                        item.DropDownItems.Add(new ToolStripSeparator());
                    }
                    item.DropDownItems.Add(menuItems[i]);
                }
            }
            else
            {
                for (int i = 0; i < fInfo.Length; i++)
                {
                    menuItems[i] = new ToolStripMenuItem();
                    menuItems[i].Tag = fInfo[i].FullName;
                    if (setTagHandler)
                    {
                        menuItems[i].Click += new EventHandler(TagToolStripClick);
                    }
                    string rtfContents = string.Empty;
                    rtfContents = File.ReadAllText(fInfo[i].FullName);
                    RichTextBox richTextBox = new RichTextBox();
                    richTextBox.Rtf = rtfContents;
                    string ResultString = richTextBox.Text;
                    menuItems[i].Text = ResultString;
                }
                // The file entries are appended after any child-folder submenus added above.
                item.DropDownItems.AddRange(menuItems);
            }
            return item;
        }
        /// <summary>
        /// Generate a resized iamge
        /// </summary>
        private void GenerateResizedImage()
        {
            // FileInfo.Length throws FileNotFoundException if the file at _imagePath is missing.
            // The resize handler catches that.
            var file = new FileInfo(_imagePath);
            Image photoSource;

            // 5242880 bytes is 5 × 1024 × 1024. Above that size, loadOriginal chooses between the
            // colour-converted source image and the stored sample image, and either one is scaled
            // to the parent's size.
            if (file.Length > 5242880) // if the source image is greater than 5 mb
            {
                if (loadOriginal)
                {
                    photoSource = utilUtilites.colorSpaceConverter.addColorProfileToImage(utilUtilites.sourceImage, Settings.Default.checkBoxNonDefinedProfile, Settings.Default.checkBoxDefinedProfile);
                    pictureContainer.Image = utilUtilites.ResizeImageBasedOnAspectRatio(photoSource, new Size(pictureContainer.Parent.Width, pictureContainer.Parent.Height));
                }
                else
                {
                    photoSource = utilUtilites.sampleImage;
                    pictureContainer.Image = utilUtilites.ResizeImageBasedOnAspectRatio(photoSource, new Size(pictureContainer.Parent.Width, pictureContainer.Parent.Height));
                }
            }
            else
            {
                // Smaller files always start from the source image with the colour-profile
                // settings applied, scaled to fit the container's parent.
                photoSource = utilUtilites.colorSpaceConverter.addColorProfileToImage(utilUtilites.sourceImage, Settings.Default.checkBoxNonDefinedProfile, Settings.Default.checkBoxDefinedProfile);
                photoSource = utilUtilites.ResizeImageBasedOnAspectRatio(photoSource, new Size(pictureContainer.Parent.Width, pictureContainer.Parent.Height));

                // The new image is swapped in only when its scaled height fits the parent.
                // Otherwise the preview image is used instead, and only when the parent is wider
                // than the container. In every other case the old image stays.
                if (photoSource.Height <= pictureContainer.Parent.Height)
                {
                    if (pictureContainer.Image != null)
                    {
                        LogManager.GetInstance().GoLogMessage("Image Dispose: #(" + pictureContainer.Image.GetHashCode().ToString() + ")",
                            8);
                    }
                    
                    // Clearing first forces the PictureBox to drop the old image before the new
                    // one is assigned. The old one is disposed once it is replaced.
                    Image oldImage = pictureContainer.Image;
                    pictureContainer.Image = null;
                    pictureContainer.Image = photoSource;
                    if (oldImage != null && !ReferenceEquals(oldImage, photoSource))
                    {
                        // Disposal is skipped when the old and new references are the same object,
                        // so the image on screen is never freed.
                        oldImage.Dispose();
                    }
                }
                else
                {
                    if (pictureContainer.Parent.Width > pictureContainer.Width)
                    {
                        try
                        {
                            // Failures in this fallback are only logged, and the container keeps
                            // whatever image it already had.
                            photoSource = utilUtilites.colorSpaceConverter.addColorProfileToImage(utilUtilites.previewImage, Settings.Default.checkBoxNonDefinedProfile, Settings.Default.checkBoxDefinedProfile);
                            pictureContainer.Image = utilUtilites.ResizeImageBasedOnAspectRatio(photoSource, new Size(pictureContainer.Parent.Width, pictureContainer.Parent.Height));
                        }
                        catch (Exception ex)
                        {
                            LogManager.GetInstance().GoLogMessage("Error in Generating resized image. Detail:\n\t" + ex.Message,
                                8);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Find combo box with
        /// </summary>
        /// <param name="comboBox"></param>
        /// <returns></returns>
        private int DropDownWidth(ComboBox comboBox)
        {
            // Each item is measured with a throwaway Label using the label's own default font, not
            // the combo box's font. An empty combo returns 0.
            int maxWidth = 0;
            Label label = new Label();
            foreach (object element in comboBox.Items)
            {
                label.Text = element.ToString();
                int curItemWidth = label.PreferredWidth;
                if (curItemWidth > maxWidth)
                {
                    maxWidth = curItemWidth;
                }
            }

            label.Dispose();

            return maxWidth;
        }
        /// <summary>
        /// Get selected source image file path
        /// </summary>
        /// <returns></returns>
        private string GetSelectedSourceImageFilePath()
        {
            try
            {
                // Both a null owner and an owner of another type end in the catch and give null.
                // Callers must therefore handle a null path.
                frmSlidingMainPanelManageANDEdit frmsldMain = (frmSlidingMainPanelManageANDEdit)_ownerForm;
                return frmsldMain.GetSelectedSourceImageFilePath();
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Center picture on screen
        /// </summary>
        private void CenterTheBox()
        {
            // The container is sized to the parent's outer Size but centred within its ClientSize.
            // For example, Size 800×600 with ClientSize 796×596 gives a location of (-2, -2); with
            // no border the location is (0, 0).
            pictureContainer.Size = pictureContainer.Parent.Size;
            pictureContainer.Location = new Point(pictureContainer.Parent.ClientSize.Width / 2 - pictureContainer.Width / 2,
                                     pictureContainer.Parent.ClientSize.Height / 2 - pictureContainer.Height / 2);
            pictureContainer.Refresh();
        }
        #endregion
   
        #region Event Handling
        private void EditorForm_ClientSizeChanged(object sender, EventArgs e)
        {
            try
            {
                // The resize runs first so the PictureWidth and PictureHeight values read below
                // come from the new preview image. Only the watermark of the selected type is
                // redrawn.
                GenerateResizedImage();
                CenterTheBox();
                switch (SelectedWatermarkType)
                {
                    case WatermarkItem.WatermarkTypes.ios_TEXT:
                        if (textwatermark != null)
                        {
                            textwatermark.PictureWidth = pictureContainer.Image.Width;
                            textwatermark.PictureHeight = pictureContainer.Image.Height;

                            textwatermark.DrawText();

                            UpdateWatermarkLocation(textwatermark);

                            if (textwatermark.Repeattocover)
                            {
                                PerformRepeatToCover();
                            }
                        }
                        break;
                    case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:
                        if (textarcwatermark != null)
                        {
                            // Arc text is only repositioned here. Its picture size is not updated
                            // and it is not redrawn.
                            UpdateWatermarkLocation(textarcwatermark);
                        }
                        break;
                    case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT:
                        if (bannerwatermark != null)
                        {
                            bannerwatermark.PictureWidth = pictureContainer.Image.Width;
                            bannerwatermark.PictureHeight = pictureContainer.Image.Height;

                            bannerwatermark.DrawBanner();
                            UpdateWatermarkLocation(bannerwatermark);
                        }
                        break;
                    case WatermarkItem.WatermarkTypes.ios_GRAPHIC:
                        if (graphicswatermark != null)
                        {
                            // Unlike plain text, the graphic is not re-tiled after a resize, even
                            // when repeat-to-cover is on.
                            graphicswatermark.PictureWidth = pictureContainer.Image.Width;
                            graphicswatermark.PictureHeight = pictureContainer.Image.Height;
                            graphicswatermark.DrawGraphics();
                            UpdateWatermarkLocation(graphicswatermark);
                        }
                        break;
                    case WatermarkItem.WatermarkTypes.ios_QR_CODE:
                        if (qrcodewatermark != null)
                        {
                            qrcodewatermark.PictureWidth = pictureContainer.Image.Width;
                            qrcodewatermark.PictureHeight = pictureContainer.Image.Height;
                            qrcodewatermark.DrawQRCode(true);
                            UpdateWatermarkLocation(qrcodewatermark);
                        }
                        break;
                    case WatermarkItem.WatermarkTypes.ios_X_LINES:
                        if (lineswatermark != null)
                        {
                            lineswatermark.PictureWidth = pictureContainer.Image.Width;
                            lineswatermark.PictureHeight = pictureContainer.Image.Height;
                            lineswatermark.DrawLines();
                            UpdateWatermarkLocation(lineswatermark);
                        }
                        break;

                    case WatermarkItem.WatermarkTypes.ios_BORDER:
                        
                        if (borderwatermark != null)
                        {
                            borderwatermark.PictureWidth = pictureContainer.Image.Width;
                            borderwatermark.PictureHeight = pictureContainer.Image.Height;
                            borderwatermark.DrawBorder();
                            UpdateWatermarkLocation(borderwatermark);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors from the resize or any redraw land here, and this box has no title or
                // icon, unlike the others in this file.
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ExceptionOccured", Thread.CurrentThread.CurrentCulture) + ": " + ex.Message);
            }
        }
        /// <summary>
        /// Text library menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonTags_Click(object sender, EventArgs e)
        {
            try
            {
                // When the Metadata folder was missing the menu was never built. The resulting
                // NullReferenceException is reported by the catch below.
                _textLibraryContextMenu.Show(Cursor.Position);
                _textLibraryContextMenu.BringToFront();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(frmIWaterMarkPro.gResx.GetString("ExceptionOccured", Thread.CurrentThread.CurrentCulture) + ": {0}", ex.Message), frmIWaterMarkPro.gResx.GetString("iWatermarkPro", Thread.CurrentThread.CurrentCulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonWatermarkType_Click(object sender, EventArgs e)
        {
            contextMenuStripType.Show(Cursor.Position);
        }

        private void directionToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Menu entries carry a trailing degree sign. For example, "135°" becomes 135 after the
            // sign is stripped. Convert.ToDecimal parses with the current culture, and the result
            // is cast to int.
            switch (SelectedWatermarkType)
            {
                case WatermarkItem.WatermarkTypes.ios_TEXT:
                    if (textwatermark != null)
                    {
                        textwatermark.DropShadowDirection = (int)Convert.ToDecimal(e.ClickedItem.ToString().Replace("°", ""));
                        if (textwatermark.Repeattocover)
                        {
                            // For plain text the repeat-to-cover routine replaces a single
                            // DrawText call. Arc text, in contrast, is always drawn first and then
                            // tiled.
                            PerformRepeatToCover();
                        }
                        else
                        {
                            textwatermark.DrawText();
                        }
                    }
                    break;
                case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:
                    if (textarcwatermark != null)
                    {
                        textarcwatermark.DropShadowDirection = (int)Convert.ToDecimal(e.ClickedItem.ToString().Replace("°", ""));
                        textarcwatermark.DrawArcText();
                        if (textarcwatermark.Repeattocover)
                        {
                            PerformArcTextRepeatToCover();
                        }
                    }
                    break;
                case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT:
                    if (bannerwatermark != null)
                    {
                        bannerwatermark.DropShadowDirection = (int)Convert.ToDecimal(e.ClickedItem.ToString().Replace("°", ""));
                        bannerwatermark.DrawBanner();
                    }
                    break;
            }
        }

        private void blurToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The drop-shadow colour's alpha falls as the blur value rises: alpha = 255 − value ×
            // 255 / 10, using integer division. For example, 4 gives 255 − 102 = 153, 0 gives 255
            // and 10 gives 0. Values outside 0 to 10 produce an alpha out of range, and
            // Color.FromArgb then throws.
            labelTextDropShadowColor.BackColor = Color.FromArgb((255 - (Convert.ToInt32(e.ClickedItem.Text) * 255 / 10)), labelTextDropShadowColor.BackColor.R, labelTextDropShadowColor.BackColor.G, labelTextDropShadowColor.BackColor.B);

            switch (SelectedWatermarkType)
            {
                case WatermarkItem.WatermarkTypes.ios_TEXT:
                    if (textwatermark != null)
                    {
                        textwatermark.DropShadowRadius = Convert.ToInt32(e.ClickedItem.Text);

                        if (textwatermark.Repeattocover)
                        {
                            PerformRepeatToCover();
                        }
                        else
                        {
                            textwatermark.DrawText();
                        }
                    }
                    break;
                case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:
                    if (textarcwatermark != null)
                    {
                        textarcwatermark.DropShadowRadius = Convert.ToInt32(e.ClickedItem.Text);
                        textarcwatermark.DrawArcText();
                        if (textarcwatermark.Repeattocover)
                        {
                            PerformArcTextRepeatToCover();
                        }
                    }
                    break;
                case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT:
                    if (bannerwatermark != null)
                    {
                        bannerwatermark.DropShadowRadius = Convert.ToInt32(e.ClickedItem.Text);
                        bannerwatermark.DrawBanner();
                    }
                    break;
            }
        }
        #endregion

        private void CreateBannerWatermark()
        {
            try
            {
                // Only the field reference is replaced here. A new instance is then built entirely
                // from the current control values.
                if (bannerwatermark != null)
                {
                    bannerwatermark = null;
                }

                // create new banner watermark instance
                bannerwatermark = new BannerWatermark();
                bannerwatermark._labelWatermarkType = WatermarkItem.WatermarkTypes.ios_BANNER_TEXT;
                bannerwatermark.OffsetX = 0;
                bannerwatermark.OffsetY = 0;
                bannerwatermark.PictureWidth = pictureContainer.Image.Width;
                bannerwatermark.PictureHeight = pictureContainer.Image.Height;
                bannerwatermark.HorizontalAligned = radioButtonHorizontal.Checked;
                bannerwatermark.TextAlignment = ContentAlignment.MiddleCenter;

                // by default font is set very small
                string fontName = comboBoxFonts.Text;
                // If the size box is empty, the font size falls back to 5. Non-numeric text makes
                // Convert.ToInt32 throw FormatException, which the catch below reports.
                int fontSize = 5;
                if (textBoxSize.Text != "")
                {
                    fontSize = Convert.ToInt32(textBoxSize.Text);
                }
                bannerwatermark.font = new Font(fontName, fontSize);
                // The placeholder is never drawn as banner text; it becomes an empty string
                // instead.
                if (textBoxText.Text.Contains(Properties.Resources.getWatermarkPlaceholderText)) bannerwatermark.BannerWatermarkText = "";
                else bannerwatermark.BannerWatermarkText = textBoxText.Text;
                bannerwatermark.BackColor = Color.Transparent;
                if (checkBoxBackgroundColor.Checked)
                {
                    bannerwatermark.BackGroundColor = labelBackgroundColor.BackColor;
                    // The alpha from 0 to 255 is turned into a percentage by integer division. For
                    // example, A = 128 gives 12800 / 255 = 50.
                    bannerwatermark.BackgroundOpacity = labelBackgroundColor.BackColor.A * 100 / 255;
                }
                else
                {
                    bannerwatermark.BackGroundColor = Color.Transparent;
                }
                bannerwatermark.Opacity = trackBarOpacity.Value;
                bannerwatermark.TextColor = labelTextColor.BackColor;
                bannerwatermark.EmbossColor = labelTextDropShadowColor.BackColor;
                bannerwatermark.DropAmount = 0;
                // Unboxing with the int cast throws if the location combo has no selected value,
                // and the catch below reports it.
                bannerwatermark.LocationOnImage = (int)comboBoxLocation.SelectedValue;
                bannerwatermark.Opacity = trackBarOpacity.Value;
                bannerwatermark.BorderColor = Color.White;
                bannerwatermark.BorderThickness = 0;
                bannerwatermark.ActualFontSize = fontSize;
                if (_isLocationUnitPixel)
                    bannerwatermark.LocationUnit = WatermarkItem.LocationUnits.Pixel;
                else
                    bannerwatermark.LocationUnit = WatermarkItem.LocationUnits.Percentage;

                #region Watermark effects
                // Each combo position maps to a fixed LabelEffect code. An index outside 0 to 9,
                // including −1 for no selection, leaves LabelEffect at whatever the new instance
                // starts with.
                switch (comboBoxEffects.SelectedIndex)
                {
                    case 0:
                        bannerwatermark.LabelEffect = 1;
                        break;
                    case 1:
                        bannerwatermark.LabelEffect = 99;
                        break;
                    case 2:
                        bannerwatermark.LabelEffect = 98;
                        break;
                    case 3:
                        bannerwatermark.LabelEffect = 6;
                        break;
                    case 4:
                        bannerwatermark.LabelEffect = 8;
                        break;
                    case 5:
                        bannerwatermark.LabelEffect = 9;
                        break;
                    case 6:
                        bannerwatermark.LabelEffect = 10;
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
                #endregion

                // The banner is drawn, attached to the preview container and only then placed,
                // because the location code works with the attached control.
                bannerwatermark.DrawBanner();
                pictureContainer.Controls.Add(bannerwatermark);
                LocationPair lc1 = comboBoxLocation.SelectedItem as LocationPair;
                if (lc1 != null)
                {
                    SetLabelWatermarkLocation(lc1);
                }
                UpdateWatermarkLocation(bannerwatermark);

                // The open custom colour dialog is pointed at the new instance so later colour
                // changes apply to this banner.
                if (ptrCustomColorDialog != null)
                    ptrCustomColorDialog.setBannertWatermarkPtr(bannerwatermark);

            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(frmIWaterMarkPro.gResx.GetString("ExceptionOccured", Thread.CurrentThread.CurrentCulture) + ": {0}", ex.Message), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
