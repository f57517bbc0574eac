/*
 * Shows the details of one input image: a scaled preview, its file size, format, name and path,
 * and a two-column tree of pixel format, resolution, EXIF entries read from the file and further
 * property groups. The host is either an open editor window, found by GetForm when its caption
 * equals frmIWaterMarkPro.SelectedEditorWindowText, or, when none matches, the owner form cast to
 * frmIWaterMarkPro. Window-menu registration, removal and the previous and next clicks all go to
 * that host. The preview is always drawn from the shared utilUtilites.sourceImage, so the host
 * must load that image before it calls MainFormNextClick, MainFormPreviousClick or
 * CurrentItemClickFromEditor. Those methods then refresh the labels and rebuild the tree for the
 * DragDropImageInfo they receive.
 */
namespace IWatermarkPro
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public class frmImageInfo : Form
    {
        /// <summary>
        /// Source of the path, file name and folder used by the labels, the tree refresh and the
        /// explorer icon; each navigation method replaces it before redrawing.
        /// </summary>
        private DragDropImageInfo _dragdropInputImageInfo;                                      //calculated to hold input file path

        /// <summary>
        /// Only the first constructor and UpdateVariables set this. The navigation methods build
        /// labelImageCount from a count they ask the host for, not from this field.
        /// </summary>
        int _totalImageCount;                                                                   //hold total input images added in datagridview to be passed from frmIWatermarkPro to preview image    

        private List<string> _defaultImageFileList = new List<string>();

        /// <summary>
        /// Set only by the constructors that take a parent form. Whenever GetForm finds no matching
        /// editor, it is cast to frmIWaterMarkPro for menu and navigation calls.
        /// </summary>
        protected Form _oOwner;

        private List<DragDropImageInfo> _inputListImageInfoCopy = new List<DragDropImageInfo>();

        /// <summary>
        /// Load writes this value unchanged into labelPreviewedImageIndex, whose text
        /// PopulateImageInfoInTreeControl later parses back with int.Parse.
        /// </summary>
        public int globalIndex = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelImageCount;
        private System.Windows.Forms.PictureBox pictureBoxPrevious;
        private System.Windows.Forms.PictureBox pictureBoxNext;
        public System.Windows.Forms.PictureBox pictureBoxSlideShow;
        private System.Windows.Forms.Label labelTotalImageCount;
        private System.Windows.Forms.Label labelStructure;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblImagType;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.PictureBox linkLabelInputViewinWindowsExplorer;
        private TreeViewColumns treeViewColumns1;
        /// <summary>
        /// Its text must stay a plain integer, because PopulateImageInfoInTreeControl runs
        /// int.Parse on it and a FormatException there aborts the whole refresh.
        /// </summary>
        public System.Windows.Forms.Label labelPreviewedImageIndex;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// The four labels are filled here as well as in PopulateImageInfoInTreeControl, so they
        /// are correct even if the tree fill in Load fails. FileInfo.Length throws
        /// FileNotFoundException when the path no longer exists, which makes construction fail.
        /// Localize has to run after InitializeComponent, because Controls is empty until then.
        /// </summary>
        public frmImageInfo(Form parentForm, int gIndex, DragDropImageInfo dragdropInputImageInfo, int count)
        {
            _oOwner = parentForm;
            _dragdropInputImageInfo = dragdropInputImageInfo;
            _totalImageCount = count;
            globalIndex = gIndex;
            InitializeComponent();
            globalDefines.Localize(Controls, "IWatermarkPro.Forms.frmImageInfo", this);

            lblSize.Text = new FileInfo(_dragdropInputImageInfo.ImageFullyQualifiedPath).Length + " bytes";
            lblImagType.Text = utilFileIOAndImage.GetImageFormatString(_dragdropInputImageInfo.ImageFullyQualifiedPath);
            lblName.Text = _dragdropInputImageInfo.ImageFileNameOnly;
            lblPath.Text = _dragdropInputImageInfo.ImageFullyQualifiedPath;
        }

        /// <summary>
        /// Leaves _dragdropInputImageInfo null and _totalImageCount at zero. UpdateVariables has to
        /// supply them before the form loads, or the tree fill in Load throws and the labels stay
        /// as designed.
        /// </summary>
        public frmImageInfo(Form parentForm, int gIndex)
        {
            _oOwner = parentForm;
            globalIndex = gIndex;
            InitializeComponent();
            globalDefines.Localize(Controls, "IWatermarkPro.Forms.frmImageInfo", this);
        }

        public frmImageInfo()
        {
            InitializeComponent();
            globalDefines.Localize(Controls, "IWatermarkPro.Forms.frmImageInfo", this);
        }

        /// <summary>
        /// Has no owner, so any later fallback to the owner form casts a null reference.
        /// </summary>
        public frmImageInfo(DragDropImageInfo dragdropInputImageInfo)
        {
            _dragdropInputImageInfo = dragdropInputImageInfo;
            InitializeComponent();
            globalDefines.Localize(Controls, "IWatermarkPro.Forms.frmImageInfo", this);
        }

        private void formImageInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Order matters here: the index label has to be set before PopulateImageInfoInTreeControl
        /// parses it. For example, with globalIndex 2 and a count of 5, labelImageCount reads "2",
        /// then globalDefines.Of, then "5".
        /// </summary>
        private void formImageInfo_Load(object sender, EventArgs e)
        {
            try
            {
                labelPreviewedImageIndex.Text = globalIndex.ToString();
                labelTotalImageCount.Text = _totalImageCount.ToString();
                labelImageCount.Text = labelPreviewedImageIndex.Text + globalDefines.Of + _totalImageCount;

                // Failures in this block go to the empty catch, so the window still opens and only
                // the menu step below runs.
                PopulateImageInfoInTreeControl(_dragdropInputImageInfo.ImageFullyQualifiedPath);
            }
            catch
            {
            }
            try
            {
                // Registers the form under its Name, "frmImageInfo", in the Window menu of the
                // editor if one matches; otherwise the owner receives it. frmImageInfo_FormClosing
                // removes the same entry.
                frmNewWatermarkEditor watermarkEditor = GetForm<frmNewWatermarkEditor>();

                if (watermarkEditor != null)
                    watermarkEditor.AddItemToWindowMenu(this.Name);
                else
                    ((frmIWaterMarkPro)_oOwner).AddItemToWindowMenu(this.Name);
            }
            catch (System.Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error while setting frmImageInfo entry in 'Main Menu -> Windows'. " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Builds everything from utilUtilites.sourceImage and _dragdropInputImageInfo rather than
        /// from the imagePath argument. Steps: parse the index label, make a copy of the source at
        /// its own size, choose the preview, set the file labels, then clear and rebuild the tree.
        /// </summary>
        public void PopulateImageInfoInTreeControl(string imagePath)
        {
            labelTotalImageCount.Text = _totalImageCount.ToString();
            // The parsed value is not used further, but the parse still throws when the label text
            // is not numeric.
            int previewImageIndex = int.Parse(labelPreviewedImageIndex.Text);

            //setting Image properties
            Image imgZoom = utilUtilites.ResizeImageBasedOnAspectRatio(utilUtilites.sourceImage, new Size(utilUtilites.sourceImage.Width, utilUtilites.sourceImage.Height));

            // With no editor open, the copy is shown at full size; with an editor open, the source
            // is scaled again to fit the picture box.
            if (GetForm<frmNewWatermarkEditor>() == null)
                pictureBoxSlideShow.Image = imgZoom;
            else
            {
                Image img = utilUtilites.ResizeImageBasedOnAspectRatio(utilUtilites.sourceImage, pictureBoxSlideShow.Size);
                pictureBoxSlideShow.Image = img;
            }

            lblSize.Text = new FileInfo(_dragdropInputImageInfo.ImageFullyQualifiedPath).Length + " bytes";

            lblImagType.Text = utilFileIOAndImage.GetImageFormatString(_dragdropInputImageInfo.ImageFullyQualifiedPath);
            lblName.Text = _dragdropInputImageInfo.ImageFileNameOnly;
            lblPath.Text = _dragdropInputImageInfo.ImageFullyQualifiedPath;

            #region Adding Treeview columns


            // Clearing first means a repeated refresh replaces the rows instead of adding a second
            // set.
            treeViewColumns1.TreeView.Nodes.Clear();

            //PixelFormat

            TreeNode node = new TreeNode("Color Model");
            // Each node carries its value as a one-element string array in Tag, and every node in
            // this method follows that shape.
            node.Tag = new string[] { imgZoom.PixelFormat.ToString() };
            treeViewColumns1.TreeView.Nodes.Add(node);

            //DPI Height
            node = new TreeNode("DPI Height");
            node.Tag = new string[] { imgZoom.VerticalResolution.ToString() };
            treeViewColumns1.TreeView.Nodes.Add(node);


            //DPI  Width
            node = new TreeNode("DPI Width");
            node.Tag = new string[] { imgZoom.HorizontalResolution.ToString() };
            treeViewColumns1.TreeView.Nodes.Add(node);

            //Depth
            node = new TreeNode("Depth");
            // GetPixelFormatSize returns bits per pixel; for example, Format24bppRgb gives 24 and
            // Format32bppArgb gives 32.
            node.Tag = new string[] { Image.GetPixelFormatSize(imgZoom.PixelFormat).ToString() };
            treeViewColumns1.TreeView.Nodes.Add(node);


            //Orientation
            node = new TreeNode("Orientation");
            node.Tag = new string[] { "NA" };
            treeViewColumns1.TreeView.Nodes.Add(node);

            //Pixel height
            node = new TreeNode("Pixel Height");
            // For a bitmap, PhysicalDimension is measured in pixels, so this equals the copy's
            // height.
            node.Tag = new string[] { imgZoom.PhysicalDimension.Height.ToString() };
            treeViewColumns1.TreeView.Nodes.Add(node);

            //Exif Properties tree node.

            node = new TreeNode("Exif Properties");
            // The Name is the key that TreeNodeCollection's string indexer matches, which lets the
            // EXIF children below find this node with Nodes["ExifNode"].
            node.Name = "ExifNode";
            node.Tag = new string[] { " " };
            treeViewColumns1.TreeView.Nodes.Add(node);

            //Retriving the Exif properties.
            Hashtable Data = EXIF.GetEXIFProperties(_dragdropInputImageInfo.ImageFullyQualifiedPath);

            if (Data.Count > 0)
            {
                foreach (DictionaryEntry de in Data)
                {
                    TreeNode nodeSubExif = new TreeNode(de.Key.ToString());
                    // ToString is called on each value, so a null value in the table throws and
                    // ends the refresh.
                    nodeSubExif.Tag = new string[] { de.Value.ToString() };
                    treeViewColumns1.TreeView.Nodes["ExifNode"].Nodes.Add(nodeSubExif);
                }
            }
            else
            {
                if (node.Nodes["ExifNode"] != null)
                    node.Nodes["ExifNode"].Nodes.Clear();
            }

            //Exif Datetime Degitized
            TreeNode nodeSub11 = new TreeNode("Datetime Degitized");
            nodeSub11.Tag = new string[] { DateTime.Now.ToString() };
            treeViewColumns1.TreeView.Nodes["ExifNode"].Nodes.Add(nodeSub11);

            //Exif Datetime Original

            TreeNode nodeSub12 = new TreeNode("Datetime Original");
            nodeSub12.Tag = new string[] { DateTime.Now.ToString() };
            treeViewColumns1.TreeView.Nodes["ExifNode"].Nodes.Add(nodeSub12);


            //Exif PixelXDimention
            TreeNode nodeSub13 = new TreeNode("Pixel X Dimention");
            // The copy's own width and height are used, so these rows match the size that was
            // asked for in the resize call.
            nodeSub13.Tag = new string[] { imgZoom.Width.ToString() };
            treeViewColumns1.TreeView.Nodes["ExifNode"].Nodes.Add(nodeSub13);

            //Exif PixelYDimention
            TreeNode nodeSub14 = new TreeNode("Pixel Y Dimention");
            nodeSub14.Tag = new string[] { imgZoom.Height.ToString() };
            treeViewColumns1.TreeView.Nodes["ExifNode"].Nodes.Add(nodeSub14);



            //Exif SubsecTime Digitized
            TreeNode nodeSub15 = new TreeNode("Sub-Second Time Degitized");
            nodeSub15.Tag = new string[] { DateTime.Now.ToString() };
            treeViewColumns1.TreeView.Nodes["ExifNode"].Nodes.Add(nodeSub15);

            //Exif SubsecTime Original
            TreeNode nodeSub16 = new TreeNode("Sub-Second Time Original");
            nodeSub16.Tag = new string[] { DateTime.Now.ToString() };
            treeViewColumns1.TreeView.Nodes["ExifNode"].Nodes.Add(nodeSub16);




            //IPTC properties
            node = new TreeNode("IPTC Properties");
            // This key, like "JFIFNode" and "TIFFNode" below, must match the string used in the
            // lookups that follow, or the indexer returns null.
            node.Name = "IPTCNode";
            node.Tag = new string[] { " " };
            treeViewColumns1.TreeView.Nodes.Add(node);

            //IPTC Creater
            TreeNode nodeSub = new TreeNode("Creater");
            nodeSub.Tag = new string[] { "Testing" };
            treeViewColumns1.TreeView.Nodes["IPTCNode"].Nodes.Add(nodeSub);

            //IPTc CopyRight Notice

            nodeSub = new TreeNode("CopyRight Notice");
            nodeSub.Tag = new string[] { "All rights reserved." };
            treeViewColumns1.TreeView.Nodes["IPTCNode"].Nodes.Add(nodeSub);

            //Star Ratting
            nodeSub = new TreeNode("Star Ratting");
            nodeSub.Tag = new string[] { "3" };
            treeViewColumns1.TreeView.Nodes["IPTCNode"].Nodes.Add(nodeSub);




            //JFIF Properties
            node = new TreeNode("JFIF Properties");
            node.Name = "JFIFNode";
            node.Tag = new string[] { " " };
            treeViewColumns1.TreeView.Nodes.Add(node);

            //Jfif Density
            nodeSub = new TreeNode("Density");
            nodeSub.Tag = new string[] { "3" };
            treeViewColumns1.TreeView.Nodes["JFIFNode"].Nodes.Add(nodeSub);

            //Jfif Progressive
            nodeSub = new TreeNode("Progressive");
            nodeSub.Tag = new string[] { "3" };
            treeViewColumns1.TreeView.Nodes["JFIFNode"].Nodes.Add(nodeSub);

            //Jfif Version
            nodeSub = new TreeNode("JFIF Version");
            nodeSub.Tag = new string[] { "3" };
            treeViewColumns1.TreeView.Nodes["JFIFNode"].Nodes.Add(nodeSub);


            //Jfif Xdensity
            nodeSub = new TreeNode("X Density");
            nodeSub.Tag = new string[] { "3" };
            treeViewColumns1.TreeView.Nodes["JFIFNode"].Nodes.Add(nodeSub);

            //Jfif YDensity
            nodeSub = new TreeNode("Y Density");
            nodeSub.Tag = new string[] { "3" };
            treeViewColumns1.TreeView.Nodes["JFIFNode"].Nodes.Add(nodeSub);




            //TIFF Properties
            node = new TreeNode("TIFF Properties");
            node.Name = "TIFFNode";
            node.Tag = new string[] { " " };
            treeViewColumns1.TreeView.Nodes.Add(node);

            //TIFF CopyRight
            nodeSub = new TreeNode("CopyRight");
            nodeSub.Tag = new string[] { "CopyRightNode" };
            treeViewColumns1.TreeView.Nodes["TIFFNode"].Nodes.Add(nodeSub);

            //TIFF Datetime
            nodeSub = new TreeNode("Datetime");
            nodeSub.Tag = new string[] { DateTime.Now.ToString() };
            treeViewColumns1.TreeView.Nodes["TIFFNode"].Nodes.Add(nodeSub);

            //TIFF Orientation
            nodeSub = new TreeNode("Orientation");
            nodeSub.Tag = new string[] { "Orientation" };
            treeViewColumns1.TreeView.Nodes["TIFFNode"].Nodes.Add(nodeSub);

            //TIFF Resolution
            nodeSub = new TreeNode(" Resolution ");
            // Joins the two resolutions with an "X"; for example, 96 and 72 give "96X72".
            nodeSub.Tag = new string[] { imgZoom.HorizontalResolution + "X" + imgZoom.VerticalResolution };
            treeViewColumns1.TreeView.Nodes["TIFFNode"].Nodes.Add(nodeSub);

            //TIFF Software 
            nodeSub = new TreeNode("Software");
            nodeSub.Tag = new string[] { "Software" };
            treeViewColumns1.TreeView.Nodes["TIFFNode"].Nodes.Add(nodeSub);

            //TIFF Xresolution 
            nodeSub = new TreeNode("X Resolution");
            nodeSub.Tag = new string[] { imgZoom.HorizontalResolution.ToString() };
            treeViewColumns1.TreeView.Nodes["TIFFNode"].Nodes.Add(nodeSub);

            //TIFF YResolution 
            nodeSub = new TreeNode("Y Resolution");
            nodeSub.Tag = new string[] { imgZoom.VerticalResolution.ToString() };
            treeViewColumns1.TreeView.Nodes["TIFFNode"].Nodes.Add(nodeSub);

            #endregion




        }

        private void pictureBoxSlideShow_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// An open editor handles the move itself. Otherwise the same sender and event arguments go
        /// to the owner's handler. If neither exists, the click does nothing.
        /// </summary>
        private void pictureBoxNext_Click(object sender, EventArgs e)
        {
            try
            {
                frmNewWatermarkEditor watermarkEditor = GetForm<frmNewWatermarkEditor>();

                if (watermarkEditor == null)
                {
                    if (this._oOwner != null)
                        ((frmIWaterMarkPro)_oOwner).pictureBoxNext_Click(sender, e);
                }
                else
                {
                    watermarkEditor.ButtonMoveRight();
                }
            }
            catch (System.Exception ex)
            {
                // Failures are logged at level 9 and the form stays open; the previous click below
                // does the same.
                LogManager.GetInstance().GoLogMessage("Failed to navigate forward. Error Details: " + ex.Message, 9);
            }
        }

        private void pictureBoxPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                frmNewWatermarkEditor watermarkEditor = GetForm<frmNewWatermarkEditor>();

                if (watermarkEditor == null)
                {
                    if (this._oOwner != null)
                        ((frmIWaterMarkPro)_oOwner).pictureBoxPrevious_Click(sender, e);
                }
                else
                {
                    watermarkEditor.ButtonMoveLeft();
                }
            }
            catch (System.Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Failed to navigate backware. Error Details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// ImageIndex is zero-based. For example, ImageIndex 0 with four images shows "1",
        /// globalDefines.Of, "4". The DDInfo must be stored before the refresh, because
        /// PopulateImageInfoInTreeControl reads its path.
        /// </summary>
        public void MainFormNextClick(int ImageIndex, DragDropImageInfo DDInfo)
        {
            this._dragdropInputImageInfo = DDInfo;
            try
            {
                frmNewWatermarkEditor watermarkEditor = GetForm<frmNewWatermarkEditor>();

                if (watermarkEditor == null)
                {
                    ((frmIWaterMarkPro)this._oOwner).SetPreviewImageForNext(ImageIndex);

                    labelPreviewedImageIndex.Text = (ImageIndex + 1).ToString();

                    // The total shown comes from the owner's input list count, not from
                    // _totalImageCount.
                    labelImageCount.Text = labelPreviewedImageIndex.Text + globalDefines.Of + ((frmIWaterMarkPro)this._oOwner).GetInputImageListCount();

                    Image img = utilUtilites.ResizeImageBasedOnAspectRatio(utilUtilites.sourceImage, pictureBoxSlideShow.Size);
                    pictureBoxSlideShow.Image = img;

                    this.PopulateImageInfoInTreeControl(this._dragdropInputImageInfo.ImageFullyQualifiedPath);
                }
                else
                {
                    labelPreviewedImageIndex.Text = (ImageIndex + 1).ToString();
                    // With an editor, the total shown is the editor's selected-image count.
                    labelImageCount.Text = labelPreviewedImageIndex.Text + globalDefines.Of + watermarkEditor.GetSelectedImageCount();

                    Image img = utilUtilites.ResizeImageBasedOnAspectRatio(utilUtilites.sourceImage, pictureBoxSlideShow.Size);
                    pictureBoxSlideShow.Image = img;

                    this.PopulateImageInfoInTreeControl(this._dragdropInputImageInfo.ImageFullyQualifiedPath);
                }

            }
            catch (Exception ex)
            {
                // Any failure clears the preview instead of leaving the previous image in the box.
                pictureBoxSlideShow.Image = null;
            }
        }

        /// <summary>
        /// Works like MainFormNextClick, except that the owner path makes no SetPreviewImageForNext
        /// call. A negative ImageIndex changes nothing on screen, but DDInfo is still stored,
        /// because the assignment comes before the check.
        /// </summary>
        public void MainFormPreviousClick(int ImageIndex, DragDropImageInfo DDInfo)
        {
            this._dragdropInputImageInfo = DDInfo;

            if (ImageIndex >= 0)
            {
                try
                {
                    frmNewWatermarkEditor watermarkEditor = GetForm<frmNewWatermarkEditor>();

                    if (watermarkEditor == null)
                    {
                        labelPreviewedImageIndex.Text = (ImageIndex + 1).ToString();

                        labelImageCount.Text = labelPreviewedImageIndex.Text + globalDefines.Of + ((frmIWaterMarkPro)this._oOwner).GetInputImageListCount();

                        Image img = utilUtilites.ResizeImageBasedOnAspectRatio(utilUtilites.sourceImage, pictureBoxSlideShow.Size);
                        pictureBoxSlideShow.Image = img;

                        this.PopulateImageInfoInTreeControl(this._dragdropInputImageInfo.ImageFullyQualifiedPath);
                    }
                    else
                    {
                        labelPreviewedImageIndex.Text = (ImageIndex + 1).ToString();

                        labelImageCount.Text = labelPreviewedImageIndex.Text + globalDefines.Of + watermarkEditor.GetSelectedImageCount();

                        Image img = utilUtilites.ResizeImageBasedOnAspectRatio(utilUtilites.sourceImage, pictureBoxSlideShow.Size);
                        pictureBoxSlideShow.Image = img;

                        this.PopulateImageInfoInTreeControl(this._dragdropInputImageInfo.ImageFullyQualifiedPath);
                    }
                }
                catch (Exception ex)
                {
                    pictureBoxSlideShow.Image = null;
                }
            }
        }

        private void linkLabelInputViewinWindowsExplorer_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the folder of the current image, not the file itself.
                OpenExplorer.OpenWindowsExplorer(this._dragdropInputImageInfo.ImageFolder);
            }
            catch (System.Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error on linkLabelInputViewinWindowsExplorer to open explorer.exe. Error details: " + ex.Message, 9);
            }
        }

        private void OnFill(Object sender, EventArgs e)
        {

        }

        private void frmImageInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Removes the Window-menu entry that Load added. If the editor matched at load
                // time has closed since, the owner receives the call instead.
                frmNewWatermarkEditor watermarkEditor = GetForm<frmNewWatermarkEditor>();

                if (watermarkEditor != null)
                    watermarkEditor.RemoveItemFromWindowMenu(this.Name);
                else
                    ((frmIWaterMarkPro)_oOwner).RemoveItemFromWindowMenu(this.Name);
            }
            catch (System.Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error while closing image information form. Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Scans Application.OpenForms for forms of the type argument and returns the first whose
        /// caption equals frmIWaterMarkPro.SelectedEditorWindowText. Otherwise it returns default,
        /// which is null for any Form type. The type parameter named frmWatermarkEditor is generic;
        /// every call in this file passes frmNewWatermarkEditor.
        /// </summary>
        private frmWatermarkEditor GetForm<frmWatermarkEditor>() where frmWatermarkEditor : Form
        {
            // The list is a copy, so forms opening or closing during the loop do not disturb the
            // enumeration.
            List<frmWatermarkEditor> allFormInstance = Application.OpenForms.OfType<frmWatermarkEditor>().ToList();

            foreach (frmWatermarkEditor getInstance in allFormInstance)
            {
                if (getInstance.Text == frmIWaterMarkPro.SelectedEditorWindowText)
                    return getInstance;
            }

            return default(frmWatermarkEditor);
        }

        /// <summary>
        /// Stores the values only; nothing on screen changes until Load or one of the refresh
        /// methods runs.
        /// </summary>
        public void UpdateVariables(DragDropImageInfo DDInfo, int count)
        {
            this._dragdropInputImageInfo = DDInfo;
            _totalImageCount = count;
        }

        /// <summary>
        /// Refreshes only when a matching editor window is open. With no editor, only DDinfo is
        /// stored and the display keeps the previous image.
        /// </summary>
        public void CurrentItemClickFromEditor(int ImageIndex, DragDropImageInfo DDinfo)
        {
            this._dragdropInputImageInfo = DDinfo;

            frmNewWatermarkEditor watermarkEditor = GetForm<frmNewWatermarkEditor>();

            if (watermarkEditor != null)
            {
                try
                {
                    labelPreviewedImageIndex.Text = (ImageIndex + 1).ToString();

                    labelImageCount.Text = labelPreviewedImageIndex.Text + globalDefines.Of + watermarkEditor.GetSelectedImageCount();

                    // sourceImage must already hold the image selected in the editor, because it
                    // is what gets scaled into the box here.
                    Image img = utilUtilites.ResizeImageBasedOnAspectRatio(utilUtilites.sourceImage, pictureBoxSlideShow.Size);
                    pictureBoxSlideShow.Image = img;

                    this.PopulateImageInfoInTreeControl(this._dragdropInputImageInfo.ImageFullyQualifiedPath);
                }
                catch (Exception ex)
                {
                    pictureBoxSlideShow.Image = null;
                }
            }
        }

        /// <summary>
        /// components stays null in this form, so only the base class disposal does any work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and applies layout and text from the form's resources. It also
        /// wires the Load, FormClosing and FormClosed handlers and the click handlers for the
        /// explorer, previous and next icons. Layout is suspended until every control has been
        /// added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImageInfo));
            this.labelImageCount = new System.Windows.Forms.Label();
            this.labelPreviewedImageIndex = new System.Windows.Forms.Label();
            this.labelTotalImageCount = new System.Windows.Forms.Label();
            this.labelStructure = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblImagType = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblPath = new System.Windows.Forms.Label();
            this.linkLabelInputViewinWindowsExplorer = new System.Windows.Forms.PictureBox();
            this.pictureBoxPrevious = new System.Windows.Forms.PictureBox();
            this.pictureBoxNext = new System.Windows.Forms.PictureBox();
            this.pictureBoxSlideShow = new System.Windows.Forms.PictureBox();
            this.treeViewColumns1 = new TreeViewColumns();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.linkLabelInputViewinWindowsExplorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrevious)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSlideShow)).BeginInit();
            this.SuspendLayout();
            // 
            // labelImageCount
            // 
            resources.ApplyResources(this.labelImageCount, "labelImageCount");
            this.labelImageCount.Name = "labelImageCount";
            // 
            // labelPreviewedImageIndex
            // 
            resources.ApplyResources(this.labelPreviewedImageIndex, "labelPreviewedImageIndex");
            this.labelPreviewedImageIndex.Name = "labelPreviewedImageIndex";
            // 
            // labelTotalImageCount
            // 
            resources.ApplyResources(this.labelTotalImageCount, "labelTotalImageCount");
            this.labelTotalImageCount.Name = "labelTotalImageCount";
            // 
            // labelStructure
            // 
            resources.ApplyResources(this.labelStructure, "labelStructure");
            this.labelStructure.Name = "labelStructure";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblSize
            // 
            resources.ApplyResources(this.lblSize, "lblSize");
            this.lblSize.Name = "lblSize";
            // 
            // lblImagType
            // 
            resources.ApplyResources(this.lblImagType, "lblImagType");
            this.lblImagType.Name = "lblImagType";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // lblPath
            // 
            resources.ApplyResources(this.lblPath, "lblPath");
            this.lblPath.Name = "lblPath";
            // 
            // linkLabelInputViewinWindowsExplorer
            // 
            resources.ApplyResources(this.linkLabelInputViewinWindowsExplorer, "linkLabelInputViewinWindowsExplorer");
            this.linkLabelInputViewinWindowsExplorer.Image = global::IWatermarkPro.Properties.Resources.smallIconReveal;
            this.linkLabelInputViewinWindowsExplorer.Name = "linkLabelInputViewinWindowsExplorer";
            this.linkLabelInputViewinWindowsExplorer.TabStop = false;
            this.linkLabelInputViewinWindowsExplorer.Click += new System.EventHandler(this.linkLabelInputViewinWindowsExplorer_Click);
            // 
            // pictureBoxPrevious
            // 
            this.pictureBoxPrevious.BackgroundImage = global::IWatermarkPro.Properties.Resources.leftblue;
            resources.ApplyResources(this.pictureBoxPrevious, "pictureBoxPrevious");
            this.pictureBoxPrevious.Name = "pictureBoxPrevious";
            this.pictureBoxPrevious.TabStop = false;
            this.pictureBoxPrevious.Click += new System.EventHandler(this.pictureBoxPrevious_Click);
            // 
            // pictureBoxNext
            // 
            this.pictureBoxNext.BackgroundImage = global::IWatermarkPro.Properties.Resources.rightblue;
            resources.ApplyResources(this.pictureBoxNext, "pictureBoxNext");
            this.pictureBoxNext.Name = "pictureBoxNext";
            this.pictureBoxNext.TabStop = false;
            this.pictureBoxNext.Click += new System.EventHandler(this.pictureBoxNext_Click);
            // 
            // pictureBoxSlideShow
            // 
            this.pictureBoxSlideShow.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            resources.ApplyResources(this.pictureBoxSlideShow, "pictureBoxSlideShow");
            this.pictureBoxSlideShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxSlideShow.Name = "pictureBoxSlideShow";
            this.pictureBoxSlideShow.TabStop = false;
            // 
            // treeViewColumns1
            // 
            this.treeViewColumns1.BackColor = System.Drawing.Color.FromArgb(171, 173, 179);
            resources.ApplyResources(this.treeViewColumns1, "treeViewColumns1");
            this.treeViewColumns1.Name = "treeViewColumns1";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // frmImageInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeViewColumns1);
            this.Controls.Add(this.linkLabelInputViewinWindowsExplorer);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblImagType);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelStructure);
            this.Controls.Add(this.labelImageCount);
            this.Controls.Add(this.labelTotalImageCount);
            this.Controls.Add(this.labelPreviewedImageIndex);
            this.Controls.Add(this.pictureBoxPrevious);
            this.Controls.Add(this.pictureBoxNext);
            this.Controls.Add(this.pictureBoxSlideShow);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImageInfo";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImageInfo_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formImageInfo_FormClosed);
            this.Load += new System.EventHandler(this.formImageInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.linkLabelInputViewinWindowsExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrevious)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSlideShow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
