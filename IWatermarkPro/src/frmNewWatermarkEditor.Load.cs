/*
 * Builds and fills the watermark editor window. The constructor prepares a fitted preview of the
 * selected source image, binds the offset text boxes to their sliders, and works out whether an
 * existing watermark is being edited and which location unit applies. The Load handler then fills
 * the location, font and effect lists and shows the controls for the chosen watermark type. When
 * the constructor parsed a watermark item from file, the handler passes it to LoadWatermark, which
 * picks a per-type loader; the text and arc-text loaders here copy the item's values into the
 * shared editor controls, draw the watermark control and add it as a child of pictureContainer.
 * SelectedWatermarkType, oldwatermarkitem, _isLocationUnitPixel and _watermarkMetadataInformation
 * carry state from the constructor to Load and the loaders.
 */
#region


#endregion Using

#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ImageMagick;
using IWatermarkPro.Properties;
using IWatermarkPro.Watermarks;

#endregion

namespace IWatermarkPro
{
    public partial class frmNewWatermarkEditor : Form
    {
        #region Public Constructors

        /// <summary>
        /// Runs before the form is shown, and everything here sets fields that editorForm_Load
        /// reads later. The watermarkType argument is only a starting value: in edit mode it is
        /// replaced by the type stored in the file.
        /// </summary>
        public frmNewWatermarkEditor(WatermarkMetadataInformation wmi, Form parentForm, bool editWatermark,
            WatermarkItem.WatermarkTypes watermarkType, bool loading = false)
        {
            try
            {
                SelectedWatermarkType = watermarkType;

                // The wait cursor covers the image conversion and file parsing below.
                Cursor.Current = Cursors.WaitCursor;
                _ownerForm = parentForm;
                LogManager.GetInstance().GoLogMessage("Editor opened", 8);

                // InitializeComponent must run before Localize and before any control is touched,
                // since it creates the controls.
                InitializeComponent();
                globalDefines.Localize(Controls, MethodInfo.GetCurrentMethod().DeclaringType?.ToString(),
                    this);

                // _imagePath is used below only for the file size check; the preview itself is
                // built from utilUtilites.sourceImage.
                _imagePath = GetSelectedSourceImageFilePath();
                // The preview starts from the shared source image, with a color profile applied
                // according to the two profile settings.
                _currentImage =
                    utilUtilites.colorSpaceConverter.addColorProfileToImage(utilUtilites.sourceImage,
                        Settings.Default.checkBoxNonDefinedProfile, Settings.Default.checkBoxDefinedProfile);

                // Scaled to fit the panel that holds pictureContainer, keeping the aspect ratio;
                // originalImage keeps a separate Bitmap of this fitted preview.
                _currentImage = utilUtilites.ResizeImageBasedOnAspectRatio(_currentImage,
                    new Size(pictureContainer.Parent.Width, pictureContainer.Parent.Height));
                originalImage = new Bitmap(_currentImage);

                FileInfo file = new FileInfo(_imagePath);
                // Only files over this size ask the user, and the answer is recorded in
                // loadOriginal before GenerateResizedImage runs. Smaller files leave loadOriginal
                // at whatever value it already holds.
                if (file.Length > 5242880) // 1024 (ie, 1K) * 1024 (ie, 1Mb) * 5
                {
                    DialogResult dr = MessageBox.Show(frmIWaterMarkPro.gResx.GetString("SizeTooLarge", Thread.CurrentThread.CurrentCulture),
                        globalDefines.iWatermarkProMessageBoxTitle,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (dr == DialogResult.Yes)
                    {
                        loadOriginal = true;
                    }
                    else
                    {
                        loadOriginal = false;
                    }
                }

                GenerateResizedImage();

                // Binds a property of each offset text box to a property of its slider, with both
                // property names read from the resource table, so the box follows the slider's
                // value.
                textBoxXoffset.DataBindings.Add(frmIWaterMarkPro.gResx.GetString("Text", Thread.CurrentThread.CurrentCulture), trackBarOffsetX, frmIWaterMarkPro.gResx.GetString("Value", Thread.CurrentThread.CurrentCulture));
                textBoxYoffset.DataBindings.Add(frmIWaterMarkPro.gResx.GetString("Text", Thread.CurrentThread.CurrentCulture), trackBarOffsetY, frmIWaterMarkPro.gResx.GetString("Value", Thread.CurrentThread.CurrentCulture));

                // In edit mode the stored .iwk file is parsed and only its first item is kept;
                // editorForm_Load later passes that item to LoadWatermark.
                if (editWatermark)
                {
                    _isEditModeOn = true;
                    _watermarkMetadataInformation = wmi;
                    IWKParser parser = new IWKParser();
                    List<WatermarkItem> wki =
                        parser.Load(_watermarkMetadataInformation.iwkFileFullyQualifiedName, true); // path to load from
                    if (wki.Count > 0)
                    {
                       oldwatermarkitem = wki[0];
                    }

                    // The stored type overrides the watermarkType argument, so Load shows the GUI
                    // that matches the file.
                    SelectedWatermarkType = oldwatermarkitem.Type;
                    if (oldwatermarkitem.LocationUnit.Equals(WatermarkItem.LocationUnits.Pixel))
                    {
                        _isLocationUnitPixel = true;
                    }
                    else
                    {
                        _isLocationUnitPixel = false;
                    }
                }
                else
                {
                    // A new watermark takes its location unit from the editor option setting.
                    if (Settings.Default.checkBoxEnableEditorOptionPX == true)
                    {
                        _isLocationUnitPixel = true;
                        trackBarOffsetX.Value = 0;
                        trackBarOffsetY.Value = 0;
                    }
                    else
                    {
                        _isLocationUnitPixel = false;
                        trackBarOffsetX.Value = 0;
                        trackBarOffsetY.Value = 0;
                    }
                }

                if (checkBoxBackgroundColor.Checked)
                {
                    labelBackgroundColor.Enabled = true;
                }
                // The unit labels beside the size, offset and padding fields read px or % to match
                // the chosen unit. Both offsets start at zero in every branch.
                if (_isLocationUnitPixel)
                {
                    _isLocationUnitPixel = true;
                    label15.Text = frmIWaterMarkPro.gResx.GetString("px", Thread.CurrentThread.CurrentCulture);
                    label18.Text = frmIWaterMarkPro.gResx.GetString("px", Thread.CurrentThread.CurrentCulture);
                    label11.Text = frmIWaterMarkPro.gResx.GetString("px", Thread.CurrentThread.CurrentCulture);
                    label12.Text = frmIWaterMarkPro.gResx.GetString("px", Thread.CurrentThread.CurrentCulture);
                    labelGraphicsPaddingPercentage.Text = frmIWaterMarkPro.gResx.GetString("px", Thread.CurrentThread.CurrentCulture);
                    labelQRCodePaddingPercentage.Text = frmIWaterMarkPro.gResx.GetString("px", Thread.CurrentThread.CurrentCulture);
                    trackBarOffsetX.Value = 0;
                    trackBarOffsetY.Value = 0;
                }
                else
                {
                    _isLocationUnitPixel = false;
                    label15.Text = @"%";
                    label18.Text = @"%";
                    label11.Text = @"%";
                    label12.Text = @"%";
                    labelGraphicsPaddingPercentage.Text = @"%";
                    labelQRCodePaddingPercentage.Text = @"%";
                    trackBarOffsetX.Value = 0;
                    trackBarOffsetY.Value = 0;
                }
            }
            catch (Exception ex)
            {
                // Failures are shown, logged and thrown again, so the caller gets the exception
                // instead of a half-built form.
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ExceptionOccured", Thread.CurrentThread.CurrentCulture) + ", " + ex.Message);
                LogManager.GetInstance().GoLogMessage("Exception aoccured" + ex.Message, 8);
                throw ex;
            }
        }

        /// <summary>
        /// Runs once the controls exist and the constructor has set SelectedWatermarkType, plus
        /// oldwatermarkitem in edit mode. Order matters here: the lists are filled and the type's
        /// GUI is shown before LoadWatermark, so the loaders can select list items and set values
        /// in the controls for that type.
        /// </summary>
        private void editorForm_Load(object sender, EventArgs e)
        {
            // Double buffering reduces flicker while watermark controls are redrawn over the
            // preview.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Banner text uses its own horizontal location list and starts on its first entry.
            // Every other type uses the general list, starts on its second entry and has the X
            // offset disabled.
            if (SelectedWatermarkType == WatermarkItem.WatermarkTypes.ios_BANNER_TEXT)
            {
                comboBoxLocation.DataSource = ApplicationEnumerations.TextBannerLocationListHorizontal;
                comboBoxLocation.DisplayMember = frmIWaterMarkPro.gResx.GetString("Name1", Thread.CurrentThread.CurrentCulture);
                comboBoxLocation.ValueMember = @"Id";
                comboBoxLocation.SelectedIndex = 0;
            }
            else
            {
                comboBoxLocation.DataSource = ApplicationEnumerations.LocationList;
                comboBoxLocation.DisplayMember = frmIWaterMarkPro.gResx.GetString("Name1", Thread.CurrentThread.CurrentCulture);
                comboBoxLocation.ValueMember = @"Id";
                comboBoxLocation.SelectedIndex = 1;
                trackBarOffsetX.Enabled = textBoxXoffset.Enabled = false;
            }

            // The font list holds every font family installed on the machine.
            var fonts = new System.Drawing.Text.InstalledFontCollection();
            FontFamily[] families = fonts.Families;
            comboBoxFonts.DataSource = families;
            comboBoxFonts.DisplayMember = frmIWaterMarkPro.gResx.GetString("Name1", Thread.CurrentThread.CurrentCulture);
            comboBoxFonts.DropDownWidth = DropDownWidth(comboBoxFonts);

            comboBoxEffects.DataSource = ApplicationEnumerations.EffectsList;
            comboBoxEffects.DropDownWidth = DropDownWidth(comboBoxEffects);

            // Selects Arial by its display text when it is installed; the loaders later select the
            // stored font by exact name.
            comboBoxFonts.Text = "Arial";

            // A header label goes in at the top of the tag menu only when the first item lacks the
            // check mark, so loading the form again does not add a second header.
            ToolStripItem tooltipStrip = contextMenuStripTagsOld.Items[0];
            if (tooltipStrip != null)
            {
                if (!tooltipStrip.Text.Contains("✓"))
                {
                    contextMenuStripTagsOld.Items.Insert(0, new ToolStripLabel
                    {
                        Text = "✓" + " " + "Tag(s)",
                        Font = new Font("Time New Roman", 10),
                        ForeColor = Color.Silver
                    });
                }
            }

            comboBoxScaling.SelectedIndex = 0;

            // Text, arc, banner and stego types are opened through PerformClick on their menu
            // items, which runs those items' Click handlers. The remaining types call their Show
            // methods directly, and any unlisted type falls back to plain text.
            switch (SelectedWatermarkType)
            {
                case WatermarkItem.WatermarkTypes.ios_TEXT:
                    textToolStripMenuItem.PerformClick();
                    break;

                case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:
                    textOnArcToolStripMenuItem.PerformClick();
                    break;

                case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT:
                    textBannerToolStripMenuItem.PerformClick();
                    break;

                case WatermarkItem.WatermarkTypes.ios_GRAPHIC:
                    ShowGraphicsWatermarkGUI();
                    break;

                case WatermarkItem.WatermarkTypes.ios_QR_CODE:
                    ShowQRCodeWatermarkGUI();
                    break;

                case WatermarkItem.WatermarkTypes.ios_X_LINES:
                    ShowLinesWatermarkGUI();
                    break;

                case WatermarkItem.WatermarkTypes.ios_VECTOR:
                    ShowVectorWatermarkGUI();
                    break;

                case WatermarkItem.WatermarkTypes.ios_BORDER:
                    ShowBorderWatermarkGUI();
                    break;

                case WatermarkItem.WatermarkTypes.ios_EXIF_TAGS:
                    ShowMetaDataWatermarkGUI();
                    break;

                case WatermarkItem.WatermarkTypes.ios_HIDDENStego:
                    stegnomarkinvisibleTextToolStripMenuItem.PerformClick();
                    break;

                default:
                    textToolStripMenuItem.PerformClick();
                    break;
            }

            // oldwatermarkitem holds the item parsed in the constructor's edit branch; for a new
            // watermark no item is loaded.
            if (oldwatermarkitem != null)
            {
                LoadWatermark(oldwatermarkitem);
                // The loaders of most types set only the slider.
                textBoxOpacity.Text = trackBarOpacity.Value.ToString();
            }

            LoadTextLibraries();

            // An empty box, or one holding a single space, gets the gray placeholder text. Any
            // other content, including text loaded from a file, is left as it is.
            if (textBoxText.Text == "" || textBoxText.Text == " ")
            {
                textBoxText.Text = Resources.getWatermarkPlaceholderText;
                textBoxText.ForeColor = Color.Gray;
            }

            // The saved window position is applied last.
            Location = Settings.Default.EditWindowLocation;
        }

        /// <summary>
        /// Picks the loader for the item's type. ios_EXIF_TAGS has no case here, so for that type
        /// nothing is loaded and the controls keep the values they got when its GUI was shown. Any
        /// exception from a loader is shown in an error box and swallowed, so editorForm_Load
        /// carries on.
        /// </summary>
        private void LoadWatermark(WatermarkItem watermarkitem)
        {
            try
            {
                switch (watermarkitem.Type)
                {
                    case WatermarkItem.WatermarkTypes.ios_TEXT:
                        LoadTextWatermark(watermarkitem);
                        break;

                    case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:
                        LoadArcTextWatermark(watermarkitem);
                        break;

                    case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT:
                        LoadBannerTextWatermark(watermarkitem);
                        break;

                    case WatermarkItem.WatermarkTypes.ios_GRAPHIC:
                        LoadGraphicsWatermark(watermarkitem);
                        break;

                    case WatermarkItem.WatermarkTypes.ios_QR_CODE:
                        LoadQRCodeWatermark(watermarkitem);
                        break;

                    case WatermarkItem.WatermarkTypes.ios_X_LINES:
                        LoadLinesWatermark(watermarkitem);
                        break;

                    case WatermarkItem.WatermarkTypes.ios_VECTOR:
                        LoadVectorWatermark(watermarkitem);
                        break;

                    case WatermarkItem.WatermarkTypes.ios_BORDER:
                        LoadBorderWatermark(watermarkitem);
                        break;

                    case WatermarkItem.WatermarkTypes.ios_HIDDENStego:
                        LoadStegomarkWatermark(watermarkitem);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(frmIWaterMarkPro.gResx.GetString("ExceptionOccured", Thread.CurrentThread.CurrentCulture) + @": {0}", ex.Message),
                    globalDefines.iWatermarkProMessageBoxTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a TextWatermark from the item, copies its settings into the shared editor
        /// controls and adds it as a child control of pictureContainer. Offsets are checked before
        /// anything else is filled, so any reset value is the one the editor uses.
        /// </summary>
        private void LoadTextWatermark(WatermarkItem watermarkitem)
        {
            textwatermark = new TextWatermark();
            textwatermark.ToTextWatermark(watermarkitem);

            // Offsets are accepted from -75 to 95 inclusive. Outside that range the value becomes
            // 0 and a message is shown: OffsetX 120 becomes 0, while -75 is kept.
            if (textwatermark.OffsetX < -75.0f || textwatermark.OffsetX > 95.0f)
            {
                textwatermark.OffsetX = 0.0f;
                MessageBox.Show(
                    frmIWaterMarkPro.gResx.GetString("OffsetXOutRange", Thread.CurrentThread.CurrentCulture),
                    frmIWaterMarkPro.gResx.GetString("iWatermarkPro", Thread.CurrentThread.CurrentCulture), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            if (textwatermark.OffsetY < -75.0f || textwatermark.OffsetY > 95.0f)
            {
                textwatermark.OffsetY = 0.0f;
                MessageBox.Show(
                    frmIWaterMarkPro.gResx.GetString("OffsetYOutRange", Thread.CurrentThread.CurrentCulture),
                    frmIWaterMarkPro.gResx.GetString("iWatermarkPro", Thread.CurrentThread.CurrentCulture), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }


            // The watermark is sized against the image shown in pictureContainer, which is the
            // fitted preview and not the file itself.
            textwatermark.PictureWidth = pictureContainer.Image.Width;
            textwatermark.PictureHeight = pictureContainer.Image.Height;

            if (textwatermark.DropShadowEnable)
            {
                labelTextDropShadowColor.BackColor = textwatermark.DropShadowColor;
                labelTextDropShadowColor.Enabled = true;
                labelTextDropShadowColor.BorderStyle = BorderStyle.FixedSingle;
                dropShadow.Checked = true;
            }

            // The scaling combo indices follow the enum: Actual 0, Horizontal 1, Vertical 2. Only
            // the two directional modes set and show the slider and its box; for example,
            // Horizontal with ScalePercent 40 selects index 1 and sets both to 40.
            switch (textwatermark.scaleOrientations)
            {
                case WatermarkItem.ScaleOrientations.Actual:
                    comboBoxScaling.SelectedIndex = 0;
                    break;

                case WatermarkItem.ScaleOrientations.Horizontal:
                    comboBoxScaling.SelectedIndex = 1;
                    trackBarScaling.Value = textwatermark.ScalePercent;
                    textBoxScaling.Text = (textwatermark.ScalePercent).ToString();
                    textBoxScaling.Visible = true;
                    trackBarScaling.Visible = true;
                    break;

                case WatermarkItem.ScaleOrientations.Vertical:
                    comboBoxScaling.SelectedIndex = 2;
                    trackBarScaling.Value = textwatermark.ScalePercent;
                    textBoxScaling.Text = (textwatermark.ScalePercent).ToString();
                    textBoxScaling.Visible = true;
                    trackBarScaling.Visible = true;
                    break;
            }

            // Rotation goes to both the numeric box and the knob so the two agree.
            numericUpDownRotation.Value = (decimal)textwatermark.RotationAngle;
            knobControlRotation.Value = textwatermark.RotationAngle;
            // The name from the metadata replaces the one read from the item, so the box shows the
            // metadata name.
            textBoxWatermarkName.Text = textwatermark.Name;
            textBoxWatermarkName.Text = _watermarkMetadataInformation.Name;
            // Channels are compared one by one rather than with ==, because Color equality also
            // compares name and known-color state. Any color whose ARGB values equal Transparent's
            // counts as no background.
            if (textwatermark.BackGroundColor.R != Color.Transparent.R ||
                textwatermark.BackGroundColor.G != Color.Transparent.G ||
                textwatermark.BackGroundColor.B != Color.Transparent.B ||
                textwatermark.BackGroundColor.A != Color.Transparent.A)
            {
                labelBackgroundColor.BackColor = textwatermark.BackGroundColor;
                checkBoxBackgroundColor.Checked = true;
            }
            else
            {
                checkBoxBackgroundColor.Checked = false;
            }

            // With repeat-to-cover on, the size, location and offset controls are disabled and the
            // gap slider takes the stored gap.
            if (textwatermark.Repeattocover)
            {
                checkBoxRepeatToCoverImage.Checked = true;
                trackBarRepeattoCoverGap.Value = textwatermark.RepeattoCoverGap;

                textBoxSize.Enabled = false;
                comboBoxLocation.Enabled = false;
                trackBarOffsetX.Enabled = false;
                trackBarOffsetY.Enabled = false;
                textBoxXoffset.Enabled = false;
                textBoxYoffset.Enabled = false;
            }

            // LocationOnImage is used directly as a combo index, so it must fall within the
            // location list. An out-of-range index throws, and LoadWatermark reports the error.
            // EnableDisableOffsetControls then receives the selected index.
            comboBoxLocation.SelectedIndex = textwatermark.LocationOnImage;
            EnableDisableOffsetControls(comboBoxLocation.SelectedIndex);

            // When both offsets are zero, the position comes from the selected LocationPair.
            if (textwatermark.OffsetX == 0.0f && textwatermark.OffsetY == 0.0f)
            {
                var location = comboBoxLocation.SelectedItem as LocationPair;
                if (location != null)
                {
                    SetLabelWatermarkLocation(location);
                }
            }

            // Maps the stored effect code to a position in the effects list; for example, code 99
            // selects index 1 and code 3 selects index 8. Codes 2 and 5, and any code not listed,
            // leave the current selection unchanged.
            switch (textwatermark.LabelEffect)
            {
                case 1:
                    comboBoxEffects.SelectedIndex = 0;
                    break;

                case 99:
                    comboBoxEffects.SelectedIndex = 1;
                    break;

                case 98:
                    comboBoxEffects.SelectedIndex = 2;
                    break;

                case 6:
                    comboBoxEffects.SelectedIndex = 3;
                    break;

                case 8:
                    comboBoxEffects.SelectedIndex = 4;
                    break;

                case 9:
                    comboBoxEffects.SelectedIndex = 5;
                    break;

                case 10:
                    comboBoxEffects.SelectedIndex = 6;
                    break;

                case 7:
                    comboBoxEffects.SelectedIndex = 7;
                    break;

                case 3:
                    comboBoxEffects.SelectedIndex = 8;
                    break;

                case 4:
                    comboBoxEffects.SelectedIndex = 9;
                    break;

                case 2:
                    break;

                case 5:
                    break;
            }

            labelTextColor.BackColor = textwatermark.ForeColor;

            // A missing font falls back to Arial 24 regular, so the size and rebuild steps below
            // always have a font to work with.
            if (textwatermark.font != null)
            {
                comboBoxFonts.SelectedIndex = comboBoxFonts.FindStringExact(textwatermark.font.Name);
            }
            else
            {
                comboBoxFonts.SelectedIndex = comboBoxFonts.FindStringExact("Arial");
                textwatermark.font = new Font("Arial", 24.0f, FontStyle.Regular);
            }

            // The size box shows the truncated size clamped to 1..100: 150.7 shows 100, 0.5 shows
            // 1 and 18.9 shows 18. The font itself keeps its own size.
            if ((int)textwatermark.font.Size < 1)
            {
                textBoxSize.Text = @"1";
            }
            else if ((int)textwatermark.font.Size > 100)
            {
                textBoxSize.Text = @"100";
            }
            else
            {
                textBoxSize.Text = ((int)textwatermark.font.Size).ToString();
            }

            // This loader fills the opacity box as well as the slider.
            trackBarOpacity.Value = textwatermark.Opacity;
            textBoxOpacity.Text = trackBarOpacity.Value.ToString();
            // Stored lines are split on newline characters and rejoined with Environment.NewLine,
            // so the multiline box shows them as separate lines; a stored "A", newline, "B"
            // appears as two lines.
            string[] lines = textwatermark.TextWatermarkText.Split('\n');
            textBoxText.Text = lines[0];
            for (int i = 1; i < lines.Length; i++)
            {
                textBoxText.AppendText(Environment.NewLine);
                textBoxText.AppendText(lines[i]);
            }
            txtTextPadding.Text = textwatermark.Padd.ToString();

            // The font is rebuilt from the stored family with the stored size and style, so bold
            // or italic from the file is carried over.
            textwatermark.font = new Font(textwatermark.font.FontFamily, textwatermark.font.Size, textwatermark.font.Style);
            // Drawing happens before the control is added and positioned, so it enters
            // pictureContainer with its content already rendered.
            textwatermark.DrawText();

            pictureContainer.Controls.Add(textwatermark);

            UpdateWatermarkLocation(textwatermark);

            // Border details become available once a text watermark is loaded.
            buttonBorderDetails.Enabled = true;
        }

        /// <summary>
        /// Follows the same flow as LoadTextWatermark for arc text, adding radius, arc angle and
        /// invert settings. The offset range check, repeat-to-cover handling and effect-code
        /// mapping match the text loader.
        /// </summary>
        private void LoadArcTextWatermark(WatermarkItem watermarkitem)
        {
            textarcwatermark = new TextArcWatermark();
            textarcwatermark.ToArcTextWatermark(watermarkitem);

            // Same accepted range as the text loader; for example, an OffsetY of -80 becomes 0
            // with a message.
            if (textarcwatermark.OffsetX < -75.0f || textarcwatermark.OffsetX > 95.0f)
            {
                textarcwatermark.OffsetX = 0.0f;
                MessageBox.Show(
                    frmIWaterMarkPro.gResx.GetString("OffsetXOutRange", Thread.CurrentThread.CurrentCulture),
                    frmIWaterMarkPro.gResx.GetString("iWatermarkPro", Thread.CurrentThread.CurrentCulture), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            if (textarcwatermark.OffsetY < -75.0f || textarcwatermark.OffsetY > 95.0f)
            {
                textarcwatermark.OffsetY = 0.0f;
                MessageBox.Show(
                    frmIWaterMarkPro.gResx.GetString("OffsetYOutRange", Thread.CurrentThread.CurrentCulture),
                    frmIWaterMarkPro.gResx.GetString("iWatermarkPro", Thread.CurrentThread.CurrentCulture), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            textarcwatermark.PictureWidth = pictureContainer.Image.Width;
            textarcwatermark.PictureHeight = pictureContainer.Image.Height;

            // With a fixed radius the slider works in diameter and the box in radius. The slider
            // spans 100 up to the container width, raised when needed to fit the stored diameter:
            // radius 400 in a 600 px wide container gives a maximum of 800, slider 800 and box
            // 400. A diameter under 100 falls below the minimum, so the TrackBar throws on that
            // Value and LoadWatermark reports it.
            if (!textarcwatermark.AutoRadius)
            {
                trackBarTextArcRadius.Minimum = 100;
                trackBarTextArcRadius.Maximum = pictureContainer.Width;
                if (textarcwatermark.RadiusOfCircle * 2 > trackBarTextArcRadius.Maximum)
                {
                    trackBarTextArcRadius.Maximum = textarcwatermark.RadiusOfCircle * 2;
                }
                trackBarTextArcRadius.Value = textarcwatermark.RadiusOfCircle * 2;
                textBoxTextArcRadius.Text = textarcwatermark.RadiusOfCircle.ToString();
            }
            // The auto-radius box is set in both cases; with auto radius on, the slider keeps its
            // earlier range and value.
            checkBoxTextArcAutosizeRadius.Checked = textarcwatermark.AutoRadius;
            // A transparent back color lets the preview show through around the arc control.
            textarcwatermark.BackColor = Color.Transparent;
            if (textarcwatermark.DropShadowEnable)
            {
                labelTextDropShadowColor.BackColor = textarcwatermark.DropShadowColor;
                labelTextDropShadowColor.Enabled = true;
                labelTextDropShadowColor.BorderStyle = BorderStyle.FixedSingle;
                dropShadow.Checked = true;
            }

            TextBoxTextArcAngle.Text = textarcwatermark.ArkAngle.ToString();
            // As in the text loader, the metadata name wins.
            textBoxWatermarkName.Text = textarcwatermark.Name;
            textBoxWatermarkName.Text = _watermarkMetadataInformation.Name;
            // As in the text loader, any ARGB channel that differs from Color.Transparent turns the
            // background on. Nothing unchecks it here.
            if (textarcwatermark.BackGroundColor.R != Color.Transparent.R ||
                textarcwatermark.BackGroundColor.G != Color.Transparent.G ||
                textarcwatermark.BackGroundColor.B != Color.Transparent.B ||
                textarcwatermark.BackGroundColor.A != Color.Transparent.A)
            {
                labelBackgroundColor.BackColor = textarcwatermark.BackGroundColor;
                checkBoxBackgroundColor.Checked = true;
            }

            // Locks the same controls as repeat-to-cover does for plain text.
            if (textarcwatermark.Repeattocover)
            {
                checkBoxRepeatToCoverImage.Checked = true;
                trackBarRepeattoCoverGap.Value = textarcwatermark.RepeattoCoverGap;

                textBoxSize.Enabled = false;
                comboBoxLocation.Enabled = false;
                trackBarOffsetX.Enabled = false;
                trackBarOffsetY.Enabled = false;
                textBoxXoffset.Enabled = false;
                textBoxYoffset.Enabled = false;
            }

            // The stored location index goes straight into the combo; unlike the text loader, zero
            // offsets do not reposition the watermark from the LocationPair here.
            comboBoxLocation.SelectedIndex = textarcwatermark.LocationOnImage;
            EnableDisableOffsetControls(comboBoxLocation.SelectedIndex);

            // Same code-to-index mapping as the text loader: 2, 5 and unlisted codes change
            // nothing.
            switch (textarcwatermark.LabelEffect)
            {
                case 1:
                    comboBoxEffects.SelectedIndex = 0;
                    break;

                case 99:
                    comboBoxEffects.SelectedIndex = 1;
                    break;

                case 98:
                    comboBoxEffects.SelectedIndex = 2;
                    break;

                case 6:
                    comboBoxEffects.SelectedIndex = 3;
                    break;

                case 8:
                    comboBoxEffects.SelectedIndex = 4;
                    break;

                case 9:
                    comboBoxEffects.SelectedIndex = 5;
                    break;

                case 10:
                    comboBoxEffects.SelectedIndex = 6;
                    break;

                case 7:
                    comboBoxEffects.SelectedIndex = 7;
                    break;

                case 3:
                    comboBoxEffects.SelectedIndex = 8;
                    break;

                case 4:
                    comboBoxEffects.SelectedIndex = 9;
                    break;

                case 2:
                    break;

                case 5:
                    break;
            }

            labelTextColor.BackColor = textarcwatermark.TextColor;

            // Selects the stored font by exact name. If no family matches, FindStringExact returns
            // -1 and the combo ends up with no selection.
            comboBoxFonts.SelectedIndex = comboBoxFonts.FindStringExact(textarcwatermark.font.Name);
            // Same 1..100 clamp on the truncated size as the text loader.
            if ((int)textarcwatermark.font.Size < 1)
            {
                textBoxSize.Text = @"1";
            }
            else if ((int)textarcwatermark.font.Size > 100)
            {
                textBoxSize.Text = @"100";
            }
            else
            {
                textBoxSize.Text = ((int)textarcwatermark.font.Size).ToString();
            }

            // Only the slider is set here; the opacity box is refreshed by editorForm_Load after
            // loading.
            trackBarOpacity.Value = textarcwatermark.Opacity;
            // Lines are rejoined with Environment.NewLine, as in the text loader.
            string[] lines = textarcwatermark.TextArcWatermarkText.Split('\n');
            textBoxText.Text = lines[0];
            for (int i = 1; i < lines.Length; i++)
            {
                textBoxText.AppendText(Environment.NewLine);
                textBoxText.AppendText(lines[i]);
            }

            CheckBoxTextArcInvert.Checked = textarcwatermark.TextInvert;
            // ArcAngle goes to the slider and replaces the box text set earlier from ArkAngle, so
            // the box ends up showing ArcAngle.
            trackBarTextArcAngle.Value = textarcwatermark.ArcAngle;
            TextBoxTextArcAngle.Text = textarcwatermark.ArcAngle.ToString();

            // Same enum-to-index scaling mapping as the text loader, except that the slider is
            // shown before its value is set.
            switch (textarcwatermark.scaleOrientations)
            {
                case WatermarkItem.ScaleOrientations.Actual:
                    comboBoxScaling.SelectedIndex = 0;
                    break;

                case WatermarkItem.ScaleOrientations.Horizontal:
                    comboBoxScaling.SelectedIndex = 1;
                    trackBarScaling.Visible = true;
                    textBoxScaling.Visible = true;
                    trackBarScaling.Value = textarcwatermark.ScalePercent;
                    textBoxScaling.Text = (textarcwatermark.ScalePercent).ToString();
                    break;

                case WatermarkItem.ScaleOrientations.Vertical:
                    comboBoxScaling.SelectedIndex = 2;
                    trackBarScaling.Visible = true;
                    textBoxScaling.Visible = true;
                    trackBarScaling.Value = textarcwatermark.ScalePercent;
                    textBoxScaling.Text = (textarcwatermark.ScalePercent).ToString();
                    break;
            }

            // The arc text is drawn and any child controls of pictureBoxGraphic are removed. Only
            // then is the arc control added to pictureContainer and positioned.
            textarcwatermark.DrawArcText();
            pictureBoxGraphic.Controls.Clear();
            pictureContainer.Controls.Add(textarcwatermark);

            UpdateWatermarkLocation(textarcwatermark);
        }

        #endregion Public Constructors
    }
}
