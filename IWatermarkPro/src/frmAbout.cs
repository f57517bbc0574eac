/*
 * About box. The labels show the product name, the version and whether this copy is registered,
 * taken from globalDefines and the resource strings. The link label opens the product page.
 * Localize runs after InitializeComponent so that the controls it walks already exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IWatermarkPro
{
    /// <summary>
    /// Help > About: product name, version and licence state, with a link to the web page.
    /// </summary>
    public partial class frmAbout : Form
    {
        private Label labelProduct;
        private Label labelVersion;
        private Label labelLicence;
        private LinkLabel linkLabelWebPage;
        private Button buttonOK;

        public frmAbout()
        {
            InitializeComponent();
            globalDefines.Localize(Controls, "IWatermarkPro.frmAbout", this);
        }

        private void InitializeComponent()
        {
            labelProduct = new Label();
            labelVersion = new Label();
            labelLicence = new Label();
            linkLabelWebPage = new LinkLabel();
            buttonOK = new Button();
            SuspendLayout();

            labelProduct.AutoSize = true;
            labelProduct.Font = new Font(Font.FontFamily, 14f, FontStyle.Bold);
            labelProduct.Location = new Point(20, 20);
            labelProduct.Name = "labelProduct";
            labelProduct.Text = globalDefines.Software + " for " + globalDefines.SoftwareOS;

            labelVersion.AutoSize = true;
            labelVersion.Location = new Point(22, 60);
            labelVersion.Name = "labelVersion";
            labelVersion.Text = "Version " + globalDefines.ApplicationVersion;

            labelLicence.AutoSize = true;
            labelLicence.Location = new Point(22, 85);
            labelLicence.Name = "labelLicence";
            labelLicence.Text = globalDefines.isRegistered
                ? frmIWaterMarkPro.gResx.GetString("Registered")
                : frmIWaterMarkPro.gResx.GetString("InvalidRegistration");

            linkLabelWebPage.AutoSize = true;
            linkLabelWebPage.Location = new Point(22, 110);
            linkLabelWebPage.Name = "linkLabelWebPage";
            linkLabelWebPage.Text = globalDefines.iWaterMarkWebPageURL;
            linkLabelWebPage.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelWebPage_LinkClicked);

            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(300, 145);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(80, 26);
            buttonOK.Text = "OK";
            buttonOK.Click += (s, e) => Close();

            AcceptButton = buttonOK;
            ClientSize = new Size(400, 185);
            Controls.Add(labelProduct);
            Controls.Add(labelVersion);
            Controls.Add(labelLicence);
            Controls.Add(linkLabelWebPage);
            Controls.Add(buttonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAbout";
            StartPosition = FormStartPosition.CenterParent;
            Text = "About " + globalDefines.Software;
            ResumeLayout(false);
            PerformLayout();
        }

        private void linkLabelWebPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // If the browser fails to open, the error is only logged and the dialog stays open.
            try
            {
                UtilsInternet.OpenUrl(globalDefines.iWaterMarkWebPageURL);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }
    }
}
