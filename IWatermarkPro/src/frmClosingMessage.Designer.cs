namespace IWatermarkPro
{
    partial class frmClosingMessage
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.Label labelSaveWatermark;
        private System.Windows.Forms.Label labelWatermarkType;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.Label labelWatermarktext;
        private System.Windows.Forms.Button buttonDontSave;
        private System.Windows.Forms.Button buttonContinueEditing;
        private System.Windows.Forms.Button buttonSaveandClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClosingMessage));
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.labelSaveWatermark = new System.Windows.Forms.Label();
            this.labelWatermarkType = new System.Windows.Forms.Label();
            this.labelText = new System.Windows.Forms.Label();
            this.labelWatermarktext = new System.Windows.Forms.Label();
            this.buttonDontSave = new System.Windows.Forms.Button();
            this.buttonContinueEditing = new System.Windows.Forms.Button();
            this.buttonSaveandClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxIcon
            // 
            resources.ApplyResources(this.pictureBoxIcon, "pictureBoxIcon");
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.TabStop = false;
            // 
            // labelSaveWatermark
            // 
            resources.ApplyResources(this.labelSaveWatermark, "labelSaveWatermark");
            this.labelSaveWatermark.Name = "labelSaveWatermark";
            // 
            // labelWatermarkType
            // 
            resources.ApplyResources(this.labelWatermarkType, "labelWatermarkType");
            this.labelWatermarkType.Name = "labelWatermarkType";
            // 
            // labelText
            // 
            resources.ApplyResources(this.labelText, "labelText");
            this.labelText.Name = "labelText";
            // 
            // labelWatermarktext
            // 
            resources.ApplyResources(this.labelWatermarktext, "labelWatermarktext");
            this.labelWatermarktext.Name = "labelWatermarktext";
            // 
            // buttonDontSave
            // 
            resources.ApplyResources(this.buttonDontSave, "buttonDontSave");
            this.buttonDontSave.Name = "buttonDontSave";
            this.buttonDontSave.UseVisualStyleBackColor = true;
            this.buttonDontSave.Click += new System.EventHandler(this.buttonDontSave_Click);
            // 
            // buttonContinueEditing
            // 
            resources.ApplyResources(this.buttonContinueEditing, "buttonContinueEditing");
            this.buttonContinueEditing.Name = "buttonContinueEditing";
            this.buttonContinueEditing.UseVisualStyleBackColor = true;
            this.buttonContinueEditing.Click += new System.EventHandler(this.buttonContinueEditing_Click);
            // 
            // buttonSaveandClose
            // 
            resources.ApplyResources(this.buttonSaveandClose, "buttonSaveandClose");
            this.buttonSaveandClose.Name = "buttonSaveandClose";
            this.buttonSaveandClose.UseVisualStyleBackColor = true;
            this.buttonSaveandClose.Click += new System.EventHandler(this.buttonSaveandClose_Click);
            // 
            // frmClosingMessage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonSaveandClose);
            this.Controls.Add(this.buttonContinueEditing);
            this.Controls.Add(this.buttonDontSave);
            this.Controls.Add(this.labelWatermarktext);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.labelWatermarkType);
            this.Controls.Add(this.labelSaveWatermark);
            this.Controls.Add(this.pictureBoxIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClosingMessage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
