using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Xml;
using System.IO;

namespace IWatermarkPro
{
	public partial class frmSlidingMainPanelManageANDEdit : SlideDialog.SlideDialog
	{ 
		private  frmSlidingMainPanelManageANDEdit(Form poOwner, float pfStep) : base(poOwner, pfStep)
		{
           
            try
            {
                _oOwner = poOwner;
                this.UpdateZOrder();

                InitializeComponent();
                globalDefines.Localize(this.Controls, "IWatermarkPro.frmSlidingMainPanelManageANDEdit", this);
                _oOwner = poOwner;
                InitializeWatermarkLists();
                this.lockUnlockToolStripMenuItem.Checked = global::IWatermarkPro.Properties.Settings.Default.iWaterManagerCMLockUnlock;
                this.lastModifiedToolStripMenuItem.Checked = global::IWatermarkPro.Properties.Settings.Default.iWaterManagerCMLastModified;
                this.InDropboxtoolStripMenuItem1.Checked = global::IWatermarkPro.Properties.Settings.Default.iWaterManagerCMInDropbox;
                this.IPTCXMPIncludedtoolStripMenuItem1.Checked = global::IWatermarkPro.Properties.Settings.Default.iWaterManagerCMIPTCEmbedded;

                this.dataGridViewManageandEdit.Columns["ColumnModified"].Visible = this.lastModifiedToolStripMenuItem.Checked;
                this.dataGridViewManageandEdit.Columns["ColumnLockedUnlockedImage"].Visible = this.lockUnlockToolStripMenuItem.Checked;
                this.dataGridViewManageandEdit.Columns["InDropbox"].Visible = this.InDropboxtoolStripMenuItem1.Checked;
                this.dataGridViewManageandEdit.Columns["IPTCXMP"].Visible = this.IPTCXMPIncludedtoolStripMenuItem1.Checked;

                FillWaterMarkSlidingPanel();
                DrawerGridRowSelection();
            }
            catch (Exception)
            {
            }
		}

        #region Member Variables

        private Form _oOwner;

        List<frmNewWatermarkEditor> tempEditorList = new List<frmNewWatermarkEditor>();

        //The HitTest location when the mouse was down
        Point _pointMouseDownOnGrid = new Point(Point.Empty.X, Point.Empty.Y);
        List<string> _fileNamesDraggingOut = new List<string>();
        bool _isGridItemDragging;

        #endregion Member buttonVariables


        #region Singleton Creation
        /// <summary>
		/// Singleton-functionality
		/// </summary>
		/// <param name="poOwner"></param>
		public static frmSlidingMainPanelManageANDEdit CreateInstance(Form poOwner, float pfStep)
		{
            if (_myInstance == null)
			{
				
                    _myInstance = new frmSlidingMainPanelManageANDEdit(poOwner, pfStep);
			}
		

			return _myInstance;
		}
        /// <summary>
        /// Singleton-functionality
        /// </summary>
         public static frmSlidingMainPanelManageANDEdit GetInstance()
        {
            if (_myInstance == null)
            {
                throw new NullReferenceException("frmSlidingMainPanelManageANDEdit is not yet created");
            }

            return _myInstance;
        }
        #endregion Singleton Creation

        #region API USER AUTO GENERATED Member buttonVariables
        private OAuthToken accessToken;
        private string ConsumerKey = globalDefines.DropboxConsumerKey;
        private string ConsumerSecret = globalDefines.DropboxConsumerSecretKey;
        #endregion Member buttonVariables
        /// <summary>
        /// Check if the forder exiested for the watermarks
        /// </summary>
        private void InitializeWatermarkLists()
        {
            if (System.IO.Directory.Exists(globalDefines.GetWatermarksFolderFullyQualifiedPath()))
            {
                ReadSavedWatermarks();
            }
        }

        /// <summary>
        /// Reloads the watermarks from the watermarks folder and refreshes the panel
        /// </summary>
        public void Reset()
        {
            InitializeWatermarkLists();
            FillWaterMarkSlidingPanel();
            DrawerGridRowSelection();
        }

