/*
 * Applies the colour profile choice to the open previews and converts file-renaming templates
 * between resource keys and their localized display text, alongside link handling and form
 * disposal. Toggling the defined-profile box saves the setting, then applyProfileToPreviews
 * re-renders each visible preview from the shared source image using both stored profile flags.
 * getRenamingStringValue and getRenamingStringName parse the same bracketed tag format in opposite
 * directions, the latter through the reverse lookup in GetResxNameByValue.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ImageMagick;
using IWatermarkPro.Forms;
using System.Collections;
using System.Threading;
using System.Diagnostics;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Resources;

namespace IWatermarkPro
{
    public partial class frmIWaterMarkPro : Form
    {
        private void checkBoxDefinedProfile_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is saved before refreshing because applyProfileToPreviews reads the
            // flags from Properties.Settings, not from the checkbox.
            Properties.Settings.Default.checkBoxDefinedProfile = checkBoxDefinedProfile.Checked;
            Properties.Settings.Default.Save();
            applyProfileToPreviews();
        }

        /// <summary>
        /// for metadata tab and slide show tab
        /// </summary>
        public void applyProfileToPreviews()
        {
            // Each preview is refreshed only when it is open and visible; any exception stops the
            // remaining refreshes and is swallowed, so toggling a profile never shows an error.
            try
            {
                // update metadata view image
                if (frmmetadataviewer != null && frmmetadataviewer.Visible == true)
                {
                    // The profile-converted copy of the source image is scaled to the picture box
                    // size while keeping its aspect ratio.
                    Image tempImg = utilUtilites.colorSpaceConverter.addColorProfileToImage(utilUtilites.sourceImage, Properties.Settings.Default.checkBoxNonDefinedProfile, Properties.Settings.Default.checkBoxDefinedProfile);
                    frmmetadataviewer.pictureBox1.Image = utilUtilites.ResizeImageBasedOnAspectRatio(tempImg, frmmetadataviewer.pictureBox1.Size);
                }
                // update slide show image
                if (pictureBoxSlideShow != null && pictureBoxSlideShow.Visible == true)
                {
                    Image tempImg2 = utilUtilites.colorSpaceConverter.addColorProfileToImage(utilUtilites.sourceImage, Properties.Settings.Default.checkBoxNonDefinedProfile, Properties.Settings.Default.checkBoxDefinedProfile);
                    pictureBoxSlideShow.Image = utilUtilites.ResizeImageBasedOnAspectRatio(tempImg2, pictureBoxSlideShow.Size);
                }
                // update watermark manager preview image
                if (_oSlideForm != null && _oSlideForm.Visible == true)
                {
                    _oSlideForm.UpdateWatermarkManagerPreviewWithSelectedWatermark();
                }
                // update output preview image
                if (frmOutpurPreview.IsVisible() == true)
                {
                    // The output preview is reloaded with the current preview image together with
                    // the watermarks selected in the watermark manager form.
                    frmOutpurPreview.GetInstance().LoadImageAndWatermarkItems(GetCurrentlyPreviewImage(), _oSlideForm.GetSelectedWatermarksList());
                }
            }
            catch (Exception)
            {
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UtilsInternet.OpenUrl("https://vendor.example/product/iwatermark-pro-for-windows/#changelog");
        }

        public static string GetResxNameByValue(string value1)
        {
            // Reverse lookup: scans the resource set for the current UI culture and returns the
            // key of the first entry whose value matches case-insensitively; when nothing matches,
            // the default entry has a null Key and the call throws.
            return gResx.GetResourceSet(Thread.CurrentThread.CurrentUICulture, true, true).OfType<DictionaryEntry>().FirstOrDefault(e => e.Value.ToString().Equals(value1, StringComparison.OrdinalIgnoreCase)).Key.ToString();
        }
        public static string getRenamingStringValue(string stringValue)
        {
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                // Each tag ends with ']', so splitting leaves a trailing empty piece that the loop
                // bound skips. Example: "[A].[B]" splits into "[A", ".[B" and "", so two tags are
                // processed.
                string[] keyvalue = stringValue.ToString().Split(']');
                for (int i = 0; i < keyvalue.Length - 1; i++)
                {
                    string[] RenameTags = keyvalue[i].Split('[');
                    // Text before '[' matters only when it is exactly "."; any other text is
                    // dropped. A piece without '[' throws here, and the catch returns whatever has
                    // been built so far.
                    string key = RenameTags[1];
                    if (RenameTags[0].ToString().Equals("."))
                    {
                        stringBuilder.Append(".");
                    }
                    ///suffix tag  or prefix tag or  number sequential tag -- not editable in the resx 
                    if (key.Equals("-") || key.Trim(' ').Equals("."))
                    {
                        stringBuilder.Append("[" + key.ToString() + "]");
                    }
                    else
                    {
                        // The resource key is replaced by its localized value for the current UI
                        // culture, so "[A].[B]" becomes "[valueA].[valueB]".
                        var v = gResx.GetString(key, Thread.CurrentThread.CurrentUICulture);
                        stringBuilder.Append("[" + v.ToString() + "]");
                    }
                }
            }
            catch { }
            return stringBuilder.ToString();
        }
        public static string getRenamingStringName(string stringName)
        {
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                string[] keyvalue = stringName.ToString().Split(']');
                for (int i = 0; i < keyvalue.Length-1; i++)
                {
                    string[] RenameTags = keyvalue[i].Split('[');
                    // Same parsing as getRenamingStringValue, but here each tag holds display text
                    // that is mapped back to its resource key.
                    string key = RenameTags[1]; 
                    if (RenameTags[0].ToString().Equals("."))
                    {
                        stringBuilder.Append(".");
                    }
                    ///suffix tag  or prefix tag or  number sequential tag -- not editable in the resx 
                    if (key.Equals("-") || key.Trim(' ').Equals("."))
                    {
                        stringBuilder.Append("[" + key.ToString() + "]");
                    }
                    else
                    {
                        ///value from drop down list value name , 
                        var v = GetResxNameByValue(key);
                        stringBuilder.Append("[" + v.ToString() + "]");
                    }
                }

            }
            catch { }
            return stringBuilder.ToString();
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // components holds only designer-created components; base.Dispose then releases the
            // form and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
