//------------------------------------------------------------------------------
// Settings of the program (user scope), persisted by ApplicationSettingsBase.
//------------------------------------------------------------------------------

namespace IWatermarkPro.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string barcode {
            get {
                return ((string)(this["barcode"]));
            }
            set {
                this["barcode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxAddIPTCandXMPMetadataInformation {
            get {
                return ((bool)(this["checkBoxAddIPTCandXMPMetadataInformation"]));
            }
            set {
                this["checkBoxAddIPTCandXMPMetadataInformation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxAlert {
            get {
                return ((bool)(this["checkBoxAlert"]));
            }
            set {
                this["checkBoxAlert"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxAllowExtendImage {
            get {
                return ((bool)(this["checkBoxAllowExtendImage"]));
            }
            set {
                this["checkBoxAllowExtendImage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxAutoCloseProgress {
            get {
                return ((bool)(this["checkBoxAutoCloseProgress"]));
            }
            set {
                this["checkBoxAutoCloseProgress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool checkBoxAutoOpenProgress {
            get {
                return ((bool)(this["checkBoxAutoOpenProgress"]));
            }
            set {
                this["checkBoxAutoOpenProgress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxCopyInputCreationDateToOutputFile {
            get {
                return ((bool)(this["checkBoxCopyInputCreationDateToOutputFile"]));
            }
            set {
                this["checkBoxCopyInputCreationDateToOutputFile"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxCopyMetadataFromInputtoOutputFiles {
            get {
                return ((bool)(this["checkBoxCopyMetadataFromInputtoOutputFiles"]));
            }
            set {
                this["checkBoxCopyMetadataFromInputtoOutputFiles"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxCreateThumbnails {
            get {
                return ((bool)(this["checkBoxCreateThumbnails"]));
            }
            set {
                this["checkBoxCreateThumbnails"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxDefinedProfile {
            get {
                return ((bool)(this["checkBoxDefinedProfile"]));
            }
            set {
                this["checkBoxDefinedProfile"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxEditors {
            get {
                return ((bool)(this["checkBoxEditors"]));
            }
            set {
                this["checkBoxEditors"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool checkBoxEnableEditorOptionPX {
            get {
                return ((bool)(this["checkBoxEnableEditorOptionPX"]));
            }
            set {
                this["checkBoxEnableEditorOptionPX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxExpandProcessingTaskonMainScreen {
            get {
                return ((bool)(this["checkBoxExpandProcessingTaskonMainScreen"]));
            }
            set {
                this["checkBoxExpandProcessingTaskonMainScreen"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxfileNameContains {
            get {
                return ((bool)(this["checkBoxfileNameContains"]));
            }
            set {
                this["checkBoxfileNameContains"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxFilesLargerThan {
            get {
                return ((bool)(this["checkBoxFilesLargerThan"]));
            }
            set {
                this["checkBoxFilesLargerThan"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxFilesSmallerThan {
            get {
                return ((bool)(this["checkBoxFilesSmallerThan"]));
            }
            set {
                this["checkBoxFilesSmallerThan"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxFilterAdvanced {
            get {
                return ((bool)(this["checkBoxFilterAdvanced"]));
            }
            set {
                this["checkBoxFilterAdvanced"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxfilterOnImageFile {
            get {
                return ((bool)(this["checkBoxfilterOnImageFile"]));
            }
            set {
                this["checkBoxfilterOnImageFile"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxGeneral {
            get {
                return ((bool)(this["checkBoxGeneral"]));
            }
            set {
                this["checkBoxGeneral"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxGifFilter {
            get {
                return ((bool)(this["checkBoxGifFilter"]));
            }
            set {
                this["checkBoxGifFilter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxImportingV3Preferences {
            get {
                return ((bool)(this["checkBoxImportingV3Preferences"]));
            }
            set {
                this["checkBoxImportingV3Preferences"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxIPTC {
            get {
                return ((bool)(this["checkBoxIPTC"]));
            }
            set {
                this["checkBoxIPTC"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool checkBoxJpegFilter {
            get {
                return ((bool)(this["checkBoxJpegFilter"]));
            }
            set {
                this["checkBoxJpegFilter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxKeywords {
            get {
                return ((bool)(this["checkBoxKeywords"]));
            }
            set {
                this["checkBoxKeywords"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxLoadingPreferences {
            get {
                return ((bool)(this["checkBoxLoadingPreferences"]));
            }
            set {
                this["checkBoxLoadingPreferences"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool checkBoxLowerCaseExtension {
            get {
                return ((bool)(this["checkBoxLowerCaseExtension"]));
            }
            set {
                this["checkBoxLowerCaseExtension"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxMainPanelResizeImages {
            get {
                return ((bool)(this["checkBoxMainPanelResizeImages"]));
            }
            set {
                this["checkBoxMainPanelResizeImages"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxMetadata {
            get {
                return ((bool)(this["checkBoxMetadata"]));
            }
            set {
                this["checkBoxMetadata"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxNonDefinedProfile {
            get {
                return ((bool)(this["checkBoxNonDefinedProfile"]));
            }
            set {
                this["checkBoxNonDefinedProfile"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxOtherFilesFilter {
            get {
                return ((bool)(this["checkBoxOtherFilesFilter"]));
            }
            set {
                this["checkBoxOtherFilesFilter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxPngFilter {
            get {
                return ((bool)(this["checkBoxPngFilter"]));
            }
            set {
                this["checkBoxPngFilter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxPsdFilter {
            get {
                return ((bool)(this["checkBoxPsdFilter"]));
            }
            set {
                this["checkBoxPsdFilter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool checkBoxRawFilter {
            get {
                return ((bool)(this["checkBoxRawFilter"]));
            }
            set {
                this["checkBoxRawFilter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxRenameImages {
            get {
                return ((bool)(this["checkBoxRenameImages"]));
            }
            set {
                this["checkBoxRenameImages"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool checkBoxResampleImages {
            get {
                return ((bool)(this["checkBoxResampleImages"]));
            }
            set {
                this["checkBoxResampleImages"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxScanning {
            get {
                return ((bool)(this["checkBoxScanning"]));
            }
            set {
                this["checkBoxScanning"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxSeparateFolder {
            get {
                return ((bool)(this["checkBoxSeparateFolder"]));
            }
            set {
                this["checkBoxSeparateFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool checkBoxTiffFilter {
            get {
                return ((bool)(this["checkBoxTiffFilter"]));
            }
            set {
                this["checkBoxTiffFilter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxUseJPEGProgressive {
            get {
                return ((bool)(this["checkBoxUseJPEGProgressive"]));
            }
            set {
                this["checkBoxUseJPEGProgressive"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool checkBoxWatermarkImageswith {
            get {
                return ((bool)(this["checkBoxWatermarkImageswith"]));
            }
            set {
                this["checkBoxWatermarkImageswith"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxWatermarkLayout {
            get {
                return ((bool)(this["checkBoxWatermarkLayout"]));
            }
            set {
                this["checkBoxWatermarkLayout"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxWritingfiles {
            get {
                return ((bool)(this["checkBoxWritingfiles"]));
            }
            set {
                this["checkBoxWritingfiles"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int comboBoxEditorBackgroundColor {
            get {
                return ((int)(this["comboBoxEditorBackgroundColor"]));
            }
            set {
                this["comboBoxEditorBackgroundColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int comboBoxOutputToFoldersSelectIndex {
            get {
                return ((int)(this["comboBoxOutputToFoldersSelectIndex"]));
            }
            set {
                this["comboBoxOutputToFoldersSelectIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("JPEG")]
        public string comboBoxRenamingPanelOutputImageFormat {
            get {
                return ((string)(this["comboBoxRenamingPanelOutputImageFormat"]));
            }
            set {
                this["comboBoxRenamingPanelOutputImageFormat"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("96 dpi")]
        public string comboBoxResampleResolution {
            get {
                return ((string)(this["comboBoxResampleResolution"]));
            }
            set {
                this["comboBoxResampleResolution"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Other")]
        public string comboBoxResizingImageResolution {
            get {
                return ((string)(this["comboBoxResizingImageResolution"]));
            }
            set {
                this["comboBoxResizingImageResolution"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Fit Width and Height in Box")]
        public string comboBoxSizingOption {
            get {
                return ((string)(this["comboBoxSizingOption"]));
            }
            set {
                this["comboBoxSizingOption"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("JPEG")]
        public string comboBoxThumbnailFormat {
            get {
                return ((string)(this["comboBoxThumbnailFormat"]));
            }
            set {
                this["comboBoxThumbnailFormat"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Company {
            get {
                return ((string)(this["Company"]));
            }
            set {
                this["Company"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("g")]
        public string DateTimeFormat {
            get {
                return ((string)(this["DateTimeFormat"]));
            }
            set {
                this["DateTimeFormat"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point EditWindowLocation {
            get {
                return ((global::System.Drawing.Point)(this["EditWindowLocation"]));
            }
            set {
                this["EditWindowLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Email {
            get {
                return ((string)(this["Email"]));
            }
            set {
                this["Email"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int EXIFExportDialogLastFileType {
            get {
                return ((int)(this["EXIFExportDialogLastFileType"]));
            }
            set {
                this["EXIFExportDialogLastFileType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EXIFExportDialogLastPath {
            get {
                return ((string)(this["EXIFExportDialogLastPath"]));
            }
            set {
                this["EXIFExportDialogLastPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int EXIFImportDialogLastFileType {
            get {
                return ((int)(this["EXIFImportDialogLastFileType"]));
            }
            set {
                this["EXIFImportDialogLastFileType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EXIFImportDialogLastPath {
            get {
                return ((string)(this["EXIFImportDialogLastPath"]));
            }
            set {
                this["EXIFImportDialogLastPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color ExtendedAreaBackColor {
            get {
                return ((global::System.Drawing.Color)(this["ExtendedAreaBackColor"]));
            }
            set {
                this["ExtendedAreaBackColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DSC")]
        public string fileNameText {
            get {
                return ((string)(this["fileNameText"]));
            }
            set {
                this["fileNameText"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2048")]
        public int filesLargerThanFilter {
            get {
                return ((int)(this["filesLargerThanFilter"]));
            }
            set {
                this["filesLargerThanFilter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("KB")]
        public string filesLargerThanSize {
            get {
                return ((string)(this["filesLargerThanSize"]));
            }
            set {
                this["filesLargerThanSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30720")]
        public int filesSmallerThanFilter {
            get {
                return ((int)(this["filesSmallerThanFilter"]));
            }
            set {
                this["filesSmallerThanFilter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int frmOutputPreviewHeight {
            get {
                return ((int)(this["frmOutputPreviewHeight"]));
            }
            set {
                this["frmOutputPreviewHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int frmOutputPreviewWidth {
            get {
                return ((int)(this["frmOutputPreviewWidth"]));
            }
            set {
                this["frmOutputPreviewWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ICCProfileCMYK {
            get {
                return ((string)(this["ICCProfileCMYK"]));
            }
            set {
                this["ICCProfileCMYK"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ICCProfileGray {
            get {
                return ((string)(this["ICCProfileGray"]));
            }
            set {
                this["ICCProfileGray"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ICCProfileRGB {
            get {
                return ((string)(this["ICCProfileRGB"]));
            }
            set {
                this["ICCProfileRGB"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string inputFilesFoldersCollection {
            get {
                return ((string)(this["inputFilesFoldersCollection"]));
            }
            set {
                this["inputFilesFoldersCollection"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int inputFolderSettingEnum {
            get {
                return ((int)(this["inputFolderSettingEnum"]));
            }
            set {
                this["inputFolderSettingEnum"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("nnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnn")]
        public string IPTCCheckBoxAdd {
            get {
                return ((string)(this["IPTCCheckBoxAdd"]));
            }
            set {
                this["IPTCCheckBoxAdd"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_Byline {
            get {
                return ((string)(this["IPTCField_Byline"]));
            }
            set {
                this["IPTCField_Byline"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_BylineTitle {
            get {
                return ((string)(this["IPTCField_BylineTitle"]));
            }
            set {
                this["IPTCField_BylineTitle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_Caption_Abstract {
            get {
                return ((string)(this["IPTCField_Caption_Abstract"]));
            }
            set {
                this["IPTCField_Caption_Abstract"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_Category {
            get {
                return ((string)(this["IPTCField_Category"]));
            }
            set {
                this["IPTCField_Category"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_City {
            get {
                return ((string)(this["IPTCField_City"]));
            }
            set {
                this["IPTCField_City"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_CopyrightNotice {
            get {
                return ((string)(this["IPTCField_CopyrightNotice"]));
            }
            set {
                this["IPTCField_CopyrightNotice"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_Country_PrimaryLocationCode {
            get {
                return ((string)(this["IPTCField_Country_PrimaryLocationCode"]));
            }
            set {
                this["IPTCField_Country_PrimaryLocationCode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_Country_PrimaryLocationName {
            get {
                return ((string)(this["IPTCField_Country_PrimaryLocationName"]));
            }
            set {
                this["IPTCField_Country_PrimaryLocationName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_Credit {
            get {
                return ((string)(this["IPTCField_Credit"]));
            }
            set {
                this["IPTCField_Credit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_CurrentLocationCode {
            get {
                return ((string)(this["IPTCField_CurrentLocationCode"]));
            }
            set {
                this["IPTCField_CurrentLocationCode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_CurrentLocationName {
            get {
                return ((string)(this["IPTCField_CurrentLocationName"]));
            }
            set {
                this["IPTCField_CurrentLocationName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_DateCreated {
            get {
                return ((string)(this["IPTCField_DateCreated"]));
            }
            set {
                this["IPTCField_DateCreated"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_EditorialUpdate {
            get {
                return ((string)(this["IPTCField_EditorialUpdate"]));
            }
            set {
                this["IPTCField_EditorialUpdate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_EditStatus {
            get {
                return ((string)(this["IPTCField_EditStatus"]));
            }
            set {
                this["IPTCField_EditStatus"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_ExpirationDate {
            get {
                return ((string)(this["IPTCField_ExpirationDate"]));
            }
            set {
                this["IPTCField_ExpirationDate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_ExpirationTime {
            get {
                return ((string)(this["IPTCField_ExpirationTime"]));
            }
            set {
                this["IPTCField_ExpirationTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_FixtureIdentifier {
            get {
                return ((string)(this["IPTCField_FixtureIdentifier"]));
            }
            set {
                this["IPTCField_FixtureIdentifier"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_Headline {
            get {
                return ((string)(this["IPTCField_Headline"]));
            }
            set {
                this["IPTCField_Headline"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_Keywords {
            get {
                return ((string)(this["IPTCField_Keywords"]));
            }
            set {
                this["IPTCField_Keywords"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_ObjectAttributeReference {
            get {
                return ((string)(this["IPTCField_ObjectAttributeReference"]));
            }
            set {
                this["IPTCField_ObjectAttributeReference"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_ObjectCycle {
            get {
                return ((string)(this["IPTCField_ObjectCycle"]));
            }
            set {
                this["IPTCField_ObjectCycle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_ObjectName {
            get {
                return ((string)(this["IPTCField_ObjectName"]));
            }
            set {
                this["IPTCField_ObjectName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_OriginalTransmissionReference {
            get {
                return ((string)(this["IPTCField_OriginalTransmissionReference"]));
            }
            set {
                this["IPTCField_OriginalTransmissionReference"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_Province_State {
            get {
                return ((string)(this["IPTCField_Province_State"]));
            }
            set {
                this["IPTCField_Province_State"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_ReferenceDate {
            get {
                return ((string)(this["IPTCField_ReferenceDate"]));
            }
            set {
                this["IPTCField_ReferenceDate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_ReferenceNumber {
            get {
                return ((string)(this["IPTCField_ReferenceNumber"]));
            }
            set {
                this["IPTCField_ReferenceNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_ReferenceService {
            get {
                return ((string)(this["IPTCField_ReferenceService"]));
            }
            set {
                this["IPTCField_ReferenceService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_ReleaseDate {
            get {
                return ((string)(this["IPTCField_ReleaseDate"]));
            }
            set {
                this["IPTCField_ReleaseDate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_ReleaseTime {
            get {
                return ((string)(this["IPTCField_ReleaseTime"]));
            }
            set {
                this["IPTCField_ReleaseTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_Scene {
            get {
                return ((string)(this["IPTCField_Scene"]));
            }
            set {
                this["IPTCField_Scene"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_Source {
            get {
                return ((string)(this["IPTCField_Source"]));
            }
            set {
                this["IPTCField_Source"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_SpecialInstructions {
            get {
                return ((string)(this["IPTCField_SpecialInstructions"]));
            }
            set {
                this["IPTCField_SpecialInstructions"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_StartRating {
            get {
                return ((string)(this["IPTCField_StartRating"]));
            }
            set {
                this["IPTCField_StartRating"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_SubjectReference {
            get {
                return ((string)(this["IPTCField_SubjectReference"]));
            }
            set {
                this["IPTCField_SubjectReference"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_SubLocation {
            get {
                return ((string)(this["IPTCField_SubLocation"]));
            }
            set {
                this["IPTCField_SubLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_SupplementalCategory {
            get {
                return ((string)(this["IPTCField_SupplementalCategory"]));
            }
            set {
                this["IPTCField_SupplementalCategory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_Urgency {
            get {
                return ((string)(this["IPTCField_Urgency"]));
            }
            set {
                this["IPTCField_Urgency"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_UsageTerms {
            get {
                return ((string)(this["IPTCField_UsageTerms"]));
            }
            set {
                this["IPTCField_UsageTerms"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPTCField_Writer_Editor {
            get {
                return ((string)(this["IPTCField_Writer_Editor"]));
            }
            set {
                this["IPTCField_Writer_Editor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("IPTC Basic")]
        public string IPTCXMPMetadataCategory {
            get {
                return ((string)(this["IPTCXMPMetadataCategory"]));
            }
            set {
                this["IPTCXMPMetadataCategory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool iWaterManagerCMInDropbox {
            get {
                return ((bool)(this["iWaterManagerCMInDropbox"]));
            }
            set {
                this["iWaterManagerCMInDropbox"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool iWaterManagerCMIPTCEmbedded {
            get {
                return ((bool)(this["iWaterManagerCMIPTCEmbedded"]));
            }
            set {
                this["iWaterManagerCMIPTCEmbedded"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool iWaterManagerCMLastModified {
            get {
                return ((bool)(this["iWaterManagerCMLastModified"]));
            }
            set {
                this["iWaterManagerCMLastModified"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool iWaterManagerCMLockUnlock {
            get {
                return ((bool)(this["iWaterManagerCMLockUnlock"]));
            }
            set {
                this["iWaterManagerCMLockUnlock"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("People,Portrait")]
        public string KeywordFilter {
            get {
                return ((string)(this["KeywordFilter"]));
            }
            set {
                this["KeywordFilter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LicenseeEmail {
            get {
                return ((string)(this["LicenseeEmail"]));
            }
            set {
                this["LicenseeEmail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LicenseeFullName {
            get {
                return ((string)(this["LicenseeFullName"]));
            }
            set {
                this["LicenseeFullName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MetadataFilter {
            get {
                return ((string)(this["MetadataFilter"]));
            }
            set {
                this["MetadataFilter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Name {
            get {
                return ((string)(this["Name"]));
            }
            set {
                this["Name"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string outputFolderPath {
            get {
                return ((string)(this["outputFolderPath"]));
            }
            set {
                this["outputFolderPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point OutPutPreviewLocation {
            get {
                return ((global::System.Drawing.Point)(this["OutPutPreviewLocation"]));
            }
            set {
                this["OutPutPreviewLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OutputProgressPreviewExpanded {
            get {
                return ((bool)(this["OutputProgressPreviewExpanded"]));
            }
            set {
                this["OutputProgressPreviewExpanded"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Flat")]
        public string outputStructure {
            get {
                return ((string)(this["outputStructure"]));
            }
            set {
                this["outputStructure"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Phone {
            get {
                return ((string)(this["Phone"]));
            }
            set {
                this["Phone"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RemoveGEOTags {
            get {
                return ((bool)(this["RemoveGEOTags"]));
            }
            set {
                this["RemoveGEOTags"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SeldetraSelectedWatermarkAlbum {
            get {
                return ((string)(this["SeldetraSelectedWatermarkAlbum"]));
            }
            set {
                this["SeldetraSelectedWatermarkAlbum"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SelectedWatermarkCollection {
            get {
                return ((string)(this["SelectedWatermarkCollection"]));
            }
            set {
                this["SelectedWatermarkCollection"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("[fileName][-][Counter].[FileExt]")]
        public string textBoxFileNamePattern {
            get {
                return ((string)(this["textBoxFileNamePattern"]));
            }
            set {
                this["textBoxFileNamePattern"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("jpg")]
        public string textBoxLowercaseExtension {
            get {
                return ((string)(this["textBoxLowercaseExtension"]));
            }
            set {
                this["textBoxLowercaseExtension"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string textBoxPrefix {
            get {
                return ((string)(this["textBoxPrefix"]));
            }
            set {
                this["textBoxPrefix"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("[fileName][-][Counter]")]
        public string textBoxPreview {
            get {
                return ((string)(this["textBoxPreview"]));
            }
            set {
                this["textBoxPreview"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int textBoxRenameCounterStart {
            get {
                return ((int)(this["textBoxRenameCounterStart"]));
            }
            set {
                this["textBoxRenameCounterStart"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("768")]
        public int textBoxResizeHeight {
            get {
                return ((int)(this["textBoxResizeHeight"]));
            }
            set {
                this["textBoxResizeHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1024")]
        public int textBoxResizeWidth {
            get {
                return ((int)(this["textBoxResizeWidth"]));
            }
            set {
                this["textBoxResizeWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string textBoxSuffix {
            get {
                return ((string)(this["textBoxSuffix"]));
            }
            set {
                this["textBoxSuffix"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("thumb")]
        public string textBoxThumbnailExtension {
            get {
                return ((string)(this["textBoxThumbnailExtension"]));
            }
            set {
                this["textBoxThumbnailExtension"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("256")]
        public int textBoxThumbnailHeight {
            get {
                return ((int)(this["textBoxThumbnailHeight"]));
            }
            set {
                this["textBoxThumbnailHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("256")]
        public int textBoxThumbnailWidth {
            get {
                return ((int)(this["textBoxThumbnailWidth"]));
            }
            set {
                this["textBoxThumbnailWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ThumbnailFolderPath {
            get {
                return ((string)(this["ThumbnailFolderPath"]));
            }
            set {
                this["ThumbnailFolderPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("85")]
        public int trackBarRenamingPanelOutputImageQuality {
            get {
                return ((int)(this["trackBarRenamingPanelOutputImageQuality"]));
            }
            set {
                this["trackBarRenamingPanelOutputImageQuality"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("65")]
        public int trackBarThumbnailQuality {
            get {
                return ((int)(this["trackBarThumbnailQuality"]));
            }
            set {
                this["trackBarThumbnailQuality"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string URL {
            get {
                return ((string)(this["URL"]));
            }
            set {
                this["URL"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxWritingPreferences {
            get {
                return ((bool)(this["checkBoxWritingPreferences"]));
            }
            set {
                this["checkBoxWritingPreferences"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxProfiling {
            get {
                return ((bool)(this["checkBoxProfiling"]));
            }
            set {
                this["checkBoxProfiling"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxCreateHistoryFile {
            get {
                return ((bool)(this["checkBoxCreateHistoryFile"]));
            }
            set {
                this["checkBoxCreateHistoryFile"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkBoxEnableiPhoneFonts {
            get {
                return ((bool)(this["checkBoxEnableiPhoneFonts"]));
            }
            set {
                this["checkBoxEnableiPhoneFonts"] = value;
            }
        }
    }
}
