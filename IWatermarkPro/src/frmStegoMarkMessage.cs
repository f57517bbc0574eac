using System;
using System.Drawing;
using System.Windows.Forms;

namespace IWatermarkPro
{
    /// <summary>
    /// The user's answer to the stegomark warning of a run.
    /// </summary>
    public enum StegomarkMessageStatus
    {
        none,
        proceed,
        stop
    }

    /// <summary>
    /// Warns, before a run, that a hidden stegomark is kept only in JPEG outputs; the user goes on
    /// or stops the run. The answer stays readable through GetStatus until ResetStatus.
    /// </summary>
    public class frmStegoMarkMessage : Form
    {
        private static frmStegoMarkMessage _myInstance = null;
        private StegomarkMessageStatus _status = StegomarkMessageStatus.none;

        private Label labelMessage;
        private Button buttonContinue;
        private Button buttonStop;

        private frmStegoMarkMessage()
        {
            InitializeComponent();
        }

        public static frmStegoMarkMessage GetFormInstance
        {
            get
            {
                if (_myInstance == null || _myInstance.IsDisposed)
                {
                    _myInstance = new frmStegoMarkMessage();
                }
                return _myInstance;
            }
        }

        public StegomarkMessageStatus GetStatus()
        {
            return _status;
        }

        /// <summary>
        /// Called when a run starts, so the answer of an earlier run is not read again.
        /// </summary>
        public void ResetStatus()
        {
            _status = StegomarkMessageStatus.none;
        }

        /// <summary>
        /// Shows the warning modally and returns the answer; closing the window stops the run.
        /// </summary>
        public StegomarkMessageStatus ShowMessage(IWin32Window owner)
        {
            _status = StegomarkMessageStatus.stop;
            labelMessage.Text = Properties.Resources.StegoMarkMessage;
            ShowDialog(owner);
            return _status;
        }

        private void buttonContinue_Click(object sender, EventArgs e)
        {
            _status = StegomarkMessageStatus.proceed;
            Close();
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            _status = StegomarkMessageStatus.stop;
            Close();
        }

        private void InitializeComponent()
        {
            this.labelMessage = new Label();
            this.buttonContinue = new Button();
            this.buttonStop = new Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new Point(12, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(360, 60);
            // 
            // buttonContinue
            // 
            this.buttonContinue.Location = new Point(216, 80);
            this.buttonContinue.Name = "buttonContinue";
            this.buttonContinue.Size = new Size(75, 23);
            this.buttonContinue.Text = "Continue";
            this.buttonContinue.UseVisualStyleBackColor = true;
            this.buttonContinue.Click += new EventHandler(this.buttonContinue_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new Point(297, 80);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new Size(75, 23);
            this.buttonStop.Text = "Stop";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new EventHandler(this.buttonStop_Click);
            // 
            // frmStegoMarkMessage
            // 
            this.AcceptButton = this.buttonContinue;
            this.CancelButton = this.buttonStop;
            this.ClientSize = new Size(384, 115);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonContinue);
            this.Controls.Add(this.buttonStop);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStegoMarkMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = globalDefines.iWatermarkProMessageBoxTitle;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
