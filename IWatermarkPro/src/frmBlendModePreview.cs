/*
 * Shows one image in a fixed 4 by 4 grid of previews, one cell per blend mode, each with the
 * watermarks drawn in that mode and the mode's name underneath. After construction a caller passes
 * the watermark list and image path to LoadInformation, which builds every cell from the shared
 * source image in utilUtilites. Each cell index maps to a mode through BlendModeTypeAtIndex and to
 * its label through BlendModeToString, so the two switches must keep the same order. Closing the
 * form drops the panel list and hides the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace IWatermarkPro
{
    public class frmBlendModePreview : Form
    {
        protected System.Windows.Forms.Form _oOwner = null;

        /// <summary>
        /// Panels of the current grid in row-major order. The list is null after the form closes,
        /// until LoadInformation builds a new one.
        /// </summary>
        List<Panel> _panelList = new List<Panel>();
        private string _currentSelectedImagePath;
        private List<WatermarkItem> _blendModeWatermarksList;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Localize is called after InitializeComponent, when the form already exists.
        /// </summary>
        public frmBlendModePreview(Form parentForm)
        {
            _oOwner = parentForm;
            InitializeComponent();
            globalDefines.Localize(this.Controls, "IWatermarkPro.Forms.frmBlendModePreview", this);

        }
        
        public frmBlendModePreview()
        {
            InitializeComponent();
            globalDefines.Localize(this.Controls, "IWatermarkPro.Forms.frmBlendModePreview", this);
        }

        private void frmBlendModePreview_Load(object sender, EventArgs e)
        {           
        }

        /// <summary>
        /// Builds 16 cells in row-major order, so the cell in row i and column j shows mode i*4+j.
        /// Nothing is built when imagePath is null. The watermark list and path go into fields that
        /// ApplyWatermarkForBlendModes reads. Layout is suspended while panels are added and
        /// resumed once at the end.
        /// </summary>
        public void LoadInformation(List<WatermarkItem> wmList, string imagePath)
        {
            _blendModeWatermarksList = wmList;
            _currentSelectedImagePath = imagePath;
            _panelList = new List<Panel>();
            int previewType = 0;
            SuspendLayout();
            if (_currentSelectedImagePath != null)
            {
                for (int i = 0; i < 4; ++i)
                {
                    for (int j = 0; j < 4; ++j)
                    {
                        Panel p = new Panel();
                        Size s = this.ClientSize;
                        // Cells split the client area into quarters using integer division. An 800
                        // by 600 client area gives 200 by 150 cells, and row 1, column 2 starts at
                        // (400, 150).
                        int x = j * (s.Width / 4);
                        int y = i * (s.Height / 4);
                        p.Location = new Point(x, y);
                        p.Width = s.Width / 4;
                        p.Height = s.Height / 4;
                        p.Parent = this;

                        Label l = new Label();
                        l.Text = BlendModeToString(previewType);

                        l.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        l.Font = new Font(l.Font, FontStyle.Bold);

                        int width = s.Width / 4;
                        // The label sits at the bottom of the cell and the picture box fills the
                        // height above it, so the image never runs under the label.
                        int height = s.Height / 4 - l.Height;
                        l.Location = new Point(0, height);
                        l.Width = width;
                        l.Parent = p;
                        l.BackColor = Color.White;
                        l.BorderStyle = BorderStyle.FixedSingle;

                        PictureBox pb = new PictureBox();
                        pb.Location = new Point(0, 0);
                        pb.Parent = p;
                        pb.Enabled = false;
                        pb.BorderStyle = BorderStyle.None;
                        pb.BackColor = Color.Black;
                        pb.Width = width;
                        pb.Height = height;
                        pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                        p.Controls.Add(pb);
                        p.Controls.Add(l);

                        System.Drawing.Image sourceImage = null;
                        try
                        {
                            // With watermarks, each cell renders them in its own mode. With none,
                            // every cell shows the same resized source image and only the labels
                            // differ.
                            if (_blendModeWatermarksList != null && _blendModeWatermarksList.Count > 0)
                            {
                                sourceImage = ApplyWatermarkForBlendModes(_currentSelectedImagePath, BlendModeTypeAtIndex(previewType));
                                sourceImage = utilUtilites.ResizeImageBasedOnAspectRatio(sourceImage, new Size(width, height));
                            }
                            else
                            {
                                sourceImage = utilUtilites.ResizeImageBasedOnAspectRatio(utilUtilites.sourceImage, new Size(width, height));
                            }
                        }
                        catch (OutOfMemoryException oEx)
                        {
                            LogManager.GetInstance().GoLogMessage("Out of memory while loading image file '" + this._currentSelectedImagePath + "'. Error detail is:\n\t" + oEx.Message, 9);
                        }
                        catch (Exception exp)
                        {
                            LogManager.GetInstance().GoLogMessage("Error occured while loading image file '" + this._currentSelectedImagePath + "'. Error detail is:\n\t" + exp.Message, 9);
                        }

                        if (sourceImage != null)
                        {
                            pb.Image = (Image)sourceImage;
                        }

                        _panelList.Add(p);
                        previewType++;
                    }
                }
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Starts from the shared source image at its own width and height, then draws each
        /// watermark in list order, so later items land on top of earlier ones. It reads
        /// _blendModeWatermarksList, which LoadInformation sets before calling it. If loading the
        /// image fails, oOutputImage stays null.
        /// </summary>
        private System.Drawing.Image ApplyWatermarkForBlendModes(string srcImagPath, WatermarkItem.BlendingMode blendMode)
        {
            System.Drawing.Image oOutputImage = null;

            
            try
            {
                oOutputImage = utilUtilites.ResizeImageBasedOnAspectRatio(utilUtilites.sourceImage,new Size(utilUtilites.sourceImage.Width,utilUtilites.sourceImage.Height));
            }
            catch (OutOfMemoryException oEx)
            {
                LogManager.GetInstance().GoLogMessage("Out of memory while loading image file '" + srcImagPath + "'. Error detail is:\n\t" + oEx.Message, 9);
            }
            catch (Exception exp)
            {
                LogManager.GetInstance().GoLogMessage("Error occured while loading image file '" + srcImagPath + "'. Error detail is:\n\t" + exp.Message, 9);
            }
            
               
            for (int i = 0; i < _blendModeWatermarksList.Count; ++i)
            {
                
                    // A watermark's shadow is drawn just before the watermark, and only when
                    // ShadowOffset is positive, so the shadow ends up beneath it.
                    if (_blendModeWatermarksList[i].ShadowOffset>0)
                    {
                        oOutputImage = WaterMarking.ApplyWatermarkShadow(oOutputImage, _blendModeWatermarksList[i], null, blendMode, true);
                    }
                    oOutputImage = WaterMarking.ApplyWaterMark(oOutputImage, _blendModeWatermarksList[i], null, blendMode, true);

            }
            
            return oOutputImage;
        }

        /// <summary>
        /// Returns the label text for a grid index. Indexes outside 0 to 15 fall back to "Normal",
        /// matching BlendModeTypeAtIndex.
        /// </summary>
        private string BlendModeToString(int preview)
        {
            switch (preview)
            {
                case 0:
                  return  "Hue";
                  
                case 1:
                    return "Saturation";
                    
                case 2:
                    return "Color";
                    
                case 3:
                    return "Luminosity";
                    
                case 4:
                    return "HardLight";
                    
                case 5:
                    return "PlusDarker";
                    
                case 6:
                    return "PlusLighter";
                   
                case 7:
                    return "XOR";
                    
                case 8:
                    return "Overlay";
                    
                case 9:
                    return "ColorBurn";
                    
                case 10:
                    return "ColorDodge";
                    
                case 11:
                    return "SoftLight";
                    
                case 12:
                    return "Normal";
                    
                case 13:
                    return "Inverse";
                    
                case 14:
                    return "Multiply";
                   
                case 15:
                    return "Screen";
                    
                default:
                    return "Normal";
            }
        }


        /// <summary>
        /// Uses the same index order as BlendModeToString. Index 12 and any out-of-range index both
        /// give Normal.
        /// </summary>
        private WatermarkItem.BlendingMode BlendModeTypeAtIndex(int preview)
        {
            switch (preview)
            {
                case 0:
                    return WatermarkItem.BlendingMode.Hue;
                    
                case 1:
                    return WatermarkItem.BlendingMode.Saturation;
                   
                case 2:
                    return WatermarkItem.BlendingMode.Color;
                    
                case 3:
                    return WatermarkItem.BlendingMode.Luminosity;
                   
                case 4:
                    return WatermarkItem.BlendingMode.HardLight;
                    
                case 5:
                    return WatermarkItem.BlendingMode.PlusDarker;
                    
                case 6:
                    return WatermarkItem.BlendingMode.PlusLighter;
                    
                case 7:
                    return WatermarkItem.BlendingMode.XOR;
                    
                case 8:
                    return WatermarkItem.BlendingMode.Overlay;
                
                case 9:
                    return WatermarkItem.BlendingMode.ColorBurn;
                    
                case 10:
                    return WatermarkItem.BlendingMode.ColorDodge;
                    
                case 11:
                    return WatermarkItem.BlendingMode.SoftLight;
                   
                case 12:
                    return WatermarkItem.BlendingMode.Normal;
                   
                case 13:
                    return WatermarkItem.BlendingMode.Inverse;
                    
                case 14:
                    return WatermarkItem.BlendingMode.Multiply;
                    
                case 15:
                    return WatermarkItem.BlendingMode.Screen;
                    
                default:
                    return WatermarkItem.BlendingMode.Normal;
            }
        }

        /// <summary>
        /// Empties and drops the panel list, then hides the form. Any exception raised here is
        /// ignored.
        /// </summary>
        private void frmBlendModePreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                _panelList.Clear();
                _panelList = null;
                Hide();
            }
            catch 
            {
                return;
            }
        }

        /// <summary>
        /// base.Dispose also disposes the child controls, including the panels, labels and picture
        /// boxes that LoadInformation added.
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
        /// Sets up a fixed-size, always-on-top window with no icon, taskbar entry or minimize and
        /// maximize buttons. Size and other values come from the form's resources, and the
        /// FormClosed and Load handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBlendModePreview));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBlendModePreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBlendModePreview_FormClosed);
            this.Load += new System.EventHandler(this.frmBlendModePreview_Load);
            this.ResumeLayout(false);
        }
    }
}
