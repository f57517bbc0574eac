/*
 * Turns a typed ISBN into a captioned barcode image, previews it, and saves it as a PNG in the
 * ISBN barcode folder, then passes the saved path to the owning editor. Preview and Save both call
 * GenerateBarCode, which normalizes the text, checks its digits and length, and picks EAN-13 or
 * Bookland encoding. Both encoders hand the BarcodeLib image to AddHeaderFootertoBarcodeImage,
 * which stores the captioned canvas in globalBarcodeImage for Save to write. The last number
 * entered is kept in application settings and fills both boxes when the form is built with an
 * owner. Closing through the icon hides the window and resets the owner's tool state.
 */
using BarcodeLib;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace IWatermarkPro
{
	public class frmBarcode : Form
	{
		/// <summary>
		/// Editor window that opened this form; Save and close cast it to frmNewWatermarkEditor to
		/// report the saved image and the closed tool.
		/// </summary>
		protected Form _oOwner;

		/// <summary>
		/// Checked and reset when the window is closed through the icon.
		/// </summary>
		private bool _bModified;

		/// <summary>
		/// Latest canvas from AddHeaderFootertoBarcodeImage; picPreview shows the same bitmap, and
		/// Save writes this field.
		/// </summary>
		private Image globalBarcodeImage = null;

		private IContainer components;

		private Panel panelBarcodeMessage;

		private TextBox TextBoxFileName;

		private Button buttonSave;

		private Label label6;

		private PictureBox picPreview;

		private Button buttonPreview;

		private TextBox BarCodeText;

		private Label labelBarCodeTitle;

		private PictureBox pictureBox1;

		private Label labelMessage;

		public frmBarcode(Form parentForm)
		{
			this._oOwner = parentForm;
			this.InitializeComponent();
            // Localize walks this.Controls, so it must run after InitializeComponent has created
            // them.
            globalDefines.Localize(this.Controls, "IWatermarkPro.Forms.frmBarcode", this);
            this.panelBarcodeMessage.ResetText();
			this.labelMessage.Text = Properties.Resources.ISBNCodeInformation.ToString();
			// Gives the number box focus so the user can type at once.
			this.BarCodeText.Select();
			// Pre-fills both boxes with the last remembered number.
			if (!string.IsNullOrEmpty(Properties.Settings.Default.barcode))
			{
                this.BarCodeText.Text = Properties.Settings.Default.barcode;
                this.TextBoxFileName.Text = Properties.Settings.Default.barcode;
			}
		}

        /// <summary>
        /// Leaves _oOwner null and does not prefill the boxes from settings.
        /// </summary>
        public frmBarcode()
        {
            InitializeComponent();
            globalDefines.Localize(this.Controls, "IWatermarkPro.Forms.frmBarcode", this);
        }

		private void buttonSave_Click(object sender, EventArgs e)
		{
			try
			{
				// GenerateBarCode runs first because it sets globalBarcodeImage and the file name.
				if (!string.IsNullOrEmpty(this.BarCodeText.Text) && this.GenerateBarCode())
				{
					if (!Directory.Exists(globalDefines.GetISBNBarcodeFolderFullyQualifiedPath()))
					{
						Directory.CreateDirectory(globalDefines.GetISBNBarcodeFolderFullyQualifiedPath());
					}
					// The format is always PNG, and the name is the normalized number set by
					// GenerateBarCode, so typing 978-0-306-40615-7 saves 9780306406157 plus the
					// default extension.
					this.globalBarcodeImage.Save(Path.Combine(globalDefines.GetISBNBarcodeFolderFullyQualifiedPath(), this.TextBoxFileName.Text + globalDefines.DefaultExtensionForImageSave), System.Drawing.Imaging.ImageFormat.Png);
					((frmNewWatermarkEditor)this._oOwner).SetBarcodeImageInformationToList(Path.Combine(globalDefines.GetISBNBarcodeFolderFullyQualifiedPath(), this.TextBoxFileName.Text + globalDefines.DefaultExtensionForImageSave));
					// The number is remembered only after a successful save.
					Properties.Settings.Default.barcode = this.BarCodeText.Text;
					Properties.Settings.Default.Save();
					// Hidden, not closed, so the same instance can be shown again.
					base.Hide();
				}
			}
			catch (Exception ex)
			{
				// Exceptions from creating the folder, saving, the owner call or the settings save
				// end here; the window stays open.
				LogManager.GetInstance().GoLogMessage("Failed to save barcode. Error detail: " + ex.Message, 8);
				System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("FailedSaveBarcode", Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{
			try
			{
				// Hides first, then clears the owner's shown tool and edit mode and brings the
				// owner forward; any exception is swallowed, so closing never throws.
				base.Hide();
                ((frmNewWatermarkEditor)this._oOwner).showedToolForm = ApplicationEnumerations.ToolsForms.None;
				((frmNewWatermarkEditor)this._oOwner).SetImageEditMode(false);
				base.Owner.Activate();
				// The owner is told of a change only when _bModified is set, and the flag is then
				// cleared.
				if (this._bModified)
				{
					((frmNewWatermarkEditor)this._oOwner).OnSelectedWatermarkEntityModified(false, false);
				}
				this._bModified = false;
			}
			catch
			{
			}
		}

		private void buttonPreview_Click(object sender, EventArgs e)
		{
			try
			{
				if (!string.IsNullOrEmpty(this.BarCodeText.Text))
				{
					// The result is ignored; a rejected number has already shown its message and
					// cleared the preview.
					this.GenerateBarCode();
					// The number is remembered even when GenerateBarCode rejects it.
					Properties.Settings.Default.barcode = this.BarCodeText.Text;
					Properties.Settings.Default.Save();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Only hyphens and spaces are removed. A length of 12 or 13 is encoded as EAN-13 and 9 or
		/// 10 as Bookland. Any other length, including empty after normalizing, is rejected with a
		/// message.
		/// </summary>
		private bool GenerateBarCode()
		{
			try
			{
				// For example, "978-0 306 40615-7" becomes "9780306406157", 13 characters, so the
				// EAN-13 branch is taken.
				string normalizedIsbn = frmBarcode.NormalizeIsbn(this.BarCodeText.Text);
				// An empty result passes this check and is then rejected by the length tests
				// below.
				if (!this.IsDigitsOnly(normalizedIsbn))
				{
					LogManager.GetInstance().GoLogMessage(globalDefines.ISBNBarcodeFormatError, 8);
					System.Windows.Forms.MessageBox.Show(globalDefines.ISBNBarcodeFormatError, globalDefines.iWatermarkProMessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					this.TextBoxFileName.Text = this.TextBoxFileName.Text;
					this.picPreview.Image = null;
					return false;
				}
				if (normalizedIsbn.Length == 12 || normalizedIsbn.Length == 13)
				{
					Image image = this.GenerateEAN13Barcode(normalizedIsbn);
					// A null image means captioning failed; the preview then keeps its previous
					// image.
					if (image != null)
					{
						this.picPreview.Image = image;
					}
					// The normalized number becomes the file name used by buttonSave_Click.
					this.TextBoxFileName.Text = normalizedIsbn;
					return true;
				}
				if (normalizedIsbn.Length == 9 || normalizedIsbn.Length == 10)
				{
					Image image2 = this.GenerateEAN10Barcode(normalizedIsbn);
					if (image2 != null)
					{
						this.picPreview.Image = image2;
					}
					this.TextBoxFileName.Text = normalizedIsbn;
					return true;
				}
				LogManager.GetInstance().GoLogMessage(globalDefines.ISBNBarcodeFormatError, 8);
				System.Windows.Forms.MessageBox.Show(globalDefines.ISBNBarcodeFormatError, globalDefines.iWatermarkProMessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				this.TextBoxFileName.Text = this.TextBoxFileName.Text;
				this.picPreview.Image = null;
				return false;
			}
			catch (Exception ex)
			{
				// Any exception from encoding or captioning is logged with the raw typed text and
				// shown to the user.
				LogManager.GetInstance().GoLogMessage("Cannot generate barcode for " + this.BarCodeText.Text + " Error detail: " + ex.Message, 8);
				System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("CannotGenerateBarcode", Thread.CurrentThread.CurrentCulture) + this.BarCodeText.Text, globalDefines.iWatermarkProMessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				return false;
			}
		}

		/// <summary>
		/// Encodes with BarcodeLib as EAN-13 at the globally defined image size, then adds the
		/// captions.
		/// </summary>
		private Image GenerateEAN13Barcode(string code)
		{
			Barcode barcode = new Barcode();
			Image barCodeImage = barcode.Encode(BarcodeLib.TYPE.EAN13, code, Color.Black, Color.White, globalDefines.BarCodeImageWidth, globalDefines.BarCodeImageHeight);
			// RawData is read after Encode, which fills it.
			string rawData = barcode.RawData;
			// The caption shows the encoder's RawData rather than the typed text.
			string header = "ISBN: " + rawData;
            string footer = rawData;
			return this.AddHeaderFootertoBarcodeImage(barCodeImage, header, footer);
		}

		/// <summary>
		/// Bookland encodes the 9 or 10 digits as typed, while both captions show the 978 number
		/// from IsbnToEan13, so 0306406152 is captioned 9780306406157.
		/// </summary>
		private Image GenerateEAN10Barcode(string code)
		{
			Barcode barcode = new Barcode();
			string ean13 = frmBarcode.IsbnToEan13(code);
			Image barCodeImage = barcode.Encode(BarcodeLib.TYPE.BOOKLAND, code, Color.Black, Color.White, globalDefines.BarCodeImageWidth, globalDefines.BarCodeImageHeight);
			string header = "ISBN: " + ean13;
			string footer = ean13;
			return this.AddHeaderFootertoBarcodeImage(barCodeImage, header, footer);
		}

		/// <summary>
		/// Draws the caption above and the number below the barcode on a canvas 40 px taller. With
		/// a 100 px barcode the canvas is 140 px, the barcode sits at y 20 and the footer starts at
		/// y 125. The input image is always disposed, even on failure, so callers must not use it
		/// afterwards.
		/// </summary>
		private Image AddHeaderFootertoBarcodeImage(Image barCodeImage, string header, string footer)
		{
			Graphics graphics = null;
			Bitmap bitmap = null;
			Image result;
			try
			{
				// A non-Bitmap input makes the cast throw, which lands in the catch and returns
				// null.
				bitmap = (Bitmap)barCodeImage;
				Bitmap canvas = new Bitmap(bitmap.Width, bitmap.Height + 40);
				// Logs the canvas hash so the bitmap's creation can be traced.
				LogManager.GetInstance().GoLogMessage("File Open: #(" + canvas.GetHashCode().ToString() + ") new Bitmap(X,Y)", 8);
				graphics = Graphics.FromImage(canvas);
				graphics.DrawString(header, SystemFonts.DefaultFont, Brushes.Black, new RectangleF(0f, 5f, (float)bitmap.Width, 50f));
				// The barcode is copied at its own size, 20 px down, leaving room for the header.
				graphics.DrawImageUnscaled(bitmap, 0, 20);
				graphics.DrawString(footer, SystemFonts.DefaultFont, Brushes.Black, new RectangleF(0f, (float)(bitmap.Height + 25), (float)bitmap.Width, 50f));
				// The same bitmap is both returned and kept for buttonSave_Click, which saves this
				// field, not picPreview.
				this.globalBarcodeImage = canvas;
				result = canvas;
			}
			catch (Exception ex)
			{
				LogManager.GetInstance().GoLogMessage("Failed to Add Header Footer to Barcode Image for " + header + " Details: " + ex.Message, 8);
				result = null;
			}
			finally
			{
				if (graphics != null)
				{
					graphics.Dispose();
				}
				// The barcode has already been drawn onto the canvas, so the input can be released
				// here.
				if (bitmap != null)
				{
					bitmap.Dispose();
				}
			}
			return result;
		}

		/// <summary>
		/// Prefixes 978 to the first 9 digits, so a 10-digit input loses its old check digit and a
		/// 9-digit one works too. For example, 0306406152 gives 9780306406157.
		/// </summary>
		private static string IsbnToEan13(string isbn)
		{
			isbn = frmBarcode.NormalizeIsbn(isbn);
			// Substring takes the first nine characters, so the input needs at least nine.
			string ean13 = "978" + isbn.Substring(0, 9);
			// 48 is the code of '0', turning the digit 0-9 into its character.
			ean13 += ((char)(48 + frmBarcode.CalculateChecksum(ean13))).ToString();
			return ean13;
		}

		/// <summary>
		/// Takes exactly 12 digits and weights them 1,3,1,3… from the left. For 978030640615 the
		/// sum is 93, so the check digit is (10 - 3) % 10 = 7. The outer % 10 turns a sum ending in
		/// 0 into 0, not 10.
		/// </summary>
		public static int CalculateChecksum(string code)
		{
			if (code == null || code.Length != 12)
			{
				throw new ArgumentException("Code length should be 12, i.e. excluding the checksum digit");
			}
			int weightedSum = 0;
			for (int i = 0; i < 12; i++)
			{
				int currentDigit;
				// Each character is parsed on its own, so any non-digit throws instead of being
				// skipped.
				if (!int.TryParse(code[i].ToString(), out currentDigit))
				{
					throw new ArgumentException("Invalid character encountered in specified code.");
				}
				weightedSum += ((i % 2 == 0) ? currentDigit : (currentDigit * 3));
			}
			return (10 - weightedSum % 10) % 10;
		}

		/// <summary>
		/// Only hyphens and spaces go; other separators such as dots remain and then fail
		/// IsDigitsOnly.
		/// </summary>
		private static string NormalizeIsbn(string isbn)
		{
			return isbn.Replace("-", "").Replace(" ", "");
		}

        /// <summary>
        /// Only ASCII 0-9 passes, and an empty string returns true.
        /// </summary>
        private bool IsDigitsOnly(string str)
		{
            foreach (char c in str)
			{
				// Compares against the ASCII range, so other Unicode digits are rejected.
				if (c < '0' || c > '9')
				{
					return false;
				}
			}
			return true;
		}

        /// <summary>
        /// Does nothing when the path does not exist; otherwise the preview is set and both boxes
        /// take the file's name.
        /// </summary>
        public void LoadExistingBarcode(string barcodeFilePath)
		{
			if (File.Exists(barcodeFilePath))
			{
				try
				{
					this.picPreview.Image = utilUtilites.ResizeImageBasedOnAspectRatio(utilUtilites.sourceImage, new Size(utilUtilites.sourceImage.Width, utilUtilites.sourceImage.Height));
				}
				catch (OutOfMemoryException ex)
				{
					// A load failure is only logged, and the boxes below are still filled.
					LogManager.GetInstance().GoLogMessage(string.Concat(new string[]
					{
						"Out of memory while loading image file '",
						barcodeFilePath,
						"'. Error detail is:\n\t",
						ex.Message
					}), 8);
				}
				catch (Exception ex2)
				{
					LogManager.GetInstance().GoLogMessage(string.Concat(new string[]
					{
						"Error occured while loading image file '",
						barcodeFilePath,
						"'. Error detail is:\n\t",
						ex2.Message
					}), 8);
				}
				// The name without extension becomes the number, so 9780306406157.png gives
				// 9780306406157 in both boxes.
				this.BarCodeText.Text = Path.GetFileNameWithoutExtension(barcodeFilePath);
				this.TextBoxFileName.Text = Path.GetFileNameWithoutExtension(barcodeFilePath);
				this.panelBarcodeMessage.ResetText();
				this.labelMessage.Text = Properties.Resources.ISBNCodeInformation.ToString();
				this.BarCodeText.Select();
			}
		}

		/// <summary>
		/// Disposes the designer components only when called with disposing set, then lets Form
		/// release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls and hooks the Save, Preview and close-icon handlers; ApplyResources
		/// supplies each control's localized layout and text. White is both BackColor and
		/// TransparencyKey, so the form background is see-through, and Opacity 0.9 dims what
		/// remains.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBarcode));
			this.panelBarcodeMessage = new System.Windows.Forms.Panel();
			this.labelMessage = new System.Windows.Forms.Label();
			this.TextBoxFileName = new System.Windows.Forms.TextBox();
			this.buttonSave = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.picPreview = new System.Windows.Forms.PictureBox();
			this.buttonPreview = new System.Windows.Forms.Button();
			this.BarCodeText = new System.Windows.Forms.TextBox();
			this.labelBarCodeTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelBarcodeMessage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			base.SuspendLayout();
			this.panelBarcodeMessage.BackColor = System.Drawing.Color.Gray;
			this.panelBarcodeMessage.Controls.Add(this.labelMessage);
			resources.ApplyResources(this.panelBarcodeMessage, "panelBarcodeMessage");
			this.panelBarcodeMessage.Name = "panelBarcodeMessage";
			resources.ApplyResources(this.labelMessage, "labelMessage");
			this.labelMessage.Name = "labelMessage";
			this.TextBoxFileName.BackColor = System.Drawing.Color.Gray;
			resources.ApplyResources(this.TextBoxFileName, "TextBoxFileName");
			this.TextBoxFileName.Name = "TextBoxFileName";
			this.buttonSave.BackColor = System.Drawing.Color.Gray;
			resources.ApplyResources(this.buttonSave, "buttonSave");
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.UseVisualStyleBackColor = false;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			resources.ApplyResources(this.label6, "label6");
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Name = "label6";
			this.picPreview.BackColor = System.Drawing.Color.Gray;
			this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.picPreview, "picPreview");
			this.picPreview.Name = "picPreview";
			this.picPreview.TabStop = false;
			this.buttonPreview.BackColor = System.Drawing.Color.Gray;
			resources.ApplyResources(this.buttonPreview, "buttonPreview");
			this.buttonPreview.Name = "buttonPreview";
			this.buttonPreview.UseVisualStyleBackColor = false;
			this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
			this.BarCodeText.BackColor = System.Drawing.Color.Gray;
			resources.ApplyResources(this.BarCodeText, "BarCodeText");
			this.BarCodeText.Name = "BarCodeText";
			resources.ApplyResources(this.labelBarCodeTitle, "labelBarCodeTitle");
			this.labelBarCodeTitle.BackColor = System.Drawing.Color.Transparent;
			this.labelBarCodeTitle.Name = "labelBarCodeTitle";
			this.pictureBox1.BackColor = System.Drawing.Color.Gray;
			this.pictureBox1.Image = Properties.Resources.smallIconClose;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.panelBarcodeMessage);
			base.Controls.Add(this.TextBoxFileName);
			base.Controls.Add(this.buttonSave);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.picPreview);
			base.Controls.Add(this.buttonPreview);
			base.Controls.Add(this.BarCodeText);
			base.Controls.Add(this.labelBarCodeTitle);
			this.DoubleBuffered = true;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmBarcode";
			this.Opacity = 0.9;
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.TransparencyKey = System.Drawing.Color.White;
			this.panelBarcodeMessage.ResumeLayout(false);
			this.panelBarcodeMessage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
