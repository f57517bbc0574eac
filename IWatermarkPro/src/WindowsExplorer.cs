/*
 * A user control that shows a folder path under a caption, with a small clickable icon on the
 * right that opens a folder browser. SelectedFolderPath is the only place the path is kept, and
 * every set copies it into the path label, including sets from the dialog and from ClearControl.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IWatermarkPro
{
    /// <summary>
    /// The folder well of the thumbnail panel: shows the chosen folder; an optional choose icon
    /// opens a folder dialog.
    /// </summary>
    public class WindowsExplorer : UserControl
    {
        private readonly Label labelCurrentFolder = new Label();
        private readonly Label labelFolderPath = new Label();
        private readonly PictureBox pictureBoxChoose = new PictureBox();
        /// <summary>
        /// Never null; the SelectedFolderPath setter turns null into an empty string.
        /// </summary>
        private string _selectedFolderPath = string.Empty;

        public WindowsExplorer()
        {
            labelCurrentFolder.Text = "Current folder:";
            labelCurrentFolder.AutoSize = true;
            labelCurrentFolder.Dock = DockStyle.Top;
            labelFolderPath.Dock = DockStyle.Fill;
            labelFolderPath.TextAlign = ContentAlignment.MiddleCenter;
            labelFolderPath.AutoEllipsis = true;
            // Narrow fixed-width strip on the right for the choose icon.
            pictureBoxChoose.Dock = DockStyle.Right;
            pictureBoxChoose.Width = 20;
            pictureBoxChoose.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxChoose.Image = Properties.Resources.smallIconReveal;
            pictureBoxChoose.Cursor = Cursors.Hand;
            pictureBoxChoose.Click += new EventHandler(pictureBoxChoose_Click);
            // Docked controls added later are laid out first, so the caption takes the top, the
            // icon takes the right and the path label fills what is left.
            Controls.Add(labelFolderPath);
            Controls.Add(pictureBoxChoose);
            Controls.Add(labelCurrentFolder);
        }

        public bool ChooseIconVisible
        {
            get { return pictureBoxChoose.Visible; }
            set { pictureBoxChoose.Visible = value; }
        }

        public bool CurrentFolderLabelVisible
        {
            get { return labelCurrentFolder.Visible; }
            set { labelCurrentFolder.Visible = value; }
        }

        public bool CurrentFolderVisible
        {
            get { return labelFolderPath.Visible; }
            set { labelFolderPath.Visible = value; }
        }

        // The folder the choose dialog starts in.
        public string DefaultFolderPath { get; set; }

        // True when the well sits on the main panel rather than a settings panel.
        public bool IsMainPanel { get; set; }

        public string SelectedFolderPath
        {
            get { return _selectedFolderPath; }
            set
            {
                // Null becomes empty, so the label and the getter always agree.
                _selectedFolderPath = value ?? string.Empty;
                labelFolderPath.Text = _selectedFolderPath;
            }
        }

        /// <summary>
        /// Empties the well.
        /// </summary>
        public void ClearControl()
        {
            // Goes through the property so that the label is cleared too.
            SelectedFolderPath = string.Empty;
        }

        private void pictureBoxChoose_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // The dialog opens at the current selection, or at DefaultFolderPath when nothing
                // is selected yet.
                dialog.SelectedPath = string.IsNullOrEmpty(_selectedFolderPath) ? DefaultFolderPath : _selectedFolderPath;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Only OK changes the selection; a cancelled dialog leaves the previous path
                    // and label as they were.
                    SelectedFolderPath = dialog.SelectedPath;
                }
            }
        }
    }
}
