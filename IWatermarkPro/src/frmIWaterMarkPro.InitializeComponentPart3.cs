/*
 * Lays out the option panels and toolbar, loading localized text from resources and attaching
 * event handlers.
 */
using AutocompleteMenuNS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace IWatermarkPro
{
    public partial class frmIWaterMarkPro : Form
    {
        /// <summary>
        /// Defaults such as checked boxes are set before their handlers attach, so setup triggers
        /// none.
        /// </summary>
        private void InitializeComponentPart3()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIWaterMarkPro));
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            resources.ApplyResources(labelFilterOn, "labelFilterOn");
            labelFilterOn.Name = "labelFilterOn";
            resources.ApplyResources(checkBoxOtherFiles, "checkBoxOtherFiles");
            checkBoxOtherFiles.Name = "checkBoxOtherFiles";
            checkBoxOtherFiles.UseVisualStyleBackColor = true;
            checkBoxOtherFiles.Click += new EventHandler(checkBoxOtherFiles_Click);
            resources.ApplyResources(checkBoxGIFFiles, "checkBoxGIFFiles");
            checkBoxGIFFiles.Name = "checkBoxGIFFiles";
            checkBoxGIFFiles.UseVisualStyleBackColor = true;
            checkBoxGIFFiles.Click += new EventHandler(checkBoxGIFFiles_Click);
            resources.ApplyResources(checkBoxPSDFiles, "checkBoxPSDFiles");
            checkBoxPSDFiles.Name = "checkBoxPSDFiles";
            checkBoxPSDFiles.UseVisualStyleBackColor = true;
            checkBoxPSDFiles.Click += new EventHandler(checkBoxPSDFiles_Click);
            resources.ApplyResources(checkBoxPNGFiles, "checkBoxPNGFiles");
            checkBoxPNGFiles.Name = "checkBoxPNGFiles";
            checkBoxPNGFiles.UseVisualStyleBackColor = true;
            checkBoxPNGFiles.Click += new EventHandler(checkBoxPNGFiles_Click);
            resources.ApplyResources(checkBoxTiffFiles, "checkBoxTiffFiles");
            checkBoxTiffFiles.Name = "checkBoxTiffFiles";
            checkBoxTiffFiles.UseVisualStyleBackColor = true;
            checkBoxTiffFiles.Click += new EventHandler(checkBoxTiffFiles_Click);
            resources.ApplyResources(checkBoxRAWFiles, "checkBoxRAWFiles");
            checkBoxRAWFiles.Name = "checkBoxRAWFiles";
            checkBoxRAWFiles.UseVisualStyleBackColor = true;
            checkBoxRAWFiles.Click += new EventHandler(checkBoxRAWFiles_Click);
            resources.ApplyResources(labelIncludeFileFormats, "labelIncludeFileFormats");
            labelIncludeFileFormats.Name = "labelIncludeFileFormats";
            resources.ApplyResources(checkBoxJPEGFiles, "checkBoxJPEGFiles");
            checkBoxJPEGFiles.Name = "checkBoxJPEGFiles";
            checkBoxJPEGFiles.UseVisualStyleBackColor = true;
            checkBoxJPEGFiles.Click += new EventHandler(checkBoxJPEGFiles_Click);
            comboBoxFilesThatareLargerThan.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(comboBoxFilesThatareLargerThan, "comboBoxFilesThatareLargerThan");
            comboBoxFilesThatareLargerThan.FormattingEnabled = true;
            comboBoxFilesThatareLargerThan.Items.AddRange(new object[] {
            resources.GetString("comboBoxFilesThatareLargerThan.Items"),
            resources.GetString("comboBoxFilesThatareLargerThan.Items1"),
            resources.GetString("comboBoxFilesThatareLargerThan.Items2")});
            comboBoxFilesThatareLargerThan.Name = "comboBoxFilesThatareLargerThan";
            comboBoxFilesThatareLargerThan.SelectedIndexChanged += new EventHandler(comboBoxFilesThatareLargerThan_SelectedIndexChanged);
            comboBoxFilesThatareLargerThan.SelectionChangeCommitted += new EventHandler(comboBoxFilesThatareLargerThan_SelectionChangeCommitted);
            autocompleteMenu1.SetAutocompleteMenu(textBoxFilesThatareSmallerThan, null);
            resources.ApplyResources(textBoxFilesThatareSmallerThan, "textBoxFilesThatareSmallerThan");
            textBoxFilesThatareSmallerThan.Name = "textBoxFilesThatareSmallerThan";
            textBoxFilesThatareSmallerThan.LostFocus += new EventHandler(textBoxFilesThatareSmallerThan_LostFocus);
            autocompleteMenu1.SetAutocompleteMenu(textBoxFilesThatareLargerThan, null);
            resources.ApplyResources(textBoxFilesThatareLargerThan, "textBoxFilesThatareLargerThan");
            textBoxFilesThatareLargerThan.Name = "textBoxFilesThatareLargerThan";
            textBoxFilesThatareLargerThan.LostFocus += new EventHandler(textBoxFilesThatareLargerThan_LostFocus);
            autocompleteMenu1.SetAutocompleteMenu(textBoxFileNameThatContains, null);
            resources.ApplyResources(textBoxFileNameThatContains, "textBoxFileNameThatContains");
            textBoxFileNameThatContains.Name = "textBoxFileNameThatContains";
            textBoxFileNameThatContains.TextChanged += new EventHandler(textBoxFileNameThatContains_TextChanged);
            textBoxFileNameThatContains.LostFocus += new EventHandler(textBoxFileNameThatContains_LostFocus);
            resources.ApplyResources(checkBoxFilesThatareSmallerThan, "checkBoxFilesThatareSmallerThan");
            checkBoxFilesThatareSmallerThan.Name = "checkBoxFilesThatareSmallerThan";
            checkBoxFilesThatareSmallerThan.UseVisualStyleBackColor = true;
            checkBoxFilesThatareSmallerThan.Click += new EventHandler(checkBoxFilesThatareSmallerThan_Click);
            resources.ApplyResources(checkBoxFilesthatareLargerThan, "checkBoxFilesthatareLargerThan");
            checkBoxFilesthatareLargerThan.Name = "checkBoxFilesthatareLargerThan";
            checkBoxFilesthatareLargerThan.UseVisualStyleBackColor = true;
            checkBoxFilesthatareLargerThan.Click += new EventHandler(checkBoxFilesthatareLargerThan_Click);
            resources.ApplyResources(checkBoxFileNameThatContains, "checkBoxFileNameThatContains");
            checkBoxFileNameThatContains.Name = "checkBoxFileNameThatContains";
            checkBoxFileNameThatContains.UseVisualStyleBackColor = true;
            checkBoxFileNameThatContains.Click += new EventHandler(checkBoxFileNameThatContains_Click);
            resources.ApplyResources(checkBoxFilteronImageAttributes, "checkBoxFilteronImageAttributes");
            checkBoxFilteronImageAttributes.Name = "checkBoxFilteronImageAttributes";
            checkBoxFilteronImageAttributes.UseVisualStyleBackColor = true;
            checkBoxFilteronImageAttributes.Click += new EventHandler(checkBoxFilteronImageAttributes_Click);
            resources.ApplyResources(buttonResetFilteringtoDefaults, "buttonResetFilteringtoDefaults");
            buttonResetFilteringtoDefaults.Name = "buttonResetFilteringtoDefaults";
            buttonResetFilteringtoDefaults.UseVisualStyleBackColor = true;
            buttonResetFilteringtoDefaults.Click += new EventHandler(buttonResetFilteringtoDefaults_Click);
            #region resizingPanel
            resizingPanel.Controls.Add(label14);
            resizingPanel.Controls.Add(labelResizewithHeight);
            resizingPanel.Controls.Add(labelResizewithWidth);
            resizingPanel.Controls.Add(comboBoxSizingOptions);
            resizingPanel.Controls.Add(label5);
            resizingPanel.Controls.Add(label4);
            resizingPanel.Controls.Add(labelResampleProcessedImagesInfo1);
            resizingPanel.Controls.Add(labelResampleProcessedImagesInfo2);
            resizingPanel.Controls.Add(labelResampleResolution);
            resizingPanel.Controls.Add(comboBoxResampleResolution);
            resizingPanel.Controls.Add(checkBoxResampleProcessedImages);
            resizingPanel.Controls.Add(buttonResetResizingtoDefaults);
            resizingPanel.Controls.Add(comboBoxResizeImageResolution);
            resizingPanel.Controls.Add(labelResizewithHeightPX);
            resizingPanel.Controls.Add(labelResizewithWidthPX);
            resizingPanel.Controls.Add(textBoxResizewithWidth);
            resizingPanel.Controls.Add(textBoxResizewithHeight);
            resizingPanel.Controls.Add(checkBoxResizeImages);
            resources.ApplyResources(resizingPanel, "resizingPanel");
            resizingPanel.Name = "resizingPanel";
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            resources.ApplyResources(labelResizewithHeight, "labelResizewithHeight");
            labelResizewithHeight.Name = "labelResizewithHeight";
            resources.ApplyResources(labelResizewithWidth, "labelResizewithWidth");
            labelResizewithWidth.Name = "labelResizewithWidth";
            comboBoxSizingOptions.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(comboBoxSizingOptions, "comboBoxSizingOptions");
            comboBoxSizingOptions.FormattingEnabled = true;
            comboBoxSizingOptions.Items.AddRange(new object[] {
            resources.GetString("comboBoxSizingOptions.Items"),
            resources.GetString("comboBoxSizingOptions.Items1"),
            resources.GetString("comboBoxSizingOptions.Items2"),
            resources.GetString("comboBoxSizingOptions.Items3"),
            resources.GetString("comboBoxSizingOptions.Items4"),
            resources.GetString("comboBoxSizingOptions.Items5")});
            comboBoxSizingOptions.Name = "comboBoxSizingOptions";
            comboBoxSizingOptions.SelectionChangeCommitted += new EventHandler(comboBoxSizingOptions_SelectionChangeCommitted);
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            resources.ApplyResources(labelResampleProcessedImagesInfo1, "labelResampleProcessedImagesInfo1");
            labelResampleProcessedImagesInfo1.Name = "labelResampleProcessedImagesInfo1";
            resources.ApplyResources(labelResampleProcessedImagesInfo2, "labelResampleProcessedImagesInfo2");
            labelResampleProcessedImagesInfo2.Name = "labelResampleProcessedImagesInfo2";
            resources.ApplyResources(labelResampleResolution, "labelResampleResolution");
            labelResampleResolution.Name = "labelResampleResolution";
            comboBoxResampleResolution.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(comboBoxResampleResolution, "comboBoxResampleResolution");
            comboBoxResampleResolution.FormattingEnabled = true;
            comboBoxResampleResolution.Items.AddRange(new object[] {
            resources.GetString("comboBoxResampleResolution.Items"),
            resources.GetString("comboBoxResampleResolution.Items1"),
            resources.GetString("comboBoxResampleResolution.Items2"),
            resources.GetString("comboBoxResampleResolution.Items3"),
            resources.GetString("comboBoxResampleResolution.Items4"),
            resources.GetString("comboBoxResampleResolution.Items5"),
            resources.GetString("comboBoxResampleResolution.Items6")});
            comboBoxResampleResolution.Name = "comboBoxResampleResolution";
            comboBoxResampleResolution.SelectedIndexChanged += new EventHandler(comboBoxResampleResolution_SelectedIndexChanged);
            resources.ApplyResources(checkBoxResampleProcessedImages, "checkBoxResampleProcessedImages");
            checkBoxResampleProcessedImages.Name = "checkBoxResampleProcessedImages";
            checkBoxResampleProcessedImages.UseVisualStyleBackColor = true;
            checkBoxResampleProcessedImages.CheckedChanged += new EventHandler(checkBoxResampleProcessedImages_CheckedChanged);
            resources.ApplyResources(buttonResetResizingtoDefaults, "buttonResetResizingtoDefaults");
            buttonResetResizingtoDefaults.Name = "buttonResetResizingtoDefaults";
            buttonResetResizingtoDefaults.UseVisualStyleBackColor = true;
            buttonResetResizingtoDefaults.Click += new EventHandler(buttonResetResizingtoDefaults_Click);
            comboBoxResizeImageResolution.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(comboBoxResizeImageResolution, "comboBoxResizeImageResolution");
            comboBoxResizeImageResolution.FormattingEnabled = true;
            comboBoxResizeImageResolution.Items.AddRange(new object[] {
            resources.GetString("comboBoxResizeImageResolution.Items"),
            resources.GetString("comboBoxResizeImageResolution.Items1"),
            resources.GetString("comboBoxResizeImageResolution.Items2"),
            resources.GetString("comboBoxResizeImageResolution.Items3"),
            resources.GetString("comboBoxResizeImageResolution.Items4"),
            resources.GetString("comboBoxResizeImageResolution.Items5"),
            resources.GetString("comboBoxResizeImageResolution.Items6"),
            resources.GetString("comboBoxResizeImageResolution.Items7"),
            resources.GetString("comboBoxResizeImageResolution.Items8"),
            resources.GetString("comboBoxResizeImageResolution.Items9"),
            resources.GetString("comboBoxResizeImageResolution.Items10"),
            resources.GetString("comboBoxResizeImageResolution.Items11"),
            resources.GetString("comboBoxResizeImageResolution.Items12"),
            resources.GetString("comboBoxResizeImageResolution.Items13"),
            resources.GetString("comboBoxResizeImageResolution.Items14"),
            resources.GetString("comboBoxResizeImageResolution.Items15"),
            resources.GetString("comboBoxResizeImageResolution.Items16"),
            resources.GetString("comboBoxResizeImageResolution.Items17"),
            resources.GetString("comboBoxResizeImageResolution.Items18"),
            resources.GetString("comboBoxResizeImageResolution.Items19"),
            resources.GetString("comboBoxResizeImageResolution.Items20"),
            resources.GetString("comboBoxResizeImageResolution.Items21"),
            resources.GetString("comboBoxResizeImageResolution.Items22"),
            resources.GetString("comboBoxResizeImageResolution.Items23"),
            resources.GetString("comboBoxResizeImageResolution.Items24"),
            resources.GetString("comboBoxResizeImageResolution.Items25"),
            resources.GetString("comboBoxResizeImageResolution.Items26"),
            resources.GetString("comboBoxResizeImageResolution.Items27"),
            resources.GetString("comboBoxResizeImageResolution.Items28"),
            resources.GetString("comboBoxResizeImageResolution.Items29"),
            resources.GetString("comboBoxResizeImageResolution.Items30"),
            resources.GetString("comboBoxResizeImageResolution.Items31"),
            resources.GetString("comboBoxResizeImageResolution.Items32")});
            comboBoxResizeImageResolution.Name = "comboBoxResizeImageResolution";
            comboBoxResizeImageResolution.SelectedIndexChanged += new EventHandler(comboBoxResizeImageResolution_SelectedIndexChanged);
            resources.ApplyResources(labelResizewithHeightPX, "labelResizewithHeightPX");
            labelResizewithHeightPX.Name = "labelResizewithHeightPX";
            resources.ApplyResources(labelResizewithWidthPX, "labelResizewithWidthPX");
            labelResizewithWidthPX.Name = "labelResizewithWidthPX";
            autocompleteMenu1.SetAutocompleteMenu(textBoxResizewithWidth, null);
            resources.ApplyResources(textBoxResizewithWidth, "textBoxResizewithWidth");
            textBoxResizewithWidth.Name = "textBoxResizewithWidth";
            textBoxResizewithWidth.LostFocus += new EventHandler(textBoxResizewithWidth_LostFocus);
            autocompleteMenu1.SetAutocompleteMenu(textBoxResizewithHeight, null);
            resources.ApplyResources(textBoxResizewithHeight, "textBoxResizewithHeight");
            textBoxResizewithHeight.Name = "textBoxResizewithHeight";
            textBoxResizewithHeight.LostFocus += new EventHandler(textBoxResizewithHeight_LostFocus);
            resources.ApplyResources(checkBoxResizeImages, "checkBoxResizeImages");
            checkBoxResizeImages.Name = "checkBoxResizeImages";
            checkBoxResizeImages.UseVisualStyleBackColor = true;
            checkBoxResizeImages.CheckedChanged += new EventHandler(checkBoxResizeImages_CheckedChanged);
            #endregion
            #region renamingPanel

            renamingPanel.AllowDrop = true;
            renamingPanel.Controls.Add(textBoxRenameCounterStart);
            renamingPanel.Controls.Add(label8);
            renamingPanel.Controls.Add(checkBoxUseJPEGProgressive);
            renamingPanel.Controls.Add(panel1);
            renamingPanel.Controls.Add(label2);
            renamingPanel.Controls.Add(checkBoxCopyInputCreationDateToOutputFile);
            renamingPanel.Controls.Add(labelFileExtTag);
            renamingPanel.Controls.Add(textBoxLowercaseExtension);
            renamingPanel.Controls.Add(checkBoxLowerCaseExtension);
            renamingPanel.Controls.Add(labelConvenienceMessage);
            renamingPanel.Controls.Add(labelRenamingPanelQuality);
            renamingPanel.Controls.Add(labelRenamingPanelNumber);
            renamingPanel.Controls.Add(trackBarRenamingPanelOutputImageQuality);
            renamingPanel.Controls.Add(comboBoxRenamingPanelOutputImageFormat);
            renamingPanel.Controls.Add(labelRenamingTabOutPutImageFormat);
            renamingPanel.Controls.Add(labelPrefixnSufixInfoMessage);
            renamingPanel.Controls.Add(labelEditName);
            renamingPanel.Controls.Add(labelDragBelow);
            renamingPanel.Controls.Add(buttonResetRenamingtoDefault);
            renamingPanel.Controls.Add(textBoxPreview);
            renamingPanel.Controls.Add(labelNamePreview);
            renamingPanel.Controls.Add(textBoxSufix);
            renamingPanel.Controls.Add(textBoxPrefix);
            renamingPanel.Controls.Add(labelsufix);
            renamingPanel.Controls.Add(labelPrefix);
            renamingPanel.Controls.Add(labelTags);
            renamingPanel.Controls.Add(checkBoxRenameImages);
            renamingPanel.Controls.Add(myExtRichTextBox1);
            resources.ApplyResources(renamingPanel, "renamingPanel");
            renamingPanel.Name = "renamingPanel";
            autocompleteMenu1.SetAutocompleteMenu(textBoxRenameCounterStart, null);
            resources.ApplyResources(textBoxRenameCounterStart, "textBoxRenameCounterStart");
            textBoxRenameCounterStart.Name = "textBoxRenameCounterStart";
            textBoxRenameCounterStart.LostFocus += new EventHandler(textBoxRenameCounterStart_LostFocus);
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            resources.ApplyResources(checkBoxUseJPEGProgressive, "checkBoxUseJPEGProgressive");
            checkBoxUseJPEGProgressive.Name = "checkBoxUseJPEGProgressive";
            checkBoxUseJPEGProgressive.UseVisualStyleBackColor = true;
            checkBoxUseJPEGProgressive.CheckedChanged += new EventHandler(checkBoxUseJPEGProgressive_CheckedChanged);
            panel1.BackColor = System.Drawing.Color.White;
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(capsuleButton3);
            panel1.Controls.Add(capsuleButton2);
            panel1.Controls.Add(capsuleButton1);
            panel1.Controls.Add(cpFileExt);
            panel1.Controls.Add(cpSuffix);
            panel1.Controls.Add(cpPrefix);
            panel1.Controls.Add(cpMonthAbr);
            panel1.Controls.Add(cpMonthNo);
            panel1.Controls.Add(cpDPI);
            panel1.Controls.Add(cpModel);
            panel1.Controls.Add(cpFinename);
            panel1.Controls.Add(cpHour);
            panel1.Controls.Add(cpMin);
            panel1.Controls.Add(cpDay);
            panel1.Controls.Add(cpMonth);
            panel1.Controls.Add(cpModDate);
            panel1.Controls.Add(cpModTime);
            panel1.Controls.Add(cpYear);
            panel1.Controls.Add(cpCounter);
            panel1.Controls.Add(cpSlash);
            panel1.Controls.Add(cpDash);
            panel1.Controls.Add(cpDot);

            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";

            capsuleButton3.BackColor = System.Drawing.Color.LightSkyBlue;
            capsuleButton3.CornerRadius = 18;
            resources.ApplyResources(capsuleButton3, "capsuleButton3");
            capsuleButton3.Name = "capsuleButton3";
            capsuleButton2.BackColor = System.Drawing.Color.LightSkyBlue;
            capsuleButton2.CornerRadius = 18;
            resources.ApplyResources(capsuleButton2, "capsuleButton2");
            capsuleButton2.Name = "capsuleButton2";
            capsuleButton1.BackColor = System.Drawing.Color.LightSkyBlue;
            capsuleButton1.CornerRadius = 18;
            resources.ApplyResources(capsuleButton1, "capsuleButton1");
            capsuleButton1.Name = "capsuleButton1";
            cpFileExt.BackColor = System.Drawing.Color.LightSkyBlue;
            cpFileExt.CornerRadius = 18;
            resources.ApplyResources(cpFileExt, "cpFileExt");
            cpFileExt.Name = "cpFileExt";
            cpSuffix.BackColor = System.Drawing.Color.LightSkyBlue;
            cpSuffix.CornerRadius = 18;
            resources.ApplyResources(cpSuffix, "cpSuffix");
            cpSuffix.Name = "cpSuffix";
            cpPrefix.BackColor = System.Drawing.Color.LightSkyBlue;
            cpPrefix.CornerRadius = 18;
            resources.ApplyResources(cpPrefix, "cpPrefix");
            cpPrefix.Name = "cpPrefix";
            cpMonthAbr.BackColor = System.Drawing.Color.LightSkyBlue;
            cpMonthAbr.CornerRadius = 18;
            resources.ApplyResources(cpMonthAbr, "cpMonthAbr");
            cpMonthAbr.Name = "cpMonthAbr";
            cpMonthNo.BackColor = System.Drawing.Color.LightSkyBlue;
            cpMonthNo.CornerRadius = 18;
            resources.ApplyResources(cpMonthNo, "cpMonthNo");
            cpMonthNo.Name = "cpMonthNo";
            cpDPI.BackColor = System.Drawing.Color.LightSkyBlue;
            cpDPI.CornerRadius = 18;
            resources.ApplyResources(cpDPI, "cpDPI");
            cpDPI.Name = "cpDPI";
            cpModel.BackColor = System.Drawing.Color.LightSkyBlue;
            cpModel.CornerRadius = 18;
            resources.ApplyResources(cpModel, "cpModel");
            cpModel.Name = "cpModel";
            cpFinename.BackColor = System.Drawing.Color.LightSkyBlue;
            cpFinename.CornerRadius = 18;
            resources.ApplyResources(cpFinename, "cpFinename");
            cpFinename.Name = "cpFinename";
            cpHour.BackColor = System.Drawing.Color.LightSkyBlue;
            cpHour.CornerRadius = 18;
            resources.ApplyResources(cpHour, "cpHour");
            cpHour.Name = "cpHour";
            cpMin.BackColor = System.Drawing.Color.LightSkyBlue;
            cpMin.CornerRadius = 18;
            resources.ApplyResources(cpMin, "cpMin");
            cpMin.Name = "cpMin";
            cpDay.BackColor = System.Drawing.Color.LightSkyBlue;
            cpDay.CornerRadius = 18;
            resources.ApplyResources(cpDay, "cpDay");
            cpDay.Name = "cpDay";
            cpMonth.BackColor = System.Drawing.Color.LightSkyBlue;
            cpMonth.CornerRadius = 18;
            resources.ApplyResources(cpMonth, "cpMonth");
            cpMonth.Name = "cpMonth";
            cpModDate.BackColor = System.Drawing.Color.LightSkyBlue;
            cpModDate.CornerRadius = 18;
            resources.ApplyResources(cpModDate, "cpModDate");
            cpModDate.Name = "cpModDate";
            cpModTime.BackColor = System.Drawing.Color.LightSkyBlue;
            cpModTime.CornerRadius = 18;
            resources.ApplyResources(cpModTime, "cpModTime");
            cpModTime.Name = "cpModTime";
            cpYear.BackColor = System.Drawing.Color.LightSkyBlue;
            cpYear.CornerRadius = 18;
            resources.ApplyResources(cpYear, "cpYear");
            cpYear.Name = "cpYear";
            cpCounter.BackColor = System.Drawing.Color.LightSkyBlue;
            cpCounter.CornerRadius = 18;
            resources.ApplyResources(cpCounter, "cpCounter");
            cpCounter.Name = "cpCounter";
            cpSlash.BackColor = System.Drawing.Color.LightSkyBlue;
            cpSlash.CornerRadius = 18;
            resources.ApplyResources(cpSlash, "cpSlash");
            cpSlash.Name = "cpSlash";
            cpDash.BackColor = System.Drawing.Color.LightSkyBlue;
            cpDash.CornerRadius = 18;
            resources.ApplyResources(cpDash, "cpDash");
            cpDash.Name = "cpDash";
            cpDot.BackColor = System.Drawing.Color.LightSkyBlue;
            cpDot.CornerRadius = 18;
            resources.ApplyResources(cpDot, "cpDot");
            cpDot.Name = "cpDot";
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            resources.ApplyResources(checkBoxCopyInputCreationDateToOutputFile, "checkBoxCopyInputCreationDateToOutputFile");
            checkBoxCopyInputCreationDateToOutputFile.Name = "checkBoxCopyInputCreationDateToOutputFile";
            checkBoxCopyInputCreationDateToOutputFile.UseVisualStyleBackColor = true;
            checkBoxCopyInputCreationDateToOutputFile.CheckedChanged += new EventHandler(checkBoxCopyInputCreationDateToOutputFile_CheckedChanged);
            resources.ApplyResources(labelFileExtTag, "labelFileExtTag");
            labelFileExtTag.Name = "labelFileExtTag";
            autocompleteMenu1.SetAutocompleteMenu(textBoxLowercaseExtension, null);
            resources.ApplyResources(textBoxLowercaseExtension, "textBoxLowercaseExtension");
            textBoxLowercaseExtension.Name = "textBoxLowercaseExtension";
            textBoxLowercaseExtension.KeyUp += new KeyEventHandler(textBoxLowercaseExtension_KeyUp);
            resources.ApplyResources(checkBoxLowerCaseExtension, "checkBoxLowerCaseExtension");
            checkBoxLowerCaseExtension.Checked = true;
            checkBoxLowerCaseExtension.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxLowerCaseExtension.Name = "checkBoxLowerCaseExtension";
            checkBoxLowerCaseExtension.UseVisualStyleBackColor = true;
            checkBoxLowerCaseExtension.CheckedChanged += new EventHandler(checkBoxLowerCaseExtension_CheckedChanged);
            labelConvenienceMessage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelConvenienceMessage, "labelConvenienceMessage");
            labelConvenienceMessage.Name = "labelConvenienceMessage";
            resources.ApplyResources(labelRenamingPanelQuality, "labelRenamingPanelQuality");
            labelRenamingPanelQuality.Name = "labelRenamingPanelQuality";
            resources.ApplyResources(labelRenamingPanelNumber, "labelRenamingPanelNumber");
            labelRenamingPanelNumber.Name = "labelRenamingPanelNumber";
            trackBarRenamingPanelOutputImageQuality.LargeChange = 10;
            resources.ApplyResources(trackBarRenamingPanelOutputImageQuality, "trackBarRenamingPanelOutputImageQuality");
            trackBarRenamingPanelOutputImageQuality.Maximum = 100;
            trackBarRenamingPanelOutputImageQuality.Name = "trackBarRenamingPanelOutputImageQuality";
            trackBarRenamingPanelOutputImageQuality.Scroll += new EventHandler(trackBarRenamingPanelOutputImageQuality_Scroll);
            comboBoxRenamingPanelOutputImageFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxRenamingPanelOutputImageFormat.FormattingEnabled = true;
            comboBoxRenamingPanelOutputImageFormat.Items.AddRange(new object[] {
            resources.GetString("comboBoxRenamingPanelOutputImageFormat.Items"),
            resources.GetString("comboBoxRenamingPanelOutputImageFormat.Items1"),
            resources.GetString("comboBoxRenamingPanelOutputImageFormat.Items2"),
            resources.GetString("comboBoxRenamingPanelOutputImageFormat.Items3"),
            resources.GetString("comboBoxRenamingPanelOutputImageFormat.Items4"),
            resources.GetString("comboBoxRenamingPanelOutputImageFormat.Items5")});
            resources.ApplyResources(comboBoxRenamingPanelOutputImageFormat, "comboBoxRenamingPanelOutputImageFormat");
            comboBoxRenamingPanelOutputImageFormat.Name = "comboBoxRenamingPanelOutputImageFormat";
            comboBoxRenamingPanelOutputImageFormat.SelectedIndexChanged += new EventHandler(comboBoxRenamingPanelOutputImageFormat_SelectedIndexChanged);
            resources.ApplyResources(labelRenamingTabOutPutImageFormat, "labelRenamingTabOutPutImageFormat");
            labelRenamingTabOutPutImageFormat.Name = "labelRenamingTabOutPutImageFormat";
            labelPrefixnSufixInfoMessage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelPrefixnSufixInfoMessage, "labelPrefixnSufixInfoMessage");
            labelPrefixnSufixInfoMessage.Name = "labelPrefixnSufixInfoMessage";
            resources.ApplyResources(labelEditName, "labelEditName");
            labelEditName.Name = "labelEditName";
            resources.ApplyResources(labelDragBelow, "labelDragBelow");
            labelDragBelow.Name = "labelDragBelow";
            resources.ApplyResources(buttonResetRenamingtoDefault, "buttonResetRenamingtoDefault");
            buttonResetRenamingtoDefault.Name = "buttonResetRenamingtoDefault";
            buttonResetRenamingtoDefault.UseVisualStyleBackColor = true;
            buttonResetRenamingtoDefault.Click += new EventHandler(buttonResetRenamingtoDefault_Click);
            autocompleteMenu1.SetAutocompleteMenu(textBoxPreview, null);
            resources.ApplyResources(textBoxPreview, "textBoxPreview");
            textBoxPreview.Name = "textBoxPreview";
            textBoxPreview.ReadOnly = true;
            resources.ApplyResources(labelNamePreview, "labelNamePreview");
            labelNamePreview.Name = "labelNamePreview";
            autocompleteMenu1.SetAutocompleteMenu(textBoxSufix, null);
            resources.ApplyResources(textBoxSufix, "textBoxSufix");
            textBoxSufix.Name = "textBoxSufix";
            textBoxSufix.TextChanged += new EventHandler(textBoxSufix_TextChanged);
            autocompleteMenu1.SetAutocompleteMenu(textBoxPrefix, null);
            resources.ApplyResources(textBoxPrefix, "textBoxPrefix");
            textBoxPrefix.Name = "textBoxPrefix";
            textBoxPrefix.TextChanged += new EventHandler(textBoxPrefix_TextChanged);
            resources.ApplyResources(labelsufix, "labelsufix");
            labelsufix.Name = "labelsufix";
            resources.ApplyResources(labelPrefix, "labelPrefix");
            labelPrefix.Name = "labelPrefix";
            resources.ApplyResources(labelTags, "labelTags");
            labelTags.Name = "labelTags";
            resources.ApplyResources(checkBoxRenameImages, "checkBoxRenameImages");
            checkBoxRenameImages.Name = "checkBoxRenameImages";
            checkBoxRenameImages.UseVisualStyleBackColor = true;
            checkBoxRenameImages.CheckedChanged += new EventHandler(checkBoxRenameImages_CheckedChanged);
            autocompleteMenu1.SetAutocompleteMenu(myExtRichTextBox1, autocompleteMenu1);
            myExtRichTextBox1.BorderStyle = BorderStyle.FixedSingle;
            myExtRichTextBox1.EnableAutoDragDrop = true;
            resources.ApplyResources(myExtRichTextBox1, "myExtRichTextBox1");
            myExtRichTextBox1.Name = "myExtRichTextBox1";
            myExtRichTextBox1.KeyDown += new KeyEventHandler(myExtRichTextBox1_KeyDown);
            myExtRichTextBox1.KeyPress += new KeyPressEventHandler(myExtRichTextBox1_KeyPress);

            #endregion

            #region thumbnailsPanel

            thumbnailsPanel.Controls.Add(groupBoxThumbnailChooseFolder);
            thumbnailsPanel.Controls.Add(labelThumbnailHeightpx);
            thumbnailsPanel.Controls.Add(labelThumbnailWidthPx);
            thumbnailsPanel.Controls.Add(labelPercentageSymbol);
            thumbnailsPanel.Controls.Add(labelThumbnailQualityPercentage);
            thumbnailsPanel.Controls.Add(trackBarThumbnailQuality);
            thumbnailsPanel.Controls.Add(buttonResetThumbnailToDefault);
            thumbnailsPanel.Controls.Add(checkBoxSeparateFolder);
            thumbnailsPanel.Controls.Add(comboBoxThumbnailFormat);
            thumbnailsPanel.Controls.Add(textBoxThumbnailHeight);
            thumbnailsPanel.Controls.Add(textBoxThumbnailWidth);
            thumbnailsPanel.Controls.Add(textBoxThumbnailExtension);
            thumbnailsPanel.Controls.Add(labelThumbnailQuality);
            thumbnailsPanel.Controls.Add(labelThumbnailFormat);
            thumbnailsPanel.Controls.Add(labelThumbnailHeight);
            thumbnailsPanel.Controls.Add(labelThumbnailWidth);
            thumbnailsPanel.Controls.Add(labelThumbnailExtension);
            thumbnailsPanel.Controls.Add(checkBoxCreateThumbnails);
            resources.ApplyResources(thumbnailsPanel, "thumbnailsPanel");
            thumbnailsPanel.Name = "thumbnailsPanel";
            groupBoxThumbnailChooseFolder.Controls.Add(label1);
            groupBoxThumbnailChooseFolder.Controls.Add(picUpDown);
            groupBoxThumbnailChooseFolder.Controls.Add(lblCurrentFolder);
            groupBoxThumbnailChooseFolder.Controls.Add(picCurrentFolder);
            groupBoxThumbnailChooseFolder.Controls.Add(pictureBox2);
            groupBoxThumbnailChooseFolder.Controls.Add(PictureboxOutputExplorerThumbnailFolderClear);
            groupBoxThumbnailChooseFolder.Controls.Add(thumbnailFolderExplorer);
            groupBoxThumbnailChooseFolder.Controls.Add(listBox1);
            resources.ApplyResources(groupBoxThumbnailChooseFolder, "groupBoxThumbnailChooseFolder");
            groupBoxThumbnailChooseFolder.Name = "groupBoxThumbnailChooseFolder";
            groupBoxThumbnailChooseFolder.TabStop = false;
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            picUpDown.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(picUpDown, "picUpDown");
            picUpDown.Name = "picUpDown";
            picUpDown.TabStop = false;
            picUpDown.Click += new EventHandler(labelChoose_Click);
            lblCurrentFolder.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblCurrentFolder, "lblCurrentFolder");
            lblCurrentFolder.Name = "lblCurrentFolder";
            picCurrentFolder.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(picCurrentFolder, "picCurrentFolder");
            picCurrentFolder.Name = "picCurrentFolder";
            picCurrentFolder.TabStop = false;
            resources.ApplyResources(pictureBox2, "pictureBox2");
            pictureBox2.Image = Properties.Resources.smallIconReveal;
            pictureBox2.Name = "pictureBox2";
            pictureBox2.TabStop = false;
            pictureBox2.Click += new EventHandler(pictureBox2_Click);
            resources.ApplyResources(PictureboxOutputExplorerThumbnailFolderClear, "PictureboxOutputExplorerThumbnailFolderClear");
            PictureboxOutputExplorerThumbnailFolderClear.Image = Properties.Resources.smallIconClose;
            PictureboxOutputExplorerThumbnailFolderClear.Name = "PictureboxOutputExplorerThumbnailFolderClear";
            PictureboxOutputExplorerThumbnailFolderClear.TabStop = false;
            PictureboxOutputExplorerThumbnailFolderClear.Click += new EventHandler(PictureboxOutputExplorerThumbnailFolderClear_Click);
            thumbnailFolderExplorer.AllowDrop = true;
            resources.ApplyResources(thumbnailFolderExplorer, "thumbnailFolderExplorer");
            thumbnailFolderExplorer.BorderStyle = BorderStyle.FixedSingle;
            thumbnailFolderExplorer.ChooseIconVisible = false;
            thumbnailFolderExplorer.CurrentFolderLabelVisible = false;
            thumbnailFolderExplorer.CurrentFolderVisible = false;
            thumbnailFolderExplorer.DefaultFolderPath = "C:\\Windows\\system32";
            thumbnailFolderExplorer.IsMainPanel = false;
            thumbnailFolderExplorer.Name = "thumbnailFolderExplorer";
            thumbnailFolderExplorer.SelectedFolderPath = "C:\\Windows\\system32";
            listBox1.FormattingEnabled = true;
            resources.ApplyResources(listBox1, "listBox1");
            listBox1.Name = "listBox1";
            resources.ApplyResources(labelThumbnailHeightpx, "labelThumbnailHeightpx");
            labelThumbnailHeightpx.Name = "labelThumbnailHeightpx";
            resources.ApplyResources(labelThumbnailWidthPx, "labelThumbnailWidthPx");
            labelThumbnailWidthPx.Name = "labelThumbnailWidthPx";
            resources.ApplyResources(labelPercentageSymbol, "labelPercentageSymbol");
            labelPercentageSymbol.Name = "labelPercentageSymbol";
            resources.ApplyResources(labelThumbnailQualityPercentage, "labelThumbnailQualityPercentage");
            labelThumbnailQualityPercentage.Name = "labelThumbnailQualityPercentage";
            trackBarThumbnailQuality.LargeChange = 10;
            resources.ApplyResources(trackBarThumbnailQuality, "trackBarThumbnailQuality");
            trackBarThumbnailQuality.Maximum = 100;
            trackBarThumbnailQuality.Name = "trackBarThumbnailQuality";
            trackBarThumbnailQuality.Value = 65;
            trackBarThumbnailQuality.Scroll += new EventHandler(trackBarThumbnailQuality_Scroll);
            resources.ApplyResources(buttonResetThumbnailToDefault, "buttonResetThumbnailToDefault");
            buttonResetThumbnailToDefault.Name = "buttonResetThumbnailToDefault";
            buttonResetThumbnailToDefault.UseVisualStyleBackColor = true;
            buttonResetThumbnailToDefault.Click += new EventHandler(buttonResetThumbnailToDefault_Click);
            resources.ApplyResources(checkBoxSeparateFolder, "checkBoxSeparateFolder");
            checkBoxSeparateFolder.Name = "checkBoxSeparateFolder";
            checkBoxSeparateFolder.UseVisualStyleBackColor = true;
            checkBoxSeparateFolder.CheckedChanged += new EventHandler(checkBoxSeparateFolder_CheckedChanged);
            comboBoxThumbnailFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(comboBoxThumbnailFormat, "comboBoxThumbnailFormat");
            comboBoxThumbnailFormat.FormattingEnabled = true;
            comboBoxThumbnailFormat.Items.AddRange(new object[] {
            resources.GetString("comboBoxThumbnailFormat.Items"),
            resources.GetString("comboBoxThumbnailFormat.Items1"),
            resources.GetString("comboBoxThumbnailFormat.Items2"),
            resources.GetString("comboBoxThumbnailFormat.Items3")});
            comboBoxThumbnailFormat.Name = "comboBoxThumbnailFormat";
            comboBoxThumbnailFormat.SelectedIndexChanged += new EventHandler(comboBoxThumbnailFormat_SelectedIndexChanged);
            autocompleteMenu1.SetAutocompleteMenu(textBoxThumbnailHeight, null);
            resources.ApplyResources(textBoxThumbnailHeight, "textBoxThumbnailHeight");
            textBoxThumbnailHeight.Name = "textBoxThumbnailHeight";
            textBoxThumbnailHeight.LostFocus += new EventHandler(textBoxThumbnailHeight_LostFocus);
            autocompleteMenu1.SetAutocompleteMenu(textBoxThumbnailWidth, null);
            resources.ApplyResources(textBoxThumbnailWidth, "textBoxThumbnailWidth");
            textBoxThumbnailWidth.Name = "textBoxThumbnailWidth";
            textBoxThumbnailWidth.LostFocus += new EventHandler(textBoxThumbnailWidth_LostFocus);
            autocompleteMenu1.SetAutocompleteMenu(textBoxThumbnailExtension, null);
            resources.ApplyResources(textBoxThumbnailExtension, "textBoxThumbnailExtension");
            textBoxThumbnailExtension.Name = "textBoxThumbnailExtension";
            textBoxThumbnailExtension.TextChanged += new EventHandler(textBoxThumbnailExtension_TextChanged);
            resources.ApplyResources(labelThumbnailQuality, "labelThumbnailQuality");
            labelThumbnailQuality.Name = "labelThumbnailQuality";
            resources.ApplyResources(labelThumbnailFormat, "labelThumbnailFormat");
            labelThumbnailFormat.Name = "labelThumbnailFormat";
            resources.ApplyResources(labelThumbnailHeight, "labelThumbnailHeight");
            labelThumbnailHeight.Name = "labelThumbnailHeight";
            resources.ApplyResources(labelThumbnailWidth, "labelThumbnailWidth");
            labelThumbnailWidth.Name = "labelThumbnailWidth";
            resources.ApplyResources(labelThumbnailExtension, "labelThumbnailExtension");
            labelThumbnailExtension.Name = "labelThumbnailExtension";
            resources.ApplyResources(checkBoxCreateThumbnails, "checkBoxCreateThumbnails");
            checkBoxCreateThumbnails.Name = "checkBoxCreateThumbnails";
            checkBoxCreateThumbnails.UseVisualStyleBackColor = true;
            checkBoxCreateThumbnails.CheckedChanged += new EventHandler(checkBoxCreateThumbnails_CheckedChanged);
            #endregion
            #region EXIF_IPTCPanel
            this.exif_iptcPanel.Controls.Add(this.buttonEXIFExport);
            this.exif_iptcPanel.Controls.Add(this.buttonEXIFImport);
            this.exif_iptcPanel.Controls.Add(this.comboBoxIPTCXMPMetadataCategory);
            this.exif_iptcPanel.Controls.Add(this.labelToolTipDescription);
            this.exif_iptcPanel.Controls.Add(this.checkBoxAddEnabledIPTCnXMP);
            this.exif_iptcPanel.Controls.Add(this.checkBoxRemoveGEOTags);
            this.exif_iptcPanel.Controls.Add(this.checkBoxCopyMetadataFromInputtoOutputFiles);
            this.exif_iptcPanel.Controls.Add(this.dataGridViewIPTCInformation);
            this.exif_iptcPanel.Controls.Add(this.labelEXIF_IPTCInfo);
            resources.ApplyResources(this.exif_iptcPanel, "exif_iptcPanel");
            this.exif_iptcPanel.Name = "exif_iptcPanel";
            // 
            // buttonEXIFExport
            // 
            resources.ApplyResources(this.buttonEXIFExport, "buttonEXIFExport");
            this.buttonEXIFExport.Name = "buttonEXIFExport";
            this.buttonEXIFExport.UseVisualStyleBackColor = true;
            this.buttonEXIFExport.Click += new EventHandler(buttonEXIFExport_Click);
            // 
            // buttonEXIFImport
            // 
            resources.ApplyResources(this.buttonEXIFImport, "buttonEXIFImport");
            this.buttonEXIFImport.Name = "buttonEXIFImport";
            this.buttonEXIFImport.UseVisualStyleBackColor = true;
            this.buttonEXIFImport.Click += new EventHandler(buttonEXIFImport_Click);
            // 
            // comboBoxIPTCXMPMetadataCategory
            // 
            this.comboBoxIPTCXMPMetadataCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxIPTCXMPMetadataCategory.FormattingEnabled = true;
            this.comboBoxIPTCXMPMetadataCategory.Items.AddRange(new object[] {
            resources.GetString("comboBoxIPTCXMPMetadataCategory.Items"),
            resources.GetString("comboBoxIPTCXMPMetadataCategory.Items1"),
            resources.GetString("comboBoxIPTCXMPMetadataCategory.Items2")});
            resources.ApplyResources(this.comboBoxIPTCXMPMetadataCategory, "comboBoxIPTCXMPMetadataCategory");
            this.comboBoxIPTCXMPMetadataCategory.Name = "comboBoxIPTCXMPMetadataCategory";
            this.comboBoxIPTCXMPMetadataCategory.SelectedIndexChanged += new EventHandler(comboBoxIPTCXMPMetadataCategory_SelectedIndexChanged);
            // 
            // labelToolTipDescription
            // 
            resources.ApplyResources(this.labelToolTipDescription, "labelToolTipDescription");
            this.labelToolTipDescription.Name = "labelToolTipDescription";
            // 
            // checkBoxAddEnabledIPTCnXMP
            // 
            resources.ApplyResources(this.checkBoxAddEnabledIPTCnXMP, "checkBoxAddEnabledIPTCnXMP");
            this.checkBoxAddEnabledIPTCnXMP.Name = "checkBoxAddEnabledIPTCnXMP";
            this.checkBoxAddEnabledIPTCnXMP.UseVisualStyleBackColor = true;
            this.checkBoxAddEnabledIPTCnXMP.CheckedChanged += new EventHandler(checkBoxAddEnabledIPTCnXMP_CheckedChanged);
            // 
            // checkBoxRemoveGEOTags
            // 
            resources.ApplyResources(this.checkBoxRemoveGEOTags, "checkBoxRemoveGEOTags");
            this.checkBoxRemoveGEOTags.Name = "checkBoxRemoveGEOTags";
            this.checkBoxRemoveGEOTags.UseVisualStyleBackColor = true;
            this.checkBoxRemoveGEOTags.CheckedChanged += new EventHandler(checkBoxRemoveGEOTags_CheckedChanged);
            // 
            // checkBoxCopyMetadataFromInputtoOutputFiles
            // 
            resources.ApplyResources(this.checkBoxCopyMetadataFromInputtoOutputFiles, "checkBoxCopyMetadataFromInputtoOutputFiles");
            this.checkBoxCopyMetadataFromInputtoOutputFiles.Name = "checkBoxCopyMetadataFromInputtoOutputFiles";
            this.checkBoxCopyMetadataFromInputtoOutputFiles.UseVisualStyleBackColor = true;
            this.checkBoxCopyMetadataFromInputtoOutputFiles.CheckedChanged += new EventHandler(checkBoxCopyMetadataFromInputtoOutputFiles_CheckedChanged);
            // 
            // dataGridViewIPTCInformation
            // 
            this.dataGridViewIPTCInformation.AllowUserToAddRows = false;
            this.dataGridViewIPTCInformation.AllowUserToDeleteRows = false;
            this.dataGridViewIPTCInformation.BorderStyle = BorderStyle.Fixed3D;
            this.dataGridViewIPTCInformation.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.dataGridViewIPTCInformation, "dataGridViewIPTCInformation");
            this.dataGridViewIPTCInformation.Name = "dataGridViewIPTCInformation";
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.dataGridViewIPTCInformation.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewIPTCInformation.CellContentClick += new DataGridViewCellEventHandler(dataGridViewIPTCInformation_CellContentClick);
            this.dataGridViewIPTCInformation.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewIPTCInformation_CellValueChanged);
            this.dataGridViewIPTCInformation.Scroll += new ScrollEventHandler(dataGridViewIPTCInformation_Scroll);
            this.dataGridViewIPTCInformation.KeyDown += new KeyEventHandler(dataGridViewIPTCInformation_KeyDown);
            this.dataGridViewIPTCInformation.MouseClick += new MouseEventHandler(dataGridViewIPTCInformation_MouseClick);
            // 
            // labelEXIF_IPTCInfo
            // 
            this.labelEXIF_IPTCInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelEXIF_IPTCInfo, "labelEXIF_IPTCInfo");
            this.labelEXIF_IPTCInfo.Name = "labelEXIF_IPTCInfo";
            #endregion
            #region Register
            registerPanel.Controls.Add(this.labelRegister);
            registerPanel.Controls.Add(this.groupBoxRegisterTabTegister);
            registerPanel.Controls.Add(this.labelPurchase);
            registerPanel.Controls.Add(this.groupBoxRegisterTabPurchase);
            resources.ApplyResources(registerPanel, "registerPanel");
            registerPanel.Name = "registerPanel";
            resources.ApplyResources(this.labelRegister, "labelRegister");
            this.labelRegister.Name = "labelRegister";
            // 
            // groupBoxRegisterTabTegister
            // 
            groupBoxRegisterTabTegister.Controls.Add(this.labelRegisterMessage);
            groupBoxRegisterTabTegister.Controls.Add(this.buttonApplyRegistration);
            groupBoxRegisterTabTegister.Controls.Add(this.buttonProblemRegistering);
            groupBoxRegisterTabTegister.Controls.Add(this.buttonLostRegistration);
            groupBoxRegisterTabTegister.Controls.Add(this.labelRegistrationKey);
            groupBoxRegisterTabTegister.Controls.Add(this.labelEmailAddress);
            groupBoxRegisterTabTegister.Controls.Add(this.labelFullName);
            groupBoxRegisterTabTegister.Controls.Add(this.textFullName);
            groupBoxRegisterTabTegister.Controls.Add(this.textEmailAddress);
            groupBoxRegisterTabTegister.Controls.Add(this.textRegistrationKey);
            resources.ApplyResources(groupBoxRegisterTabTegister, "groupBoxRegisterTabTegister");
            groupBoxRegisterTabTegister.Name = "groupBoxRegisterTabTegister";
            groupBoxRegisterTabTegister.TabStop = false;
            // 
            // labelRegisterMessage
            // 
            this.labelRegisterMessage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelRegisterMessage, "labelRegisterMessage");
            this.labelRegisterMessage.Name = "labelRegisterMessage";
            // 
            // buttonApplyRegistration
            // 
            resources.ApplyResources(this.buttonApplyRegistration, "buttonApplyRegistration");
            this.buttonApplyRegistration.Name = "buttonApplyRegistration";
            this.buttonApplyRegistration.UseVisualStyleBackColor = true;
            this.buttonApplyRegistration.Click += new EventHandler(buttonApplyRegistration_Click);
            // 
            // buttonProblemRegistering
            // 
            resources.ApplyResources(this.buttonProblemRegistering, "buttonProblemRegistering");
            this.buttonProblemRegistering.Name = "buttonProblemRegistering";
            this.buttonProblemRegistering.UseVisualStyleBackColor = true;
            this.buttonProblemRegistering.Click += new EventHandler(buttonProblemRegistering_Click);
            // 
            // buttonLostRegistration
            // 
            resources.ApplyResources(this.buttonLostRegistration, "buttonLostRegistration");
            this.buttonLostRegistration.Name = "buttonLostRegistration";
            this.buttonLostRegistration.UseVisualStyleBackColor = true;
            this.buttonLostRegistration.Click += new EventHandler(buttonLostRegistration_Click);
            // 
            // labelRegistrationKey
            // 
            resources.ApplyResources(this.labelRegistrationKey, "labelRegistrationKey");
            this.labelRegistrationKey.Name = "labelRegistrationKey";
            // 
            // labelEmailAddress
            // 
            resources.ApplyResources(this.labelEmailAddress, "labelEmailAddress");
            this.labelEmailAddress.Name = "labelEmailAddress";
            // 
            // labelFullName
            // 
            resources.ApplyResources(this.labelFullName, "labelFullName");
            this.labelFullName.Name = "labelFullName";
            // 
            // textFullName
            // 
            autocompleteMenu1.SetAutocompleteMenu(this.textFullName, null);
            resources.ApplyResources(this.textFullName, "textFullName");
            this.textFullName.Name = "textFullName";
            // 
            // textEmailAddress
            // 
            autocompleteMenu1.SetAutocompleteMenu(this.textEmailAddress, null);
            resources.ApplyResources(this.textEmailAddress, "textEmailAddress");
            this.textEmailAddress.Name = "textEmailAddress";
            // 
            // textRegistrationKey
            // 
            autocompleteMenu1.SetAutocompleteMenu(this.textRegistrationKey, null);
            resources.ApplyResources(this.textRegistrationKey, "textRegistrationKey");
            this.textRegistrationKey.Name = "textRegistrationKey";
            this.textRegistrationKey.LostFocus += new EventHandler(textRegistrationKey_LostFocus);
            // 
            // labelPurchase
            // 
            resources.ApplyResources(this.labelPurchase, "labelPurchase");
            this.labelPurchase.Name = "labelPurchase";
            // 
            // groupBoxRegisterTabPurchase
            // 
            groupBoxRegisterTabPurchase.Controls.Add(this.buttonUpgrade);
            groupBoxRegisterTabPurchase.Controls.Add(this.labelPurchaseOnline);
            groupBoxRegisterTabPurchase.Controls.Add(this.labelRegisterInfo);
            groupBoxRegisterTabPurchase.Controls.Add(this.buttonPurchaseOnline);
            resources.ApplyResources(groupBoxRegisterTabPurchase, "groupBoxRegisterTabPurchase");
            groupBoxRegisterTabPurchase.Name = "groupBoxRegisterTabPurchase";
            groupBoxRegisterTabPurchase.TabStop = false;
            // 
            // buttonUpgrade
            // 
            resources.ApplyResources(this.buttonUpgrade, "buttonUpgrade");
            this.buttonUpgrade.Name = "buttonUpgrade";
            this.buttonUpgrade.UseVisualStyleBackColor = true;
            this.buttonUpgrade.Click += new EventHandler(buttonUpgrade_Click);
            // 
            // labelPurchaseOnline
            // 
            this.labelPurchaseOnline.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelPurchaseOnline, "labelPurchaseOnline");
            this.labelPurchaseOnline.Name = "labelPurchaseOnline";
            // 
            // labelRegisterInfo
            // 
            this.labelRegisterInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelRegisterInfo, "labelRegisterInfo");
            this.labelRegisterInfo.Name = "labelRegisterInfo";
            // 
            // buttonPurchaseOnline
            // 
            resources.ApplyResources(this.buttonPurchaseOnline, "buttonPurchaseOnline");
            this.buttonPurchaseOnline.Name = "buttonPurchaseOnline";
            this.buttonPurchaseOnline.UseVisualStyleBackColor = true;
            this.buttonPurchaseOnline.Click += new EventHandler(buttonPurchaseOnline_Click);
            #endregion
            #region textBox OutputMessages
            // 
            // textBoxInputMessages
            // 
            resources.ApplyResources(textBoxInputMessages, "textBoxInputMessages");
            autocompleteMenu1.SetAutocompleteMenu(textBoxInputMessages, null);
            textBoxInputMessages.BackColor = System.Drawing.SystemColors.Control;
            textBoxInputMessages.ForeColor = System.Drawing.Color.Red;
            textBoxInputMessages.Name = "textBoxInputMessages";
            textBoxInputMessages.ReadOnly = true;
            #endregion
            #region start processing button
            // 
            // buttonStartProcessing
            // 
            resources.ApplyResources(buttonStartProcessing, "buttonStartProcessing");
            buttonStartProcessing.Name = "buttonStartProcessing";
            buttonStartProcessing.UseVisualStyleBackColor = true;
            buttonStartProcessing.Click += new EventHandler(buttonStartProcessing_Click);
            #endregion
            #region toolStrip
            // 
            // toolStrip1
            // 
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.ImageScalingSize = new System.Drawing.Size(18, 18);
            toolStrip1.Items.AddRange(new ToolStripItem[] {
            toolStripMain,
            toolStripFiltering,
            toolStripResizing,
            toolStripRenaming,
            toolStripThumbnails,
            toolStripEXIF_IPTC,
            toolStripSeldetra,
            toolStripAdvanced,
            toolStripRegister});
            toolStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.Name = "toolStrip1";
            toolStrip1.RenderMode = ToolStripRenderMode.System;
            toolStrip1.Stretch = true;
            toolStrip1.ItemClicked += new ToolStripItemClickedEventHandler(toolStrip1_ItemClicked_1);
            // 
            // toolStripMain
            // 
            toolStripMain.CheckOnClick = true;
            resources.ApplyResources(toolStripMain, "toolStripMain");
            toolStripMain.Name = "toolStripMain";
            toolStripMain.Overflow = ToolStripItemOverflow.Never;
            toolStripMain.Click += new EventHandler(toolStripMain_Click);
            // 
            // toolStripFiltering
            // 
            toolStripFiltering.CheckOnClick = true;
            resources.ApplyResources(toolStripFiltering, "toolStripFiltering");
            toolStripFiltering.Name = "toolStripFiltering";
            toolStripFiltering.Click += new EventHandler(toolStripFiltering_Click);
            // 
            // toolStripResizing
            // 
            toolStripResizing.CheckOnClick = true;
            resources.ApplyResources(toolStripResizing, "toolStripResizing");
            toolStripResizing.Name = "toolStripResizing";
            toolStripResizing.Click += new EventHandler(toolStripResizing_Click);
            // 
            // toolStripRenaming
            // 
            toolStripRenaming.CheckOnClick = true;
            resources.ApplyResources(toolStripRenaming, "toolStripRenaming");
            toolStripRenaming.Name = "toolStripRenaming";
            toolStripRenaming.Click += new EventHandler(toolStripRenaming_Click);
            // 
            // toolStripThumbnails
            // 
            toolStripThumbnails.CheckOnClick = true;
            resources.ApplyResources(toolStripThumbnails, "toolStripThumbnails");
            toolStripThumbnails.Name = "toolStripThumbnails";
            toolStripThumbnails.Click += new EventHandler(toolStripThumbnails_Click);
            // 
            // toolStripEXIF_IPTC
            // 
            toolStripEXIF_IPTC.CheckOnClick = true;
            resources.ApplyResources(toolStripEXIF_IPTC, "toolStripEXIF_IPTC");
            toolStripEXIF_IPTC.Name = "toolStripEXIF_IPTC";
            toolStripEXIF_IPTC.Click += new EventHandler(toolStripEXIF_IPTC_Click);
            // 
            // toolStripSeldetra
            // 
            resources.ApplyResources(this.toolStripSeldetra, "toolStripSeldetra");
            this.toolStripSeldetra.Name = "toolStripSeldetra";
            this.toolStripSeldetra.Click += new EventHandler(btnSelectSeldetraAlbum_Click);
            // 
            // toolStripAdvanced
            // 
            toolStripAdvanced.CheckOnClick = true;
            resources.ApplyResources(toolStripAdvanced, "toolStripAdvanced");
            toolStripAdvanced.Name = "toolStripAdvanced";
            toolStripAdvanced.Click += new EventHandler(toolStripAdvanced_Click);
            // 
            // toolStripRegister
            // 
            toolStripRegister.CheckOnClick = true;
            resources.ApplyResources(toolStripRegister, "toolStripRegister");
            toolStripRegister.Name = "toolStripRegister";
            toolStripRegister.Click += new EventHandler(toolStripRegister_Click);
            #endregion
            #region AdvancedPanel
            // 
            // advancedPanel
            // 
            advancedPanel.Controls.Add(groupBoxLogging);
            advancedPanel.Controls.Add(tabControlAdvancePanel);
            resources.ApplyResources(advancedPanel, "advancedPanel");
            advancedPanel.Name = "advancedPanel";
            // 
            // groupBoxLogging
            // 
            groupBoxLogging.Controls.Add(buttonOpenConsoleLog);
            groupBoxLogging.Controls.Add(checkBoxProfiling);
            groupBoxLogging.Controls.Add(checkBoxWatermarkLayout);
            groupBoxLogging.Controls.Add(checkBoxGeneral);
            groupBoxLogging.Controls.Add(checkBoxEditors);
            groupBoxLogging.Controls.Add(checkBoxWritingPreferences);
            groupBoxLogging.Controls.Add(checkBoxLoadingPreferences);
            groupBoxLogging.Controls.Add(checkBoxImportingV3Preferences);
            groupBoxLogging.Controls.Add(checkBoxWritingfiles);
            groupBoxLogging.Controls.Add(checkBoxIPTC);
            groupBoxLogging.Controls.Add(checkBoxScanning);
            groupBoxLogging.Controls.Add(checkBoxFiltering);
            resources.ApplyResources(groupBoxLogging, "groupBoxLogging");
            groupBoxLogging.Name = "groupBoxLogging";
            groupBoxLogging.TabStop = false;
            // 
            // buttonOpenConsoleLog
            // 
            resources.ApplyResources(buttonOpenConsoleLog, "buttonOpenConsoleLog");
            buttonOpenConsoleLog.Name = "buttonOpenConsoleLog";
            buttonOpenConsoleLog.UseVisualStyleBackColor = true;
            buttonOpenConsoleLog.Click += new EventHandler(buttonOpenConsoleLog_Click);
            // 
            // checkBoxProfiling
            // 
            resources.ApplyResources(checkBoxProfiling, "checkBoxProfiling");
            checkBoxProfiling.Name = "checkBoxProfiling";
            checkBoxProfiling.UseVisualStyleBackColor = true;
            checkBoxProfiling.CheckedChanged += new EventHandler(checkBoxProfiling_CheckedChanged);
            // 
            // checkBoxWatermarkLayout
            // 
            resources.ApplyResources(checkBoxWatermarkLayout, "checkBoxWatermarkLayout");
            checkBoxWatermarkLayout.Name = "checkBoxWatermarkLayout";
            checkBoxWatermarkLayout.UseVisualStyleBackColor = true;
            checkBoxWatermarkLayout.CheckedChanged += new EventHandler(checkBoxWatermarkLayout_CheckedChanged);
            // 
            // checkBoxGeneral
            // 
            resources.ApplyResources(checkBoxGeneral, "checkBoxGeneral");
            checkBoxGeneral.Name = "checkBoxGeneral";
            checkBoxGeneral.UseVisualStyleBackColor = true;
            checkBoxGeneral.CheckedChanged += new EventHandler(checkBoxGeneral_CheckedChanged);
            // 
            // checkBoxEditors
            //
            resources.ApplyResources(checkBoxEditors, "checkBoxEditors");
            checkBoxEditors.Name = "checkBoxEditors";
            checkBoxEditors.UseVisualStyleBackColor = true;
            checkBoxEditors.CheckedChanged += new EventHandler(checkBoxEditors_CheckedChanged);
            // 
            // checkBoxWritingPreferences
            // 
            resources.ApplyResources(checkBoxWritingPreferences, "checkBoxWritingPreferences");
            checkBoxWritingPreferences.Name = "checkBoxWritingPreferences";
            checkBoxWritingPreferences.UseVisualStyleBackColor = true;
            #endregion
        }
    }
}
