/*
 * Provides a borderless tool window that turns typed text into a QR code image for the watermark
 * editor that opened it. Each change to the text or to the error-correction choice rebuilds a
 * read-only file name from a content-type tag, a cleaned part of the text and the level letter.
 * Preview only encodes into the on-form picture. Save runs GenerateQRCode, which writes a PNG into
 * the QR folder and records the scale and level letter in fields. The save handler then passes
 * those fields, with the file path, to the owner editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using ThoughtWorks.QRCode.Codec;
using System.Globalization;

namespace IWatermarkPro
{
    public class frmQRCode : Form
    {
        /// <summary>
        /// The editor form that created this window; handlers cast it to frmNewWatermarkEditor, so
        /// the constructor must receive that type for those calls to work.
        /// </summary>
        protected Form _oOwner;
        private Boolean _bModified = false;
        /// <summary>
        /// Single letter L, M, Q or H set by the last GenerateQRCode run; it stays empty until then
        /// and keeps its previous value when the level text starts with none of those letters.
        /// </summary>
        private String ErrorCorrect = String.Empty;
        /// <summary>
        /// Scale recorded by GenerateQRCode, which always sets it to 4, and handed to the editor
        /// together with ErrorCorrect.
        /// </summary>
        private int QRScale;

        private IContainer components = null;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Label label1;
        private Label label10;
        private Label label4;
        private TextBox textBoxFileName;
        private Button buttonSave;
        private Label label6;
        private Button buttonPreview;
        private ComboBox cboErrorCorrectLevel;
        private Label label5;
        private PictureBox picEncode;
        private Label label3;
        private RichTextBox richTextBox1;
        private Label label2;
        private Label label7;

        #region Constructor
        public frmQRCode(Form parentForm)
        {
            _oOwner = parentForm;

            InitializeComponent();

			globalDefines.Localize(this.Controls, "IWatermarkPro.Forms.frmQRCode", this);
            // Derives the initial file name; with an empty text box it leaves the name unchanged.
            TextChanged();
        }
        #endregion

        #region General Event Handlers
        void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                // Hides instead of closing so the same instance can be shown again, and the
                // editor's showedToolForm is reset to None.
                this.Hide();
                ((frmNewWatermarkEditor)_oOwner).showedToolForm = ApplicationEnumerations.ToolsForms.None;
				Owner.Activate();
                _bModified = false;
            }
            catch { }
        }

        void watermarkModified()
        {
            // Marks local edits and tells the editor its selected watermark changed, passing false
            // for both flags.
            _bModified = true;
            ((frmNewWatermarkEditor)_oOwner).OnSelectedWatermarkEntityModified(false, false);
        }
        #endregion

        #region EventHandlers
        private void buttonPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Whitespace-only input is rejected the same way as empty input.
                if (richTextBox1.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Please enter text for QR code.", globalDefines.iWatermarkProMessageBoxTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                ThoughtWorks.QRCode.Codec.QRCodeEncoder encoder = new ThoughtWorks.QRCode.Codec.QRCodeEncoder();

                // Byte mode, scale 4 and version 7 are fixed here and match the values
                // GenerateQRCode uses, so for the same text and level the preview matches the
                // saved image.
                encoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;

                //Scale = 4
                encoder.QRCodeScale = 4;
                //Version = 7
                encoder.QRCodeVersion = 7;
                string level = cboErrorCorrectLevel.Text;
                // Levels are matched against whole display strings, spacing included; when the
                // combo text matches none of them, no level is assigned here and the encoder keeps
                // whatever level it starts with.
                if (level == " L -   Allows recovery of up to 7% data loss [Default]")
                {
                    encoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.L;
                }
                else if (level == "M - Allows recovery of up to 15% data loss")
                {
                    encoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
                }
                else if (level == "Q - Allows recovery of up to 25% data loss")
                {
                    encoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.Q;
                }
                else if (level == "H - Allows recovery of up to 30% data loss ")
                {
                    encoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.H;
                }

                // The preview only fills picEncode; nothing is written to disk, and ErrorCorrect
                // and QRScale are left untouched.
                picEncode.Image = encoder.Encode(richTextBox1.Text);
                LogManager.GetInstance().GoLogMessage("Preview QRCode: " + textBoxFileName.Text, 8);
            }
            catch { }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The editor is told about the item only after GenerateQRCode succeeds, because it
                // reads the QRScale and ErrorCorrect values that call sets; any exception here is
                // swallowed.
                if (GenerateQRCode() )
                {
                    this.Hide();
                    ((frmNewWatermarkEditor)_oOwner).AddQRCodeWatermarkItem(Path.Combine(globalDefines.GetQRCodeFolderFullyQualifiedPath(), textBoxFileName.Text + globalDefines.DefaultExtensionForImageSave ), QRScale, ErrorCorrect);
                    LogManager.GetInstance().GoLogMessage("Save QRCode: " + Path.Combine(globalDefines.GetQRCodeFolderFullyQualifiedPath(), textBoxFileName.Text), 8);
                }
            }
            catch { }
        }

        /// <summary>
        /// Order matters: validation first, then encoding, then the disk write, with QRScale and
        /// ErrorCorrect set along the way for the caller.
        /// </summary>
        private Boolean GenerateQRCode()
        {
            // A failed check shows a message and returns false before any encoding, so no files or
            // level fields are touched.
            if (textBoxFileName.Text == string.Empty)
            {
                MessageBox.Show("Please enter file name.", globalDefines.iWatermarkProMessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (richTextBox1.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Please enter text for QR code.", globalDefines.iWatermarkProMessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            ThoughtWorks.QRCode.Codec.QRCodeEncoder encoder = new ThoughtWorks.QRCode.Codec.QRCodeEncoder();

            encoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;

            //Scale = 4
            encoder.QRCodeScale = 4;
            QRScale = encoder.QRCodeScale;
            //Version = 7
            encoder.QRCodeVersion = 7;

            // Combo text wins when present, and only its first character is examined; with empty
            // text GetECLevel falls back on the selected index. Example: "Q - Allows recovery of
            // up to 25% data loss" gives 'Q', which sets encoder level Q and ErrorCorrect "Q".
            string level = cboErrorCorrectLevel.Text.Length > 0 ? cboErrorCorrectLevel.Text : GetECLevel();

            if (level[0] == 'L')
            {
                encoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.L;
                ErrorCorrect = "L";
            }
            else if (level[0] == 'M')
            {
                encoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
                ErrorCorrect = "M";
            } 
            else if (level[0] == 'Q')
            {
                encoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.Q;
                ErrorCorrect = "Q";
            }
            else if (level[0] == 'H')
            {
                encoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.H;
                ErrorCorrect = "H";
            }
            Image img = encoder.Encode(richTextBox1.Text);

            // A null image is logged and reported as failure, so the caller adds no watermark.
            if (img == null)
            {
                LogManager.GetInstance().GoLogMessage("QRCode Image generation failed", 8);
                return false;
            }
            else
            {
                // An existing file with the same name is kept as it is and the method still
                // returns true, so the editor receives the existing image rather than the new one.
                if (!File.Exists(Path.Combine(globalDefines.GetQRCodeFolderFullyQualifiedPath(), 
                                                textBoxFileName.Text + globalDefines.DefaultExtensionForImageSave)))
                {
                    // The QR folder is created on first use, just before the first save.
                    if (!Directory.Exists(globalDefines.GetQRCodeFolderFullyQualifiedPath()))
                    {
                        Directory.CreateDirectory(globalDefines.GetQRCodeFolderFullyQualifiedPath());
                    }
                    img.Save(Path.Combine(globalDefines.GetQRCodeFolderFullyQualifiedPath(), textBoxFileName.Text.Trim() + globalDefines.DefaultExtensionForImageSave), ImageFormat.Png);
                }
            }
            encoder = null;
            return true;
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextChanged();
            }
            catch { }
        }

        private void TextChanged()
        {
            // Empty text leaves the previous file name in place, so clearing the box does not
            // clear the name.
            if (richTextBox1.Text != string.Empty)
            {
                //get QR prefix
                string prefix = GetPrefix();
                string middlevalue = GetMiddleText(prefix);
                // Each character not allowed in file names becomes '_'; for example "a/b" becomes
                // "a_b".
                foreach (char c in Path.GetInvalidFileNameChars()) middlevalue = middlevalue.Replace(c, '_');
                string suffix = "_" + "EC_"  + GetECLevel();

                textBoxFileName.Text = prefix + " " + middlevalue + suffix;
            }
        }

        private string GetMiddleText(string prefix)
        {
            String text = string.Empty;

            if (richTextBox1.Text == string.Empty)
            {
                return string.Empty;
            }
            // The prefix comes from GetPrefix, so each stripping case knows the text starts with
            // its marker and removing that many characters leaves the rest; e.g. "geo:1.5,2.5"
            // yields "1.5,2.5".
            switch (prefix)
            {
                case "URL":
                    try
                    {
                        if (!richTextBox1.Text.Equals("http://") &&
                            !richTextBox1.Text.Equals("https://") &&
                            !richTextBox1.Text.Equals("ftp://") &&
                            !richTextBox1.Text.Contains("www."))
                        {
                            // Text that is not a valid absolute URI makes the Uri constructor
                            // throw; the catch logs it and returns an empty middle part.
                            Uri uri = new Uri(richTextBox1.Text);
                                
                            if (!String.IsNullOrEmpty(uri.Host))
                            {
                                string  host = uri.Host;
                                int     count = host.Split('.').Length;

                                text = host;
                            }
                            else
                            {
                                text = string.Empty;
                            }
                        }
                        else
                        {
                            text = string.Empty;
                        }
                    }
                    catch(Exception ex)
                    {
                        LogManager.GetInstance().GoLogMessage("Failed to parse URL '" + richTextBox1.Text + "' for QRCode. Error details: " + ex.Message, 8);
                        return string.Empty;
                    }
                    break;

                case "TEL":
                    // Removes seven characters, the length of the "mailto:" marker that GetPrefix
                    // checked for this case.
                    text = richTextBox1.Text.Remove(0, "mailto:".Length);
                    break;

                case "GEO":
                    text = richTextBox1.Text.Remove(0, "geo:".Length);
                    break;

                case "VCARD":
                    text = richTextBox1.Text.Remove(0, "begin:".Length);
                    break;

                case "YOUTUBE":
                    // Removes the seven-character "youtube" marker, so "youtubeabc" yields "abc".
                    text = richTextBox1.Text.Remove(0, "youtube".Length);
                    break;

                case "TEXT":
                    text = richTextBox1.Text;
                    break;

                default:
                    text = string.Empty;
                    break;
            }
            return text;
        }

        private string GetPrefix()
        {
            CompareInfo compare = CultureInfo.InvariantCulture.CompareInfo;

            // Only the web schemes are compared ignoring case; the other markers are matched
            // case-sensitively, so "MAILTO:x" falls through to TEXT.
            if (compare.IsPrefix(richTextBox1.Text, "http://", CompareOptions.IgnoreCase) ||
                compare.IsPrefix(richTextBox1.Text, "https://", CompareOptions.IgnoreCase) ||
                compare.IsPrefix(richTextBox1.Text, "ftp://", CompareOptions.IgnoreCase))
            {
                return "URL";
            }

            if (compare.IsPrefix(richTextBox1.Text, "mailto:", CompareOptions.None))
            {
                return "TEL";
            }

            if (compare.IsPrefix(richTextBox1.Text, "geo:", CompareOptions.None))
            {
                return "GEO";
            }
            if (compare.IsPrefix(richTextBox1.Text, "begin:", CompareOptions.None))
            {
                return "VCARD";
            }

            if(compare.IsPrefix(richTextBox1.Text, "youtube", CompareOptions.None))
            {
                return "YOUTUBE";
            }
            return "TEXT";
        }
        #endregion

        private string GetECLevel()
        {
            string rtn = string.Empty;

            // Indices 0 to 3 follow the order of the four combo items loaded in
            // InitializeComponent; -1, when nothing is selected, maps to L like any other
            // unmatched index.
            switch (cboErrorCorrectLevel.SelectedIndex)
            {
                case 0:
                    rtn = "L";
                    break;

                case 1:
                    rtn = "M";
                    break;

                case 2:
                    rtn = "Q";
                    break;

                case 3:
                    rtn = "H";
                    break;

                default:
                    rtn = "L";
                    break;
                
            }
            // Logs on every call, including each text change that reaches TextChanged.
            LogManager.GetInstance().GoLogMessage("Error correction level selected:  " + rtn, 8);
            return rtn;
        }
        /// <summary>
        /// Changing the level renames the file, because the suffix comes from the selected index.
        /// </summary>
        private void cboErrorCorrectLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                TextChanged();
            }
            catch { }
        }

        private void richTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies localized layout from resources. textBoxFileName is
        /// read-only, so its value only changes through TextChanged, and TransparencyKey makes the
        /// white areas of the form transparent.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmQRCode));
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.label1 = new Label();
            this.label10 = new Label();
            this.label4 = new Label();
            this.textBoxFileName = new TextBox();
            this.buttonSave = new Button();
            this.label6 = new Label();
            this.buttonPreview = new Button();
            this.cboErrorCorrectLevel = new ComboBox();
            this.label5 = new Label();
            this.picEncode = new PictureBox();
            this.label3 = new Label();
            this.richTextBox1 = new RichTextBox();
            this.label2 = new Label();
            this.label7 = new Label();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.picEncode)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Gray;
            this.pictureBox1.Image = IWatermarkPro.Properties.Resources.smallIconClose;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = Color.Gray;
            this.pictureBox2.BackgroundImage = IWatermarkPro.Properties.Resources.ToolbarTransparency;
            this.pictureBox2.Image = IWatermarkPro.Properties.Resources.ToolbarQRCode;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.Name = "label1";
            // 
            // label10
            // 
            this.label10.BackColor = SystemColors.Control;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.BackColor = Color.Gray;
            resources.ApplyResources(this.textBoxFileName, "textBoxFileName");
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.ReadOnly = true;
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = Color.Transparent;
            this.label6.Name = "label6";
            // 
            // buttonPreview
            // 
            resources.ApplyResources(this.buttonPreview, "buttonPreview");
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.UseVisualStyleBackColor = true;
            this.buttonPreview.Click += new EventHandler(this.buttonPreview_Click);
            // 
            // cboErrorCorrectLevel
            // 
            this.cboErrorCorrectLevel.BackColor = Color.Gray;
            resources.ApplyResources(this.cboErrorCorrectLevel, "cboErrorCorrectLevel");
            this.cboErrorCorrectLevel.FormattingEnabled = true;
            this.cboErrorCorrectLevel.Items.AddRange(new object[] {
                resources.GetString("cboErrorCorrectLevel.Items"),
                resources.GetString("cboErrorCorrectLevel.Items1"),
                resources.GetString("cboErrorCorrectLevel.Items2"),
                resources.GetString("cboErrorCorrectLevel.Items3")});
            this.cboErrorCorrectLevel.Name = "cboErrorCorrectLevel";
            this.cboErrorCorrectLevel.SelectedIndexChanged += new EventHandler(this.cboErrorCorrectLevel_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = Color.Transparent;
            this.label5.Name = "label5";
            // 
            // picEncode
            // 
            this.picEncode.BackColor = Color.Gray;
            resources.ApplyResources(this.picEncode, "picEncode");
            this.picEncode.Name = "picEncode";
            this.picEncode.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = Color.Transparent;
            this.label3.Name = "label3";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = Color.Gray;
            this.richTextBox1.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.TextChanged += new EventHandler(this.richTextBox1_TextChanged);
            this.richTextBox1.KeyPress += new KeyPressEventHandler(this.richTextBox1_KeyPress);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = Color.Transparent;
            this.label2.Name = "label2";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = Color.Gray;
            this.label7.Name = "label7";
            // 
            // frmQRCode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxFileName);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.buttonPreview);
            this.Controls.Add(this.cboErrorCorrectLevel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.picEncode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label10);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQRCode";
            this.Opacity = 0.9D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.TransparencyKey = Color.White;
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.picEncode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
