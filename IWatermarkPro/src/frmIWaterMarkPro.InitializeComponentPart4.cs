namespace IWatermarkPro
{
    partial class frmIWaterMarkPro
    {

           /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIWaterMarkPro));
            // 
            // checkBoxWritingPreferences
            // 
            this.checkBoxWritingPreferences.CheckedChanged += new System.EventHandler(this.checkBoxWritingPreferences_CheckedChanged);
            // 
            // checkBoxLoadingPreferences
            // 
            resources.ApplyResources(this.checkBoxLoadingPreferences, "checkBoxLoadingPreferences");
            this.checkBoxLoadingPreferences.Name = "checkBoxLoadingPreferences";
            this.checkBoxLoadingPreferences.UseVisualStyleBackColor = true;
            this.checkBoxLoadingPreferences.CheckedChanged += new System.EventHandler(this.checkBoxLoadingPreferences_CheckedChanged);
            // 
            // checkBoxImportingV3Preferences
            // 
            resources.ApplyResources(this.checkBoxImportingV3Preferences, "checkBoxImportingV3Preferences");
            this.checkBoxImportingV3Preferences.Name = "checkBoxImportingV3Preferences";
            this.checkBoxImportingV3Preferences.UseVisualStyleBackColor = true;
            this.checkBoxImportingV3Preferences.CheckedChanged += new System.EventHandler(this.checkBoxImportingV3Preferences_CheckedChanged);
            // 
            // checkBoxWritingfiles
            // 
            resources.ApplyResources(this.checkBoxWritingfiles, "checkBoxWritingfiles");
            this.checkBoxWritingfiles.Name = "checkBoxWritingfiles";
            this.checkBoxWritingfiles.UseVisualStyleBackColor = true;
            this.checkBoxWritingfiles.CheckedChanged += new System.EventHandler(this.checkBoxWritingfiles_CheckedChanged);
            // 
            // checkBoxIPTC
            // 
            resources.ApplyResources(this.checkBoxIPTC, "checkBoxIPTC");
            this.checkBoxIPTC.Name = "checkBoxIPTC";
            this.checkBoxIPTC.UseVisualStyleBackColor = true;
            this.checkBoxIPTC.CheckedChanged += new System.EventHandler(this.checkBoxIPTC_CheckedChanged);
            // 
            // checkBoxScanning
            // 
            resources.ApplyResources(this.checkBoxScanning, "checkBoxScanning");
            this.checkBoxScanning.Name = "checkBoxScanning";
            this.checkBoxScanning.UseVisualStyleBackColor = true;
            this.checkBoxScanning.CheckedChanged += new System.EventHandler(this.checkBoxScanning_CheckedChanged);
            // 
            // checkBoxFiltering
            // 
            resources.ApplyResources(this.checkBoxFiltering, "checkBoxFiltering");
            this.checkBoxFiltering.Name = "checkBoxFiltering";
            this.checkBoxFiltering.UseVisualStyleBackColor = true;
            this.checkBoxFiltering.CheckedChanged += new System.EventHandler(this.checkBoxFiltering_CheckedChanged);
            // 
            // tabControlAdvancePanel
            // 
            this.tabControlAdvancePanel.Controls.Add(this.tabPageAdvanceOptions);
            this.tabControlAdvancePanel.Controls.Add(this.tabPageSharing);
            this.tabControlAdvancePanel.Controls.Add(this.tabPage1);
            resources.ApplyResources(this.tabControlAdvancePanel, "tabControlAdvancePanel");
            this.tabControlAdvancePanel.Multiline = true;
            this.tabControlAdvancePanel.Name = "tabControlAdvancePanel";
            this.tabControlAdvancePanel.SelectedIndex = 0;
            // 
            // tabPageAdvanceOptions
            // 
            this.tabPageAdvanceOptions.Controls.Add(this.advancedPanel1);
            resources.ApplyResources(this.tabPageAdvanceOptions, "tabPageAdvanceOptions");
            this.tabPageAdvanceOptions.Name = "tabPageAdvanceOptions";
            this.tabPageAdvanceOptions.UseVisualStyleBackColor = true;
            // 
            // advancedPanel1
            // 
            this.advancedPanel1.BackColor = global::System.Drawing.SystemColors.Control;
            this.advancedPanel1.Controls.Add(this.checkBoxDefinedProfile);
            this.advancedPanel1.Controls.Add(this.checkBoxNonDefinedProfile);
            this.advancedPanel1.Controls.Add(this.checkBoxAlerts);
            this.advancedPanel1.Controls.Add(this.checkBoxEnableEditorOptionPX);
            this.advancedPanel1.Controls.Add(this.labelGraphicsBackgroundColor);
            this.advancedPanel1.Controls.Add(this.labelGrayProfile);
            this.advancedPanel1.Controls.Add(this.labelCMYKProfile);
            this.advancedPanel1.Controls.Add(this.labelRGBProfile);
            this.advancedPanel1.Controls.Add(this.comboBoxGrayProfile);
            this.advancedPanel1.Controls.Add(this.comboBoxCMYKProfile);
            this.advancedPanel1.Controls.Add(this.comboBoxRGBProfile);
            this.advancedPanel1.Controls.Add(this.comboBoxEditorBackgroundColor);
            this.advancedPanel1.Controls.Add(this.buttonShowFile);
            this.advancedPanel1.Controls.Add(this.checkBoxCreateHistoryFile);
            this.advancedPanel1.Controls.Add(this.buttonResetAllDefaults);
            this.advancedPanel1.Controls.Add(this.buttonShowBackupFiles);
            this.advancedPanel1.Controls.Add(this.buttonShowPreferenceFile);
            this.advancedPanel1.Controls.Add(this.buttonShowLibraryFiles);
            this.advancedPanel1.Controls.Add(this.buttonSettingsandWatermarks);
            this.advancedPanel1.Controls.Add(this.checkBoxAllowExtendImage);
            this.advancedPanel1.Controls.Add(this.checkBoxExpandProcessingTaskonMainScreen);
            this.advancedPanel1.Controls.Add(this.checkBoxAutoCloseProgress);
            this.advancedPanel1.Controls.Add(this.checkBoxAutoOpenProgress);
            this.advancedPanel1.Controls.Add(this.labelReImportPre3_2Watermarks);
            this.advancedPanel1.Controls.Add(this.labelEditorBackgroundColor);
            resources.ApplyResources(this.advancedPanel1, "advancedPanel1");
            this.advancedPanel1.Name = "advancedPanel1";
            // 
            // checkBoxDefinedProfile
            // 
            resources.ApplyResources(this.checkBoxDefinedProfile, "checkBoxDefinedProfile");
            this.checkBoxDefinedProfile.Name = "checkBoxDefinedProfile";
            this.checkBoxDefinedProfile.UseVisualStyleBackColor = true;
            this.checkBoxDefinedProfile.CheckedChanged += new System.EventHandler(this.checkBoxDefinedProfile_CheckedChanged);
            // 
            // checkBoxNonDefinedProfile
            // 
            resources.ApplyResources(this.checkBoxNonDefinedProfile, "checkBoxNonDefinedProfile");
            this.checkBoxNonDefinedProfile.Name = "checkBoxNonDefinedProfile";
            this.checkBoxNonDefinedProfile.UseVisualStyleBackColor = true;
            this.checkBoxNonDefinedProfile.CheckedChanged += new System.EventHandler(this.checkBoxNonDefinedProfile_CheckedChanged);
            // 
            // checkBoxAlerts
            // 
            resources.ApplyResources(this.checkBoxAlerts, "checkBoxAlerts");
            this.checkBoxAlerts.Name = "checkBoxAlerts";
            this.checkBoxAlerts.UseVisualStyleBackColor = true;
            this.checkBoxAlerts.CheckedChanged += new System.EventHandler(this.checkBoxAlert_CheckedChanged);
            // 
            // checkBoxEnableEditorOptionPX
            // 
            resources.ApplyResources(this.checkBoxEnableEditorOptionPX, "checkBoxEnableEditorOptionPX");
            this.checkBoxEnableEditorOptionPX.Checked = true;
            this.checkBoxEnableEditorOptionPX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnableEditorOptionPX.Name = "checkBoxEnableEditorOptionPX";
            this.checkBoxEnableEditorOptionPX.UseVisualStyleBackColor = true;
            this.checkBoxEnableEditorOptionPX.CheckedChanged += new System.EventHandler(this.checkBoxEnableEditorOptionPX_CheckedChanged);
            // 
            // labelGraphicsBackgroundColor
            // 
            this.labelGraphicsBackgroundColor.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelGraphicsBackgroundColor, "labelGraphicsBackgroundColor");
            this.labelGraphicsBackgroundColor.Name = "labelGraphicsBackgroundColor";
            // 
            // labelGrayProfile
            // 
            this.labelGrayProfile.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelGrayProfile, "labelGrayProfile");
            this.labelGrayProfile.Name = "labelGrayProfile";
            // 
            // labelCMYKProfile
            // 
            this.labelCMYKProfile.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelCMYKProfile, "labelCMYKProfile");
            this.labelCMYKProfile.Name = "labelCMYKProfile";
            // 
            // labelRGBProfile
            // 
            this.labelRGBProfile.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelRGBProfile, "labelRGBProfile");
            this.labelRGBProfile.Name = "labelRGBProfile";
            // 
            // comboBoxGrayProfile
            // 
            this.comboBoxGrayProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGrayProfile.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxGrayProfile, "comboBoxGrayProfile");
            this.comboBoxGrayProfile.Name = "comboBoxGrayProfile";
            this.comboBoxGrayProfile.SelectedIndexChanged += new System.EventHandler(this.comboBoxGrayProfile_SelectedIndexChanged);
            this.comboBoxGrayProfile.SelectionChangeCommitted += new System.EventHandler(this.comboBoxGrayProfile_SelectionChangeCommitted);
            // 
            // comboBoxCMYKProfile
            // 
            this.comboBoxCMYKProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCMYKProfile.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxCMYKProfile, "comboBoxCMYKProfile");
            this.comboBoxCMYKProfile.Name = "comboBoxCMYKProfile";
            this.comboBoxCMYKProfile.SelectedIndexChanged += new System.EventHandler(this.comboBoxCMYKProfile_SelectedIndexChanged);
            this.comboBoxCMYKProfile.SelectionChangeCommitted += new System.EventHandler(this.comboBoxCMYKProfile_SelectionChangeCommitted);
            // 
            // comboBoxRGBProfile
            // 
            this.comboBoxRGBProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRGBProfile.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxRGBProfile, "comboBoxRGBProfile");
            this.comboBoxRGBProfile.Name = "comboBoxRGBProfile";
            this.comboBoxRGBProfile.SelectedIndexChanged += new System.EventHandler(this.comboBoxRGBProfile_SelectedIndexChanged);
            this.comboBoxRGBProfile.SelectionChangeCommitted += new System.EventHandler(this.comboBoxRGBProfile_SelectionChangeCommitted);
            // 
            // comboBoxEditorBackgroundColor
            // 
            this.comboBoxEditorBackgroundColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEditorBackgroundColor.FormattingEnabled = true;
            this.comboBoxEditorBackgroundColor.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditorBackgroundColor.Items"),
            resources.GetString("comboBoxEditorBackgroundColor.Items1"),
            resources.GetString("comboBoxEditorBackgroundColor.Items2"),
            resources.GetString("comboBoxEditorBackgroundColor.Items3"),
            resources.GetString("comboBoxEditorBackgroundColor.Items4")});
            resources.ApplyResources(this.comboBoxEditorBackgroundColor, "comboBoxEditorBackgroundColor");
            this.comboBoxEditorBackgroundColor.Name = "comboBoxEditorBackgroundColor";
            this.comboBoxEditorBackgroundColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditorBackgroundColor_SelectedIndexChanged);
            // 
            // buttonShowFile
            // 
            resources.ApplyResources(this.buttonShowFile, "buttonShowFile");
            this.buttonShowFile.Name = "buttonShowFile";
            this.buttonShowFile.UseVisualStyleBackColor = true;
            this.buttonShowFile.Click += new System.EventHandler(this.buttonShowFile_Click);
            // 
            // checkBoxCreateHistoryFile
            // 
            resources.ApplyResources(this.checkBoxCreateHistoryFile, "checkBoxCreateHistoryFile");
            this.checkBoxCreateHistoryFile.Name = "checkBoxCreateHistoryFile";
            this.checkBoxCreateHistoryFile.UseVisualStyleBackColor = true;
            this.checkBoxCreateHistoryFile.CheckedChanged += new System.EventHandler(this.checkBoxCreateHistoryFile_CheckedChanged);
            // 
            // buttonResetAllDefaults
            // 
            resources.ApplyResources(this.buttonResetAllDefaults, "buttonResetAllDefaults");
            this.buttonResetAllDefaults.Name = "buttonResetAllDefaults";
            this.buttonResetAllDefaults.UseVisualStyleBackColor = true;
            this.buttonResetAllDefaults.Click += new System.EventHandler(this.buttonResetAllDefaults_Click);
            // 
            // buttonShowBackupFiles
            // 
            resources.ApplyResources(this.buttonShowBackupFiles, "buttonShowBackupFiles");
            this.buttonShowBackupFiles.Name = "buttonShowBackupFiles";
            this.buttonShowBackupFiles.UseVisualStyleBackColor = true;
            this.buttonShowBackupFiles.Click += new System.EventHandler(this.buttonShowBackupFiles_Click);
            // 
            // buttonShowPreferenceFile
            // 
            resources.ApplyResources(this.buttonShowPreferenceFile, "buttonShowPreferenceFile");
            this.buttonShowPreferenceFile.Name = "buttonShowPreferenceFile";
            this.buttonShowPreferenceFile.UseVisualStyleBackColor = true;
            this.buttonShowPreferenceFile.Click += new System.EventHandler(this.buttonShowPreferenceFile_Click);
            // 
            // buttonShowLibraryFiles
            // 
            resources.ApplyResources(this.buttonShowLibraryFiles, "buttonShowLibraryFiles");
            this.buttonShowLibraryFiles.Name = "buttonShowLibraryFiles";
            this.buttonShowLibraryFiles.UseVisualStyleBackColor = true;
            this.buttonShowLibraryFiles.Click += new System.EventHandler(this.buttonShowLibraryFiles_Click);
            // 
            // buttonSettingsandWatermarks
            // 
            resources.ApplyResources(this.buttonSettingsandWatermarks, "buttonSettingsandWatermarks");
            this.buttonSettingsandWatermarks.Name = "buttonSettingsandWatermarks";
            this.buttonSettingsandWatermarks.UseVisualStyleBackColor = true;
            this.buttonSettingsandWatermarks.Click += new System.EventHandler(this.buttonSettingsandWatermarks_Click);
            // 
            // checkBoxAllowExtendImage
            // 
            resources.ApplyResources(this.checkBoxAllowExtendImage, "checkBoxAllowExtendImage");
            this.checkBoxAllowExtendImage.Name = "checkBoxAllowExtendImage";
            this.checkBoxAllowExtendImage.UseVisualStyleBackColor = true;
            this.checkBoxAllowExtendImage.CheckedChanged += new System.EventHandler(this.checkBoxAllowExtendImage_CheckedChanged);
            // 
            // checkBoxExpandProcessingTaskonMainScreen
            // 
            resources.ApplyResources(this.checkBoxExpandProcessingTaskonMainScreen, "checkBoxExpandProcessingTaskonMainScreen");
            this.checkBoxExpandProcessingTaskonMainScreen.Name = "checkBoxExpandProcessingTaskonMainScreen";
            this.checkBoxExpandProcessingTaskonMainScreen.UseVisualStyleBackColor = true;
            this.checkBoxExpandProcessingTaskonMainScreen.CheckedChanged += new System.EventHandler(this.checkBoxExpandProcessingTaskonMainScreen_CheckedChanged);
            // 
            // checkBoxAutoCloseProgress
            // 
            resources.ApplyResources(this.checkBoxAutoCloseProgress, "checkBoxAutoCloseProgress");
            this.checkBoxAutoCloseProgress.Name = "checkBoxAutoCloseProgress";
            this.checkBoxAutoCloseProgress.UseVisualStyleBackColor = true;
            this.checkBoxAutoCloseProgress.CheckedChanged += new System.EventHandler(this.checkBoxAutoCloseProgress_CheckedChanged);
            // 
            // checkBoxAutoOpenProgress
            // 
            resources.ApplyResources(this.checkBoxAutoOpenProgress, "checkBoxAutoOpenProgress");
            this.checkBoxAutoOpenProgress.Name = "checkBoxAutoOpenProgress";
            this.checkBoxAutoOpenProgress.UseVisualStyleBackColor = true;
            this.checkBoxAutoOpenProgress.CheckedChanged += new System.EventHandler(this.checkBoxAutoOpenProgress_CheckedChanged);
            // 
            // labelReImportPre3_2Watermarks
            // 
            this.labelReImportPre3_2Watermarks.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelReImportPre3_2Watermarks, "labelReImportPre3_2Watermarks");
            this.labelReImportPre3_2Watermarks.Name = "labelReImportPre3_2Watermarks";
            // 
            // labelEditorBackgroundColor
            // 
            this.labelEditorBackgroundColor.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelEditorBackgroundColor, "labelEditorBackgroundColor");
            this.labelEditorBackgroundColor.Name = "labelEditorBackgroundColor";
            // 
            // tabPageSharing
            // 
            this.tabPageSharing.BackColor = global::System.Drawing.SystemColors.Control;
            this.tabPageSharing.Controls.Add(this.checkBoxEnableiPhoneFonts);
            this.tabPageSharing.Controls.Add(this.label3);
            this.tabPageSharing.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.tabPageSharing, "tabPageSharing");
            this.tabPageSharing.Name = "tabPageSharing";
            // 
            // checkBoxEnableiPhoneFonts
            // 
            resources.ApplyResources(this.checkBoxEnableiPhoneFonts, "checkBoxEnableiPhoneFonts");
            this.checkBoxEnableiPhoneFonts.Name = "checkBoxEnableiPhoneFonts";
            this.checkBoxEnableiPhoneFonts.UseVisualStyleBackColor = true;
            this.checkBoxEnableiPhoneFonts.CheckedChanged += new System.EventHandler(this.checkBoxEnableiPhoneFonts_CheckedChanged);
            // 
            // label3
            // 
            this.label3.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = global::System.Drawing.SystemColors.Control;
            this.groupBox3.Controls.Add(this.buttonDeleteDropBox);
            this.groupBox3.Controls.Add(this.buttonUnshareUrl);
            this.groupBox3.Controls.Add(this.linkSharedUrl);
            this.groupBox3.Controls.Add(this.buttonGetSharedUrl);
            this.groupBox3.Controls.Add(this.lblDropMessages);
            this.groupBox3.Controls.Add(this.labelDropboxPath);
            this.groupBox3.Controls.Add(this.buttonUnlinkDropBox);
            this.groupBox3.Controls.Add(this.buttonDownloadDropBox);
            this.groupBox3.Controls.Add(this.buttonUploadDropBox);
            this.groupBox3.Controls.Add(this.labelUserDropBoxSite);
            this.groupBox3.Controls.Add(this.pictureBoxDropBoxImage);
            this.groupBox3.Controls.Add(this.buttonCreateDropboxAccount);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // buttonDeleteDropBox
            // 
            resources.ApplyResources(this.buttonDeleteDropBox, "buttonDeleteDropBox");
            this.buttonDeleteDropBox.Name = "buttonDeleteDropBox";
            this.buttonDeleteDropBox.UseVisualStyleBackColor = true;
            this.buttonDeleteDropBox.Click += new System.EventHandler(this.buttonDeleteDropBox_Click);
            // 
            // buttonUnshareUrl
            // 
            resources.ApplyResources(this.buttonUnshareUrl, "buttonUnshareUrl");
            this.buttonUnshareUrl.Name = "buttonUnshareUrl";
            this.buttonUnshareUrl.UseVisualStyleBackColor = true;
            this.buttonUnshareUrl.Click += new System.EventHandler(this.buttonUnshareUrl_Click);
            // 
            // linkSharedUrl
            // 
            resources.ApplyResources(this.linkSharedUrl, "linkSharedUrl");
            this.linkSharedUrl.Name = "linkSharedUrl";
            this.linkSharedUrl.Click += new System.EventHandler(this.linkSharedUrl_Click);
            // 
            // buttonGetSharedUrl
            // 
            resources.ApplyResources(this.buttonGetSharedUrl, "buttonGetSharedUrl");
            this.buttonGetSharedUrl.Name = "buttonGetSharedUrl";
            this.buttonGetSharedUrl.UseVisualStyleBackColor = true;
            this.buttonGetSharedUrl.Click += new System.EventHandler(this.buttonGetSharedUrl_Click);
            // 
            // lblDropMessages
            // 
            this.lblDropMessages.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDropMessages, "lblDropMessages");
            this.lblDropMessages.Name = "lblDropMessages";
            // 
            // labelDropboxPath
            // 
            this.labelDropboxPath.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelDropboxPath, "labelDropboxPath");
            this.labelDropboxPath.Name = "labelDropboxPath";
            // 
            // buttonUnlinkDropBox
            // 
            resources.ApplyResources(this.buttonUnlinkDropBox, "buttonUnlinkDropBox");
            this.buttonUnlinkDropBox.Name = "buttonUnlinkDropBox";
            this.buttonUnlinkDropBox.UseVisualStyleBackColor = true;
            this.buttonUnlinkDropBox.Click += new System.EventHandler(this.buttonUnlinkDropBox_Click);
            // 
            // buttonDownloadDropBox
            // 
            resources.ApplyResources(this.buttonDownloadDropBox, "buttonDownloadDropBox");
            this.buttonDownloadDropBox.Name = "buttonDownloadDropBox";
            this.buttonDownloadDropBox.UseVisualStyleBackColor = true;
            this.buttonDownloadDropBox.Click += new System.EventHandler(this.buttonDownloadDropBox_Click);
            // 
            // buttonUploadDropBox
            // 
            resources.ApplyResources(this.buttonUploadDropBox, "buttonUploadDropBox");
            this.buttonUploadDropBox.Name = "buttonUploadDropBox";
            this.buttonUploadDropBox.UseVisualStyleBackColor = true;
            this.buttonUploadDropBox.Click += new System.EventHandler(this.buttonUploadDropBox_Click);
            // 
            // labelUserDropBoxSite
            // 
            this.labelUserDropBoxSite.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelUserDropBoxSite, "labelUserDropBoxSite");
            this.labelUserDropBoxSite.Name = "labelUserDropBoxSite";
            // 
            // pictureBoxDropBoxImage
            // 
            this.pictureBoxDropBoxImage.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBoxDropBoxImage, "pictureBoxDropBoxImage");
            this.pictureBoxDropBoxImage.Image = global::IWatermarkPro.Properties.Resources.DropBox;
            this.pictureBoxDropBoxImage.Name = "pictureBoxDropBoxImage";
            this.pictureBoxDropBoxImage.TabStop = false;
            this.pictureBoxDropBoxImage.Click += new System.EventHandler(this.pictureBoxDropBoxImage_Click);
            // 
            // buttonCreateDropboxAccount
            // 
            resources.ApplyResources(this.buttonCreateDropboxAccount, "buttonCreateDropboxAccount");
            this.buttonCreateDropboxAccount.Name = "buttonCreateDropboxAccount";
            this.buttonCreateDropboxAccount.UseVisualStyleBackColor = true;
            this.buttonCreateDropboxAccount.Click += new System.EventHandler(this.buttonCreateDropboxAccount_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = global::System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.panel4);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.label17);
            this.panel4.Controls.Add(this.textBox2);
            this.panel4.Controls.Add(this.textBox6);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.textBox5);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.textBox4);
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.textBox1);
            this.panel4.Controls.Add(this.label13);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // textBox2
            // 
            this.autocompleteMenu1.SetAutocompleteMenu(this.textBox2, null);
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // textBox6
            // 
            this.autocompleteMenu1.SetAutocompleteMenu(this.textBox6, null);
            resources.ApplyResources(this.textBox6, "textBox6");
            this.textBox6.Name = "textBox6";
            this.textBox6.TextChanged += new System.EventHandler(this.textBox6_TextChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // textBox5
            // 
            this.autocompleteMenu1.SetAutocompleteMenu(this.textBox5, null);
            resources.ApplyResources(this.textBox5, "textBox5");
            this.textBox5.Name = "textBox5";
            this.textBox5.TextChanged += new System.EventHandler(this.textBox5_TextChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // textBox4
            // 
            this.autocompleteMenu1.SetAutocompleteMenu(this.textBox4, null);
            resources.ApplyResources(this.textBox4, "textBox4");
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // textBox1
            // 
            this.autocompleteMenu1.SetAutocompleteMenu(this.textBox1, null);
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // textBoxSummarySettings
            // 
            resources.ApplyResources(this.textBoxSummarySettings, "textBoxSummarySettings");
            this.autocompleteMenu1.SetAutocompleteMenu(this.textBoxSummarySettings, null);
            this.textBoxSummarySettings.BackColor = global::System.Drawing.SystemColors.Control;
            this.textBoxSummarySettings.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxSummarySettings.Name = "textBoxSummarySettings";
            this.textBoxSummarySettings.ReadOnly = true;
            this.textBoxSummarySettings.TabStop = false;
            // 
            // labelCurrentProcessingStatus
            // 
            resources.ApplyResources(this.labelCurrentProcessingStatus, "labelCurrentProcessingStatus");
            this.labelCurrentProcessingStatus.Name = "labelCurrentProcessingStatus";
            // 
            // autocompleteMenu1
            // 
            this.autocompleteMenu1.AppearInterval = 50;
            this.autocompleteMenu1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.autocompleteMenu1.ImageList = null;
            this.autocompleteMenu1.Items = new string[] {
        "Counter",
        "Mod. Date",
        "Mod. Time",
        "Year",
        "Month",
        "Month##",
        "Month Abr",
        "Day",
        "Hour",
        "Min",
        "DPI",
        "Model",
        "Prefix",
        "Suffix",
        "File Name",
        "File Ext."};
            this.autocompleteMenu1.LeftPadding = 0;
            this.autocompleteMenu1.MaximumSize = new global::System.Drawing.Size(100, 200);
            this.autocompleteMenu1.TargetControlWrapper = null;
            // 
            // textBoxSeldetraUser
            // 
            this.autocompleteMenu1.SetAutocompleteMenu(this.textBoxSeldetraUser, null);
            resources.ApplyResources(this.textBoxSeldetraUser, "textBoxSeldetraUser");
            this.textBoxSeldetraUser.Name = "textBoxSeldetraUser";
            // 
            // textBoxSeldetraUploadingMyAlbumTo
            // 
            this.autocompleteMenu1.SetAutocompleteMenu(this.textBoxSeldetraUploadingMyAlbumTo, null);
            resources.ApplyResources(this.textBoxSeldetraUploadingMyAlbumTo, "textBoxSeldetraUploadingMyAlbumTo");
            this.textBoxSeldetraUploadingMyAlbumTo.Name = "textBoxSeldetraUploadingMyAlbumTo";
            // 
            // textBoxSeldetraOwnerContains
            // 
            this.autocompleteMenu1.SetAutocompleteMenu(this.textBoxSeldetraOwnerContains, null);
            resources.ApplyResources(this.textBoxSeldetraOwnerContains, "textBoxSeldetraOwnerContains");
            this.textBoxSeldetraOwnerContains.Name = "textBoxSeldetraOwnerContains";
            // 
            // textBoxSeldetraAlbumContains
            // 
            this.autocompleteMenu1.SetAutocompleteMenu(this.textBoxSeldetraAlbumContains, null);
            resources.ApplyResources(this.textBoxSeldetraAlbumContains, "textBoxSeldetraAlbumContains");
            this.textBoxSeldetraAlbumContains.Name = "textBoxSeldetraAlbumContains";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.ForeColor = global::System.Drawing.SystemColors.Control;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // panelProcessingStatus
            // 
            resources.ApplyResources(this.panelProcessingStatus, "panelProcessingStatus");
            this.panelProcessingStatus.Controls.Add(this.progressBar1);
            this.panelProcessingStatus.Controls.Add(this.buttonStartProcessing);
            this.panelProcessingStatus.Controls.Add(this.textBoxSummarySettings);
            this.panelProcessingStatus.Controls.Add(this.buttonStartProcessingICON);
            this.panelProcessingStatus.Controls.Add(this.textBoxInputMessages);
            this.panelProcessingStatus.Controls.Add(this.labelCurrentProcessingStatus);
            this.panelProcessingStatus.Controls.Add(this.labelProcessingState);
            this.panelProcessingStatus.Name = "panelProcessingStatus";
            // 
            // buttonStartProcessingICON
            // 
            resources.ApplyResources(this.buttonStartProcessingICON, "buttonStartProcessingICON");
            this.buttonStartProcessingICON.Name = "buttonStartProcessingICON";
            this.buttonStartProcessingICON.UseVisualStyleBackColor = true;
            this.buttonStartProcessingICON.Click += new System.EventHandler(this.buttonStartProcessingICON_Click);
            // 
            // pictureBoxHelpLink
            // 
            resources.ApplyResources(this.pictureBoxHelpLink, "pictureBoxHelpLink");
            this.pictureBoxHelpLink.Name = "pictureBoxHelpLink";
            this.pictureBoxHelpLink.TabStop = false;
            this.pictureBoxHelpLink.Click += new System.EventHandler(this.pictureBoxHelpLink_Click);
            // 
            // seldetraPanel
            // 
            this.seldetraPanel.Controls.Add(this.groupBoxSeldetra);
            resources.ApplyResources(this.seldetraPanel, "seldetraPanel");
            this.seldetraPanel.Name = "seldetraPanel";
            // 
            // groupBoxSeldetra
            // 
            this.groupBoxSeldetra.Controls.Add(this.label16);
            this.groupBoxSeldetra.Controls.Add(this.label15);
            this.groupBoxSeldetra.Controls.Add(this.buttonSeldetraUploadAllWatermarks);
            this.groupBoxSeldetra.Controls.Add(this.buttonSeldetraUploadWatermark);
            this.groupBoxSeldetra.Controls.Add(this.buttonSeldetraDownloadWatermark);
            this.groupBoxSeldetra.Controls.Add(this.buttonSeldetraOpenOnline);
            this.groupBoxSeldetra.Controls.Add(this.textBoxSeldetraUser);
            this.groupBoxSeldetra.Controls.Add(this.labelSeldetraUser);
            this.groupBoxSeldetra.Controls.Add(this.tabControlSeldetra);
            this.groupBoxSeldetra.Controls.Add(this.buttonShowHideWatermarkManagerFromSeldetra);
            this.groupBoxSeldetra.Controls.Add(this.pictureBoxIconSeldetra);
            this.groupBoxSeldetra.Controls.Add(this.buttonLoginSeldetra);
            resources.ApplyResources(this.groupBoxSeldetra, "groupBoxSeldetra");
            this.groupBoxSeldetra.Name = "groupBoxSeldetra";
            this.groupBoxSeldetra.TabStop = false;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // buttonSeldetraUploadAllWatermarks
            // 
            resources.ApplyResources(this.buttonSeldetraUploadAllWatermarks, "buttonSeldetraUploadAllWatermarks");
            this.buttonSeldetraUploadAllWatermarks.Image = global::IWatermarkPro.Properties.Resources.seldetra_uploadall;
            this.buttonSeldetraUploadAllWatermarks.Name = "buttonSeldetraUploadAllWatermarks";
            this.buttonSeldetraUploadAllWatermarks.UseVisualStyleBackColor = true;
            // 
            // buttonSeldetraUploadWatermark
            // 
            resources.ApplyResources(this.buttonSeldetraUploadWatermark, "buttonSeldetraUploadWatermark");
            this.buttonSeldetraUploadWatermark.Image = global::IWatermarkPro.Properties.Resources.seldetra_upload;
            this.buttonSeldetraUploadWatermark.Name = "buttonSeldetraUploadWatermark";
            this.buttonSeldetraUploadWatermark.UseVisualStyleBackColor = true;
            // 
            // buttonSeldetraDownloadWatermark
            // 
            resources.ApplyResources(this.buttonSeldetraDownloadWatermark, "buttonSeldetraDownloadWatermark");
            this.buttonSeldetraDownloadWatermark.Image = global::IWatermarkPro.Properties.Resources.seldetra_download;
            this.buttonSeldetraDownloadWatermark.Name = "buttonSeldetraDownloadWatermark";
            this.buttonSeldetraDownloadWatermark.UseVisualStyleBackColor = true;
            // 
            // buttonSeldetraOpenOnline
            // 
            resources.ApplyResources(this.buttonSeldetraOpenOnline, "buttonSeldetraOpenOnline");
            this.buttonSeldetraOpenOnline.Name = "buttonSeldetraOpenOnline";
            this.buttonSeldetraOpenOnline.UseVisualStyleBackColor = true;
            // 
            // labelSeldetraUser
            // 
            resources.ApplyResources(this.labelSeldetraUser, "labelSeldetraUser");
            this.labelSeldetraUser.Name = "labelSeldetraUser";
            // 
            // tabControlSeldetra
            // 
            this.tabControlSeldetra.Controls.Add(this.tabPageSeldetraMyAlbums);
            this.tabControlSeldetra.Controls.Add(this.tabPageSeldetraPublicAlbums);
            resources.ApplyResources(this.tabControlSeldetra, "tabControlSeldetra");
            this.tabControlSeldetra.Name = "tabControlSeldetra";
            this.tabControlSeldetra.SelectedIndex = 0;
            // 
            // tabPageSeldetraMyAlbums
            // 
            this.tabPageSeldetraMyAlbums.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.tabPageSeldetraMyAlbums.Controls.Add(this.textBoxSeldetraUploadingMyAlbumTo);
            this.tabPageSeldetraMyAlbums.Controls.Add(this.labelSeldetraUploadingMyAlbumTo);
            this.tabPageSeldetraMyAlbums.Controls.Add(this.buttonSeldetraRefreshAlbums);
            this.tabPageSeldetraMyAlbums.Controls.Add(this.buttonSeldetraDeleteAlbum);
            this.tabPageSeldetraMyAlbums.Controls.Add(this.buttonPhotnotaryCreateAlbum);
            this.tabPageSeldetraMyAlbums.Controls.Add(this.labelSeldetraMyAlbums);
            resources.ApplyResources(this.tabPageSeldetraMyAlbums, "tabPageSeldetraMyAlbums");
            this.tabPageSeldetraMyAlbums.Name = "tabPageSeldetraMyAlbums";
            // 
            // labelSeldetraUploadingMyAlbumTo
            // 
            resources.ApplyResources(this.labelSeldetraUploadingMyAlbumTo, "labelSeldetraUploadingMyAlbumTo");
            this.labelSeldetraUploadingMyAlbumTo.Name = "labelSeldetraUploadingMyAlbumTo";
            // 
            // buttonSeldetraRefreshAlbums
            // 
            resources.ApplyResources(this.buttonSeldetraRefreshAlbums, "buttonSeldetraRefreshAlbums");
            this.buttonSeldetraRefreshAlbums.Image = global::IWatermarkPro.Properties.Resources.seldetra_refresh;
            this.buttonSeldetraRefreshAlbums.Name = "buttonSeldetraRefreshAlbums";
            this.buttonSeldetraRefreshAlbums.UseVisualStyleBackColor = true;
            // 
            // buttonSeldetraDeleteAlbum
            // 
            resources.ApplyResources(this.buttonSeldetraDeleteAlbum, "buttonSeldetraDeleteAlbum");
            this.buttonSeldetraDeleteAlbum.Image = global::IWatermarkPro.Properties.Resources.seldetra_delelete;
            this.buttonSeldetraDeleteAlbum.Name = "buttonSeldetraDeleteAlbum";
            this.buttonSeldetraDeleteAlbum.UseVisualStyleBackColor = true;
            // 
            // buttonPhotnotaryCreateAlbum
            // 
            resources.ApplyResources(this.buttonPhotnotaryCreateAlbum, "buttonPhotnotaryCreateAlbum");
            this.buttonPhotnotaryCreateAlbum.Image = global::IWatermarkPro.Properties.Resources.seldetra_add;
            this.buttonPhotnotaryCreateAlbum.Name = "buttonPhotnotaryCreateAlbum";
            this.buttonPhotnotaryCreateAlbum.UseVisualStyleBackColor = true;
            // 
            // labelSeldetraMyAlbums
            // 
            resources.ApplyResources(this.labelSeldetraMyAlbums, "labelSeldetraMyAlbums");
            this.labelSeldetraMyAlbums.Name = "labelSeldetraMyAlbums";
            // 
            // tabPageSeldetraPublicAlbums
            // 
            this.tabPageSeldetraPublicAlbums.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.tabPageSeldetraPublicAlbums.Controls.Add(this.buttonSeldetraSearch);
            this.tabPageSeldetraPublicAlbums.Controls.Add(this.textBoxSeldetraAlbumContains);
            this.tabPageSeldetraPublicAlbums.Controls.Add(this.textBoxSeldetraOwnerContains);
            this.tabPageSeldetraPublicAlbums.Controls.Add(this.labelPhotnotaryAlbumContains);
            this.tabPageSeldetraPublicAlbums.Controls.Add(this.labelSeldetraOwnerContains);
            resources.ApplyResources(this.tabPageSeldetraPublicAlbums, "tabPageSeldetraPublicAlbums");
            this.tabPageSeldetraPublicAlbums.Name = "tabPageSeldetraPublicAlbums";
            // 
            // buttonSeldetraSearch
            // 
            resources.ApplyResources(this.buttonSeldetraSearch, "buttonSeldetraSearch");
            this.buttonSeldetraSearch.Name = "buttonSeldetraSearch";
            this.buttonSeldetraSearch.UseVisualStyleBackColor = true;
            // 
            // labelPhotnotaryAlbumContains
            // 
            resources.ApplyResources(this.labelPhotnotaryAlbumContains, "labelPhotnotaryAlbumContains");
            this.labelPhotnotaryAlbumContains.Name = "labelPhotnotaryAlbumContains";
            // 
            // labelSeldetraOwnerContains
            // 
            resources.ApplyResources(this.labelSeldetraOwnerContains, "labelSeldetraOwnerContains");
            this.labelSeldetraOwnerContains.Name = "labelSeldetraOwnerContains";
            // 
            // buttonShowHideWatermarkManagerFromSeldetra
            // 
            resources.ApplyResources(this.buttonShowHideWatermarkManagerFromSeldetra, "buttonShowHideWatermarkManagerFromSeldetra");
            this.buttonShowHideWatermarkManagerFromSeldetra.Name = "buttonShowHideWatermarkManagerFromSeldetra";
            this.buttonShowHideWatermarkManagerFromSeldetra.UseVisualStyleBackColor = true;
            // 
            // pictureBoxIconSeldetra
            // 
            resources.ApplyResources(this.pictureBoxIconSeldetra, "pictureBoxIconSeldetra");
            this.pictureBoxIconSeldetra.Name = "pictureBoxIconSeldetra";
            this.pictureBoxIconSeldetra.TabStop = false;
            // 
            // buttonLoginSeldetra
            // 
            resources.ApplyResources(this.buttonLoginSeldetra, "buttonLoginSeldetra");
            this.buttonLoginSeldetra.Name = "buttonLoginSeldetra";
            this.buttonLoginSeldetra.UseVisualStyleBackColor = true;
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // frmIWaterMarkPro
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.pictureBoxHelpLink);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStripMainForm);
            this.Controls.Add(this.panelProcessingStatus);
            this.Controls.Add(this.seldetraPanel);
            this.Controls.Add(this.advancedPanel);
            this.Controls.Add(this.thumbnailsPanel);
            this.Controls.Add(this.filteringPanel);
            this.Controls.Add(this.resizingPanel);
            this.Controls.Add(this.exif_iptcPanel);
            this.Controls.Add(this.renamingPanel);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.registerPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MainMenuStrip = this.menuStripMainForm;
            this.MaximizeBox = false;
            this.Name = "frmIWaterMarkPro";
            this.Activated += new System.EventHandler(this.frmIWaterMarkPro_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmIWaterMarkPro_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmIWaterMarkPro_FormClosed);
            this.Load += new System.EventHandler(this.frmIWaterMarkPro_Load);
            this.Click += new System.EventHandler(this.frmIWaterMarkPro_Click);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmIWaterMarkPro_KeyPress);
            this.menuStripMainForm.ResumeLayout(false);
            this.menuStripMainForm.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFolder8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPICT7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGIF6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPSD5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPNG4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTIFF3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRAW2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picJPEG1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMainPanelSetting1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMainPanelSetting2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxViewInputFileInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkLabelInputViewinWindowsExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkLabelRemoveSelectedInputFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxToggle)).EndInit();
            this.contextMenuStripDragandDrop.ResumeLayout(false);
            this.groupBoxOutPutFolder.ResumeLayout(false);
            this.groupBoxOutPutFolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxViewOutputFileInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOutputExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOutputFolderClear)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelSeldetra.ResumeLayout(false);
            this.panelSeldetra.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.groupBoxProcessingInformationtoDisplay.ResumeLayout(false);
            this.groupBoxProcessingInformationtoDisplay.PerformLayout();
            this.groupBoxProcessingTasksActions.ResumeLayout(false);
            this.groupBoxProcessingTasksActions.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSlideShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrevious)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNext)).EndInit();
            this.filteringPanel.ResumeLayout(false);
            this.filteringPanel.PerformLayout();
            this.resizingPanel.ResumeLayout(false);
            this.resizingPanel.PerformLayout();
            this.renamingPanel.ResumeLayout(false);
            this.renamingPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRenamingPanelOutputImageQuality)).EndInit();
            this.thumbnailsPanel.ResumeLayout(false);
            this.thumbnailsPanel.PerformLayout();
            this.groupBoxThumbnailChooseFolder.ResumeLayout(false);
            this.groupBoxThumbnailChooseFolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCurrentFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureboxOutputExplorerThumbnailFolderClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThumbnailQuality)).EndInit();
            this.exif_iptcPanel.ResumeLayout(false);
            this.exif_iptcPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIPTCInformation)).EndInit();
            this.registerPanel.ResumeLayout(false);
            this.registerPanel.PerformLayout();
            this.groupBoxRegisterTabTegister.ResumeLayout(false);
            this.groupBoxRegisterTabTegister.PerformLayout();
            this.groupBoxRegisterTabPurchase.ResumeLayout(false);
            this.groupBoxRegisterTabPurchase.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.advancedPanel.ResumeLayout(false);
            this.groupBoxLogging.ResumeLayout(false);
            this.groupBoxLogging.PerformLayout();
            this.tabControlAdvancePanel.ResumeLayout(false);
            this.tabPageAdvanceOptions.ResumeLayout(false);
            this.advancedPanel1.ResumeLayout(false);
            this.advancedPanel1.PerformLayout();
            this.tabPageSharing.ResumeLayout(false);
            this.tabPageSharing.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDropBoxImage)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panelProcessingStatus.ResumeLayout(false);
            this.panelProcessingStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpLink)).EndInit();
            this.seldetraPanel.ResumeLayout(false);
            this.groupBoxSeldetra.ResumeLayout(false);
            this.groupBoxSeldetra.PerformLayout();
            this.tabControlSeldetra.ResumeLayout(false);
            this.tabPageSeldetraMyAlbums.ResumeLayout(false);
            this.tabPageSeldetraMyAlbums.PerformLayout();
            this.tabPageSeldetraPublicAlbums.ResumeLayout(false);
            this.tabPageSeldetraPublicAlbums.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIconSeldetra)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
