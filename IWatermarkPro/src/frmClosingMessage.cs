/*
 * Three-button dialog that reports the choice through DialogResult: Yes from Save and Close, No
 * from Don't Save, Cancel from Continue Editing. Callers take the one shared Instance and fill its
 * labels with SetFormContent before showing it.
 */
using System;
using System.Windows.Forms;

namespace IWatermarkPro
{
    public partial class frmClosingMessage : Form
    {
        private static frmClosingMessage frmclosingmessage;
        public static frmClosingMessage Instance
        {
            get
            {
                if (frmclosingmessage == null)
                {
                    frmclosingmessage = new frmClosingMessage();
                }
                // ControlBox is cleared on every access, so the title bar shows no close, minimize
                // or maximize buttons.
                frmclosingmessage.ControlBox = false;
                return frmclosingmessage;
            }

        }
        /// <summary>
        /// The private constructor forces callers through Instance; Localize runs after
        /// InitializeComponent because the controls must exist first.
        /// </summary>
        private frmClosingMessage()
        {
            InitializeComponent();
            globalDefines.Localize(Controls, "IWatermarkPro.frmClosingMessage", this);
        }
        /// <summary>
        /// The type is shown in quotes with a question mark, so Text becomes 'Text'?. The text row
        /// shows only for non-empty content and is hidden otherwise, which clears text left over
        /// from an earlier call on the reused instance.
        /// </summary>
        public void SetFormContent(string WatermarkType, string WatermarkTextContent = null)
        {
            labelWatermarkType.Text = String.Format("'{0}'?", WatermarkType);
            if (!String.IsNullOrEmpty(WatermarkTextContent))
            {
                labelText.Visible = true;
                labelWatermarktext.Visible = true;
                labelWatermarktext.Text = String.Format("'{0}'", WatermarkTextContent);
            }
            else
            {
                labelText.Visible = false;
                labelWatermarktext.Visible = false;
            }
        }

        /// <summary>
        /// DialogResult is set before Close, so the caller can read the choice after the form
        /// closes.
        /// </summary>
        private void buttonDontSave_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void buttonContinueEditing_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void buttonSaveandClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }
    }
}
