/*
 * Renders a preview of the shared source image with a list of watermark items drawn on it and
 * shows it in a picture box that fills the form below its top edge. A caller creates the form,
 * ideally with its owning editor, and must call LoadImageAndWatermarkItems before anything is
 * shown. Load and FormClosing add and remove a Window menu entry on that owner, and the three
 * buttons hand the output back to the owner. Every call on the owner is wrapped in a try that
 * swallows errors, so a missing or differently typed owner does nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IWatermarkPro
{
	/// <summary>
	/// Shows the photo with every watermark drawn on it; Save, Clipboard and E-mail hand the work
	/// to the owning editor, then close the preview.
	/// </summary>
	public class frmWatermarkPreview : Form
	{
		/// <summary>
		/// Set only by the second constructor; the parameterless one leaves it null, so each owner
		/// call below throws and is ignored.
		/// </summary>
		protected Form _oOwner;

		/// <summary>
		/// Keeps a reference to the caller's list, not a copy.
		/// </summary>
		private List<WatermarkItem> collectiveWatermarkObjects;

		private IContainer components;

		private PictureBox pictureBoxPreview;

		private Button buttonSaveas;

		private Button buttonClipboard;

		private Button buttonEmail;

		public frmWatermarkPreview()
		{
			InitializeComponent();
			// Runs after InitializeComponent because it works on the controls that call creates.
			globalDefines.Localize(Controls, "IWatermarkPro.Forms.frmWatermarkPreview", this);
		}

		public frmWatermarkPreview(Form parentForm)
		{
			_oOwner = parentForm;
			InitializeComponent();
			globalDefines.Localize(Controls, "IWatermarkPro.Forms.frmWatermarkPreview", this);
		}

		/// <summary>
		/// Returns silently on a null or empty path. Watermarks are drawn only when the
		/// checkBoxWatermarkImageswith setting is on. Any error is logged at level 9 and reported
		/// in a message box.
		/// </summary>
		public void LoadImageAndWatermarkItems(string srcImagePath, List<WatermarkItem> watermarkItems)
		{
			if (string.IsNullOrEmpty(srcImagePath))
			{
				return;
			}
			try
			{
				// The finally block restores the cursor on every path, including the early return
				// below.
				Cursor = Cursors.AppStarting;
				collectiveWatermarkObjects = watermarkItems;
				Text = "Preview: " + globalDefines.DefaultWatermarkName + " (Using Picture: " + System.IO.Path.GetFileName(srcImagePath) + ")";
				Image image = null;
				try
				{
					// Renders from the shared source image; srcImagePath only feeds the title,
					// messages and watermark calls.
					image = utilUtilites.ResizeImageBasedOnAspectRatio(utilUtilites.sourceImage, new Size(utilUtilites.sourceImage.Width, utilUtilites.sourceImage.Height));
				}
				catch (Exception)
				{
				}
				// The resize call's exceptions are swallowed above, so a failed render arrives
				// here as null.
				if (image == null)
				{
					MessageBox.Show("Cannot preview image because image file '" + srcImagePath + "' not found.", globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				// A null list, or the setting switched off, leaves the image without user
				// watermarks.
				if (collectiveWatermarkObjects != null && Properties.Settings.Default.checkBoxWatermarkImageswith)
				{
					for (int i = 0; i < collectiveWatermarkObjects.Count; i++)
					{
						// Shadow first, so each mark sits on its own shadow; later items draw over
						// earlier ones.
						if (collectiveWatermarkObjects[i].ShadowOffset > 0.0)
						{
							image = WaterMarking.ApplyWatermarkShadow(image, collectiveWatermarkObjects[i], srcImagePath, WatermarkItem.BlendingMode.Normal, false, 0);
						}
						image = WaterMarking.ApplyWaterMark(image, collectiveWatermarkObjects[i], srcImagePath, WatermarkItem.BlendingMode.Normal, false, 0);
					}
				}
				if (image != null)
				{
					// The trial mark goes on last, above every user watermark, even when
					// watermarking is switched off.
					if (!globalDefines.isRegistered)
					{
						WatermarkItem watermark = utilFileIOAndImage.CreateRegisterationWatermark();
						image = WaterMarking.ApplyWaterMark(image, watermark, null, WatermarkItem.BlendingMode.Normal, false, 0);
					}
					CenterPictureBox(image);
				}
			}
			catch (Exception ex)
			{
				LogManager.GetInstance().GoLogMessage("Cannot preview watermarked out on image '" + srcImagePath + "' Detail:\n\t" + ex.Message, 9);
				MessageBox.Show("Cannot preview watermarked output.", globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void CenterPictureBox(Image picImage)
		{
			// The box takes the full client width and the height left below its top edge.
			pictureBoxPreview.SuspendLayout();
			pictureBoxPreview.Width = base.ClientSize.Width;
			pictureBoxPreview.Height = base.ClientSize.Height - pictureBoxPreview.Location.Y;
			pictureBoxPreview.Image = picImage;
			// Smaller in both directions shows at natural size; larger in either is scaled to fit
			// keeping aspect, e.g. 1200x400 in an 800x500 box shows at 800x267.
			if (picImage.Width < pictureBoxPreview.Width && picImage.Height < pictureBoxPreview.Height)
			{
				pictureBoxPreview.SizeMode = PictureBoxSizeMode.CenterImage;
			}
			else
			{
				pictureBoxPreview.SizeMode = PictureBoxSizeMode.Zoom;
			}
			pictureBoxPreview.ResumeLayout();
		}

		private void frmWatermarkPreview_Resize(object sender, EventArgs e)
		{
			try
			{
				// Before an image is loaded Image is null, so this throws and the resize goes on.
				CenterPictureBox(pictureBoxPreview.Image);
			}
			catch
			{
			}
		}

		private void frmWatermarkPreview_Load(object sender, EventArgs e)
		{
			// Only a frmWatermarkEditor owner gets a Window menu entry; with no owner the call
			// throws and is ignored.
			try
			{
				((frmNewWatermarkEditor)_oOwner).AddItemToWindowMenu(Name);
			}
			catch
			{
			}
		}

		private void frmWatermarkPreview_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				((frmNewWatermarkEditor)_oOwner).RemoveItemFromWindowMenu(Name);
				// Hide runs only if the menu removal succeeds; the close itself is never
				// cancelled.
				Hide();
			}
			catch
			{
			}
		}

		private void buttonClipboard_Click(object sender, EventArgs e)
		{
			try
			{
				((frmNewWatermarkEditor)_oOwner).WatermarkPhotoToClipboard();
				// Close runs only after the owner call returns, so if it throws the preview stays
				// open.
				Close();
			}
			catch
			{
			}
		}

		private void buttonSaveas_Click(object sender, EventArgs e)
		{
			try
			{
				((frmNewWatermarkEditor)_oOwner).WatermarkToFile();
				// Same pattern as the clipboard button: the owner does the saving and the preview
				// closes afterwards.
				Close();
			}
			catch
			{
			}
		}

		private void buttonEmail_Click(object sender, EventArgs e)
		{
			try
			{
				((frmNewWatermarkEditor)_oOwner).EmailWatermark();
				Close();
			}
			catch
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; positions and texts come from the form's resources. The Resize handler
		/// is wired here, so the picture box is re-fitted whenever the form is resized.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IWatermarkPro.frmWatermarkPreview));
			this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
			this.buttonSaveas = new System.Windows.Forms.Button();
			this.buttonClipboard = new System.Windows.Forms.Button();
			this.buttonEmail = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)this.pictureBoxPreview).BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this.pictureBoxPreview, "pictureBoxPreview");
			this.pictureBoxPreview.BackColor = System.Drawing.Color.Black;
			this.pictureBoxPreview.Name = "pictureBoxPreview";
			this.pictureBoxPreview.TabStop = false;
			resources.ApplyResources(this.buttonSaveas, "buttonSaveas");
			this.buttonSaveas.Name = "buttonSaveas";
			this.buttonSaveas.UseVisualStyleBackColor = true;
			EventHandler value = new System.EventHandler(this.buttonSaveas_Click);
			this.buttonSaveas.Click += value;
			resources.ApplyResources(this.buttonClipboard, "buttonClipboard");
			this.buttonClipboard.Name = "buttonClipboard";
			this.buttonClipboard.UseVisualStyleBackColor = true;
			EventHandler value2 = new System.EventHandler(this.buttonClipboard_Click);
			this.buttonClipboard.Click += value2;
			resources.ApplyResources(this.buttonEmail, "buttonEmail");
			this.buttonEmail.Name = "buttonEmail";
			this.buttonEmail.UseVisualStyleBackColor = true;
			EventHandler value3 = new System.EventHandler(this.buttonEmail_Click);
			this.buttonEmail.Click += value3;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.buttonEmail);
			base.Controls.Add(this.buttonSaveas);
			base.Controls.Add(this.buttonClipboard);
			base.Controls.Add(this.pictureBoxPreview);
			base.MinimizeBox = false;
			base.Name = "frmWatermarkPreview";
			FormClosingEventHandler value4 = new System.Windows.Forms.FormClosingEventHandler(this.frmWatermarkPreview_FormClosing);
			base.FormClosing += value4;
			EventHandler value5 = new System.EventHandler(this.frmWatermarkPreview_Load);
			base.Load += value5;
			base.Resize += new System.EventHandler(this.frmWatermarkPreview_Resize);
			((System.ComponentModel.ISupportInitialize)this.pictureBoxPreview).EndInit();
			this.ResumeLayout(false);
		}
	}
}