        private int ReadSavedWatermarks()
        {
            int cntr = 0;
            string[] filesWithIWKExtension = null;

            string watermarksFolder = globalDefines.GetWatermarksFolderFullyQualifiedPath();
            string filterToLookFor = "*" + globalDefines.IWKFileExtension;

            try
            {
                filesWithIWKExtension = Directory.GetFiles(watermarksFolder, filterToLookFor);
            }

            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error getting files list from folder'" + watermarksFolder + "'. Error details: " + ex.Message, 9);
            }
            if (filesWithIWKExtension == null || filesWithIWKExtension.Count() == 0)
            {
                return cntr;
            }

            waterMarksMetaDataInfoList.Clear();

            //here we are using a XML class to generate the metadata info for watermark and saving it in memory
            foreach (
                string f in filesWithIWKExtension)
            {
                try
                {
                    WatermarkMetadataInformation wmi = GetMetadataFromIWKFile(f);
                    waterMarksMetaDataInfoList.Add(wmi);
                    cntr++;
                }
                catch (XmlException xmlException)
                {
                    LogManager.GetInstance().GoLogMessage("Error loading watermark file '" + f + "'. Error details: " + xmlException.Message,
                             9);
                    if (MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ErrorLoadingWatermark", System.Threading.Thread.CurrentThread.CurrentCulture) + Path.GetFileName(f) + "'.\n" + frmIWaterMarkPro.gResx.GetString("WantToDelete", System.Threading.Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        File.Delete(f);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.GetInstance().GoLogMessage("Error loading watermark file '" + f + "'. Error details: " + ex.Message,
                             9);
                    if (MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ErrorLoadingWatermark", System.Threading.Thread.CurrentThread.CurrentCulture) + Path.GetFileName(f) + "'.\n" + frmIWaterMarkPro.gResx.GetString("WantToDelete", System.Threading.Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        File.Delete(f);
                    }
                }
            }

            return cntr;
        }

        /// <summary>
        /// Show-case view on Slinding left Panel for showing the watermark info
        /// </summary>
        public void FillWaterMarkSlidingPanel()
        {
            if (Directory.Exists(globalDefines.GetWatermarksFolderFullyQualifiedPath()))
            {
                List<string> autoCompleteWatermarksList = new List<string>();
                dataGridViewManageandEdit.Rows.Clear();
                foreach (WatermarkMetadataInformation wmi in waterMarksMetaDataInfoList)
                {
                    int myRow = dataGridViewManageandEdit.Rows.Add();

                    dataGridViewManageandEdit.Rows[myRow].Cells[0].Value = (wmi.ReadOnly
                        ? global::IWatermarkPro.Properties.Resources.locked
                        : global::IWatermarkPro.Properties.Resources.unlocked);
                    dataGridViewManageandEdit.Rows[myRow].Cells[1].Value = wmi.Name;
                    dataGridViewManageandEdit.Rows[myRow].Cells[2].Value = wmi.DATE;
                    dataGridViewManageandEdit.Rows[myRow].Cells[3].Value = wmi.IPTCEnabled;
                    dataGridViewManageandEdit.Rows[myRow].Cells[4].Value = (wmi.Shared ? "Yes" : "No");

                    autoCompleteWatermarksList.Add(wmi.Name);
                }

                AutoCompleteStringCollection namesForAutoComplete = new AutoCompleteStringCollection();
                namesForAutoComplete.AddRange(autoCompleteWatermarksList.ToArray());
                this.textBoxSearch.AutoCompleteCustomSource = namesForAutoComplete;

            }
            else
            {
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("FailedFindFolder", System.Threading.Thread.CurrentThread.CurrentCulture) + globalDefines.GetWatermarksFolderFullyQualifiedPath(),
                    globalDefines.iWatermarkProMessageBoxTitle,
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
            }
        }

        private void addNewWatermarkInfoToList(WatermarkMetadataInformation wmi)
        {
            waterMarksMetaDataInfoList.Add(wmi);
        }


        /// <summary>
        /// Filters all the *.IWK files
        /// </summary>
        /// <param name="sourceFolder">Image Source Folder</param>
        /// <param name="filters">free buttonParameter can put more filter</param>
        /// <param name="searchOption">search with top folder of subfolders</param>
        /// <returns>returns watermarks *.IWK string list where s.endswish .IWK</returns>
        private string[] GetIWKFiles(string sourceFolder, string filters, SearchOption searchOption)
        {
            return System.IO.Directory.GetFiles(sourceFolder, "*.*", System.IO.SearchOption.AllDirectories).Where(s => s.EndsWith(globalDefines.IWKFileExtension)).ToArray();
        }

