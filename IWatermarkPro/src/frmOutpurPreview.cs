/*
 * Shows one preview window of a watermarked output image. A static instance field keeps one form
 * at a time: CreateInstance builds it on first call, and the FormClosed handler clears the field
 * so the next call builds a new one. LoadImageAndWatermarkItems copies the shared source image and
 * sorts the watermark items by vertical offset. It grows the canvas for negative offsets and
 * shadows through the ExtendProcessingImagebyHeightNew overloads, draws each item through
 * WaterMarking, then hands the result to CenterPictureBox. Window position and size are saved to
 * application settings, and the owner's window menu gains and loses an entry on load and close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace IWatermarkPro
{
    public class frmOutpurPreview : Form
    {
        /// <summary>
        /// Parameterless constructor: it leaves _oOwner null, so the Load and FormClosing handlers
        /// skip the owner's window menu and no key forwarding is wired.
        /// </summary>
        private frmOutpurPreview()
        {
            InitializeComponent();
            globalDefines.Localize(this.Controls, "IWatermarkPro.frmOutpurPreview", this);
        }


        /// <summary>
        /// The owner must be a frmIWaterMarkPro, because it is cast to that type here and in the
        /// Load and FormClosing handlers.
        /// </summary>
        private frmOutpurPreview(Form parentForm)
        {
            _oOwner = parentForm;
            InitializeComponent();
            globalDefines.Localize(this.Controls, "IWatermarkPro.frmOutpurPreview", this);
            // Restores the saved position. The Load handler applies it again, because the form's
            // start position can override a location set before the form is shown.
            this.Location = Properties.Settings.Default.OutPutPreviewLocation;
            // KeyPreview lets the form see key presses before the picture box does, so the owner's
            // slide handler below gets them while this window has focus.
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(((frmIWaterMarkPro)this._oOwner).pictureSlideRightLeft_KeyDown);
        }

        /// <summary>
        /// Returns the existing preview if one is open. The owner argument is used only when a new
        /// form is built, so a later call with another owner still gets the first form.
        /// </summary>
        public static frmOutpurPreview CreateInstance(Form poOwner)
        {
            if (frmOutpurPreview._myInstance == null)
            {
                frmOutpurPreview._myInstance = new frmOutpurPreview(poOwner);
            }
            return frmOutpurPreview._myInstance;
        }

        /// <summary>
        /// Returns null before the first CreateInstance call or after the form has closed, since
        /// FormClosed resets the field.
        /// </summary>
        public static frmOutpurPreview GetInstance()
        {
            return frmOutpurPreview._myInstance;
        }

        /// <summary>
        /// Checks for disposal before reading Visible, because a disposed form may still be
        /// referenced before FormClosed has reset the field.
        /// </summary>
        public static bool IsVisible()
        {
            if (frmOutpurPreview._myInstance != null && !frmOutpurPreview._myInstance.IsDisposed)
            {
                return frmOutpurPreview._myInstance.Visible;
            }
            return false;
        }
        /// <summary>
        /// Builds and shows the preview. The image comes from utilUtilites.sourceImage, while
        /// srcImagePath is used only for the title, the error messages and as an argument to the
        /// watermark calls. An empty path leaves the current preview unchanged.
        /// </summary>
        public void LoadImageAndWatermarkItems(string srcImagePath, List<WatermarkItem> watermarkItems)
        {
            if (string.IsNullOrEmpty(srcImagePath))
            {
                return;
            }
            // Stored for frmOutputPreviewTitleUpdate, which shows this file name in the caption.
            this._sourceImageName = srcImagePath;
            try
            {
                if (this.collectiveWatermarkObjects != null)
                {
                    this.collectiveWatermarkObjects.Clear();
                }
                base.Cursor = Cursors.AppStarting;
                this.collectiveWatermarkObjects = watermarkItems;
                Image underProcessImage = null;
                try
                {
                    // Asks for the source image at its own width and height, which yields a
                    // working image that later steps can replace and dispose without touching the
                    // shared source. A failure here is swallowed and handled by the null check
                    // below.
                    underProcessImage = utilUtilites.ResizeImageBasedOnAspectRatio(utilUtilites.sourceImage, new Size(utilUtilites.sourceImage.Width, utilUtilites.sourceImage.Height));
                }
                catch (Exception)
                {
                }
                if (underProcessImage == null)
                {
                    MessageBox.Show(frmIWaterMarkPro.gResx.GetString("CanNotPreviewImage", Thread.CurrentThread.CurrentCulture) + "'" + srcImagePath + "'" + frmIWaterMarkPro.gResx.GetString("NotFound", Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // Sorting by descending OffsetY puts items with negative offsets last, most
                    // negative at the end. Each extension below therefore only has to add the
                    // difference from the previous item.
                    List<WatermarkItem> list = this.collectiveWatermarkObjects.OrderByDescending(o => o.OffsetY).ToList();
                    if (this.collectiveWatermarkObjects != null && Properties.Settings.Default.checkBoxWatermarkImageswith)
                    {
                        // Nothing is drawn unless the watermarking setting is on. The image then
                        // goes on to the color profile step and the preview unwatermarked.
                        for (int i = 0; i < list.Count; i++)
                        {
                            // Hidden stego items get neither a canvas extension nor a drawing pass
                            // here.
                            if (list[i].Type != WatermarkItem.WatermarkTypes.ios_HIDDENStego)
                            {
                                float num = list[i].OffsetY;
                                if (num < 0f)
                                {
                                    // When the previous item was also below zero, num becomes the
                                    // gap between the two offsets. For example, a previous item at
                                    // -10 and this one at -25 give 25 + (-10) = 15, negated to
                                    // -15, so the image grows by about 15 percent more rather than
                                    // 25.
                                    if (i > 0 && (int)list[i - 1].OffsetY < 0)
                                    {
                                        num = -(int)list[i].OffsetY;
                                        num += (int)list[i - 1].OffsetY;
                                        num *= -1f;
                                    }
                                    // The first item extends by num. Later ones pass num + 1, one
                                    // percent less: -15 becomes -14, an extension of 14 percent.
                                    if (i == 0)
                                    {
                                        underProcessImage = ExtendProcessingImagebyHeightNew(underProcessImage, num);
                                    }
                                    else
                                    {
                                        underProcessImage = ExtendProcessingImagebyHeightNew(underProcessImage, num + 1f);
                                    }
                                }
                                // Captures the height before any shadow extension. Both the shadow
                                // and the watermark calls receive this same value.
                                int height = underProcessImage.Height;
                                // For a shadowed item, num is either its own OffsetY or the gap
                                // computed above. The canvas is grown for the shadow before the
                                // shadow is drawn, and the watermark itself is drawn on top
                                // afterwards.
                                if (list[i].ShadowOffset > 0.0)
                                {
                                    underProcessImage = ExtendProcessingImagebyHeightNew(underProcessImage, num, list[i].ShadowOffset, list[i].Rotation, list[i].ShadowAngle);
                                    underProcessImage = WaterMarking.ApplyWatermarkShadow(underProcessImage, list[i], srcImagePath, WatermarkItem.BlendingMode.Normal, false, height);
                                }
                                underProcessImage = WaterMarking.ApplyWaterMark(underProcessImage, list[i], srcImagePath, WatermarkItem.BlendingMode.Normal, false, height);
                            }
                        }
                    }
                    if (underProcessImage != null)
                    {
                        try
                        {
                            // Color profile errors are ignored, so the preview is still shown
                            // without the profile.
                            underProcessImage = utilUtilites.colorSpaceConverter.addColorProfileToImage(underProcessImage, Properties.Settings.Default.checkBoxNonDefinedProfile, Properties.Settings.Default.checkBoxDefinedProfile);
                        }
                        catch
                        {
                        }
                        // Unregistered copies get one more watermark from utilFileIOAndImage,
                        // drawn after all the user's items and after the color profile step.
                        if (!globalDefines.isRegistered)
                        {
                            WatermarkItem item = utilFileIOAndImage.CreateRegisterationWatermark();
                            underProcessImage = WaterMarking.ApplyWaterMark(underProcessImage, item, null, WatermarkItem.BlendingMode.Normal, false, 0);
                        }
                        this.CenterPictureBox(underProcessImage);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is logged at level 9 and reported with the source
                // path. The finally block still restores the cursor.
                LogManager.GetInstance().GoLogMessage("Cannot preview output image '" + srcImagePath + "' Detail:\n\t" + ex.Message, 9);
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("CanNotPreviewOutput", Thread.CurrentThread.CurrentCulture) + srcImagePath, globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                base.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Grows the image downward by a percentage of its height taken from a negative offset.
        /// Example: height 800 and yOffset -15.7 truncate to 15 percent, so 800 * 0.15 = 120 px are
        /// added. When it extends, the input image is disposed and a new one is returned, so
        /// callers must use only the return value.
        /// </summary>
        public Image ExtendProcessingImagebyHeightNew(Image underProcessImage, float yOffset)
        {
            Image result;
            // With extension turned off in settings, the input is returned unchanged whatever the
            // offset.
            if (!Properties.Settings.Default.checkBoxAllowExtendImage)
            {
                result = underProcessImage;
            }
            else
            {
                Image returnedImage;
                try
                {
                    Bitmap bitmap = new Bitmap(underProcessImage);
                    float extendPercent = -(int)yOffset;
                    int extraHeight = (int)((float)underProcessImage.Height * (extendPercent / 100f));
                    Image extendedImage = null;
                    // A zero or positive offset gives no extra rows, and the input instance is
                    // returned as is.
                    if (extraHeight > 0)
                    {
                        Image image = new Bitmap(bitmap.Width, extraHeight);
                        extendedImage = new Bitmap(bitmap.Width, bitmap.Height + extraHeight);
                        Graphics graphics = Graphics.FromImage(extendedImage);
                        // The added rows take the configured extended-area color, because the
                        // canvas is cleared with it before the original is drawn at the top.
                        graphics.Clear(Properties.Settings.Default.ExtendedAreaBackColor);
                        graphics.DrawImage(bitmap, new Point(0, 0));
                        graphics.DrawImage(image, new Point(0, image.Height));
                        if (graphics != null)
                        {
                            graphics.Dispose();
                        }
                        if (bitmap != null)
                        {
                            bitmap.Dispose();
                        }
                        if (image != null)
                        {
                            image.Dispose();
                        }
                        if (underProcessImage != null)
                        {
                            underProcessImage.Dispose();
                        }
                    }
                    if (extendedImage == null)
                    {
                        returnedImage = underProcessImage;
                    }
                    else
                    {
                        returnedImage = extendedImage;
                    }
                }
                catch (Exception)
                {
                    returnedImage = underProcessImage;
                }
                result = returnedImage;
            }
            return result;
        }
        /// <summary>
        /// Adds shadowYDiff rows under the image, filled with the extended-area color. Only a
        /// positive difference builds a new image; then the original is disposed. Zero, a negative
        /// value or an exception returns the original.
        /// </summary>
        private Image ExtendingOnRunTimeTheImageMaxHeightShadow(Image originalImage, int shadowYDiff)
        {
            Image result;
            try
            {
                Bitmap bitmap = null;
                Image image = null;
                if (shadowYDiff > 0)
                {
                    image = new Bitmap(originalImage.Width, originalImage.Height + shadowYDiff);
                    bitmap = new Bitmap(originalImage.Width, shadowYDiff);
                    Graphics graphics = Graphics.FromImage(image);
                    graphics.Clear(Properties.Settings.Default.ExtendedAreaBackColor);
                    graphics.DrawImage(originalImage, new Point(0, 0));
                    if (bitmap != null)
                    {
                        graphics.DrawImage(bitmap, new Point(bitmap.Width, bitmap.Height));
                    }
                    if (graphics != null)
                    {
                        graphics.Dispose();
                    }
                    if (bitmap != null)
                    {
                        bitmap.Dispose();
                    }
                    if (originalImage != null)
                    {
                        originalImage.Dispose();
                    }
                    if (image != null)
                    {
                        result = image;
                        return result;
                    }
                }
                else if (image != null)
                {
                    result = image;
                    return result;
                }
                result = originalImage;
            }
            catch (Exception)
            {
                result = originalImage;
            }
            return result;
        }
        /// <summary>
        /// Shadow variant of the height extension. It starts from the same percentage as the
        /// simpler overload, then adds room depending on shadow angle, shadow offset and rotation.
        /// Like that overload, it disposes the input and returns a new image whenever it extends.
        /// </summary>
        public Image ExtendProcessingImagebyHeightNew(Image underProcessImage, float yOffset, int shodowOffset, int rotation, int shodowAngle)
        {
            Image result;
            if (!Properties.Settings.Default.checkBoxAllowExtendImage)
            {
                result = underProcessImage;
            }
            else
            {
                Image returnedImage;
                try
                {
                    Bitmap bitmap = new Bitmap(underProcessImage);
                    float extendPercent = -(int)yOffset;
                    int extraHeight = (int)((float)underProcessImage.Height * (extendPercent / 100f));
                    Image extendedImage = null;
                    // When yOffset is below -1, the offset-based height is subtracted again before
                    // drawing. This leaves mostly the shadow additions, because the simpler
                    // overload has usually grown the canvas for that offset already.
                    int reservedHeight = 0;
                    if (yOffset < -1f)
                    {
                        reservedHeight = extraHeight;
                    }
                    // An offset between -1 and 1 truncates to zero percent. Seven rows are used
                    // instead so a shadow still has some room.
                    if (extraHeight == 0)
                    {
                        extraHeight = 7;
                    }
                    // Extra room is added only for a positive shadow offset with an angle strictly
                    // between 80 and 270 degrees. Example: height 1000, yOffset -10, shadow offset
                    // 30, angle 135, rotation 0 gives 100 + 20 = 120 rows, minus the reserved 100,
                    // so 20 rows are added.
                    if (shodowAngle > 80 && shodowAngle < 270 && shodowOffset > 0)
                    {
                        if (shodowOffset > 0)
                        {
                            extraHeight += shodowOffset - 10;
                        }
                        if (rotation > 0 && shodowOffset > 0)
                        {
                            extraHeight += rotation;
                        }
                        if (rotation == 0 && shodowOffset == 0)
                        {
                            extraHeight += 5;
                        }
                    }
                    if (extraHeight > 0)
                    {
                        // If the reserved height cancels the whole amount, the width-by-zero
                        // Bitmap constructor throws ArgumentException. The catch then returns the
                        // input unchanged.
                        extraHeight -= reservedHeight;
                        Image image = new Bitmap(bitmap.Width, extraHeight);
                        extendedImage = new Bitmap(bitmap.Width, bitmap.Height + extraHeight);
                        Graphics graphics = Graphics.FromImage(extendedImage);
                        graphics.Clear(Properties.Settings.Default.ExtendedAreaBackColor);
                        graphics.DrawImage(bitmap, new Point(0, 0));
                        graphics.DrawImage(image, new Point(0, image.Height));
                        if (graphics != null)
                        {
                            graphics.Dispose();
                        }
                        if (bitmap != null)
                        {
                            bitmap.Dispose();
                        }
                        if (image != null)
                        {
                            image.Dispose();
                        }
                        if (underProcessImage != null)
                        {
                            underProcessImage.Dispose();
                        }
                    }
                    if (extendedImage == null)
                    {
                        returnedImage = underProcessImage;
                    }
                    else
                    {
                        returnedImage = extendedImage;
                    }
                }
                catch (Exception)
                {
                    returnedImage = underProcessImage;
                }
                result = returnedImage;
            }
            return result;
        }

        /// <summary>
        /// Copies the source and extends the copy by the percentage of the lowest offset among
        /// graphic and QR code items. An empty or null item list throws on the first access, and
        /// the catch returns the plain copy.
        /// </summary>
        private Image ExtendTheImageMaxHeight(Image sourceImage)
        {
            Image image = new Bitmap(sourceImage);
            Image result;
            if (!Properties.Settings.Default.checkBoxAllowExtendImage)
            {
                result = image;
            }
            else
            {
                try
                {
                    Bitmap bitmap = null;
                    List<WatermarkItem> list = this.collectiveWatermarkObjects.OrderByDescending(o => o.OffsetY).ToList();
                    // The scan starts from the first sorted item, which has the highest offset. So
                    // if no graphic or QR item is lower, that first item's offset decides the
                    // extension.
                    float lowestOffsetY = list[0].OffsetY;
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i].Type == WatermarkItem.WatermarkTypes.ios_GRAPHIC || list[i].Type == WatermarkItem.WatermarkTypes.ios_QR_CODE)
                        {
                            if (list[i].OffsetY < lowestOffsetY)
                            {
                                lowestOffsetY = list[i].OffsetY;
                            }
                        }
                    }
                    float extendPercent = -(int)lowestOffsetY;
                    int extraHeight = (int)((float)image.Height * (extendPercent / 100f));
                    if (extraHeight > 0)
                    {
                        Bitmap bottomStrip = new Bitmap(image.Width, extraHeight);
                        bitmap = new Bitmap(image.Width, image.Height + extraHeight);
                        Graphics graphics = Graphics.FromImage(bitmap);
                        graphics.Clear(Properties.Settings.Default.ExtendedAreaBackColor);
                        graphics.DrawImage(image, new Point(0, 0));
                        if (bottomStrip != null)
                        {
                            graphics.DrawImage(bottomStrip, new Point(bottomStrip.Width, bottomStrip.Height));
                        }
                        // The copy is disposed only after it has been drawn onto the larger
                        // canvas, which replaces it as the result.
                        image.Dispose();
                        bottomStrip.Dispose();
                    }
                    result = bitmap;
                }
                catch (Exception)
                {
                    result = image;
                }
            }
            return result;
        }

        /// <summary>
        /// Fits the picture box to the client area. An image smaller than the box in both width and
        /// height is shown centered at its own size. Otherwise it is zoomed to fit while keeping
        /// its aspect ratio. A null image throws when its size is read.
        /// </summary>
        private void CenterPictureBox(Image picImage)
        {
            this.pictureBoxOutputPreview.SuspendLayout();
            this.pictureBoxOutputPreview.Size = base.ClientSize;
            this.pictureBoxOutputPreview.Image = picImage;
            if (picImage.Width < this.pictureBoxOutputPreview.Width && picImage.Height < this.pictureBoxOutputPreview.Height)
            {
                this.pictureBoxOutputPreview.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else
            {
                this.pictureBoxOutputPreview.SizeMode = PictureBoxSizeMode.Zoom;
            }
            this.pictureBoxOutputPreview.ResumeLayout();
        }

        /// <summary>
        /// Re-fits the preview and stores the new size. The settings are saved only if
        /// CenterPictureBox completes, and any exception is swallowed.
        /// </summary>
        private void frmOutpurPreview_Resize(object sender, EventArgs e)
        {
            try
            {
                this.CenterPictureBox(this.pictureBoxOutputPreview.Image);
                Properties.Settings.Default.frmOutputPreviewWidth = base.Width;
                Properties.Settings.Default.frmOutputPreviewHeight = base.Height;
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }
        public void frmOutputPreviewTitleUpdate(int current, int total)
        {
            base.Text = string.Empty;
            if (Properties.Settings.Default.checkBoxWatermarkImageswith)
            {
                base.Text = frmIWaterMarkPro.gResx.GetString("Preview", Thread.CurrentThread.CurrentCulture) + " " + frmIWaterMarkPro.gResx.GetString("of", Thread.CurrentThread.CurrentCulture) + " " + System.IO.Path.GetFileName(this._sourceImageName);
                if (!string.IsNullOrEmpty(Properties.Settings.Default.SelectedWatermarkCollection))
                {
                    string text = Properties.Settings.Default.SelectedWatermarkCollection;
                    text = text.Replace("|", " ");
                    text = text.Replace(",", "");
                    Text = Text + " " + frmIWaterMarkPro.gResx.GetString("using", Thread.CurrentThread.CurrentCulture) + " " + text;
                }
            }
            else
            {
                Text = frmIWaterMarkPro.gResx.GetString("WTurnedOff", Thread.CurrentThread.CurrentCulture);
            }
            if (total > 0)
            {
                base.Text = string.Concat(new object[]
                {
                    Text,
                    " (",
                    frmIWaterMarkPro.gResx.GetString("Image", Thread.CurrentThread.CurrentCulture),
                    " ",
                    current,
                    frmIWaterMarkPro.gResx.GetString("of", Thread.CurrentThread.CurrentCulture),
                    total,
                    "):"
                });
                return;
            }
            Text = Text + " " + frmIWaterMarkPro.gResx.GetString("Image", Thread.CurrentThread.CurrentCulture) + "(1" + frmIWaterMarkPro.gResx.GetString("of", Thread.CurrentThread.CurrentCulture) + "1)";
        }

        /// <summary>
        /// Applies the saved position again and registers this form by its Name in the owner's
        /// window menu. Any error is ignored.
        /// </summary>
        private void frmOutpurPreview_Load(object sender, EventArgs e)
        {
            try
            {
                base.Location = Properties.Settings.Default.OutPutPreviewLocation;
                if (this._oOwner != null)
                {
                    ((frmIWaterMarkPro)this._oOwner).AddItemToWindowMenu(base.Name);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the position before the form closes and removes its entry from the owner's window
        /// menu, using the same Name that was added on load.
        /// </summary>
        private void frmOutpurPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Properties.Settings.Default.OutPutPreviewLocation = base.Location;
                Properties.Settings.Default.Save();
                if (this._oOwner != null)
                {
                    ((frmIWaterMarkPro)this._oOwner).RemoveItemFromWindowMenu(base.Name);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the stored item list and resets the instance field, so IsVisible returns false
        /// and CreateInstance builds a new form.
        /// </summary>
        private void frmOutpurPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (this.collectiveWatermarkObjects != null)
                {
                    this.collectiveWatermarkObjects.Clear();
                }
                frmOutpurPreview._myInstance = null;
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Besides building the picture box, this wires the Load, Resize, FormClosing and
        /// FormClosed handlers that the rest of the class relies on.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmOutpurPreview));
            this.pictureBoxOutputPreview = new PictureBox();
            ((ISupportInitialize)this.pictureBoxOutputPreview).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.pictureBoxOutputPreview, "pictureBoxOutputPreview");
            this.pictureBoxOutputPreview.BackColor = Color.Black;
            this.pictureBoxOutputPreview.Name = "pictureBoxOutputPreview";
            this.pictureBoxOutputPreview.TabStop = false;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.pictureBoxOutputPreview);
            base.MinimizeBox = false;
            base.Name = "frmOutpurPreview";
            this.FormClosing += new FormClosingEventHandler(this.frmOutpurPreview_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.frmOutpurPreview_FormClosed);
            this.Load += new EventHandler(this.frmOutpurPreview_Load);
            base.Resize += new EventHandler(this.frmOutpurPreview_Resize);
            ((ISupportInitialize)this.pictureBoxOutputPreview).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Set only by the owner-taking constructor. Every use casts it to frmIWaterMarkPro.
        /// </summary>
        protected Form _oOwner = null;

        private string _sourceImageName = string.Empty;

        /// <summary>
        /// Holds the list passed to LoadImageAndWatermarkItems, the same object and not a copy. It
        /// is cleared before the next load and when the form closes.
        /// </summary>
        private List<WatermarkItem> collectiveWatermarkObjects = null;

        /// <summary>
        /// Shared by CreateInstance, GetInstance and IsVisible, and cleared in FormClosed.
        /// </summary>
        private static frmOutpurPreview _myInstance;

        private IContainer components = null;

        private PictureBox pictureBoxOutputPreview;
    }
}
