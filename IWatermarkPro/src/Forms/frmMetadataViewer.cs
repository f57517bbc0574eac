using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace IWatermarkPro.Forms
{
    /// <summary>
    /// Photo info of the input list: the photo, its position in the list, its size and type,
    /// and every metadata value MetadataExtractor reads from it.
    /// </summary>
    public class frmMetadataViewer : Form
    {
        private readonly frmIWaterMarkPro _owner;
        public PictureBox pictureBox1;
        public Button button1;
        private Button buttonPrevious;
        private Button buttonNext;
        private Label labelImageInfo;
        private ListView listViewMetadata;
        private string _imagePath;

        public frmMetadataViewer(frmIWaterMarkPro owner, int imageIndex, int imageCount, string imagePath)
        {
            _owner = owner;
            InitializeComponent();
            globalDefines.Localize(Controls, "IWatermarkPro.Forms.frmMetadataViewer", this);
            PreviewImage(imagePath, imageIndex, imageCount);
        }

        private void InitializeComponent()
        {
            pictureBox1 = new PictureBox();
            button1 = new Button();
            buttonPrevious = new Button();
            buttonNext = new Button();
            labelImageInfo = new Label();
            listViewMetadata = new ListView();
            SuspendLayout();

            pictureBox1.Location = new Point(10, 10);
            pictureBox1.Size = new Size(300, 240);
            pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            pictureBox1.Name = "pictureBox1";

            buttonPrevious.Location = new Point(10, 258);
            buttonPrevious.Size = new Size(40, 26);
            buttonPrevious.Text = "<";
            buttonPrevious.Name = "buttonPrevious";
            buttonPrevious.Click += (s, e) => _owner.pictureBoxPrevious_Click(s, e);

            buttonNext.Location = new Point(270, 258);
            buttonNext.Size = new Size(40, 26);
            buttonNext.Text = ">";
            buttonNext.Name = "buttonNext";
            buttonNext.Click += (s, e) => _owner.pictureBoxNext_Click(s, e);

            labelImageInfo.Location = new Point(56, 258);
            labelImageInfo.Size = new Size(208, 60);
            labelImageInfo.Name = "labelImageInfo";

            button1.Location = new Point(10, 290);
            button1.Size = new Size(40, 26);
            button1.Text = "i";
            button1.Name = "button1";
            button1.Click += (s, e) => DiaplayMetadataofImage(_imagePath);

            listViewMetadata.Location = new Point(320, 10);
            listViewMetadata.Size = new Size(470, 310);
            listViewMetadata.View = View.Details;
            listViewMetadata.FullRowSelect = true;
            listViewMetadata.Columns.Add("Group", 110);
            listViewMetadata.Columns.Add("Tag", 160);
            listViewMetadata.Columns.Add("Value", 190);
            listViewMetadata.Name = "listViewMetadata";

            ClientSize = new Size(800, 330);
            Controls.Add(pictureBox1);
            Controls.Add(buttonPrevious);
            Controls.Add(buttonNext);
            Controls.Add(labelImageInfo);
            Controls.Add(button1);
            Controls.Add(listViewMetadata);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "frmMetadataViewer";
            Text = "Photo Info";
            KeyPreview = true;
            KeyDown += (s, e) => _owner.pictureSlideRightLeft_KeyDown(s, e);
            FormClosed += (s, e) => _owner.RemoveItemFromWindowMenu(Name);
            Shown += (s, e) => _owner.AddItemToWindowMenu(Name);
            ResumeLayout(false);
        }

        /// <summary>
        /// Shows the photo, "n of m", its pixel size, type and file size.
        /// </summary>
        public void PreviewImage(string imagePath, int imageIndex, int imageCount)
        {
            _imagePath = imagePath;
            if (string.IsNullOrEmpty(imagePath) || !File.Exists(imagePath))
            {
                pictureBox1.Image = null;
                labelImageInfo.Text = string.Empty;
                return;
            }
            Image source = utilUtilites.sourceImage;
            if (source != null)
            {
                Image shown = utilUtilites.colorSpaceConverter != null
                    ? utilUtilites.colorSpaceConverter.addColorProfileToImage(source, Properties.Settings.Default.checkBoxNonDefinedProfile, Properties.Settings.Default.checkBoxDefinedProfile)
                    : source;
                pictureBox1.Image = utilUtilites.ResizeImageBasedOnAspectRatio(shown, pictureBox1.Size);
            }
            Size size = utilUtilites.GetImageDimensions(imagePath);
            labelImageInfo.Text = Path.GetFileName(imagePath) + Environment.NewLine
                + imageIndex + globalDefines.Of + imageCount + Environment.NewLine
                + size.Width + " x " + size.Height + "  " + utilFileIOAndImage.GetImageFormatString(imagePath)
                + "  " + (new FileInfo(imagePath).Length / 1024) + " KB";
            Text = "Photo Info - " + Path.GetFileName(imagePath);
        }

        /// <summary>
        /// Lists every directory and tag MetadataExtractor reads from the photo.
        /// </summary>
        public void DiaplayMetadataofImage(string imagePath)
        {
            listViewMetadata.Items.Clear();
            if (string.IsNullOrEmpty(imagePath) || !File.Exists(imagePath))
            {
                return;
            }
            try
            {
                foreach (MetadataExtractor.Directory directory in MetadataExtractor.ImageMetadataReader.ReadMetadata(imagePath))
                {
                    foreach (MetadataExtractor.Tag tag in directory.Tags)
                    {
                        listViewMetadata.Items.Add(new ListViewItem(new string[] { directory.Name, tag.Name, tag.Description ?? string.Empty }));
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Metadata could not be read from '" + imagePath + "'. Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Keeps the window beside the main window.
        /// </summary>
        public void updateCtrlsLocation()
        {
            if (_owner != null && StartPosition != FormStartPosition.Manual)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(Math.Max(0, _owner.Right - Width), Math.Max(0, _owner.Top + 40));
            }
        }
    }
}