        /// <summary>
        /// Reads the watermark metadata from an IWK file
        /// </summary>
        /// <param name="f">full path of the IWK metadata full qualified path source directory or file</param>
        /// <returns></returns>
        public WatermarkMetadataInformation GetMetadataFromIWKFile(string f)
        {
            WatermarkMetadataInformation wmi = new WatermarkMetadataInformation();

            try
            {
                IWKParser iwkParser = new IWKParser(f);
                if (iwkParser.Count > 0)
                {
                    //set IPTC
                    if (iwkParser.ContainsKey("EmbeddedIPTCXMP"))
                    {
                        wmi.IPTCEnabled = true;
                    }

                    if (iwkParser.ContainsKey("Enabled"))
                    {
                        wmi.Enabled = iwkParser["Enabled"];
                    }

                    if (iwkParser.ContainsKey("ID"))
                    {
                        wmi.globalID = iwkParser["ID"];
                    }

                    //if the last modified is present show that one
                    if (iwkParser.ContainsKey("LastModified"))
                    {
                        wmi.DATE = iwkParser["LastModified"];
                        if (wmi.DATE == null)
                        {
                            wmi.DATE = string.Empty;
                        }
                        else
                        {
                            wmi.DATE = DateTimeToSelectedFormat(wmi.DATE);
                        }
                    }

                    if (iwkParser.ContainsKey("Name"))
                    {
                        wmi.Name = iwkParser["Name"];
                        wmi.Name = globalDefines.GetValidFileName(wmi.Name);
                    }

                    if (iwkParser.ContainsKey("ReadOnly"))
                    {
                        wmi.ReadOnly = iwkParser["ReadOnly"];
                    }

                    if (iwkParser.ContainsKey("Shared"))
                    {
                        wmi.Shared = iwkParser["Shared"];
                    }

                    if (iwkParser.ContainsKey("Software"))
                    {
                        wmi.Software = iwkParser["Software"];
                    }

                    if (iwkParser.ContainsKey("SoftwareOS"))
                    {
                        wmi.SoftwareOS = iwkParser["SoftwareOS"];
                    }

                    if (iwkParser.ContainsKey("version"))
                    {
                        wmi.Version = iwkParser["version"];
                    }
                    wmi.iwkFileFullyQualifiedName = f;

                    iwkParser = null;
                    
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error loading watermark file '" + f + "'. Error details: " + ex.Message,
                       9);
                throw new Exception("Error loading watermark file '" + f + "'.", ex);
            }


            return wmi;
        }


