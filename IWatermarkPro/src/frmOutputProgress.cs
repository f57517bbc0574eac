/*
 * Shows the progress of a batch image output run in a borderless, always-on-top, partly
 * transparent window. A caller reports each finished image through ViewProgress, which marshals
 * the count, the output path and a scaled preview onto the UI thread with Invoke, and reads the
 * return value to know when the last image has been reported. The cancel button only raises
 * Cross_Clicked, which the caller polls. The preview pane's expanded or collapsed state is stored
 * in user settings and changes the form width by the preview's width. When the owner is a
 * frmOutputProgressBg, it is kept lined up under the preview box on load and move.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace IWatermarkPro
{
    public partial class frmOutputProgress : Form
    {
        #region public variables

        /// <summary>
        /// Set to true by the cancel button and never cleared here, so it stays set for the life of
        /// this form.
        /// </summary>
        public bool Cross_Clicked; //used to check if the cross button is clicked to stop image outputting or not
        /// <summary>
        /// Holds the last count passed to ViewProgress.
        /// </summary>
        public int CurrentCount;

        #endregion
        /// <summary>
        /// Restores the saved preview state. When collapsed, the preview box and owner are hidden
        /// and the width shrinks by the preview width, for example 600 minus 300 gives 300. When
        /// expanded, the designer width is kept.
        /// </summary>
        public frmOutputProgress()
		{
            InitializeComponent();
            globalDefines.Localize(Controls, GetType().FullName, this);

            //Load preview state here
            if (!Properties.Settings.Default.OutputProgressPreviewExpanded)
            {
                // The down-arrow image marks the collapsed state and the right-arrow image the
                // expanded one, matching the toggle handler.
                pictureBoxToggleSlideShow.Image = null;
                pictureBoxToggleSlideShow.Image = Properties.Resources.DisclosureDownPressed;

                ShowSlideShowPictureBox(false);
                Size = new Size(Width - pictureBoxSlideShowOutputProgress.Width, Height);
            }
            else
            {
                pictureBoxToggleSlideShow.Image = null;
                pictureBoxToggleSlideShow.Image = Properties.Resources.DisclosureRightPressed;
            }
        }
        /// <summary>
        /// Updates the count label, the output path label and the preview in that order, swallowing
        /// any failure so one bad image never stops the run. It returns false only when
        /// currentCount equals totalImages.
        /// </summary>
        public bool ViewProgress(string outputFolderPath, string outputTempLocation, string watermarkedImageName, int currentCount, int totalImages)
        {
            try
            {
                CurrentCount = currentCount;
                //'set the count of the image which is currently processing
                if (labelImageCount.InvokeRequired)
                {
                    labelImageCount.Invoke(new MethodInvoker(delegate
                    {
                        // For example, 3 of 10 shows "Processed Item 3 of 10".
                        labelImageCount.Text = "Processed Item " + currentCount.ToString() + " of " + totalImages.ToString();
                    }));
                }
                //'set the current image file path which is currently processing
                try
                {
                    if (labelOutputImagePath.InvokeRequired)
                    {

                        // For PSD and JP2 output, the shown name gets the target extension instead
                        // of the one passed in. For example, "photo.tif" becomes "photo.psd" or
                        // "photo.PSD", depending on the lowercase setting.
                        if (Properties.Settings.Default.comboBoxRenamingPanelOutputImageFormat == "PSD" || Properties.Settings.Default.comboBoxRenamingPanelOutputImageFormat == "JP2")
                        {
                            string imgName = ChangeImageName(watermarkedImageName);
                            labelOutputImagePath.Invoke(new MethodInvoker(delegate
                            {
                                labelOutputImagePath.Text = Path.Combine(outputFolderPath, imgName);
                            }));

                        }
                        else
                        {
                            labelOutputImagePath.Invoke(new MethodInvoker(delegate
                            {
                                labelOutputImagePath.Text = Path.Combine(outputFolderPath, watermarkedImageName);
                            }));

                        }

                    }
                }
                catch { }


                //Draw preview image
                if (pictureBoxSlideShowOutputProgress.Visible)
                {

                    //Load new preview image
                    string image = string.Empty;
                    Image img = null;

                    //Depending on whether it is watermarked jp2 or not, load image path
                    if (Properties.Settings.Default.comboBoxRenamingPanelOutputImageFormat == "JP2")
                    {
                        // JP2 previews are read from the temporary location rather than the output
                        // folder.
                        image = Path.Combine(outputTempLocation, watermarkedImageName);
                    }
                    else
                    {
                        image = Path.Combine(outputFolderPath, watermarkedImageName);
                    }

                    // If the file is missing, img stays null, so the Invoke below clears the
                    // previous preview instead of keeping a stale one.
                    if (File.Exists(image))
                    {
                        //Load image
                        img = Image.FromFile(image);

                        //Add color profile to image
                        img = utilUtilites.colorSpaceConverter.addColorProfileToImage(img, Properties.Settings.Default.checkBoxNonDefinedProfile, Properties.Settings.Default.checkBoxDefinedProfile);

                        //Resize image based on aspect ratio of control size
                        img = utilUtilites.ResizeImageBasedOnAspectRatio(img, new Size(pictureBoxSlideShowOutputProgress.Width, pictureBoxSlideShowOutputProgress.Height));
                    }

                    //Invoke render
                    if (pictureBoxSlideShowOutputProgress.InvokeRequired)
                    {
                        // The assignment runs on the UI thread; a failure while setting the image
                        // is ignored.
                        pictureBoxSlideShowOutputProgress.Invoke(new MethodInvoker(delegate
                        {
                            try
                            {
                                pictureBoxSlideShowOutputProgress.Image = img;
                            }
                            catch (Exception)
                            {
                            }            
                            
                        }));
                    }
                }

            }
            catch (Exception)
            {
            }

            //When this value equals totalImages - this is the final image being output so exit output progress as hopefully all images will be done by this point.
            if (currentCount == totalImages)
            {
                // Only a count equal to totalImages returns false; every other count, including a
                // failed update, returns true.
                return false;
            }


            return true;
        }
        /// <summary>
        /// The form has no border, so answering WM_NCHITTEST with HTCAPTION makes a press anywhere
        /// on it act like a title-bar drag. Every other message goes to the default handling.
        /// </summary>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case 0x0084:   // WM_NCHITTEST
                    m.Result = (IntPtr)2;   // HTCAPTION
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }
        /// <summary>
        /// Hides this form and its owner together so the shadow form is not left on screen alone.
        /// </summary>
        private void pictureBoxHide_Click(object sender, EventArgs e)
        {
            try
            {
                this.Hide();

                //DropShadow the preview form
                if (Owner != null)
                {
                    Owner.Hide();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Shows or hides the owner along with the preview box so the shadow only appears behind a
        /// visible preview. It defaults to showing.
        /// </summary>
        private void ShowSlideShowPictureBox(bool show = true)
        {
            try
            {
                if (show)
                {
                    pictureBoxSlideShowOutputProgress.Show();

                    //DropShadow the preview form
                    if (Owner != null)
                    {
                        Owner.Show();
                    }
                }
                else
                {
                    pictureBoxSlideShowOutputProgress.Hide();

                    //DropShadow the preview form
                    if (Owner != null)
                    {
                        Owner.Hide();
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Flips the saved preview state and saves the settings at once. It then swaps the arrow
        /// image and resizes the form by the preview width. Collapsing subtracts that width and
        /// expanding adds it, so toggling twice restores the starting width as long as the preview
        /// width is unchanged.
        /// </summary>
        private void pictureBoxToggleSlideShow_Click(object sender, EventArgs e)
        {
            try
            {
                if (Properties.Settings.Default.OutputProgressPreviewExpanded)
                {
                    Properties.Settings.Default.OutputProgressPreviewExpanded = false;
                    Properties.Settings.Default.Save();

                    //Clear graphic
                    pictureBoxToggleSlideShow.Image = null;
                    pictureBoxToggleSlideShow.Image = Properties.Resources.DisclosureDownPressed;

                    //Hide PreviewSlideshow picturebox
                    ShowSlideShowPictureBox(false);

                    //Shrink form here
                    Size = new System.Drawing.Size(Width - pictureBoxSlideShowOutputProgress.Width, Height);
                }
                else if (!Properties.Settings.Default.OutputProgressPreviewExpanded)
                {
                    Properties.Settings.Default.OutputProgressPreviewExpanded = true;
                    Properties.Settings.Default.Save();

                    //Clear graphic
                    pictureBoxToggleSlideShow.Image = null;
                    pictureBoxToggleSlideShow.Image = Properties.Resources.DisclosureRightPressed;

                    //Show PreviewSlideshow picturebox
                    ShowSlideShowPictureBox(true);

                    //Expand form here
                    Size = new Size(Width + pictureBoxSlideShowOutputProgress.Width, Height);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Only records the request; processing stops when the caller next checks Cross_Clicked.
        /// </summary>
        private void pictureBoxCancelProcessing_Click(object sender, EventArgs e)
        {
            try
            {
                Cross_Clicked = true;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Keeps the base name and appends the extension for the chosen format, in lower or upper
        /// case as set. Any format other than PSD gets a JP2 extension. For example, "a.png" with
        /// JP2 and uppercase gives "a.JP2".
        /// </summary>
        string ChangeImageName(string watermarkedImageName)
        {
            string filename = Path.GetFileNameWithoutExtension(watermarkedImageName);
            //'add extension in lower case or upper case  
            //'change output imagename
            if (Properties.Settings.Default.comboBoxRenamingPanelOutputImageFormat == "PSD")
            {
                if (Properties.Settings.Default.checkBoxLowerCaseExtension == true)
                {
                    filename = filename + ".psd";
                }
                else
                {
                    filename = filename + ".PSD";
                }


            }
            else
            {
                if (Properties.Settings.Default.checkBoxLowerCaseExtension == true)
                {
                    filename = filename + ".jp2";
                }
                else
                {
                    filename = filename + ".JP2";
                }
            }
            return filename;
        }
        /// <summary>
        /// Lets the caller find out whether a preview will be drawn.
        /// </summary>
        public bool IsPictureBoxSlideShowVisible()
        {
            return pictureBoxSlideShowOutputProgress.Visible;
        }
        /// <summary>
        /// Places the owner in screen coordinates exactly over the preview box, at the same size,
        /// and matches its visibility to the preview. PointToScreen is used because the box
        /// location is relative to this form.
        /// </summary>
        private void frmOutputProgress_Load(object sender, EventArgs e)
        {
            //On load, set position of control background picture box that acts a drop shadow
            try
            {
                // With no owner, or an owner of another type, nothing is positioned.
                frmOutputProgressBg bg = Owner as frmOutputProgressBg;
                if (bg == null)
                {
                    return;
                }

                //Set position and size 
                bg.Location = PointToScreen(pictureBoxSlideShowOutputProgress.Location);
                bg.Size = new Size(pictureBoxSlideShowOutputProgress.Size.Width, pictureBoxSlideShowOutputProgress.Size.Height);

                //Show or hide accordingly                 
                if (pictureBoxSlideShowOutputProgress.Visible)
                {
                    bg.Show();
                }
                else
                {
                    bg.Hide();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Keeps the owner following the preview box while the form is dragged. It passes the box's
        /// new screen position and leaves the size unchanged.
        /// </summary>
        private void frmOutputProgress_Move(object sender, EventArgs e)
        {
            try
            {
                frmOutputProgressBg bg = Owner as frmOutputProgressBg;
                if (bg == null)
                {
                    return;
                }

                //Set position 
                bg.ChangePosition(PointToScreen(pictureBoxSlideShowOutputProgress.Location));
            }
            catch
            {

            }
        }
    }
}
