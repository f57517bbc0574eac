namespace IWatermarkPro
{
    public partial class frmSlidingMainPanelManageANDEdit
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Creates the manager's controls: the header (search, name box, add/edit/remove), the
        /// watermark grid in the first pane and the preview picture over the summary text in the
        /// second, the manager menu and the "create" menu whose ten items are indexed by
        /// buttonAddWaterMark_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.contextMenuWaterMarkManager = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuWaterMarkManagerPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuWaterMarkManagerEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuWaterMarkManagerDuplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuWaterMarkManagerMerge = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuWaterMarkManagerReadOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuWaterMarkManagerExport = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuWaterMarkManagerImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuWaterMarkManagerDateTimeFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.shortDDMMMHMMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumYYYMMDDHMMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.longDddDDMMMYYYHHMMSSHHMMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuWaterMarkManagerColumnViews = new System.Windows.Forms.ToolStripMenuItem();
            this.lockUnlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastModifiedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IPTCXMPIncludedtoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.InDropboxtoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuWaterMarkManagerEmbedIPTCXMP = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuWaterMarkManagerShare = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuWaterMarkManagerDropboxUploadWatermark = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuWaterMarkManagerDropboxUploadToDropnbox = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuWaterMarkManagerDropboxRemoveFromDropbox = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuWaterMarkManagerDropboxSharelinkCopyClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuWaterMarkManagerDropboxUnshareLink = new System.Windows.Forms.ToolStripMenuItem();
            this.unshareLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuSeldetraUploadWatermark = new System.Windows.Forms.ToolStripMenuItem();
            this.loginToolStripMenuItemSeldetra = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAlbumToolStripMenuItemSeldetra = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadWaterMarkToolStripMenuItemSeldetra = new System.Windows.Forms.ToolStripMenuItem();
            this.logoutToolStripMenuItemSeldetra = new System.Windows.Forms.ToolStripMenuItem();
            this.editorContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.textToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textArcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBannerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qRCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.borderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.metadataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stegoMarkHiddenTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.buttonRemoveWaterMark = new System.Windows.Forms.Button();
            this.buttonEditWaterMark = new System.Windows.Forms.Button();
            this.buttonAddWaterMark = new System.Windows.Forms.Button();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.labelWatermarks = new System.Windows.Forms.Label();
            this.dataGridViewManageandEdit = new System.Windows.Forms.DataGridView();
            this.ColumnLockedUnlockedImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnModified = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IPTCXMP = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.InDropbox = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExtraColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.splitContainerWatermarkManager = new System.Windows.Forms.SplitContainer();
            this.splitContainerPicAndInfo = new System.Windows.Forms.SplitContainer();
            this.pictureBoxWatermarkManager = new System.Windows.Forms.PictureBox();
            this.richTextBoxWatermarkSummary = new System.Windows.Forms.RichTextBox();
            this.pictureBoxSearch = new System.Windows.Forms.PictureBox();
            this.pictureBoxSlidingPanelSetting1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSlidingPanelSetting2 = new System.Windows.Forms.PictureBox();
            this.textBoxWatermarkName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuWaterMarkManager.SuspendLayout();
            this.editorContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewManageandEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerWatermarkManager)).BeginInit();
            this.splitContainerWatermarkManager.Panel1.SuspendLayout();
            this.splitContainerWatermarkManager.Panel2.SuspendLayout();
            this.splitContainerWatermarkManager.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPicAndInfo)).BeginInit();
            this.splitContainerPicAndInfo.Panel1.SuspendLayout();
            this.splitContainerPicAndInfo.Panel2.SuspendLayout();
            this.splitContainerPicAndInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWatermarkManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSlidingPanelSetting1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSlidingPanelSetting2)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 628);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(330, 22);
            this.statusStrip1.SizingGrip = true;
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Click += new System.EventHandler(this.statusStrip1_Click);
            // 
            // contextMenuWaterMarkManager
            // 
            this.contextMenuWaterMarkManager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuWaterMarkManagerPreview,
            this.contextMenuWaterMarkManagerEdit,
            this.contextMenuWaterMarkManagerDuplicate,
            this.contextMenuWaterMarkManagerMerge,
            this.toolStripSeparator1,
            this.contextMenuWaterMarkManagerReadOnly,
            this.contextMenuWaterMarkManagerEmbedIPTCXMP,
            this.toolStripSeparator2,
            this.contextMenuWaterMarkManagerExport,
            this.contextMenuWaterMarkManagerImport,
            this.contextMenuWaterMarkManagerShare,
            this.toolStripSeparator3,
            this.contextMenuWaterMarkManagerDateTimeFormat,
            this.contextMenuWaterMarkManagerColumnViews});
            this.contextMenuWaterMarkManager.Name = "contextMenuWaterMarkManager";
            this.contextMenuWaterMarkManager.Size = new System.Drawing.Size(220, 280);
            this.contextMenuWaterMarkManager.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuWaterMarkManager_Opening);
            // 
            // contextMenuWaterMarkManagerPreview
            // 
            this.contextMenuWaterMarkManagerPreview.Name = "contextMenuWaterMarkManagerPreview";
            this.contextMenuWaterMarkManagerPreview.Text = "Preview";
            this.contextMenuWaterMarkManagerPreview.Click += new System.EventHandler(this.contextMenuWaterMarkManagerPreview_Click);
            // 
            // contextMenuWaterMarkManagerEdit
            // 
            this.contextMenuWaterMarkManagerEdit.Name = "contextMenuWaterMarkManagerEdit";
            this.contextMenuWaterMarkManagerEdit.Text = "Edit";
            this.contextMenuWaterMarkManagerEdit.Click += new System.EventHandler(this.contextMenuWaterMarkManagerEdit_Click);
            // 
            // contextMenuWaterMarkManagerDuplicate
            // 
            this.contextMenuWaterMarkManagerDuplicate.Name = "contextMenuWaterMarkManagerDuplicate";
            this.contextMenuWaterMarkManagerDuplicate.Text = "Duplicate";
            this.contextMenuWaterMarkManagerDuplicate.Click += new System.EventHandler(this.contextMenuWaterMarkManagerDuplicate_Click);
            // 
            // contextMenuWaterMarkManagerMerge
            // 
            this.contextMenuWaterMarkManagerMerge.Name = "contextMenuWaterMarkManagerMerge";
            this.contextMenuWaterMarkManagerMerge.Text = "Merge";
            this.contextMenuWaterMarkManagerMerge.Click += new System.EventHandler(this.contextMenuWaterMarkManagerMerge_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // contextMenuWaterMarkManagerReadOnly
            // 
            this.contextMenuWaterMarkManagerReadOnly.Name = "contextMenuWaterMarkManagerReadOnly";
            this.contextMenuWaterMarkManagerReadOnly.Text = "Lock/Unlock";
            this.contextMenuWaterMarkManagerReadOnly.Click += new System.EventHandler(this.contextMenuWaterMarkManagerReadOnly_Click);
            // 
            // contextMenuWaterMarkManagerEmbedIPTCXMP
            // 
            this.contextMenuWaterMarkManagerEmbedIPTCXMP.Name = "contextMenuWaterMarkManagerEmbedIPTCXMP";
            this.contextMenuWaterMarkManagerEmbedIPTCXMP.Text = global::IWatermarkPro.Properties.Resources.EmbeddIPTCInfo;
            this.contextMenuWaterMarkManagerEmbedIPTCXMP.Click += new System.EventHandler(this.contextMenuWaterMarkManagerEmbedIPTCXMP_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // contextMenuWaterMarkManagerExport
            // 
            this.contextMenuWaterMarkManagerExport.Name = "contextMenuWaterMarkManagerExport";
            this.contextMenuWaterMarkManagerExport.Text = "Export...";
            this.contextMenuWaterMarkManagerExport.Click += new System.EventHandler(this.contextMenuWaterMarkManagerExportFile_Click);
            // 
            // contextMenuWaterMarkManagerImport
            // 
            this.contextMenuWaterMarkManagerImport.Name = "contextMenuWaterMarkManagerImport";
            this.contextMenuWaterMarkManagerImport.Text = "Import...";
            this.contextMenuWaterMarkManagerImport.Click += new System.EventHandler(this.contextMenuWaterMarkManagerImport_Click);
            // 
            // contextMenuWaterMarkManagerShare
            // 
            this.contextMenuWaterMarkManagerShare.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuWaterMarkManagerDropboxUploadToDropnbox,
            this.contextMenuWaterMarkManagerDropboxRemoveFromDropbox,
            this.contextMenuWaterMarkManagerDropboxSharelinkCopyClipboard,
            this.contextMenuWaterMarkManagerDropboxUnshareLink,
            this.contextMenuWaterMarkManagerDropboxUploadWatermark,
            this.contextMenuSeldetraUploadWatermark});
            this.contextMenuWaterMarkManagerShare.Name = "contextMenuWaterMarkManagerShare";
            this.contextMenuWaterMarkManagerShare.Text = "Share";
            // 
            // contextMenuWaterMarkManagerDropboxUploadToDropnbox
            // 
            this.contextMenuWaterMarkManagerDropboxUploadToDropnbox.Image = global::IWatermarkPro.Properties.Resources.DropBox;
            this.contextMenuWaterMarkManagerDropboxUploadToDropnbox.Name = "contextMenuWaterMarkManagerDropboxUploadToDropnbox";
            this.contextMenuWaterMarkManagerDropboxUploadToDropnbox.Text = "Upload to Dropbox";
            this.contextMenuWaterMarkManagerDropboxUploadToDropnbox.Click += new System.EventHandler(this.contextMenuWaterMarkManagerDropboxUploadToDropnbox_Click);
            // 
            // contextMenuWaterMarkManagerDropboxRemoveFromDropbox
            // 
            this.contextMenuWaterMarkManagerDropboxRemoveFromDropbox.Name = "contextMenuWaterMarkManagerDropboxRemoveFromDropbox";
            this.contextMenuWaterMarkManagerDropboxRemoveFromDropbox.Text = "Remove from Dropbox";
            this.contextMenuWaterMarkManagerDropboxRemoveFromDropbox.Click += new System.EventHandler(this.contextMenuWaterMarkManagerDropboxRemoveFromDropbox_Click);
            // 
            // contextMenuWaterMarkManagerDropboxSharelinkCopyClipboard
            // 
            this.contextMenuWaterMarkManagerDropboxSharelinkCopyClipboard.Name = "contextMenuWaterMarkManagerDropboxSharelinkCopyClipboard";
            this.contextMenuWaterMarkManagerDropboxSharelinkCopyClipboard.Text = "Copy Dropbox link to clipboard";
            this.contextMenuWaterMarkManagerDropboxSharelinkCopyClipboard.Click += new System.EventHandler(this.contextMenuWaterMarkManagerDropboxSharelinkCopyClipboard_Click);
            // 
            // contextMenuWaterMarkManagerDropboxUnshareLink
            // 
            this.contextMenuWaterMarkManagerDropboxUnshareLink.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.unshareLinkToolStripMenuItem});
            this.contextMenuWaterMarkManagerDropboxUnshareLink.Name = "contextMenuWaterMarkManagerDropboxUnshareLink";
            this.contextMenuWaterMarkManagerDropboxUnshareLink.Text = "Unshare link";
            this.contextMenuWaterMarkManagerDropboxUnshareLink.Click += new System.EventHandler(this.contextMenuWaterMarkManagerDropboxUnshareLink_Click);
            // 
            // unshareLinkToolStripMenuItem
            // 
            this.unshareLinkToolStripMenuItem.Name = "unshareLinkToolStripMenuItem";
            this.unshareLinkToolStripMenuItem.Text = "Manage links on dropbox.com";
            this.unshareLinkToolStripMenuItem.Click += new System.EventHandler(this.unshareLinkToolStripMepuItem_Click);
            // 
            // contextMenuWaterMarkManagerDropboxUploadWatermark
            // 
            this.contextMenuWaterMarkManagerDropboxUploadWatermark.Name = "contextMenuWaterMarkManagerDropboxUploadWatermark";
            this.contextMenuWaterMarkManagerDropboxUploadWatermark.Text = "Upload watermark...";
            this.contextMenuWaterMarkManagerDropboxUploadWatermark.Click += new System.EventHandler(this.contextMenuWaterMarkManagerDropboxUploadWatermark_Click);
            // 
            // contextMenuSeldetraUploadWatermark
            // 
            this.contextMenuSeldetraUploadWatermark.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loginToolStripMenuItemSeldetra,
            this.selectAlbumToolStripMenuItemSeldetra,
            this.uploadWaterMarkToolStripMenuItemSeldetra,
            this.logoutToolStripMenuItemSeldetra});
            this.contextMenuSeldetraUploadWatermark.Name = "contextMenuSeldetraUploadWatermark";
            this.contextMenuSeldetraUploadWatermark.Text = "Seldetra";
            // 
            // loginToolStripMenuItemSeldetra
            // 
            this.loginToolStripMenuItemSeldetra.Name = "loginToolStripMenuItemSeldetra";
            this.loginToolStripMenuItemSeldetra.Text = "Login";
            this.loginToolStripMenuItemSeldetra.Click += new System.EventHandler(this.loginToolStripMenuItemSeldetra_Click);
            // 
            // selectAlbumToolStripMenuItemSeldetra
            // 
            this.selectAlbumToolStripMenuItemSeldetra.Enabled = false;
            this.selectAlbumToolStripMenuItemSeldetra.Name = "selectAlbumToolStripMenuItemSeldetra";
            this.selectAlbumToolStripMenuItemSeldetra.Text = "Select Album";
            this.selectAlbumToolStripMenuItemSeldetra.Click += new System.EventHandler(this.selectAlbumToolStripMenuItemSeldetra_Click);
            // 
            // uploadWaterMarkToolStripMenuItemSeldetra
            // 
            this.uploadWaterMarkToolStripMenuItemSeldetra.Enabled = false;
            this.uploadWaterMarkToolStripMenuItemSeldetra.Name = "uploadWaterMarkToolStripMenuItemSeldetra";
            this.uploadWaterMarkToolStripMenuItemSeldetra.Text = "Upload Watermark";
            this.uploadWaterMarkToolStripMenuItemSeldetra.Click += new System.EventHandler(this.uploadWaterMarkToolStripMenuItemSeldetra_Click);
            // 
            // logoutToolStripMenuItemSeldetra
            // 
            this.logoutToolStripMenuItemSeldetra.Enabled = false;
            this.logoutToolStripMenuItemSeldetra.Name = "logoutToolStripMenuItemSeldetra";
            this.logoutToolStripMenuItemSeldetra.Text = "Logout";
            this.logoutToolStripMenuItemSeldetra.Click += new System.EventHandler(this.logoutToolStripMenuItemSeldetra_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // contextMenuWaterMarkManagerDateTimeFormat
            // 
            this.contextMenuWaterMarkManagerDateTimeFormat.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.shortDDMMMHMMToolStripMenuItem,
            this.mediumYYYMMDDHMMToolStripMenuItem,
            this.longDddDDMMMYYYHHMMSSHHMMToolStripMenuItem});
            this.contextMenuWaterMarkManagerDateTimeFormat.Name = "contextMenuWaterMarkManagerDateTimeFormat";
            this.contextMenuWaterMarkManagerDateTimeFormat.Text = "Date Format";
            // 
            // shortDDMMMHMMToolStripMenuItem
            // 
            this.shortDDMMMHMMToolStripMenuItem.Name = "shortDDMMMHMMToolStripMenuItem";
            this.shortDDMMMHMMToolStripMenuItem.Text = "Short";
            this.shortDDMMMHMMToolStripMenuItem.Click += new System.EventHandler(this.shortDDMMMHMMToolStripMenuItem_Click);
            // 
            // mediumYYYMMDDHMMToolStripMenuItem
            // 
            this.mediumYYYMMDDHMMToolStripMenuItem.Name = "mediumYYYMMDDHMMToolStripMenuItem";
            this.mediumYYYMMDDHMMToolStripMenuItem.Text = "Medium";
            this.mediumYYYMMDDHMMToolStripMenuItem.Click += new System.EventHandler(this.mediumYYYMMDDHMMToolStripMenuItem_Click);
            // 
            // longDddDDMMMYYYHHMMSSHHMMToolStripMenuItem
            // 
            this.longDddDDMMMYYYHHMMSSHHMMToolStripMenuItem.Name = "longDddDDMMMYYYHHMMSSHHMMToolStripMenuItem";
            this.longDddDDMMMYYYHHMMSSHHMMToolStripMenuItem.Text = "Long";
            this.longDddDDMMMYYYHHMMSSHHMMToolStripMenuItem.Click += new System.EventHandler(this.longDddDDMMMYYYHHMMSSHHMMToolStripMenuItem_Click);
            // 
            // contextMenuWaterMarkManagerColumnViews
            // 
            this.contextMenuWaterMarkManagerColumnViews.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lockUnlockToolStripMenuItem,
            this.lastModifiedToolStripMenuItem,
            this.IPTCXMPIncludedtoolStripMenuItem1,
            this.InDropboxtoolStripMenuItem1});
            this.contextMenuWaterMarkManagerColumnViews.Name = "contextMenuWaterMarkManagerColumnViews";
            this.contextMenuWaterMarkManagerColumnViews.Text = "Columns";
            // 
            // lockUnlockToolStripMenuItem
            // 
            this.lockUnlockToolStripMenuItem.Name = "lockUnlockToolStripMenuItem";
            this.lockUnlockToolStripMenuItem.Text = "Lock/Unlock";
            this.lockUnlockToolStripMenuItem.Click += new System.EventHandler(this.lockUnlockToolStripMenuItem_Click);
            // 
            // lastModifiedToolStripMenuItem
            // 
            this.lastModifiedToolStripMenuItem.Name = "lastModifiedToolStripMenuItem";
            this.lastModifiedToolStripMenuItem.Text = "Last Modified";
            this.lastModifiedToolStripMenuItem.Click += new System.EventHandler(this.lastModifiedToolStripMenuItem_Click);
            // 
            // IPTCXMPIncludedtoolStripMenuItem1
            // 
            this.IPTCXMPIncludedtoolStripMenuItem1.Name = "IPTCXMPIncludedtoolStripMenuItem1";
            this.IPTCXMPIncludedtoolStripMenuItem1.Text = "IPTC/XMP Included";
            this.IPTCXMPIncludedtoolStripMenuItem1.Click += new System.EventHandler(this.IPTCXMPIncludedtoolStripMenuItem1_Click);
            // 
            // InDropboxtoolStripMenuItem1
            // 
            this.InDropboxtoolStripMenuItem1.Name = "InDropboxtoolStripMenuItem1";
            this.InDropboxtoolStripMenuItem1.Text = "In Dropbox";
            this.InDropboxtoolStripMenuItem1.Click += new System.EventHandler(this.InDropboxtoolStripMenuItem1_Click);
            // 
            // editorContextMenuStrip
            // 
            this.editorContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.textToolStripMenuItem,
            this.textArcToolStripMenuItem,
            this.textBannerToolStripMenuItem,
            this.graphicToolStripMenuItem,
            this.vectorToolStripMenuItem,
            this.linesToolStripMenuItem,
            this.qRCodeToolStripMenuItem,
            this.borderToolStripMenuItem,
            this.metadataToolStripMenuItem,
            this.stegoMarkHiddenTextToolStripMenuItem});
            this.editorContextMenuStrip.Name = "editorContextMenuStrip";
            this.editorContextMenuStrip.Size = new System.Drawing.Size(200, 290);
            // 
            // textToolStripMenuItem
            // 
            this.textToolStripMenuItem.Image = global::IWatermarkPro.Properties.Resources.ToolbarText;
            this.textToolStripMenuItem.Name = "textToolStripMenuItem";
            this.textToolStripMenuItem.Text = "Text";
            this.textToolStripMenuItem.Click += new System.EventHandler(this.textToolStripMenuItem_Click);
            // 
            // textArcToolStripMenuItem
            // 
            this.textArcToolStripMenuItem.Image = global::IWatermarkPro.Properties.Resources.curvedText;
            this.textArcToolStripMenuItem.Name = "textArcToolStripMenuItem";
            this.textArcToolStripMenuItem.Text = "Text Arc";
            this.textArcToolStripMenuItem.Click += new System.EventHandler(this.textArcToolStripMenuItem_Click);
            // 
            // textBannerToolStripMenuItem
            // 
            this.textBannerToolStripMenuItem.Name = "textBannerToolStripMenuItem";
            this.textBannerToolStripMenuItem.Text = "Text Banner";
            this.textBannerToolStripMenuItem.Click += new System.EventHandler(this.textBannerToolStripMenuItem_Click);
            // 
            // graphicToolStripMenuItem
            // 
            this.graphicToolStripMenuItem.Image = global::IWatermarkPro.Properties.Resources.ToolbarGraphic;
            this.graphicToolStripMenuItem.Name = "graphicToolStripMenuItem";
            this.graphicToolStripMenuItem.Text = "Graphic";
            this.graphicToolStripMenuItem.Click += new System.EventHandler(this.graphicToolStripMenuItem_Click);
            // 
            // vectorToolStripMenuItem
            // 
            this.vectorToolStripMenuItem.Name = "vectorToolStripMenuItem";
            this.vectorToolStripMenuItem.Text = "Vector";
            this.vectorToolStripMenuItem.Click += new System.EventHandler(this.vectorToolStripMenuItem_Click);
            // 
            // linesToolStripMenuItem
            // 
            this.linesToolStripMenuItem.Name = "linesToolStripMenuItem";
            this.linesToolStripMenuItem.Text = "Lines";
            this.linesToolStripMenuItem.Click += new System.EventHandler(this.linesToolStripMenuItem_Click);
            // 
            // qRCodeToolStripMenuItem
            // 
            this.qRCodeToolStripMenuItem.Image = global::IWatermarkPro.Properties.Resources.ToolbarQRCode;
            this.qRCodeToolStripMenuItem.Name = "qRCodeToolStripMenuItem";
            this.qRCodeToolStripMenuItem.Text = "QR Code";
            this.qRCodeToolStripMenuItem.Click += new System.EventHandler(this.qRCodeToolStripMenuItem_Click);
            // 
            // borderToolStripMenuItem
            // 
            this.borderToolStripMenuItem.Image = global::IWatermarkPro.Properties.Resources.ToolbarBoarder;
            this.borderToolStripMenuItem.Name = "borderToolStripMenuItem";
            this.borderToolStripMenuItem.Text = "Border";
            this.borderToolStripMenuItem.Click += new System.EventHandler(this.borderToolStripMenuItem_Click);
            // 
            // metadataToolStripMenuItem
            // 
            this.metadataToolStripMenuItem.Name = "metadataToolStripMenuItem";
            this.metadataToolStripMenuItem.Text = "Metadata";
            this.metadataToolStripMenuItem.Click += new System.EventHandler(this.metadataToolStripMenuItem_Click);
            // 
            // stegoMarkHiddenTextToolStripMenuItem
            // 
            this.stegoMarkHiddenTextToolStripMenuItem.Image = global::IWatermarkPro.Properties.Resources.ToolbarStegomark__32;
            this.stegoMarkHiddenTextToolStripMenuItem.Name = "stegoMarkHiddenTextToolStripMenuItem";
            this.stegoMarkHiddenTextToolStripMenuItem.Text = "StegoMark (Hidden Text)";
            this.stegoMarkHiddenTextToolStripMenuItem.Click += new System.EventHandler(this.stegoMarkHiddenTextToolStripMenuItem_Click);
            // 
            // splitter1
            // 
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // labelWatermarks
            // 
            this.labelWatermarks.AutoSize = true;
            this.labelWatermarks.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.labelWatermarks.Location = new System.Drawing.Point(6, 9);
            this.labelWatermarks.Name = "labelWatermarks";
            this.labelWatermarks.Size = new System.Drawing.Size(80, 15);
            this.labelWatermarks.TabIndex = 1;
            this.labelWatermarks.Text = "Watermarks";
            this.labelWatermarks.Click += new System.EventHandler(this.labelWatermarks_Click);
            // 
            // pictureBoxSlidingPanelSetting1
            // 
            this.pictureBoxSlidingPanelSetting1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxSlidingPanelSetting1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxSlidingPanelSetting1.Image = global::IWatermarkPro.Properties.Resources.SettingButton;
            this.pictureBoxSlidingPanelSetting1.Location = new System.Drawing.Point(302, 6);
            this.pictureBoxSlidingPanelSetting1.Name = "pictureBoxSlidingPanelSetting1";
            this.pictureBoxSlidingPanelSetting1.Size = new System.Drawing.Size(22, 22);
            this.pictureBoxSlidingPanelSetting1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxSlidingPanelSetting1.TabStop = false;
            this.pictureBoxSlidingPanelSetting1.Click += new System.EventHandler(this.pictureBoxMainPanelSetting1_Click);
            // 
            // pictureBoxSearch
            // 
            this.pictureBoxSearch.Location = new System.Drawing.Point(6, 34);
            this.pictureBoxSearch.Name = "pictureBoxSearch";
            this.pictureBoxSearch.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxSearch.TabStop = false;
            this.pictureBoxSearch.Click += new System.EventHandler(this.pictureBoxSearch_Click);
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSearch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBoxSearch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBoxSearch.Location = new System.Drawing.Point(30, 34);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(294, 20);
            this.textBoxSearch.TabIndex = 2;
            this.textBoxSearch.Click += new System.EventHandler(this.textBoxSearch_Click);
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            this.textBoxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSearch_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Name:";
            // 
            // textBoxWatermarkName
            // 
            this.textBoxWatermarkName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWatermarkName.Enabled = false;
            this.textBoxWatermarkName.Location = new System.Drawing.Point(50, 60);
            this.textBoxWatermarkName.Name = "textBoxWatermarkName";
            this.textBoxWatermarkName.Size = new System.Drawing.Size(274, 20);
            this.textBoxWatermarkName.TabIndex = 4;
            this.textBoxWatermarkName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxWatermarkName_KeyPress);
            this.textBoxWatermarkName.Leave += new System.EventHandler(this.textBoxWatermarkName_Leave);
            // 
            // splitContainerWatermarkManager
            // 
            this.splitContainerWatermarkManager.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerWatermarkManager.Location = new System.Drawing.Point(0, 86);
            this.splitContainerWatermarkManager.Name = "splitContainerWatermarkManager";
            this.splitContainerWatermarkManager.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerWatermarkManager.Panel1
            // 
            this.splitContainerWatermarkManager.Panel1.Controls.Add(this.dataGridViewManageandEdit);
            // 
            // splitContainerWatermarkManager.Panel2
            // 
            this.splitContainerWatermarkManager.Panel2.Controls.Add(this.splitContainerPicAndInfo);
            this.splitContainerWatermarkManager.Size = new System.Drawing.Size(330, 504);
            this.splitContainerWatermarkManager.SplitterDistance = 220;
            this.splitContainerWatermarkManager.TabIndex = 5;
            this.splitContainerWatermarkManager.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainerWatermarkManager_SplitterMoved);
            this.splitContainerWatermarkManager.Click += new System.EventHandler(this.splitContainerWatermarkManager_Click);
            // 
            // dataGridViewManageandEdit
            // 
            this.dataGridViewManageandEdit.AllowDrop = true;
            this.dataGridViewManageandEdit.AllowUserToAddRows = false;
            this.dataGridViewManageandEdit.AllowUserToDeleteRows = false;
            this.dataGridViewManageandEdit.AllowUserToResizeRows = false;
            this.dataGridViewManageandEdit.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewManageandEdit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewManageandEdit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnLockedUnlockedImage,
            this.ColumnName,
            this.ColumnModified,
            this.IPTCXMP,
            this.InDropbox,
            this.ExtraColumn});
            this.dataGridViewManageandEdit.ContextMenuStrip = this.contextMenuWaterMarkManager;
            this.dataGridViewManageandEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewManageandEdit.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewManageandEdit.Name = "dataGridViewManageandEdit";
            this.dataGridViewManageandEdit.ReadOnly = true;
            this.dataGridViewManageandEdit.RowHeadersVisible = false;
            this.dataGridViewManageandEdit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewManageandEdit.Size = new System.Drawing.Size(330, 220);
            this.dataGridViewManageandEdit.TabIndex = 0;
            // Mono raises CellClick on mouse down, before the clicked row is selected; the click is
            // handled on mouse up, when the selection the handler reads is made.
            this.dataGridViewManageandEdit.CellMouseUp += (sender, e) => this.dataGridViewManageandEdit_CellClick(sender, new System.Windows.Forms.DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
            // Mono also selects the row under a right click; the selection the context menu works
            // on (merge, export, lock) is put back, as the grid keeps it on Windows.
            System.Windows.Forms.DataGridViewRow[] rightClickSelection = null;
            this.dataGridViewManageandEdit.MouseDown += (sender, e) =>
            {
                rightClickSelection = null;
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    rightClickSelection = new System.Windows.Forms.DataGridViewRow[this.dataGridViewManageandEdit.SelectedRows.Count];
                    this.dataGridViewManageandEdit.SelectedRows.CopyTo(rightClickSelection, 0);
                }
            };
            this.dataGridViewManageandEdit.MouseUp += (sender, e) =>
            {
                if (rightClickSelection != null && rightClickSelection.Length > 0)
                {
                    this.dataGridViewManageandEdit.ClearSelection();
                    foreach (System.Windows.Forms.DataGridViewRow row in rightClickSelection)
                        row.Selected = true;
                }
                rightClickSelection = null;
            };
            this.dataGridViewManageandEdit.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewManageandEdit_CellDoubleClick);
            this.dataGridViewManageandEdit.SelectionChanged += new System.EventHandler(this.dataGridViewManageandEdit_SelectionChanged);
            this.dataGridViewManageandEdit.Click += new System.EventHandler(this.dataGridViewManageandEdit_Click);
            this.dataGridViewManageandEdit.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridViewManageandEdit_DragDrop);
            this.dataGridViewManageandEdit.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridViewManageandEdit_DragEnter);
            this.dataGridViewManageandEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewManageandEdit_MouseDown);
            this.dataGridViewManageandEdit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridViewManageandEdit_MouseMove);
            this.dataGridViewManageandEdit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridViewManageandEdit_MouseUp);
            // 
            // ColumnLockedUnlockedImage
            // 
            this.ColumnLockedUnlockedImage.HeaderText = "";
            this.ColumnLockedUnlockedImage.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.ColumnLockedUnlockedImage.Name = "ColumnLockedUnlockedImage";
            this.ColumnLockedUnlockedImage.ReadOnly = true;
            this.ColumnLockedUnlockedImage.Width = 24;
            // 
            // ColumnName
            // 
            this.ColumnName.HeaderText = "Name";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            this.ColumnName.Width = 150;
            // 
            // ColumnModified
            // 
            this.ColumnModified.HeaderText = "Modified";
            this.ColumnModified.Name = "ColumnModified";
            this.ColumnModified.ReadOnly = true;
            this.ColumnModified.Width = 110;
            // 
            // IPTCXMP
            // 
            this.IPTCXMP.HeaderText = "IPTC/XMP";
            this.IPTCXMP.Name = "IPTCXMP";
            this.IPTCXMP.ReadOnly = true;
            this.IPTCXMP.Width = 60;
            // 
            // InDropbox
            // 
            this.InDropbox.HeaderText = "In Dropbox";
            this.InDropbox.Name = "InDropbox";
            this.InDropbox.ReadOnly = true;
            this.InDropbox.Width = 60;
            // 
            // ExtraColumn
            // 
            this.ExtraColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ExtraColumn.HeaderText = "";
            this.ExtraColumn.Name = "ExtraColumn";
            this.ExtraColumn.ReadOnly = true;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // 
            // splitContainerPicAndInfo
            // 
            this.splitContainerPicAndInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerPicAndInfo.Location = new System.Drawing.Point(0, 0);
            this.splitContainerPicAndInfo.Name = "splitContainerPicAndInfo";
            this.splitContainerPicAndInfo.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerPicAndInfo.Panel1
            // 
            this.splitContainerPicAndInfo.Panel1.Controls.Add(this.pictureBoxWatermarkManager);
            this.splitContainerPicAndInfo.Panel1.Resize += new System.EventHandler(this.Panel1_Resize);
            this.splitContainerPicAndInfo.Panel1.Click += new System.EventHandler(this.splitContainerPicAndInfo_Panel1_Click);
            // 
            // splitContainerPicAndInfo.Panel2
            // 
            this.splitContainerPicAndInfo.Panel2.Controls.Add(this.richTextBoxWatermarkSummary);
            this.splitContainerPicAndInfo.Panel2.Click += new System.EventHandler(this.splitContainerPicAndInfo_Panel2_Click);
            this.splitContainerPicAndInfo.Size = new System.Drawing.Size(330, 280);
            this.splitContainerPicAndInfo.SplitterDistance = 150;
            this.splitContainerPicAndInfo.TabIndex = 0;
            this.splitContainerPicAndInfo.Click += new System.EventHandler(this.splitContainerPicAndInfo_Click);
            // 
            // pictureBoxWatermarkManager
            // 
            this.pictureBoxWatermarkManager.BackColor = System.Drawing.Color.DimGray;
            this.pictureBoxWatermarkManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxWatermarkManager.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxWatermarkManager.Name = "pictureBoxWatermarkManager";
            this.pictureBoxWatermarkManager.Size = new System.Drawing.Size(330, 150);
            this.pictureBoxWatermarkManager.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxWatermarkManager.TabStop = false;
            this.pictureBoxWatermarkManager.Click += new System.EventHandler(this.pictureBoxWatermarkManager_Click);
            // 
            // richTextBoxWatermarkSummary
            // 
            this.richTextBoxWatermarkSummary.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxWatermarkSummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxWatermarkSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxWatermarkSummary.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxWatermarkSummary.Name = "richTextBoxWatermarkSummary";
            this.richTextBoxWatermarkSummary.ReadOnly = true;
            this.richTextBoxWatermarkSummary.Size = new System.Drawing.Size(330, 126);
            this.richTextBoxWatermarkSummary.TabIndex = 0;
            this.richTextBoxWatermarkSummary.Text = "";
            this.richTextBoxWatermarkSummary.Click += new System.EventHandler(this.richTextBoxWatermarkSummary_Click);
            this.richTextBoxWatermarkSummary.TextChanged += new System.EventHandler(this.richTextBoxWatermarkSummary_TextChanged);
            // 
            // buttonAddWaterMark
            // 
            this.buttonAddWaterMark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAddWaterMark.Image = global::IWatermarkPro.Properties.Resources.add;
            this.buttonAddWaterMark.Location = new System.Drawing.Point(6, 596);
            this.buttonAddWaterMark.Name = "buttonAddWaterMark";
            this.buttonAddWaterMark.Size = new System.Drawing.Size(30, 28);
            this.buttonAddWaterMark.TabIndex = 6;
            this.buttonAddWaterMark.UseVisualStyleBackColor = true;
            this.buttonAddWaterMark.Click += new System.EventHandler(this.buttonAddWaterMark_Click);
            // 
            // buttonRemoveWaterMark
            // 
            this.buttonRemoveWaterMark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRemoveWaterMark.Image = global::IWatermarkPro.Properties.Resources.remove;
            this.buttonRemoveWaterMark.Location = new System.Drawing.Point(40, 596);
            this.buttonRemoveWaterMark.Name = "buttonRemoveWaterMark";
            this.buttonRemoveWaterMark.Size = new System.Drawing.Size(30, 28);
            this.buttonRemoveWaterMark.TabIndex = 7;
            this.buttonRemoveWaterMark.UseVisualStyleBackColor = true;
            this.buttonRemoveWaterMark.Click += new System.EventHandler(this.buttonRemoveWaterMark_Click);
            // 
            // buttonEditWaterMark
            // 
            this.buttonEditWaterMark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonEditWaterMark.Location = new System.Drawing.Point(74, 596);
            this.buttonEditWaterMark.Name = "buttonEditWaterMark";
            this.buttonEditWaterMark.Size = new System.Drawing.Size(60, 28);
            this.buttonEditWaterMark.TabIndex = 8;
            this.buttonEditWaterMark.Text = "Edit";
            this.buttonEditWaterMark.UseVisualStyleBackColor = true;
            this.buttonEditWaterMark.Click += new System.EventHandler(this.buttonEditWaterMark_Click);
            // 
            // pictureBoxSlidingPanelSetting2
            // 
            this.pictureBoxSlidingPanelSetting2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxSlidingPanelSetting2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxSlidingPanelSetting2.Image = global::IWatermarkPro.Properties.Resources.settings;
            this.pictureBoxSlidingPanelSetting2.Location = new System.Drawing.Point(300, 599);
            this.pictureBoxSlidingPanelSetting2.Name = "pictureBoxSlidingPanelSetting2";
            this.pictureBoxSlidingPanelSetting2.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxSlidingPanelSetting2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxSlidingPanelSetting2.TabStop = false;
            this.pictureBoxSlidingPanelSetting2.Click += new System.EventHandler(this.pictureBoxMainPanelSetting2_Click);
            // 
            // frmSlidingMainPanelManageANDEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 650);
            this.Controls.Add(this.splitContainerWatermarkManager);
            this.Controls.Add(this.pictureBoxSlidingPanelSetting2);
            this.Controls.Add(this.buttonEditWaterMark);
            this.Controls.Add(this.buttonRemoveWaterMark);
            this.Controls.Add(this.buttonAddWaterMark);
            this.Controls.Add(this.textBoxWatermarkName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxSearch);
            this.Controls.Add(this.pictureBoxSearch);
            this.Controls.Add(this.pictureBoxSlidingPanelSetting1);
            this.Controls.Add(this.labelWatermarks);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmSlidingMainPanelManageANDEdit";
            this.Text = "Watermarks";
            this.Click += new System.EventHandler(this.frmSlidingMainPanelManageANDEdit_Click);
            this.contextMenuWaterMarkManager.ResumeLayout(false);
            this.editorContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewManageandEdit)).EndInit();
            this.splitContainerWatermarkManager.Panel1.ResumeLayout(false);
            this.splitContainerWatermarkManager.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerWatermarkManager)).EndInit();
            this.splitContainerWatermarkManager.ResumeLayout(false);
            this.splitContainerPicAndInfo.Panel1.ResumeLayout(false);
            this.splitContainerPicAndInfo.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPicAndInfo)).EndInit();
            this.splitContainerPicAndInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWatermarkManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSlidingPanelSetting1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSlidingPanelSetting2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
