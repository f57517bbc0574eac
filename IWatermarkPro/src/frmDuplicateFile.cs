/*
 * Shows a modal prompt asking whether an output file that already exists should be overwritten,
 * and records the answer. The caller supplies the folder, file name and item counters through the
 * constructor or SetParameters, shows the form, then reads Result once it closes. Loading builds
 * the localized message from those values. Each of the three buttons stores one choice, using the
 * "All" variant when the checkbox is ticked, and then closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Resources;

namespace IWatermarkPro
{
    public class frmDuplicateFile : System.Windows.Forms.Form
    {
        private Label labelCation;
        private PictureBox pictureBox1;
        private CheckBox checkBoxReplaceAll;
        private Button buttonStop;
        private Button buttonDONTReplace;
        private Button buttonReplace;
        private RichTextBox richTextBoxDuplicateMessage;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Not initialized, so it starts as Unknown (the enum's first member) and keeps that value
        /// until a button handler assigns it.
        /// </summary>
        private OverwriteOutputChoice _overwriteOutput;
        internal OverwriteOutputChoice Result
        {
            get { return _overwriteOutput; }
            set { _overwriteOutput = value; }
        }

        /// <summary>
        /// These four values are read only when the message is built. Set them before the form
        /// loads, or use SetParameters.
        /// </summary>
        public String _outputLocation;
        public String _outputFileName;
        public int _currentImage;
        public int _totalImage;

        public frmDuplicateFile()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            globalDefines.Localize(this.Controls, "IWatermarkPro.frmDuplicateFile", this);
        }

        public frmDuplicateFile(String path, String name, int currCount, int totalCount)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            globalDefines.Localize(this.Controls, "IWatermarkPro.frmDuplicateFile", this);
            _outputLocation = path;
            _outputFileName = name;
            _currentImage = currCount;
            _totalImage = totalCount;
        }

        /// <summary>
        /// Lets one instance be reused for another file. It replaces the four values and calls the
        /// Load handler directly, so the message and checkbox are refreshed without reopening the
        /// form. Result is left as it was.
        /// </summary>
        public void SetParameters(String path, String name, int currCount, int totalCount)
        {
            _outputLocation = path;
            _outputFileName = name;
            _currentImage = currCount;
            _totalImage = totalCount;
            frmDuplicateFile_Load(this, EventArgs.Empty);
        }

        private void frmDuplicateFile_Load(object sender, System.EventArgs e)
        {
            // Any failure while building the text is swallowed, and the controls keep their
            // designer text.
            try
            {
                labelCation.Text = Properties.Resources.OverwriteWatermarkMessage1;
                // For example, with currCount 3, totalCount 10 and name "a.jpg", the text is the
                // localized Item word, 3, the localized "of", 10, then "a.jpg" in quotes, the
                // second message, the quoted folder and the third message.
                richTextBoxDuplicateMessage.Text = frmIWaterMarkPro.gResx.GetString("Item", Thread.CurrentThread.CurrentCulture) + _currentImage.ToString() + " " + frmIWaterMarkPro.gResx.GetString("of", Thread.CurrentThread.CurrentCulture) + " " + _totalImage.ToString() + ", named \"" + _outputFileName + "\" " + Properties.Resources.OverwriteWatermarkMessage2 + " \"" + _outputLocation + "\"" + Properties.Resources.OverwriteWatermarkMessage3;
                ControlBox = false; //close button is disabled
                // Cleared on each load, so an "All" answer needs the box ticked again for this
                // prompt.
                checkBoxReplaceAll.Checked = false;
            }
            catch
            {
            }
        }

        private void buttonStop_Click(object sender, System.EventArgs e)
        {
            try
            {
                _overwriteOutput = OverwriteOutputChoice.Stop;
                // Result is set before closing because closing ends the ShowDialog call and the
                // caller then reads it.
                Close();
            }
            catch
            {
            }
        }

        private void buttonDONTReplace_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Ticked gives NoAll, which applies "don't replace" to the remaining files.
                // Unticked gives No, for this file only.
                _overwriteOutput = checkBoxReplaceAll.Checked ? OverwriteOutputChoice.NoAll : OverwriteOutputChoice.No;
                Close();
            }
            catch
            {
            }
        }

        private void buttonReplace_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Ticked gives YesAll and unticked gives Yes, mirroring the "don't replace"
                // handler.
                _overwriteOutput = checkBoxReplaceAll.Checked ? OverwriteOutputChoice.YesAll : OverwriteOutputChoice.Yes;
                Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are freed only on an explicit dispose. During finalization, only
            // the base class runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDuplicateFile));
            this.labelCation = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkBoxReplaceAll = new System.Windows.Forms.CheckBox();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonDONTReplace = new System.Windows.Forms.Button();
            this.buttonReplace = new System.Windows.Forms.Button();
            this.richTextBoxDuplicateMessage = new System.Windows.Forms.RichTextBox();

            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCation
            // 
            resources.ApplyResources(this.labelCation, "labelCation");
            this.labelCation.Name = "labelCation";

            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // checkBoxReplaceAll
            // 
            resources.ApplyResources(this.checkBoxReplaceAll, "checkBoxReplaceAll");
            this.checkBoxReplaceAll.Name = "checkBoxReplaceAll";
            this.checkBoxReplaceAll.UseVisualStyleBackColor = true;
            // 
            // buttonStop
            // 
            resources.ApplyResources(this.buttonStop, "buttonStop");
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonDONTReplace
            // 
            resources.ApplyResources(this.buttonDONTReplace, "buttonDONTReplace");
            this.buttonDONTReplace.Name = "buttonDONTReplace";
            this.buttonDONTReplace.UseVisualStyleBackColor = true;
            this.buttonDONTReplace.Click += new System.EventHandler(this.buttonDONTReplace_Click);
            // 
            // buttonReplace
            // 
            resources.ApplyResources(this.buttonReplace, "buttonReplace");
            this.buttonReplace.Name = "buttonReplace";
            this.buttonReplace.UseVisualStyleBackColor = true;
            this.buttonReplace.Click += new System.EventHandler(this.buttonReplace_Click);
            // 
            // richTextBoxDuplicateMessage
            // 
            this.richTextBoxDuplicateMessage.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBoxDuplicateMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.richTextBoxDuplicateMessage, "richTextBoxDuplicateMessage");
            this.richTextBoxDuplicateMessage.Name = "richTextBoxDuplicateMessage";
            // 
            // frmDuplicateFile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.richTextBoxDuplicateMessage);
            this.Controls.Add(this.buttonReplace);
            this.Controls.Add(this.buttonDONTReplace);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.checkBoxReplaceAll);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelCation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDuplicateFile";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmDuplicateFile_Load);

            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

    /// <summary>
    /// The answer to the overwrite prompt. Unknown until the user answers; the "All" values apply
    /// the answer to the remaining files of the run, and Stop ends the run.
    /// </summary>
    public enum OverwriteOutputChoice
    {
        Unknown,
        Yes,
        YesAll,
        No,
        NoAll,
        Stop
    }
}