        private bool? CopyToWatermarksFolderAs(string sourceFilePath, string destFileName)
        {
            string sourceFileName = Path.GetFileName(sourceFilePath);

            //make the directory if absent
            if (!Directory.Exists(globalDefines.GetWatermarksFolderFullyQualifiedPath()))
            {
                Directory.CreateDirectory(globalDefines.GetWatermarksFolderFullyQualifiedPath());
            }

            string destFilePath = Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), destFileName);

            if (File.Exists(destFilePath))
            {
                if (MessageBox.Show(string.Format(globalDefines.ReplaceWatermarkMessage, Path.GetFileNameWithoutExtension(destFileName)),
                    frmIWaterMarkPro.gResx.GetString("ReplaceWatermark", System.Threading.Thread.CurrentThread.CurrentCulture),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    //delete the iwk file And Images folder
                    this.WatermarkDeleted(Path.GetFileNameWithoutExtension(destFilePath), null);
                    File.Copy(sourceFilePath, destFilePath, true);
                    if (global::IWatermarkPro.Properties.Settings.Default.checkBoxGeneral)
                    {
                        LogManager.GetInstance().GoLogMessage("Old watermark is replaced from new watermark: " + Path.GetFileNameWithoutExtension(sourceFileName), 9);
                    }
                    return true;
                }
                else
                {
                    if (global::IWatermarkPro.Properties.Settings.Default.checkBoxGeneral)
                    {
                        LogManager.GetInstance().GoLogMessage("Old watermark replacement cancelled" + Path.GetFileNameWithoutExtension(sourceFileName), 9);
                    }
                    return null;
                }
            }
            else
            {
                try
                {
                    File.Copy(sourceFilePath, destFilePath, true);
                    return true;
                }
                catch (Exception errMsg)
                {
                    MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ErrorImport", System.Threading.Thread.CurrentThread.CurrentCulture) + errMsg.Message);
                    return false;
                }
            }
        }

        public void ImportIWKFile(string[] filesFoldersToImport)
        {
            List<string> filesNotImportedList = new List<string>();

            try
            {
                foreach (string file in filesFoldersToImport)
                {
                    FileAttributes attr = File.GetAttributes(file);

                    //detect whether its a directory or file
                    if ((attr & FileAttributes.Directory) == FileAttributes.Directory)
                    {
                        foreach (string f in GetIWKFiles(file, globalDefines.SourceImagesExtensionFilter, SearchOption.AllDirectories))
                        {
                            if (!ImportIWKFile(f))
                            {
                                filesNotImportedList.Add(f);
                            }
                        }
                    }
                    else
                    {
                        if (!ImportIWKFile(file))
                        {
                            filesNotImportedList.Add(file);
                        }
                    }
                }
                if (filesNotImportedList.Count > 0)
                {
                    string message = frmIWaterMarkPro.gResx.GetString("ErrorImport", System.Threading.Thread.CurrentThread.CurrentCulture) + filesNotImportedList.Count + frmIWaterMarkPro.gResx.GetString("WatermarkFile", System.Threading.Thread.CurrentThread.CurrentCulture);
                    foreach (string f in filesNotImportedList)
                    {
                        message = message + "\n" + f;
                    }

                    MessageBox.Show(message, globalDefines.iWatermarkProMessageBoxTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                }
                FillWaterMarkSlidingPanel();
                DrawerGridRowSelection();
                UpdateWatermarkManagerPreviewWithSelectedWatermark();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error Importing watermark files. Error Detail: " + ex.Message, 9);
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ErrorImport", System.Threading.Thread.CurrentThread.CurrentCulture),
                    globalDefines.iWatermarkProMessageBoxTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            //just in case the watermark needs to be updated after an import
            MakeWatermarkSelectionDecision();

        }

        public bool ImportIWKFile(string fileToImport)
        {
            string destFilePath = null;
            try
            {
                if (Path.GetExtension(fileToImport) != globalDefines.IWKFileExtension)
                {
                    return false;
                }

                //get the new metadata from the watermark
                string destFileName = GetMetadataFromIWKFile(fileToImport).Name + ".iwk4";
                string sourceFileName = Path.GetFileName(fileToImport);
                bool? copySuccess = CopyToWatermarksFolderAs(fileToImport, destFileName);
                if (!copySuccess.HasValue)
                {
                    return true;
                }

                else if (!copySuccess.Value)
                {
                    return false;
                }
                destFilePath = Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), destFileName);

                if (File.Exists(destFilePath))
                {

                    WatermarkMetadataInformation wmi = GetMetadataFromIWKFile(destFilePath);

                    //now  extract images
                    ExtractImagesFromWatermarkFile(destFilePath);
                    //Date
                    wmi.DATE = DateTimeToSelectedFormat(wmi.DATE);
                    this.addNewWatermarkInfoToList(wmi);

                    if (global::IWatermarkPro.Properties.Settings.Default.checkBoxGeneral)
                    {
                        LogManager.GetInstance().GoLogMessage("Imported file: " + destFilePath, 9);
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error Importing watermark file '" + fileToImport + "'. Deleting this file. Error Detail: " + ex.Message,
                    9);
            }
            try
            {
                File.Delete(destFilePath);
            }
            catch
            { }
            return false;
        }


        private void ChangeSelectedRow(string watermarkName)
        {
            int rowIndex = -1;

            //unselect the current selected row
            foreach (DataGridViewRow row in dataGridViewManageandEdit.Rows)
            {

                //  if not the row with right watermark, deselect it
                if (!row.Cells["ColumnName"].Value.ToString().Equals(watermarkName))
                {
                    rowIndex = row.Index;
                    dataGridViewManageandEdit.Rows[rowIndex].Selected = false;
                }
                //if we find the right row, make it selected.
                else
                {
                    rowIndex = row.Index;
                    dataGridViewManageandEdit.Rows[rowIndex].Selected = true;
                }
            }
        }

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuWaterMarkManager;
        private System.Windows.Forms.ToolStripMenuItem contextMenuWaterMarkManagerPreview;
        private System.Windows.Forms.ToolStripMenuItem contextMenuWaterMarkManagerEdit;
        private System.Windows.Forms.ToolStripMenuItem contextMenuWaterMarkManagerDuplicate;
        private System.Windows.Forms.ToolStripMenuItem contextMenuWaterMarkManagerMerge;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem contextMenuWaterMarkManagerReadOnly;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem contextMenuWaterMarkManagerExport;
        private System.Windows.Forms.ToolStripMenuItem contextMenuWaterMarkManagerImport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem contextMenuWaterMarkManagerDateTimeFormat;
        private System.Windows.Forms.ToolStripMenuItem shortDDMMMHMMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mediumYYYMMDDHMMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem longDddDDMMMYYYHHMMSSHHMMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contextMenuWaterMarkManagerColumnViews;
        private System.Windows.Forms.ToolStripMenuItem lockUnlockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lastModifiedToolStripMenuItem;
        private System.Windows.Forms.Splitter splitter1;
        public System.Windows.Forms.Button buttonRemoveWaterMark;
        public System.Windows.Forms.Button buttonEditWaterMark;
        public System.Windows.Forms.Button buttonAddWaterMark;
        public System.Windows.Forms.TextBox textBoxSearch;
        private System.Windows.Forms.Label labelWatermarks;
        public System.Windows.Forms.DataGridView dataGridViewManageandEdit;
        public System.Windows.Forms.SplitContainer splitContainerWatermarkManager;
        private System.Windows.Forms.SplitContainer splitContainerPicAndInfo;
        public System.Windows.Forms.PictureBox pictureBoxWatermarkManager;
        private System.Windows.Forms.ToolStripMenuItem contextMenuWaterMarkManagerShare;
        private System.Windows.Forms.ToolStripMenuItem contextMenuWaterMarkManagerDropboxUploadWatermark;
        private System.Windows.Forms.ToolStripMenuItem contextMenuWaterMarkManagerDropboxUnshareLink;
        private System.Windows.Forms.ToolStripMenuItem contextMenuWaterMarkManagerDropboxUploadToDropnbox;
        private System.Windows.Forms.ToolStripMenuItem contextMenuWaterMarkManagerDropboxRemoveFromDropbox;
        private System.Windows.Forms.ToolStripMenuItem contextMenuWaterMarkManagerDropboxSharelinkCopyClipboard;
        private System.Windows.Forms.ToolStripMenuItem unshareLinkToolStripMenuItem;
        private System.Windows.Forms.RichTextBox richTextBoxWatermarkSummary;
        private System.Windows.Forms.ToolStripMenuItem contextMenuWaterMarkManagerEmbedIPTCXMP;
        private System.Windows.Forms.ToolStripMenuItem IPTCXMPIncludedtoolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem InDropboxtoolStripMenuItem1;
        public System.Windows.Forms.PictureBox pictureBoxSearch;
        public System.Windows.Forms.PictureBox pictureBoxSlidingPanelSetting1;
        public System.Windows.Forms.PictureBox pictureBoxSlidingPanelSetting2;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.TextBox textBoxWatermarkName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem contextMenuSeldetraUploadWatermark;
        private System.Windows.Forms.DataGridViewImageColumn ColumnLockedUnlockedImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnModified;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IPTCXMP;
        private System.Windows.Forms.DataGridViewTextBoxColumn InDropbox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExtraColumn;
        private System.Windows.Forms.ToolStripMenuItem loginToolStripMenuItemSeldetra;
        private System.Windows.Forms.ToolStripMenuItem selectAlbumToolStripMenuItemSeldetra;
        private System.Windows.Forms.ToolStripMenuItem uploadWaterMarkToolStripMenuItemSeldetra;
        private System.Windows.Forms.ToolStripMenuItem logoutToolStripMenuItemSeldetra;
        private System.Windows.Forms.ContextMenuStrip editorContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem textToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textArcToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textBannerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphicToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vectorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem metadataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stegoMarkHiddenTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem linesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem qRCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem borderToolStripMenuItem;

    }
}
