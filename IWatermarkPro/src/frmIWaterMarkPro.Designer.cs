namespace IWatermarkPro
{
	public partial class frmIWaterMarkPro : System.Windows.Forms.Form
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIWaterMarkPro));
			this.fbrowseroutputDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.menuStripMainForm = new System.Windows.Forms.MenuStrip();
			this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemNewWatermark = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemEditWatermark = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSaveWatermark = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemShowBackFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.restoreDemoWatermarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemExportWatermark = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemImportWatermark = new System.Windows.Forms.ToolStripMenuItem();
			this.stegoViewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemSetFolders = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemInputFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOutputFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemThumbnailOutFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUndoPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRedo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPasteMStyle = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemDelWatermarkObj = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemShowColor = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemFont = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemShowFonts = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBold = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemItalic = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUnderline = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemBigger = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSmaller = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemBaseline = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBUseDefault = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBSuperscript = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBSubscript = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRaise = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemLower = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemText = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAlignLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCenter = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemJustify = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAlignRight = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemTextMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemTextAlignLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemTextCenter = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemTextjustify = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemTextAlignRight = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemTextWritingDirection = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemTextParagraph = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemParaDefault = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemParaLtoR = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemParaRtoL = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemTextSelection = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSelDefault = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSelLtoR = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSelRtoL = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemTextShowRuler = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemTextCopyRuler = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemTextPasteRuler = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemTansform = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUcase = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemLCase = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCapitalize = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemSpellnGram = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemShowSpellGram = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCheckDocument = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemSpellCheckTyping = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemGramwithSpell = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSpellAutoCorrect = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemDictation = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSpecailChararters = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemMain = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemFiltering = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemResizing = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRenaming = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemThumbs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemIPTCEXIF = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAdvanced = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemNextInputPhoto = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPrevInputPhoto = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemShowObjectHandles = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSelectAllwatermarks = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemNextWatermarkObj = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPrevWatermarkObj = new System.Windows.Forms.ToolStripMenuItem();
			this.layoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemALEdges = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAREdges = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemATEdges = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemABEdges = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemHCenters = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemVCenters = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBTFront = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBForward = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSendBackwards = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSendToBack = new System.Windows.Forms.ToolStripMenuItem();
			this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemMinAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAutoOpenProgress = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPhotoInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemBAToFront = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemWatarmarkProMain = new System.Windows.Forms.ToolStripMenuItem();
			this.scriptsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemopenScriptEditor = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemsavePreferencesAsScript = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
			this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.helpContentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.purchaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.enterRegistrationDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.retreiveSerialNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.iWatermarkWebPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutIWatermarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sendFeedbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
			this.downloadIWatermarkForToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.windowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.macOSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.iOSiPhoneiPadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.androidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reportResolutionIssueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.panelInfoToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.mainPanel = new System.Windows.Forms.Panel();
			this.picFolder8 = new System.Windows.Forms.PictureBox();
			this.picPICT7 = new System.Windows.Forms.PictureBox();
			this.picGIF6 = new System.Windows.Forms.PictureBox();
			this.picPSD5 = new System.Windows.Forms.PictureBox();
			this.picPNG4 = new System.Windows.Forms.PictureBox();
			this.picTIFF3 = new System.Windows.Forms.PictureBox();
			this.picRAW2 = new System.Windows.Forms.PictureBox();
			this.picJPEG1 = new System.Windows.Forms.PictureBox();
			this.pictureBoxMainPanelSetting1 = new System.Windows.Forms.PictureBox();
			this.pictureBoxMainPanelSetting2 = new System.Windows.Forms.PictureBox();
			this.pictureBoxViewInputFileInfo = new System.Windows.Forms.PictureBox();
			this.linkLabelInputViewinWindowsExplorer = new System.Windows.Forms.PictureBox();
			this.linkLabelRemoveSelectedInputFiles = new System.Windows.Forms.PictureBox();
			this.pictureBoxToggle = new System.Windows.Forms.PictureBox();
			this.comboBoxStructure = new System.Windows.Forms.ComboBox();
			this.labelStructure = new System.Windows.Forms.Label();
			this.comboBoxOutputToFolders = new System.Windows.Forms.ComboBox();
			this.listBoxDragandDrop = new System.Windows.Forms.ListBox();
			this.contextMenuStripDragandDrop = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem1ChooseImages = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1ChooseFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem1Remove = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1GetInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemRememberInputFiles = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemClearInputFilesOnStartup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemClearInputFilesAfterFinishingProcessing = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemClearInputFilesAfterStartupandFinishingProcessing = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBoxOutPutFolder = new System.Windows.Forms.GroupBox();
			this.pictureBoxViewOutputFileInfo = new System.Windows.Forms.PictureBox();
			this.pictureBoxOutputExplorer = new System.Windows.Forms.PictureBox();
			this.pictureBoxOutputFolderClear = new System.Windows.Forms.PictureBox();
			this.OutputFolderExplorer = new System.Windows.Forms.ListBox();
			this.listBoxForOutPutArea3DEffect = new System.Windows.Forms.ListBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.buttonSetOuputToDropboxFolder = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelSeldetra = new System.Windows.Forms.Panel();
			this.LabelSeldetraSelectedAlbum = new System.Windows.Forms.Label();
			this.labelSeldetraAlbum = new System.Windows.Forms.Label();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.buttonSelectSeldetraAlbum = new System.Windows.Forms.Button();
			this.labelOutPutFolder = new System.Windows.Forms.Label();
			this.groupBoxProcessingInformationtoDisplay = new System.Windows.Forms.GroupBox();
			this.buttonOutputSettings = new System.Windows.Forms.Button();
			this.textBoxOutputImageQuality = new System.Windows.Forms.TextBox();
			this.labelQuality = new System.Windows.Forms.Label();
			this.comboBoxOutputImageFormat = new System.Windows.Forms.ComboBox();
			this.buttonRenameSettings = new System.Windows.Forms.Button();
			this.buttonEditMetadata = new System.Windows.Forms.Button();
			this.buttonMetadataSettings = new System.Windows.Forms.Button();
			this.buttonResizeSettings = new System.Windows.Forms.Button();
			this.textBoxFileNamePattern = new System.Windows.Forms.TextBox();
			this.labelOutputImageFormat = new System.Windows.Forms.Label();
			this.labelFileNamePattern = new System.Windows.Forms.Label();
			this.checkBoxAddIPTCandXMPMetadataInformation = new System.Windows.Forms.CheckBox();
			this.checkBoxPreserveExisitingEXIFandIPTCmetadataInImages = new System.Windows.Forms.CheckBox();
			this.checkBoxMainPanelResizeImages = new System.Windows.Forms.CheckBox();
			this.groupBoxProcessingTasksActions = new System.Windows.Forms.GroupBox();
			this.rtbSelectedWatermark = new System.Windows.Forms.RichTextBox();
			this.labelSelectedWaterMark = new System.Windows.Forms.Label();
			this.labelManageAndEdit = new System.Windows.Forms.Label();
			this.buttonShowHideWatermarkManager = new System.Windows.Forms.Button();
			this.checkBoxWatermarkImageswith = new System.Windows.Forms.CheckBox();
			this.labelProcessingTasks = new System.Windows.Forms.Label();
			this.listBoxFor3dEffect1 = new System.Windows.Forms.ListBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.labelImageCount = new System.Windows.Forms.Label();
			this.pictureBoxSlideShow = new System.Windows.Forms.PictureBox();
			this.pictureBoxPrevious = new System.Windows.Forms.PictureBox();
			this.pictureBoxNext = new System.Windows.Forms.PictureBox();
			this.labelPreviewedImageIndex = new System.Windows.Forms.Label();
			this.labelTotalImageCount = new System.Windows.Forms.Label();
			this.labelInputFilesandFolders = new System.Windows.Forms.Label();
			this.labelProcessingState = new System.Windows.Forms.Label();
			this.filteringPanel = new System.Windows.Forms.Panel();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.labelMetadataInfo = new System.Windows.Forms.Label();
			this.labelKeywordsInfo = new System.Windows.Forms.Label();
			this.textBoxMetadata = new System.Windows.Forms.TextBox();
			this.textBoxKeywords = new System.Windows.Forms.TextBox();
			this.checkBoxMetadata = new System.Windows.Forms.CheckBox();
			this.checkBoxKeywords = new System.Windows.Forms.CheckBox();
			this.labelFilterOn = new System.Windows.Forms.Label();
			this.checkBoxOtherFiles = new System.Windows.Forms.CheckBox();
			this.checkBoxGIFFiles = new System.Windows.Forms.CheckBox();
			this.checkBoxPSDFiles = new System.Windows.Forms.CheckBox();
			this.checkBoxPNGFiles = new System.Windows.Forms.CheckBox();
			this.checkBoxTiffFiles = new System.Windows.Forms.CheckBox();
			this.checkBoxRAWFiles = new System.Windows.Forms.CheckBox();
			this.labelIncludeFileFormats = new System.Windows.Forms.Label();
			this.checkBoxJPEGFiles = new System.Windows.Forms.CheckBox();
			this.comboBoxFilesThatareLargerThan = new System.Windows.Forms.ComboBox();
			this.textBoxFilesThatareSmallerThan = new System.Windows.Forms.TextBox();
			this.textBoxFilesThatareLargerThan = new System.Windows.Forms.TextBox();
			this.textBoxFileNameThatContains = new System.Windows.Forms.TextBox();
			this.checkBoxFilesThatareSmallerThan = new System.Windows.Forms.CheckBox();
			this.checkBoxFilesthatareLargerThan = new System.Windows.Forms.CheckBox();
			this.checkBoxFileNameThatContains = new System.Windows.Forms.CheckBox();
			this.checkBoxFilteronImageAttributes = new System.Windows.Forms.CheckBox();
			this.buttonResetFilteringtoDefaults = new System.Windows.Forms.Button();
			this.resizingPanel = new System.Windows.Forms.Panel();
			this.label14 = new System.Windows.Forms.Label();
			this.labelResizewithHeight = new System.Windows.Forms.Label();
			this.labelResizewithWidth = new System.Windows.Forms.Label();
			this.comboBoxSizingOptions = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.labelResampleProcessedImagesInfo1 = new System.Windows.Forms.Label();
			this.labelResampleProcessedImagesInfo2 = new System.Windows.Forms.Label();
			this.labelResampleResolution = new System.Windows.Forms.Label();
			this.comboBoxResampleResolution = new System.Windows.Forms.ComboBox();
			this.checkBoxResampleProcessedImages = new System.Windows.Forms.CheckBox();
			this.buttonResetResizingtoDefaults = new System.Windows.Forms.Button();
			this.comboBoxResizeImageResolution = new System.Windows.Forms.ComboBox();
			this.labelResizewithHeightPX = new System.Windows.Forms.Label();
			this.labelResizewithWidthPX = new System.Windows.Forms.Label();
			this.textBoxResizewithWidth = new System.Windows.Forms.TextBox();
			this.textBoxResizewithHeight = new System.Windows.Forms.TextBox();
			this.checkBoxResizeImages = new System.Windows.Forms.CheckBox();
			this.renamingPanel = new System.Windows.Forms.Panel();
			this.textBoxRenameCounterStart = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.checkBoxUseJPEGProgressive = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.capsuleButton3 = new CapsuleButton();
			this.capsuleButton2 = new CapsuleButton();
			this.capsuleButton1 = new CapsuleButton();
			this.cpFileExt = new CapsuleButton();
			this.cpSuffix = new CapsuleButton();
			this.cpPrefix = new CapsuleButton();
			this.cpMonthAbr = new CapsuleButton();
			this.cpMonthNo = new CapsuleButton();
			this.cpDPI = new CapsuleButton();
			this.cpModel = new CapsuleButton();
			this.cpFinename = new CapsuleButton();
			this.cpHour = new CapsuleButton();
			this.cpMin = new CapsuleButton();
			this.cpDay = new CapsuleButton();
			this.cpMonth = new CapsuleButton();
			this.cpModDate = new CapsuleButton();
			this.cpModTime = new CapsuleButton();
			this.cpYear = new CapsuleButton();
			this.cpCounter = new CapsuleButton();
			this.cpSlash = new CapsuleButton();
			this.cpDash = new CapsuleButton();
			this.cpDot = new CapsuleButton();
			this.label2 = new System.Windows.Forms.Label();
			this.checkBoxCopyInputCreationDateToOutputFile = new System.Windows.Forms.CheckBox();
			this.labelFileExtTag = new System.Windows.Forms.Label();
			this.textBoxLowercaseExtension = new System.Windows.Forms.TextBox();
			this.checkBoxLowerCaseExtension = new System.Windows.Forms.CheckBox();
			this.labelConvenienceMessage = new System.Windows.Forms.Label();
			this.labelRenamingPanelQuality = new System.Windows.Forms.Label();
			this.labelRenamingPanelNumber = new System.Windows.Forms.Label();
			this.trackBarRenamingPanelOutputImageQuality = new TrackBarEx();
			this.comboBoxRenamingPanelOutputImageFormat = new System.Windows.Forms.ComboBox();
			this.labelRenamingTabOutPutImageFormat = new System.Windows.Forms.Label();
			this.labelPrefixnSufixInfoMessage = new System.Windows.Forms.Label();
			this.labelEditName = new System.Windows.Forms.Label();
			this.labelDragBelow = new System.Windows.Forms.Label();
			this.buttonResetRenamingtoDefault = new System.Windows.Forms.Button();
			this.textBoxPreview = new System.Windows.Forms.TextBox();
			this.labelNamePreview = new System.Windows.Forms.Label();
			this.textBoxSufix = new System.Windows.Forms.TextBox();
			this.textBoxPrefix = new System.Windows.Forms.TextBox();
			this.labelsufix = new System.Windows.Forms.Label();
			this.labelPrefix = new System.Windows.Forms.Label();
			this.labelTags = new System.Windows.Forms.Label();
			this.checkBoxRenameImages = new System.Windows.Forms.CheckBox();
			this.myExtRichTextBox1 = new MyExtRichTextBox();
			this.thumbnailsPanel = new System.Windows.Forms.Panel();
			this.groupBoxThumbnailChooseFolder = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.picUpDown = new System.Windows.Forms.PictureBox();
			this.lblCurrentFolder = new System.Windows.Forms.Label();
			this.picCurrentFolder = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.PictureboxOutputExplorerThumbnailFolderClear = new System.Windows.Forms.PictureBox();
			this.thumbnailFolderExplorer = new WindowsExplorer();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.labelThumbnailHeightpx = new System.Windows.Forms.Label();
			this.labelThumbnailWidthPx = new System.Windows.Forms.Label();
			this.labelPercentageSymbol = new System.Windows.Forms.Label();
			this.labelThumbnailQualityPercentage = new System.Windows.Forms.Label();
			this.trackBarThumbnailQuality = new TrackBarEx();
			this.buttonResetThumbnailToDefault = new System.Windows.Forms.Button();
			this.checkBoxSeparateFolder = new System.Windows.Forms.CheckBox();
			this.comboBoxThumbnailFormat = new System.Windows.Forms.ComboBox();
			this.textBoxThumbnailHeight = new System.Windows.Forms.TextBox();
			this.textBoxThumbnailWidth = new System.Windows.Forms.TextBox();
			this.textBoxThumbnailExtension = new System.Windows.Forms.TextBox();
			this.labelThumbnailQuality = new System.Windows.Forms.Label();
			this.labelThumbnailFormat = new System.Windows.Forms.Label();
			this.labelThumbnailHeight = new System.Windows.Forms.Label();
			this.labelThumbnailWidth = new System.Windows.Forms.Label();
			this.labelThumbnailExtension = new System.Windows.Forms.Label();
			this.checkBoxCreateThumbnails = new System.Windows.Forms.CheckBox();
			this.exif_iptcPanel = new System.Windows.Forms.Panel();
			this.buttonEXIFExport = new System.Windows.Forms.Button();
			this.buttonEXIFImport = new System.Windows.Forms.Button();
			this.comboBoxIPTCXMPMetadataCategory = new System.Windows.Forms.ComboBox();
			this.labelToolTipDescription = new System.Windows.Forms.Label();
			this.checkBoxAddEnabledIPTCnXMP = new System.Windows.Forms.CheckBox();
			this.checkBoxRemoveGEOTags = new System.Windows.Forms.CheckBox();
			this.checkBoxCopyMetadataFromInputtoOutputFiles = new System.Windows.Forms.CheckBox();
			this.dataGridViewIPTCInformation = new System.Windows.Forms.DataGridView();
			this.labelEXIF_IPTCInfo = new System.Windows.Forms.Label();
			this.registerPanel = new System.Windows.Forms.Panel();
			this.labelRegister = new System.Windows.Forms.Label();
			this.groupBoxRegisterTabTegister = new System.Windows.Forms.GroupBox();
			this.labelRegisterMessage = new System.Windows.Forms.Label();
			this.buttonApplyRegistration = new System.Windows.Forms.Button();
			this.buttonProblemRegistering = new System.Windows.Forms.Button();
			this.buttonLostRegistration = new System.Windows.Forms.Button();
			this.labelRegistrationKey = new System.Windows.Forms.Label();
			this.labelEmailAddress = new System.Windows.Forms.Label();
			this.labelFullName = new System.Windows.Forms.Label();
			this.textFullName = new System.Windows.Forms.TextBox();
			this.textEmailAddress = new System.Windows.Forms.TextBox();
			this.textRegistrationKey = new System.Windows.Forms.TextBox();
			this.labelPurchase = new System.Windows.Forms.Label();
			this.groupBoxRegisterTabPurchase = new System.Windows.Forms.GroupBox();
			this.buttonUpgrade = new System.Windows.Forms.Button();
			this.labelPurchaseOnline = new System.Windows.Forms.Label();
			this.labelRegisterInfo = new System.Windows.Forms.Label();
			this.buttonPurchaseOnline = new System.Windows.Forms.Button();
			this.textBoxInputMessages = new System.Windows.Forms.TextBox();
			this.buttonStartProcessing = new System.Windows.Forms.Button();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripMain = new System.Windows.Forms.ToolStripButton();
			this.toolStripFiltering = new System.Windows.Forms.ToolStripButton();
			this.toolStripResizing = new System.Windows.Forms.ToolStripButton();
			this.toolStripRenaming = new System.Windows.Forms.ToolStripButton();
			this.toolStripThumbnails = new System.Windows.Forms.ToolStripButton();
			this.toolStripEXIF_IPTC = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeldetra = new System.Windows.Forms.ToolStripButton();
			this.toolStripAdvanced = new System.Windows.Forms.ToolStripButton();
			this.toolStripRegister = new System.Windows.Forms.ToolStripButton();
			this.advancedPanel = new System.Windows.Forms.Panel();
			this.groupBoxLogging = new System.Windows.Forms.GroupBox();
			this.buttonOpenConsoleLog = new System.Windows.Forms.Button();
			this.checkBoxProfiling = new System.Windows.Forms.CheckBox();
			this.checkBoxWatermarkLayout = new System.Windows.Forms.CheckBox();
			this.checkBoxGeneral = new System.Windows.Forms.CheckBox();
			this.checkBoxEditors = new System.Windows.Forms.CheckBox();
			this.checkBoxWritingPreferences = new System.Windows.Forms.CheckBox();
			this.checkBoxLoadingPreferences = new System.Windows.Forms.CheckBox();
			this.checkBoxImportingV3Preferences = new System.Windows.Forms.CheckBox();
			this.checkBoxWritingfiles = new System.Windows.Forms.CheckBox();
			this.checkBoxIPTC = new System.Windows.Forms.CheckBox();
			this.checkBoxScanning = new System.Windows.Forms.CheckBox();
			this.checkBoxFiltering = new System.Windows.Forms.CheckBox();
			this.tabControlAdvancePanel = new System.Windows.Forms.TabControl();
			this.tabPageAdvanceOptions = new System.Windows.Forms.TabPage();
			this.advancedPanel1 = new System.Windows.Forms.Panel();
			this.checkBoxDefinedProfile = new System.Windows.Forms.CheckBox();
			this.checkBoxNonDefinedProfile = new System.Windows.Forms.CheckBox();
			this.checkBoxAlerts = new System.Windows.Forms.CheckBox();
			this.checkBoxEnableEditorOptionPX = new System.Windows.Forms.CheckBox();
			this.labelGraphicsBackgroundColor = new System.Windows.Forms.Label();
			this.labelGrayProfile = new System.Windows.Forms.Label();
			this.labelCMYKProfile = new System.Windows.Forms.Label();
			this.labelRGBProfile = new System.Windows.Forms.Label();
			this.comboBoxGrayProfile = new System.Windows.Forms.ComboBox();
			this.comboBoxCMYKProfile = new System.Windows.Forms.ComboBox();
			this.comboBoxRGBProfile = new System.Windows.Forms.ComboBox();
			this.comboBoxEditorBackgroundColor = new System.Windows.Forms.ComboBox();
			this.buttonShowFile = new System.Windows.Forms.Button();
			this.checkBoxCreateHistoryFile = new System.Windows.Forms.CheckBox();
			this.buttonResetAllDefaults = new System.Windows.Forms.Button();
			this.buttonShowBackupFiles = new System.Windows.Forms.Button();
			this.buttonShowPreferenceFile = new System.Windows.Forms.Button();
			this.buttonShowLibraryFiles = new System.Windows.Forms.Button();
			this.buttonSettingsandWatermarks = new System.Windows.Forms.Button();
			this.checkBoxAllowExtendImage = new System.Windows.Forms.CheckBox();
			this.checkBoxExpandProcessingTaskonMainScreen = new System.Windows.Forms.CheckBox();
			this.checkBoxAutoCloseProgress = new System.Windows.Forms.CheckBox();
			this.checkBoxAutoOpenProgress = new System.Windows.Forms.CheckBox();
			this.labelReImportPre3_2Watermarks = new System.Windows.Forms.Label();
			this.labelEditorBackgroundColor = new System.Windows.Forms.Label();
			this.tabPageSharing = new System.Windows.Forms.TabPage();
			this.checkBoxEnableiPhoneFonts = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.buttonDeleteDropBox = new System.Windows.Forms.Button();
			this.buttonUnshareUrl = new System.Windows.Forms.Button();
			this.linkSharedUrl = new System.Windows.Forms.LinkLabel();
			this.buttonGetSharedUrl = new System.Windows.Forms.Button();
			this.lblDropMessages = new System.Windows.Forms.Label();
			this.labelDropboxPath = new System.Windows.Forms.Label();
			this.buttonUnlinkDropBox = new System.Windows.Forms.Button();
			this.buttonDownloadDropBox = new System.Windows.Forms.Button();
			this.buttonUploadDropBox = new System.Windows.Forms.Button();
			this.labelUserDropBoxSite = new System.Windows.Forms.Label();
			this.pictureBoxDropBoxImage = new System.Windows.Forms.PictureBox();
			this.buttonCreateDropboxAccount = new System.Windows.Forms.Button();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label17 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.textBoxSummarySettings = new System.Windows.Forms.TextBox();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.labelCurrentProcessingStatus = new System.Windows.Forms.Label();
			this.autocompleteMenu1 = new AutocompleteMenuNS.AutocompleteMenu();
			this.textBoxSeldetraUser = new System.Windows.Forms.TextBox();
			this.textBoxSeldetraUploadingMyAlbumTo = new System.Windows.Forms.TextBox();
			this.textBoxSeldetraOwnerContains = new System.Windows.Forms.TextBox();
			this.textBoxSeldetraAlbumContains = new System.Windows.Forms.TextBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.panelProcessingStatus = new System.Windows.Forms.Panel();
			this.buttonStartProcessingICON = new System.Windows.Forms.Button();
			this.pictureBoxHelpLink = new System.Windows.Forms.PictureBox();
			this.seldetraPanel = new System.Windows.Forms.Panel();
			this.groupBoxSeldetra = new System.Windows.Forms.GroupBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.buttonSeldetraUploadAllWatermarks = new System.Windows.Forms.Button();
			this.buttonSeldetraUploadWatermark = new System.Windows.Forms.Button();
			this.buttonSeldetraDownloadWatermark = new System.Windows.Forms.Button();
			this.buttonSeldetraOpenOnline = new System.Windows.Forms.Button();
			this.labelSeldetraUser = new System.Windows.Forms.Label();
			this.tabControlSeldetra = new System.Windows.Forms.TabControl();
			this.tabPageSeldetraMyAlbums = new System.Windows.Forms.TabPage();
			this.labelSeldetraUploadingMyAlbumTo = new System.Windows.Forms.Label();
			this.buttonSeldetraRefreshAlbums = new System.Windows.Forms.Button();
			this.buttonSeldetraDeleteAlbum = new System.Windows.Forms.Button();
			this.buttonPhotnotaryCreateAlbum = new System.Windows.Forms.Button();
			this.labelSeldetraMyAlbums = new System.Windows.Forms.Label();
			this.tabPageSeldetraPublicAlbums = new System.Windows.Forms.TabPage();
			this.buttonSeldetraSearch = new System.Windows.Forms.Button();
			this.labelPhotnotaryAlbumContains = new System.Windows.Forms.Label();
			this.labelSeldetraOwnerContains = new System.Windows.Forms.Label();
			this.buttonShowHideWatermarkManagerFromSeldetra = new System.Windows.Forms.Button();
			this.pictureBoxIconSeldetra = new System.Windows.Forms.PictureBox();
			this.buttonLoginSeldetra = new System.Windows.Forms.Button();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.menuStripMainForm.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picFolder8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picPICT7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picGIF6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picPSD5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picPNG4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picTIFF3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picRAW2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picJPEG1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMainPanelSetting1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMainPanelSetting2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxViewInputFileInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.linkLabelInputViewinWindowsExplorer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.linkLabelRemoveSelectedInputFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxToggle)).BeginInit();
			this.contextMenuStripDragandDrop.SuspendLayout();
			this.groupBoxOutPutFolder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxViewOutputFileInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxOutputExplorer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxOutputFolderClear)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panelSeldetra.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.groupBoxProcessingInformationtoDisplay.SuspendLayout();
			this.groupBoxProcessingTasksActions.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSlideShow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrevious)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxNext)).BeginInit();
			this.filteringPanel.SuspendLayout();
			this.resizingPanel.SuspendLayout();
			this.renamingPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarRenamingPanelOutputImageQuality)).BeginInit();
			this.thumbnailsPanel.SuspendLayout();
			this.groupBoxThumbnailChooseFolder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picCurrentFolder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureboxOutputExplorerThumbnailFolderClear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarThumbnailQuality)).BeginInit();
			this.exif_iptcPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewIPTCInformation)).BeginInit();
			this.registerPanel.SuspendLayout();
			this.groupBoxRegisterTabTegister.SuspendLayout();
			this.groupBoxRegisterTabPurchase.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.advancedPanel.SuspendLayout();
			this.groupBoxLogging.SuspendLayout();
			this.tabControlAdvancePanel.SuspendLayout();
			this.tabPageAdvanceOptions.SuspendLayout();
			this.advancedPanel1.SuspendLayout();
			this.tabPageSharing.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDropBoxImage)).BeginInit();
			this.tabPage1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panelProcessingStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpLink)).BeginInit();
			this.seldetraPanel.SuspendLayout();
			this.groupBoxSeldetra.SuspendLayout();
			this.tabControlSeldetra.SuspendLayout();
			this.tabPageSeldetraMyAlbums.SuspendLayout();
			this.tabPageSeldetraPublicAlbums.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIconSeldetra)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStripMainForm
			// 
			this.menuStripMainForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem1,
            this.layoutToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.scriptsToolStripMenuItem,
            this.helpToolStripMenuItem1});
			resources.ApplyResources(this.menuStripMainForm, "menuStripMainForm");
			this.menuStripMainForm.Name = "menuStripMainForm";
			this.menuStripMainForm.Click += new System.EventHandler(this.menuStripMainForm_Click);
			// 
			// FileToolStripMenuItem
			// 
			this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNewWatermark,
            this.toolStripMenuItemEditWatermark,
            this.toolStripMenuItemSaveWatermark,
            this.toolStripMenuItem1,
            this.toolStripMenuItemShowBackFolder,
            this.restoreDemoWatermarksToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolStripMenuItemExportWatermark,
            this.toolStripMenuItemImportWatermark,
            this.stegoViewerToolStripMenuItem,
            this.toolStripSeparator3,
            this.toolStripMenuItemSetFolders,
            this.toolStripSeparator21,
            this.toolStripMenuItemExit});
			this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
			resources.ApplyResources(this.FileToolStripMenuItem, "FileToolStripMenuItem");
			this.FileToolStripMenuItem.Click += new System.EventHandler(this.FileToolStripMenuItem_Click);
			// 
			// toolStripMenuItemNewWatermark
			// 
			this.toolStripMenuItemNewWatermark.Name = "toolStripMenuItemNewWatermark";
			resources.ApplyResources(this.toolStripMenuItemNewWatermark, "toolStripMenuItemNewWatermark");
			this.toolStripMenuItemNewWatermark.Click += new System.EventHandler(this.toolStripMenuItemNewWatermark_Click);
			// 
			// toolStripMenuItemEditWatermark
			// 
			this.toolStripMenuItemEditWatermark.Name = "toolStripMenuItemEditWatermark";
			resources.ApplyResources(this.toolStripMenuItemEditWatermark, "toolStripMenuItemEditWatermark");
			this.toolStripMenuItemEditWatermark.Click += new System.EventHandler(this.toolStripMenuItemEditWatermark_Click);
			// 
			// toolStripMenuItemSaveWatermark
			// 
			this.toolStripMenuItemSaveWatermark.Name = "toolStripMenuItemSaveWatermark";
			resources.ApplyResources(this.toolStripMenuItemSaveWatermark, "toolStripMenuItemSaveWatermark");
			this.toolStripMenuItemSaveWatermark.Click += new System.EventHandler(this.toolStripMenuItemSaveWatermark_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// toolStripMenuItemShowBackFolder
			// 
			this.toolStripMenuItemShowBackFolder.Name = "toolStripMenuItemShowBackFolder";
			resources.ApplyResources(this.toolStripMenuItemShowBackFolder, "toolStripMenuItemShowBackFolder");
			this.toolStripMenuItemShowBackFolder.Click += new System.EventHandler(this.toolStripMenuItemShowBackFolder_Click);
			// 
			// restoreDemoWatermarksToolStripMenuItem
			// 
			this.restoreDemoWatermarksToolStripMenuItem.Name = "restoreDemoWatermarksToolStripMenuItem";
			resources.ApplyResources(this.restoreDemoWatermarksToolStripMenuItem, "restoreDemoWatermarksToolStripMenuItem");
			this.restoreDemoWatermarksToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemRestoreDemoWatermarks_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			// 
			// toolStripMenuItemExportWatermark
			// 
			this.toolStripMenuItemExportWatermark.Name = "toolStripMenuItemExportWatermark";
			resources.ApplyResources(this.toolStripMenuItemExportWatermark, "toolStripMenuItemExportWatermark");
			this.toolStripMenuItemExportWatermark.Click += new System.EventHandler(this.toolStripMenuItemExportWatermark_Click);
			// 
			// toolStripMenuItemImportWatermark
			// 
			this.toolStripMenuItemImportWatermark.Name = "toolStripMenuItemImportWatermark";
			resources.ApplyResources(this.toolStripMenuItemImportWatermark, "toolStripMenuItemImportWatermark");
			this.toolStripMenuItemImportWatermark.Click += new System.EventHandler(this.toolStripMenuItemImportWatermark_Click);
			// 
			// stegoViewerToolStripMenuItem
			// 
			this.stegoViewerToolStripMenuItem.Name = "stegoViewerToolStripMenuItem";
			resources.ApplyResources(this.stegoViewerToolStripMenuItem, "stegoViewerToolStripMenuItem");
			this.stegoViewerToolStripMenuItem.Click += new System.EventHandler(this.stegoViewerToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// toolStripMenuItemSetFolders
			// 
			this.toolStripMenuItemSetFolders.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemInputFolder,
            this.toolStripMenuItemOutputFolder,
            this.toolStripMenuItemThumbnailOutFolder});
			this.toolStripMenuItemSetFolders.Name = "toolStripMenuItemSetFolders";
			resources.ApplyResources(this.toolStripMenuItemSetFolders, "toolStripMenuItemSetFolders");
			// 
			// toolStripMenuItemInputFolder
			// 
			this.toolStripMenuItemInputFolder.Name = "toolStripMenuItemInputFolder";
			resources.ApplyResources(this.toolStripMenuItemInputFolder, "toolStripMenuItemInputFolder");
			this.toolStripMenuItemInputFolder.Click += new System.EventHandler(this.toolStripMenuItemInputFolder_Click);
			// 
			// toolStripMenuItemOutputFolder
			// 
			this.toolStripMenuItemOutputFolder.Name = "toolStripMenuItemOutputFolder";
			resources.ApplyResources(this.toolStripMenuItemOutputFolder, "toolStripMenuItemOutputFolder");
			this.toolStripMenuItemOutputFolder.Click += new System.EventHandler(this.toolStripMenuItemOutputFolder_Click);
			// 
			// toolStripMenuItemThumbnailOutFolder
			// 
			this.toolStripMenuItemThumbnailOutFolder.Name = "toolStripMenuItemThumbnailOutFolder";
			resources.ApplyResources(this.toolStripMenuItemThumbnailOutFolder, "toolStripMenuItemThumbnailOutFolder");
			this.toolStripMenuItemThumbnailOutFolder.Click += new System.EventHandler(this.labelChoose_Click);
			// 
			// toolStripSeparator21
			// 
			this.toolStripSeparator21.Name = "toolStripSeparator21";
			resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
			// 
			// toolStripMenuItemExit
			// 
			this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
			resources.ApplyResources(this.toolStripMenuItemExit, "toolStripMenuItemExit");
			this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemUndoPaste,
            this.toolStripMenuItemRedo,
            this.toolStripSeparator4,
            this.toolStripMenuItemCut,
            this.toolStripMenuItemCopy,
            this.toolStripMenuItemPaste,
            this.toolStripMenuItemPasteMStyle,
            this.toolStripMenuItemDelete,
            this.toolStripMenuItemSelectAll,
            this.toolStripSeparator5,
            this.toolStripMenuItemDelWatermarkObj,
            this.toolStripSeparator6,
            this.toolStripMenuItemShowColor,
            this.toolStripMenuItemFont,
            this.toolStripMenuItemTextMenu,
            this.toolStripMenuItemTansform,
            this.toolStripSeparator12,
            this.toolStripMenuItemSpellnGram,
            this.toolStripSeparator13,
            this.toolStripMenuItemDictation,
            this.toolStripMenuItemSpecailChararters});
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
			this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
			// 
			// toolStripMenuItemUndoPaste
			// 
			this.toolStripMenuItemUndoPaste.Name = "toolStripMenuItemUndoPaste";
			resources.ApplyResources(this.toolStripMenuItemUndoPaste, "toolStripMenuItemUndoPaste");
			this.toolStripMenuItemUndoPaste.Click += new System.EventHandler(this.toolStripMenuItemUndoPaste_Click);
			// 
			// toolStripMenuItemRedo
			// 
			this.toolStripMenuItemRedo.Name = "toolStripMenuItemRedo";
			resources.ApplyResources(this.toolStripMenuItemRedo, "toolStripMenuItemRedo");
			this.toolStripMenuItemRedo.Click += new System.EventHandler(this.toolStripMenuItemRedo_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// toolStripMenuItemCut
			// 
			this.toolStripMenuItemCut.Name = "toolStripMenuItemCut";
			resources.ApplyResources(this.toolStripMenuItemCut, "toolStripMenuItemCut");
			this.toolStripMenuItemCut.Click += new System.EventHandler(this.toolStripMenuItemCut_Click);
			// 
			// toolStripMenuItemCopy
			// 
			this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
			resources.ApplyResources(this.toolStripMenuItemCopy, "toolStripMenuItemCopy");
			this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
			// 
			// toolStripMenuItemPaste
			// 
			this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
			resources.ApplyResources(this.toolStripMenuItemPaste, "toolStripMenuItemPaste");
			this.toolStripMenuItemPaste.Click += new System.EventHandler(this.toolStripMenuItemPaste_Click);
			// 
			// toolStripMenuItemPasteMStyle
			// 
			this.toolStripMenuItemPasteMStyle.Name = "toolStripMenuItemPasteMStyle";
			resources.ApplyResources(this.toolStripMenuItemPasteMStyle, "toolStripMenuItemPasteMStyle");
			this.toolStripMenuItemPasteMStyle.Click += new System.EventHandler(this.toolStripMenuItemPasteMStyle_Click);
			// 
			// toolStripMenuItemDelete
			// 
			this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
			resources.ApplyResources(this.toolStripMenuItemDelete, "toolStripMenuItemDelete");
			this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
			// 
			// toolStripMenuItemSelectAll
			// 
			this.toolStripMenuItemSelectAll.Name = "toolStripMenuItemSelectAll";
			resources.ApplyResources(this.toolStripMenuItemSelectAll, "toolStripMenuItemSelectAll");
			this.toolStripMenuItemSelectAll.Click += new System.EventHandler(this.toolStripMenuItemSelectAll_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// toolStripMenuItemDelWatermarkObj
			// 
			this.toolStripMenuItemDelWatermarkObj.Name = "toolStripMenuItemDelWatermarkObj";
			resources.ApplyResources(this.toolStripMenuItemDelWatermarkObj, "toolStripMenuItemDelWatermarkObj");
			this.toolStripMenuItemDelWatermarkObj.Click += new System.EventHandler(this.toolStripMenuItemDelWatermarkObj_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// toolStripMenuItemShowColor
			// 
			this.toolStripMenuItemShowColor.Name = "toolStripMenuItemShowColor";
			resources.ApplyResources(this.toolStripMenuItemShowColor, "toolStripMenuItemShowColor");
			this.toolStripMenuItemShowColor.Click += new System.EventHandler(this.toolStripMenuItemShowColor_Click);
			// 
			// toolStripMenuItemFont
			// 
			this.toolStripMenuItemFont.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemShowFonts,
            this.toolStripMenuItemBold,
            this.toolStripMenuItemItalic,
            this.toolStripMenuItemUnderline,
            this.toolStripSeparator7,
            this.toolStripMenuItemBigger,
            this.toolStripMenuItemSmaller,
            this.toolStripSeparator8,
            this.toolStripMenuItemBaseline,
            this.toolStripMenuItemText});
			this.toolStripMenuItemFont.Name = "toolStripMenuItemFont";
			resources.ApplyResources(this.toolStripMenuItemFont, "toolStripMenuItemFont");
			// 
			// toolStripMenuItemShowFonts
			// 
			this.toolStripMenuItemShowFonts.Name = "toolStripMenuItemShowFonts";
			resources.ApplyResources(this.toolStripMenuItemShowFonts, "toolStripMenuItemShowFonts");
			this.toolStripMenuItemShowFonts.Click += new System.EventHandler(this.toolStripMenuItemShowFonts_Click);
			// 
			// toolStripMenuItemBold
			// 
			this.toolStripMenuItemBold.Name = "toolStripMenuItemBold";
			resources.ApplyResources(this.toolStripMenuItemBold, "toolStripMenuItemBold");
			this.toolStripMenuItemBold.Click += new System.EventHandler(this.toolStripMenuItemBold_Click);
			// 
			// toolStripMenuItemItalic
			// 
			this.toolStripMenuItemItalic.Name = "toolStripMenuItemItalic";
			resources.ApplyResources(this.toolStripMenuItemItalic, "toolStripMenuItemItalic");
			this.toolStripMenuItemItalic.Click += new System.EventHandler(this.toolStripMenuItemItalic_Click);
			// 
			// toolStripMenuItemUnderline
			// 
			this.toolStripMenuItemUnderline.Name = "toolStripMenuItemUnderline";
			resources.ApplyResources(this.toolStripMenuItemUnderline, "toolStripMenuItemUnderline");
			this.toolStripMenuItemUnderline.Click += new System.EventHandler(this.toolStripMenuItemUnderline_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// toolStripMenuItemBigger
			// 
			this.toolStripMenuItemBigger.Name = "toolStripMenuItemBigger";
			resources.ApplyResources(this.toolStripMenuItemBigger, "toolStripMenuItemBigger");
			this.toolStripMenuItemBigger.Click += new System.EventHandler(this.toolStripMenuItemBigger_Click);
			// 
			// toolStripMenuItemSmaller
			// 
			this.toolStripMenuItemSmaller.Name = "toolStripMenuItemSmaller";
			resources.ApplyResources(this.toolStripMenuItemSmaller, "toolStripMenuItemSmaller");
			this.toolStripMenuItemSmaller.Click += new System.EventHandler(this.toolStripMenuItemSmaller_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			// 
			// toolStripMenuItemBaseline
			// 
			this.toolStripMenuItemBaseline.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemBUseDefault,
            this.toolStripMenuItemBSuperscript,
            this.toolStripMenuItemBSubscript,
            this.toolStripMenuItemRaise,
            this.toolStripMenuItemLower});
			this.toolStripMenuItemBaseline.Name = "toolStripMenuItemBaseline";
			resources.ApplyResources(this.toolStripMenuItemBaseline, "toolStripMenuItemBaseline");
			// 
			// toolStripMenuItemBUseDefault
			// 
			this.toolStripMenuItemBUseDefault.Name = "toolStripMenuItemBUseDefault";
			resources.ApplyResources(this.toolStripMenuItemBUseDefault, "toolStripMenuItemBUseDefault");
			this.toolStripMenuItemBUseDefault.Click += new System.EventHandler(this.toolStripMenuItemBUseDefault_Click);
			// 
			// toolStripMenuItemBSuperscript
			// 
			this.toolStripMenuItemBSuperscript.Name = "toolStripMenuItemBSuperscript";
			resources.ApplyResources(this.toolStripMenuItemBSuperscript, "toolStripMenuItemBSuperscript");
			this.toolStripMenuItemBSuperscript.Click += new System.EventHandler(this.toolStripMenuItemBSuperscript_Click);
			// 
			// toolStripMenuItemBSubscript
			// 
			this.toolStripMenuItemBSubscript.Name = "toolStripMenuItemBSubscript";
			resources.ApplyResources(this.toolStripMenuItemBSubscript, "toolStripMenuItemBSubscript");
			this.toolStripMenuItemBSubscript.Click += new System.EventHandler(this.toolStripMenuItemBSubscript_Click);
			// 
			// toolStripMenuItemRaise
			// 
			this.toolStripMenuItemRaise.Name = "toolStripMenuItemRaise";
			resources.ApplyResources(this.toolStripMenuItemRaise, "toolStripMenuItemRaise");
			this.toolStripMenuItemRaise.Click += new System.EventHandler(this.toolStripMenuItemRaise_Click);
			// 
			// toolStripMenuItemLower
			// 
			this.toolStripMenuItemLower.Name = "toolStripMenuItemLower";
			resources.ApplyResources(this.toolStripMenuItemLower, "toolStripMenuItemLower");
			this.toolStripMenuItemLower.Click += new System.EventHandler(this.toolStripMenuItemLower_Click);
			// 
			// toolStripMenuItemText
			// 
			this.toolStripMenuItemText.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAlignLeft,
            this.toolStripMenuItemCenter,
            this.toolStripMenuItemJustify,
            this.toolStripMenuItemAlignRight});
			this.toolStripMenuItemText.Name = "toolStripMenuItemText";
			resources.ApplyResources(this.toolStripMenuItemText, "toolStripMenuItemText");
			// 
			// toolStripMenuItemAlignLeft
			// 
			this.toolStripMenuItemAlignLeft.Name = "toolStripMenuItemAlignLeft";
			resources.ApplyResources(this.toolStripMenuItemAlignLeft, "toolStripMenuItemAlignLeft");
			this.toolStripMenuItemAlignLeft.Click += new System.EventHandler(this.toolStripMenuItemAlignLeft_Click);
			// 
			// toolStripMenuItemCenter
			// 
			this.toolStripMenuItemCenter.Name = "toolStripMenuItemCenter";
			resources.ApplyResources(this.toolStripMenuItemCenter, "toolStripMenuItemCenter");
			this.toolStripMenuItemCenter.Click += new System.EventHandler(this.toolStripMenuItemCenter_Click);
			// 
			// toolStripMenuItemJustify
			// 
			this.toolStripMenuItemJustify.Name = "toolStripMenuItemJustify";
			resources.ApplyResources(this.toolStripMenuItemJustify, "toolStripMenuItemJustify");
			this.toolStripMenuItemJustify.Click += new System.EventHandler(this.toolStripMenuItemJustify_Click);
			// 
			// toolStripMenuItemAlignRight
			// 
			this.toolStripMenuItemAlignRight.Name = "toolStripMenuItemAlignRight";
			resources.ApplyResources(this.toolStripMenuItemAlignRight, "toolStripMenuItemAlignRight");
			this.toolStripMenuItemAlignRight.Click += new System.EventHandler(this.toolStripMenuItemAlignRight_Click);
			// 
			// toolStripMenuItemTextMenu
			// 
			this.toolStripMenuItemTextMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTextAlignLeft,
            this.toolStripMenuItemTextCenter,
            this.toolStripMenuItemTextjustify,
            this.toolStripMenuItemTextAlignRight,
            this.toolStripSeparator9,
            this.toolStripMenuItemTextWritingDirection,
            this.toolStripSeparator10,
            this.toolStripMenuItemTextShowRuler,
            this.toolStripMenuItemTextCopyRuler,
            this.toolStripMenuItemTextPasteRuler});
			this.toolStripMenuItemTextMenu.Name = "toolStripMenuItemTextMenu";
			resources.ApplyResources(this.toolStripMenuItemTextMenu, "toolStripMenuItemTextMenu");
			this.toolStripMenuItemTextMenu.Click += new System.EventHandler(this.toolStripMenuItemTextMenu_Click);
			// 
			// toolStripMenuItemTextAlignLeft
			// 
			this.toolStripMenuItemTextAlignLeft.Name = "toolStripMenuItemTextAlignLeft";
			resources.ApplyResources(this.toolStripMenuItemTextAlignLeft, "toolStripMenuItemTextAlignLeft");
			this.toolStripMenuItemTextAlignLeft.Click += new System.EventHandler(this.toolStripMenuItemTextAlignLeft_Click);
			// 
			// toolStripMenuItemTextCenter
			// 
			this.toolStripMenuItemTextCenter.Name = "toolStripMenuItemTextCenter";
			resources.ApplyResources(this.toolStripMenuItemTextCenter, "toolStripMenuItemTextCenter");
			this.toolStripMenuItemTextCenter.Click += new System.EventHandler(this.toolStripMenuItemTextCenter_Click);
			// 
			// toolStripMenuItemTextjustify
			// 
			this.toolStripMenuItemTextjustify.Name = "toolStripMenuItemTextjustify";
			resources.ApplyResources(this.toolStripMenuItemTextjustify, "toolStripMenuItemTextjustify");
			this.toolStripMenuItemTextjustify.Click += new System.EventHandler(this.toolStripMenuItemTextjustify_Click);
			// 
			// toolStripMenuItemTextAlignRight
			// 
			this.toolStripMenuItemTextAlignRight.Name = "toolStripMenuItemTextAlignRight";
			resources.ApplyResources(this.toolStripMenuItemTextAlignRight, "toolStripMenuItemTextAlignRight");
			this.toolStripMenuItemTextAlignRight.Click += new System.EventHandler(this.toolStripMenuItemTextAlignRight_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
			// 
			// toolStripMenuItemTextWritingDirection
			// 
			this.toolStripMenuItemTextWritingDirection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTextParagraph,
            this.toolStripMenuItemParaDefault,
            this.toolStripMenuItemParaLtoR,
            this.toolStripMenuItemParaRtoL,
            this.toolStripSeparator11,
            this.toolStripMenuItemTextSelection,
            this.toolStripMenuItemSelDefault,
            this.toolStripMenuItemSelLtoR,
            this.toolStripMenuItemSelRtoL});
			this.toolStripMenuItemTextWritingDirection.Name = "toolStripMenuItemTextWritingDirection";
			resources.ApplyResources(this.toolStripMenuItemTextWritingDirection, "toolStripMenuItemTextWritingDirection");
			this.toolStripMenuItemTextWritingDirection.Click += new System.EventHandler(this.toolStripMenuItemTextWritingDirection_Click);
			// 
			// toolStripMenuItemTextParagraph
			// 
			this.toolStripMenuItemTextParagraph.Name = "toolStripMenuItemTextParagraph";
			resources.ApplyResources(this.toolStripMenuItemTextParagraph, "toolStripMenuItemTextParagraph");
			// 
			// toolStripMenuItemParaDefault
			// 
			this.toolStripMenuItemParaDefault.Name = "toolStripMenuItemParaDefault";
			resources.ApplyResources(this.toolStripMenuItemParaDefault, "toolStripMenuItemParaDefault");
			this.toolStripMenuItemParaDefault.Click += new System.EventHandler(this.toolStripMenuItemParaDefault_Click);
			// 
			// toolStripMenuItemParaLtoR
			// 
			this.toolStripMenuItemParaLtoR.Name = "toolStripMenuItemParaLtoR";
			resources.ApplyResources(this.toolStripMenuItemParaLtoR, "toolStripMenuItemParaLtoR");
			this.toolStripMenuItemParaLtoR.Click += new System.EventHandler(this.toolStripMenuItemParaLtoR_Click);
			// 
			// toolStripMenuItemParaRtoL
			// 
			this.toolStripMenuItemParaRtoL.Name = "toolStripMenuItemParaRtoL";
			resources.ApplyResources(this.toolStripMenuItemParaRtoL, "toolStripMenuItemParaRtoL");
			this.toolStripMenuItemParaRtoL.Click += new System.EventHandler(this.toolStripMenuItemParaRtoL_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
			// 
			// toolStripMenuItemTextSelection
			// 
			this.toolStripMenuItemTextSelection.Name = "toolStripMenuItemTextSelection";
			resources.ApplyResources(this.toolStripMenuItemTextSelection, "toolStripMenuItemTextSelection");
			// 
			// toolStripMenuItemSelDefault
			// 
			this.toolStripMenuItemSelDefault.Name = "toolStripMenuItemSelDefault";
			resources.ApplyResources(this.toolStripMenuItemSelDefault, "toolStripMenuItemSelDefault");
			this.toolStripMenuItemSelDefault.Click += new System.EventHandler(this.toolStripMenuItemSelDefault_Click);
			// 
			// toolStripMenuItemSelLtoR
			// 
			this.toolStripMenuItemSelLtoR.Name = "toolStripMenuItemSelLtoR";
			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
        }
    }
}
