/*
 * Sets up and runs the main window's start-up, panel switching, menus and the Advanced and
 * user-information settings. The constructor localizes the controls; Load then builds shared
 * helpers, shows the main panel, restores every panel's saved settings with change handlers
 * detached, attaches the handlers, and rebuilds the input and output lists. ShowPanel is the one
 * place that switches between the stacked settings panels, and the toolbar, shortcut buttons and
 * Seldetra handler all route through it. Most settings handlers write to Settings.Default and call
 * Save at once, so the stored preferences follow each click or keystroke. Most handlers catch any
 * exception and send it to LogManager, so failures are logged rather than shown to the user.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using IWatermarkPro.Properties;

namespace IWatermarkPro
{
    public partial class frmIWaterMarkPro : Form
    {
        #region Start-up members

        /// <summary>
        /// Strings and pictures of Properties.Resources; static so that ApplicationEnumerations and
        /// IPTCInformation can read it while their own statics are built.
        /// </summary>
        public static ResourceManager gResx = new ResourceManager("IWatermarkPro.Properties.Resources", typeof(frmIWaterMarkPro).Assembly);

        /// <summary>
        /// Holds the About window once it has been created; it stays null until then.
        /// </summary>
        frmAbout _frmAbout = null;

        bool IsFrmAboutVisible
        {
            // This is false in three cases: the window was never created (null), it was disposed
            // after closing, or it exists but is hidden. The null test comes first and
            // short-circuits, so the later members are never read on a null reference.
            get { return _frmAbout != null && !_frmAbout.IsDisposed && _frmAbout.Visible; }
        }

        [DllImport("user32.dll")]
        static extern bool LockWindowUpdateNative(IntPtr hWndLock);

        /// <summary>
        /// Stops redrawing of a window while it is filled; there is no user32 under Mono, where
        /// the call does nothing.
        /// </summary>
        static bool LockWindowUpdate(IntPtr hWndLock)
        {
            // Only a missing library or a missing entry point is caught; any other exception
            // reaches the caller. ShowPanel ignores the result, so a false return just means
            // redraws are not suspended.
            try
            {
                return LockWindowUpdateNative(hWndLock);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }

        public frmIWaterMarkPro()
        {
            // Localize runs after InitializeComponent because it walks Controls, which is empty
            // until the designer code has created the controls.
            InitializeComponent();
            globalDefines.Localize(Controls, "IWatermarkPro.frmIWaterMarkPro", this);
        }

        #endregion

        #region Form life cycle

        private void frmIWaterMarkPro_Load(object sender, EventArgs e)
        {
            // A single try covers the whole start-up sequence. An exception at any step skips
            // every step after it, and the only trace it leaves is the log entry.
            try
            {
                // These helpers on utilUtilites are shared across the program and are created only
                // when still null, so reopening this form reuses the existing instances.
                if (utilUtilites.colorSpaceConverter == null)
                {
                    utilUtilites.colorSpaceConverter = new ImageColorSpaceConverter();
                }
                // If the default image file is missing, sampleImage stays null and no exception is
                // raised here; code that reads it must be ready for null.
                if (utilUtilites.sampleImage == null && File.Exists(globalDefines.GetDefaultImageFullyQualifiedPath()))
                {
                    utilUtilites.sampleImage = Image.FromFile(globalDefines.GetDefaultImageFullyQualifiedPath());
                }

                // The main panel is shown before the slide form and the loaders run, so the window
                // starts on the main panel whatever the loaders do.
                ShowPanel(ApplicationEnumerations.PanelList.mainPanel);

                _oSlideForm = frmSlidingMainPanelManageANDEdit.CreateInstance(this, 10);
                InitializeSeldetra();

                // the loaders restore the controls without running their change handlers
                UnsubscribeEvent();
                loadFilteringPanelSetting();
                LoadResizingPanelSetting();
                LoadRenamingPanelSetting();
                LoadThumbnailDefaults();
                LoadMetadataPanelSetting();
                LoadAdvancedPanelSetting();

                // Unsubscribing again right before SubscribeEvents means the change handlers are
                // attached only after every loader has finished. The settings written back by the
                // loaders therefore do not fire handlers that would save or log them a second
                // time.
                UnsubscribeEvent();
                SubscribeEvents();

                // This reads the stored value from Settings after the handlers are attached,
                // rather than from the control, and passes it on explicitly.
                UpdateValueOfCheckBoxImageWith(Settings.Default.checkBoxWatermarkImageswith);

                LoadInputPolicyMenu();
                // These handlers are attached here in code rather than through SubscribeEvents, so
                // the unsubscribe calls above do not detach them.
                listBoxDragandDrop.KeyDown += new KeyEventHandler(pictureSlideRightLeft_KeyDown);
                listBoxDragandDrop.MouseDown += new MouseEventHandler(listBoxDragandDrop_MouseDown);
                listBox1.AllowDrop = true;
                listBox1.DragEnter += new DragEventHandler(groupBoxFolderWell_DragEnter);
                listBox1.DragDrop += new DragEventHandler(groupBoxFolderWell_DragDrop);

                // This is a bit test on the stored flags. A value of 2 or 3 has the bit set and
                // clears the input list, while 0 or 1 falls through to the next checks. When the
                // bit is set, any stored file collection is ignored.
                if ((Settings.Default.inputFolderSettingEnum & 2) == 2)
                {
                    ClearInputFilesListAndUpdateUI(string.Empty);
                }
                else if (!string.IsNullOrEmpty(Settings.Default.inputFilesFoldersCollection))
                {
                    LoadInputFilesFolders();
                }
                else
                {
                    // With no flag and no stored collection, the list is left in its empty,
                    // drag-and-drop-disabled state.
                    listBoxDragandDropOnEmpty();
                    listBoxDragDropDisabled();
                }

                // An empty or null output path clears the output folder instead of loading one.
                if (!string.IsNullOrEmpty(Settings.Default.outputFolderPath))
                {
                    LoadOutPutFolders(Settings.Default.outputFolderPath);
                }
                else
                {
                    ClearOutputFolder();
                }

                // The menu check mark is set from the saved setting. The Window menu refreshes it
                // again each time it opens, in case the Advanced checkbox changed it meanwhile.
                toolStripMenuItemAutoOpenProgress.Checked = Settings.Default.checkBoxAutoOpenProgress;

                // The summary label and the status message come last because they describe the
                // input and output state restored above.
                InitializeSettingSummaryLabel();
                UpdateOutputStatusMessage();

                if (Settings.Default.checkBoxLoadingPreferences)
                {
                    LogManager.GetInstance().GoLogMessage("Preferences loaded", 6);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error loading the main window. Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// The output status is recomputed each time the window gains focus, so changes made while
        /// another window was active show up on return.
        /// </summary>
        private void frmIWaterMarkPro_Activated(object sender, EventArgs e)
        {
            try
            {
                UpdateOutputStatusMessage();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void frmIWaterMarkPro_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Settings are saved before the other windows are hidden. If a later step throws,
                // the preferences are already written.
                Settings.Default.Save();
                if (Settings.Default.checkBoxWritingPreferences)
                {
                    LogManager.GetInstance().GoLogMessage("Preferences written", 7);
                }

                // The loop runs over a copy made with ToList, so any change Hide makes to
                // Application.OpenForms cannot break the enumeration. The main form itself and
                // already disposed forms are skipped.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form != this && !form.IsDisposed)
                    {
                        form.Hide();
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void frmIWaterMarkPro_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (Settings.Default.checkBoxGeneral)
                {
                    LogManager.GetInstance().GoLogMessage("Main window closed", 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Close raises FormClosing and then FormClosed, so leaving through this menu item saves
        /// settings the same way the window's close box does.
        /// </summary>
        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void bringToFront()
        {
            BringToFront();
        }

        #endregion

        #region Panels

        /// <summary>
        /// The nine settings panels lie on one another; the one asked for is shown and its toolbar
        /// button checked.
        /// </summary>
        void ShowPanel(ApplicationEnumerations.PanelList panel)
        {
            // The two arrays are matched by position. The enum value n selects element n - 1 of
            // both arrays, so a value of 1 shows mainPanel and checks toolStripMain. Adding a
            // panel means inserting it into both arrays at the same position as its enum value.
            Panel[] panels = { mainPanel, filteringPanel, resizingPanel, renamingPanel, thumbnailsPanel, exif_iptcPanel, seldetraPanel, advancedPanel, registerPanel };
            ToolStripButton[] buttons = { toolStripMain, toolStripFiltering, toolStripResizing, toolStripRenaming, toolStripThumbnails, toolStripEXIF_IPTC, toolStripSeldetra, toolStripAdvanced, toolStripRegister };

            // Redrawing is suspended while nine panels change visibility, so the user does not see
            // them flicker one by one.
            LockWindowUpdate(this.Handle);
            try
            {
                for (int index = 0; index < panels.Length; index++)
                {
                    // Exactly one index matches for enum values 1 through 9. Any other value hides
                    // every panel and unchecks every button.
                    bool selected = (index + 1) == (int)panel;
                    panels[index].Visible = selected;
                    buttons[index].Checked = selected;
                    if (selected)
                    {
                        panels[index].BringToFront();
                    }
                }
            }
            finally
            {
                // The lock is released in finally, so the window redraws again even if setting
                // visibility throws.
                LockWindowUpdate(IntPtr.Zero);
            }

            if (Settings.Default.checkBoxGeneral)
            {
                LogManager.GetInstance().GoLogMessage("Panel shown: " + panel.ToString(), 9);
            }
        }

        private void toolStripMain_Click(object sender, EventArgs e)
        {
            ShowPanel(ApplicationEnumerations.PanelList.mainPanel);
        }

        private void toolStripFiltering_Click(object sender, EventArgs e)
        {
            ShowPanel(ApplicationEnumerations.PanelList.Filtering);
        }

        private void toolStripResizing_Click(object sender, EventArgs e)
        {
            ShowPanel(ApplicationEnumerations.PanelList.Resizing);
        }

        private void toolStripRenaming_Click(object sender, EventArgs e)
        {
            ShowPanel(ApplicationEnumerations.PanelList.Renaming);
        }

        private void toolStripThumbnails_Click(object sender, EventArgs e)
        {
            ShowPanel(ApplicationEnumerations.PanelList.Thumbnails);
        }

        private void toolStripEXIF_IPTC_Click(object sender, EventArgs e)
        {
            ShowPanel(ApplicationEnumerations.PanelList.EXIF_IPTC);
        }

        private void toolStripAdvanced_Click(object sender, EventArgs e)
        {
            ShowPanel(ApplicationEnumerations.PanelList.Advanced);
        }

        private void toolStripRegister_Click(object sender, EventArgs e)
        {
            ShowPanel(ApplicationEnumerations.PanelList.Register);
        }

        /// <summary>
        /// The Seldetra button is handled through the tool strip's ItemClicked event rather than
        /// its own Click handler. Every other item clicked on this strip is ignored here.
        /// </summary>
        private void toolStrip1_ItemClicked_1(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem == toolStripSeldetra)
                {
                    ShowPanel(ApplicationEnumerations.PanelList.Seldetra);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Both the output-settings and the rename-settings buttons open the Renaming panel.
        /// </summary>
        private void buttonOutputSettings_Click(object sender, EventArgs e)
        {
            ShowPanel(ApplicationEnumerations.PanelList.Renaming);
        }

        private void buttonRenameSettings_Click(object sender, EventArgs e)
        {
            ShowPanel(ApplicationEnumerations.PanelList.Renaming);
        }

        private void buttonMetadataSettings_Click(object sender, EventArgs e)
        {
            ShowPanel(ApplicationEnumerations.PanelList.EXIF_IPTC);
        }

        private void buttonResizeSettings_Click(object sender, EventArgs e)
        {
            ShowPanel(ApplicationEnumerations.PanelList.Resizing);
        }

        #endregion

        #region Register panel

        /// <summary>
        /// No key check exists in this program: every key is refused and the trial stays.
        /// </summary>
        private void buttonApplyRegistration_Click(object sender, EventArgs e)
        {
            try
            {
                // The message is read from the resources in the current thread's culture, so it
                // appears in the user's language when a localized resource exists.
                labelRegisterMessage.Text = gResx.GetString("InvalidRegistrationKey", Thread.CurrentThread.CurrentCulture);
                if (Settings.Default.checkBoxGeneral)
                {
                    LogManager.GetInstance().GoLogMessage("Registration key refused", 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void textRegistrationKey_LostFocus(object sender, EventArgs e)
        {
            // Trimming when focus leaves removes pasted leading and trailing spaces, so " ABC "
            // becomes "ABC".
            textRegistrationKey.Text = textRegistrationKey.Text.Trim();
        }

        /// <summary>
        /// The remaining register-panel buttons pass their sender and event arguments on to the
        /// matching menu item handlers, so each action lives in a single place.
        /// </summary>
        private void buttonProblemRegistering_Click(object sender, EventArgs e)
        {
            sendFeedbackToolStripMenuItem_Click(sender, e);
        }

        private void buttonLostRegistration_Click(object sender, EventArgs e)
        {
            retreiveSerialNumberToolStripMenuItem_Click(sender, e);
        }

        private void buttonPurchaseOnline_Click(object sender, EventArgs e)
        {
            purchaseToolStripMenuItem_Click(sender, e);
        }

        private void buttonUpgrade_Click(object sender, EventArgs e)
        {
            purchaseToolStripMenuItem_Click(sender, e);
        }

        #endregion

        #region Help menu

        /// <summary>
        /// Help contents and the help picture both open the same web page as the web-page menu
        /// item.
        /// </summary>
        private void helpContentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            iWatermarkWebPageToolStripMenuItem_Click(sender, e);
        }

        private void pictureBoxHelpLink_Click(object sender, EventArgs e)
        {
            iWatermarkWebPageToolStripMenuItem_Click(sender, e);
        }

        private void macOSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            iOSiPhoneiPadToolStripMenuItem_Click(sender, e);
        }

        private void reportResolutionIssueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sendFeedbackToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Stand-in for the update service: there is no update feed, so it answers that this
        /// version is the latest.
        /// </summary>
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show(globalDefines.Software + " " + globalDefines.ApplicationVersion + ": no update is available.", globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (Settings.Default.checkBoxGeneral)
                {
                    LogManager.GetInstance().GoLogMessage("Checked for updates: no update", 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void scriptsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void stegoViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void menuStripMainForm_Click(object sender, EventArgs e)
        {
        }

        private void FileToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Window menu

        private void windowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // This runs each time the Window menu is clicked open. It re-syncs the check mark
                // with the setting, which the Advanced panel checkbox may have changed.
                toolStripMenuItemAutoOpenProgress.Checked = Settings.Default.checkBoxAutoOpenProgress;
                // Photo Info is available only when at least one source image is loaded; its click
                // handler checks the count again.
                toolStripMenuItemPhotoInfo.Enabled = _sourceImageFilesList.Count > 0;
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void toolStripMenuItemMinAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Every open form is minimized, including this one and hidden forms.
                foreach (Form form in Application.OpenForms)
                {
                    form.WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void toolStripMenuItemBAToFront_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only visible forms are brought forward. Minimized ones are first restored to
                    // Normal, because BringToFront alone leaves a minimized window minimized.
                    if (form.Visible)
                    {
                        if (form.WindowState == FormWindowState.Minimized)
                        {
                            form.WindowState = FormWindowState.Normal;
                        }
                        form.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void toolStripMenuItemWatarmarkProMain_Click(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            toolStripMenuItemWatarmarkProMain.Checked = true;
            // The window is restored before Activate, so the menu item works even from the
            // minimized state.
            Activate();
        }

        private void toolStripMenuItemAutoOpenProgress_Click(object sender, EventArgs e)
        {
            try
            {
                // The new state is mirrored in three places: the menu check mark, the Advanced
                // panel's checkbox and the saved setting.
                toolStripMenuItemAutoOpenProgress.Checked = !toolStripMenuItemAutoOpenProgress.Checked;
                checkBoxAutoOpenProgress.Checked = toolStripMenuItemAutoOpenProgress.Checked;
                Settings.Default.checkBoxAutoOpenProgress = toolStripMenuItemAutoOpenProgress.Checked;
                Settings.Default.Save();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void toolStripMenuItemPhotoInfo_Click(object sender, EventArgs e)
        {
            try
            {
                if (_sourceImageFilesList.Count == 0)
                {
                    return;
                }
                // Only one photo-info window is kept. If one is already showing, it is brought
                // forward instead of opening a second.
                if (IsFrmImageInfoVisible)
                {
                    _frmImageInfo.BringToFront();
                    return;
                }
                // FindIndex returns -1 when no image is marked as the previewed one, and the first
                // image is used in that case. The position passed on is 1-based, so the third file
                // in the list is sent as 3.
                int index = _sourceImageFilesList.FindIndex(srcImage => srcImage.IsPreviwerImage);
                if (index < 0)
                {
                    index = 0;
                }
                _frmImageInfo = new frmImageInfo(this, index + 1, _sourceImageFilesList[index], _sourceImageFilesList.Count);
                _frmImageInfo.Show(this);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Child windows (photo info, preview, manager) list themselves under the Window menu
        /// while they are open.
        /// </summary>
        public void AddItemToWindowMenu(string name)
        {
            try
            {
                // The name doubles as the menu item's key. A second call with the same name is
                // ignored, so each window appears at most once.
                if (windowToolStripMenuItem.DropDownItems.ContainsKey(name))
                {
                    return;
                }
                ToolStripMenuItem item = new ToolStripMenuItem(name);
                item.Name = name;
                item.Click += (s, a) =>
                {
                    // The form is looked up by Name only when the item is clicked. If no open form
                    // has that name any more, the click does nothing, and the entry stays until
                    // RemoveItemFromWindowMenu removes it.
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == name);
                    if (form != null)
                    {
                        form.WindowState = FormWindowState.Normal;
                        form.BringToFront();
                    }
                };
                windowToolStripMenuItem.DropDownItems.Add(item);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        public void RemoveItemFromWindowMenu(string name)
        {
            try
            {
                // Removing a name that was never added is a no-op.
                if (windowToolStripMenuItem.DropDownItems.ContainsKey(name))
                {
                    windowToolStripMenuItem.DropDownItems.RemoveByKey(name);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        #endregion

        #region Advanced panel

        private void LoadAdvancedPanelSetting()
        {
            checkBoxGeneral.Checked = Settings.Default.checkBoxGeneral;
            checkBoxFiltering.Checked = Settings.Default.checkBoxFilterAdvanced;
            checkBoxScanning.Checked = Settings.Default.checkBoxScanning;
            checkBoxIPTC.Checked = Settings.Default.checkBoxIPTC;
            checkBoxWritingfiles.Checked = Settings.Default.checkBoxWritingfiles;
            checkBoxImportingV3Preferences.Checked = Settings.Default.checkBoxImportingV3Preferences;
            checkBoxLoadingPreferences.Checked = Settings.Default.checkBoxLoadingPreferences;
            checkBoxWritingPreferences.Checked = Settings.Default.checkBoxWritingPreferences;
            checkBoxEditors.Checked = Settings.Default.checkBoxEditors;
            checkBoxWatermarkLayout.Checked = Settings.Default.checkBoxWatermarkLayout;
            checkBoxProfiling.Checked = Settings.Default.checkBoxProfiling;
            checkBoxAutoOpenProgress.Checked = Settings.Default.checkBoxAutoOpenProgress;
            checkBoxAutoCloseProgress.Checked = Settings.Default.checkBoxAutoCloseProgress;
            checkBoxExpandProcessingTaskonMainScreen.Checked = Settings.Default.checkBoxExpandProcessingTaskonMainScreen;
            checkBoxAlerts.Checked = Settings.Default.checkBoxAlert;
            checkBoxAllowExtendImage.Checked = Settings.Default.checkBoxAllowExtendImage;
            checkBoxEnableEditorOptionPX.Checked = Settings.Default.checkBoxEnableEditorOptionPX;
            checkBoxCreateHistoryFile.Checked = Settings.Default.checkBoxCreateHistoryFile;
            checkBoxEnableiPhoneFonts.Checked = Settings.Default.checkBoxEnableiPhoneFonts;
            checkBoxUseJPEGProgressive.Checked = Settings.Default.checkBoxUseJPEGProgressive;
            checkBoxDefinedProfile.Checked = Settings.Default.checkBoxDefinedProfile;
            checkBoxNonDefinedProfile.Checked = Settings.Default.checkBoxNonDefinedProfile;
            // A saved index is applied only when it is a valid position in the combo box. With 3
            // items, for example, a saved 5 or a -1 is skipped and the current selection is kept.
            if (Settings.Default.comboBoxEditorBackgroundColor >= 0 && Settings.Default.comboBoxEditorBackgroundColor < comboBoxEditorBackgroundColor.Items.Count)
            {
                comboBoxEditorBackgroundColor.SelectedIndex = Settings.Default.comboBoxEditorBackgroundColor;
            }
            LoadColorProfiles();
            LoadUserInformation();
        }

        /// <summary>
        /// Saves one advanced checkbox and logs the change in the category it gates.
        /// </summary>
        void SaveAdvancedCheckBox(string settingName, CheckBox checkBox, string description, int logCategory)
        {
            try
            {
                // The indexer looks up the setting by name, so settingName must match a property
                // of Settings.Default exactly. An unknown name throws, and the exception is caught
                // and logged below.
                Settings.Default[settingName] = checkBox.Checked;
                Settings.Default.Save();
                // Unlike most log calls in this form, this one is not gated by checkBoxGeneral; it
                // is always sent with the given category.
                LogManager.GetInstance().GoLogMessage(description + (checkBox.Checked ? " is enabled" : " is disabled"), logCategory);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void checkBoxIPTC_CheckedChanged(object sender, EventArgs e)
        {
            SaveAdvancedCheckBox("checkBoxIPTC", checkBoxIPTC, "IPTC logging", 3);
        }

        private void checkBoxWritingfiles_CheckedChanged(object sender, EventArgs e)
        {
            SaveAdvancedCheckBox("checkBoxWritingfiles", checkBoxWritingfiles, "Writing files logging", 4);
        }

        private void checkBoxWritingPreferences_CheckedChanged(object sender, EventArgs e)
        {
            SaveAdvancedCheckBox("checkBoxWritingPreferences", checkBoxWritingPreferences, "Writing preferences logging", 7);
        }

        private void checkBoxEditors_CheckedChanged(object sender, EventArgs e)
        {
            SaveAdvancedCheckBox("checkBoxEditors", checkBoxEditors, "Editor logging", 8);
        }

        private void checkBoxWatermarkLayout_CheckedChanged(object sender, EventArgs e)
        {
            SaveAdvancedCheckBox("checkBoxWatermarkLayout", checkBoxWatermarkLayout, "Watermark layout logging", 10);
        }

        private void checkBoxProfiling_CheckedChanged(object sender, EventArgs e)
        {
            SaveAdvancedCheckBox("checkBoxProfiling", checkBoxProfiling, "Profiling logging", 11);
        }

        private void checkBoxAlert_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is named "checkBoxAlert" while the control is checkBoxAlerts. The name
            // passed here matches the one LoadAdvancedPanelSetting reads.
            SaveAdvancedCheckBox("checkBoxAlert", checkBoxAlerts, "Alerts", 9);
        }

        private void checkBoxAllowExtendImage_CheckedChanged(object sender, EventArgs e)
        {
            SaveAdvancedCheckBox("checkBoxAllowExtendImage", checkBoxAllowExtendImage, "Extending the image", 9);
        }

        private void checkBoxEnableEditorOptionPX_CheckedChanged(object sender, EventArgs e)
        {
            SaveAdvancedCheckBox("checkBoxEnableEditorOptionPX", checkBoxEnableEditorOptionPX, "Editor option px", 9);
        }

        private void checkBoxCreateHistoryFile_CheckedChanged(object sender, EventArgs e)
        {
            SaveAdvancedCheckBox("checkBoxCreateHistoryFile", checkBoxCreateHistoryFile, "History file", 9);
        }

        private void checkBoxEnableiPhoneFonts_CheckedChanged(object sender, EventArgs e)
        {
            SaveAdvancedCheckBox("checkBoxEnableiPhoneFonts", checkBoxEnableiPhoneFonts, "iPhone fonts", 9);
        }

        private void comboBoxEditorBackgroundColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when nothing is selected, and that value is stored too. The
                // range check in LoadAdvancedPanelSetting then ignores it on the next start.
                Settings.Default.comboBoxEditorBackgroundColor = comboBoxEditorBackgroundColor.SelectedIndex;
                Settings.Default.Save();
                if (Settings.Default.checkBoxGeneral)
                {
                    LogManager.GetInstance().GoLogMessage("Editor background color: " + comboBoxEditorBackgroundColor.Text, 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Opens the newest log file of the log folder.
        /// </summary>
        private void buttonOpenConsoleLog_Click(object sender, EventArgs e)
        {
            try
            {
                string logFolder = globalDefines.GetLogFolderFullyQualifiedPath();
                // The newest file is chosen by last write time among the *.log files. A missing
                // folder and an empty folder both end in the same not-found message.
                string newestLog = Directory.Exists(logFolder) ? Directory.GetFiles(logFolder, "*.log").OrderByDescending(f => File.GetLastWriteTime(f)).FirstOrDefault() : null;
                if (newestLog == null)
                {
                    MessageBox.Show(gResx.GetString("LogFileNotExist", Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                UtilsInternet.OpenUrl(newestLog);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void buttonShowPreferenceFile_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the per-user settings file path that the configuration system reports,
                // and it may not exist yet.
                string preferenceFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
                string companyFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.CompanyName);
                if (!File.Exists(preferenceFile) && Directory.Exists(companyFolder))
                {
                    // Mono keeps user.config under LocalApplicationData/<company>/<exe>_Url_<hash>/,
                    // not where OpenExeConfiguration says.
                    preferenceFile = Directory.GetFiles(companyFolder, "user.config", SearchOption.AllDirectories).OrderByDescending(f => File.GetLastWriteTime(f)).FirstOrDefault() ?? preferenceFile;
                }
                // The file is opened when it exists; otherwise its folder is opened instead.
                OpenExplorer.OpenWindowsExplorer(File.Exists(preferenceFile) ? preferenceFile : Path.GetDirectoryName(preferenceFile));
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void buttonShowLibraryFiles_Click(object sender, EventArgs e)
        {
            try
            {
                OpenExplorer.OpenWindowsExplorer(globalDefines.GetWatermarksFolderFullyQualifiedPath());
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void buttonShowBackupFiles_Click(object sender, EventArgs e)
        {
            try
            {
                OpenExplorer.OpenWindowsExplorer(globalDefines.GetBackupsFolderFullyQualifiedPath());
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void buttonResetAllDefaults_Click(object sender, EventArgs e)
        {
            try
            {
                // Each panel is reset to its defaults in turn. The input list is reloaded last, so
                // it reflects the reset state.
                ResetFilterPanelToDefault();
                ResetResizePanelToDefault();
                ResetThumbnailPanelToDefault();
                ResetRenamingControls(true);
                LoadInputFilesFolders();
                if (Settings.Default.checkBoxGeneral)
                {
                    LogManager.GetInstance().GoLogMessage("All defaults restored", 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        #endregion

        #region Seldetra and user information

        private void btnSelectSeldetraAlbum_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler is shared. Clicked from the toolbar button, it only switches to the
                // Seldetra panel; from any other sender, it opens the album manager window.
                if (sender == toolStripSeldetra)
                {
                    ShowPanel(ApplicationEnumerations.PanelList.Seldetra);
                    return;
                }
                frmSeldetraManageAlbums.GetFormInstance.ShowManageAlbumsWindow(this);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// User information for the watermark text tags: name, e-mail, web address, company, phone.
        /// </summary>
        void LoadUserInformation()
        {
            // The text boxes and settings pair up as follows: textBox2 is Name, textBox6 is Email,
            // textBox5 is URL, textBox4 is Company and textBox1 is Phone. The TextChanged handlers
            // below follow the same pairing.
            textBox2.Text = Settings.Default.Name;
            textBox6.Text = Settings.Default.Email;
            textBox5.Text = Settings.Default.URL;
            textBox4.Text = Settings.Default.Company;
            textBox1.Text = Settings.Default.Phone;
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            // The setting is saved on every keystroke, so typing a ten-letter name writes the
            // settings file ten times.
            Settings.Default.Name = textBox2.Text;
            Settings.Default.Save();
        }

        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            Settings.Default.Email = textBox6.Text;
            Settings.Default.Save();
        }

        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            Settings.Default.URL = textBox5.Text;
            Settings.Default.Save();
        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            Settings.Default.Company = textBox4.Text;
            Settings.Default.Save();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            Settings.Default.Phone = textBox1.Text;
            Settings.Default.Save();
        }

        #endregion
    }
}
