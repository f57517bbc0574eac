namespace IWatermarkPro
{
    partial class frmOutputProgress
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOutputProgress));
            this.pictureBoxHide = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelImageCount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelOutputImagePath = new System.Windows.Forms.Label();
            this.pictureBoxCancelProcessing = new System.Windows.Forms.PictureBox();
            this.pictureBoxToggleSlideShow = new System.Windows.Forms.PictureBox();
            this.pictureBoxSlideShowOutputProgress = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCancelProcessing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxToggleSlideShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSlideShowOutputProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxHide
            // 
            this.pictureBoxHide.BackColor = System.Drawing.Color.Gray;
            this.pictureBoxHide.Image = global::IWatermarkPro.Properties.Resources.smallIconClose;
            resources.ApplyResources(this.pictureBoxHide, "pictureBoxHide");
            this.pictureBoxHide.Name = "pictureBoxHide";
            this.pictureBoxHide.TabStop = false;
            this.pictureBoxHide.Click += new System.EventHandler(this.pictureBoxHide_Click);
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Name = "labelTitle";
            // 
            // labelImageCount
            // 
            resources.ApplyResources(this.labelImageCount, "labelImageCount");
            this.labelImageCount.BackColor = System.Drawing.Color.Transparent;
            this.labelImageCount.Name = "labelImageCount";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // labelOutputImagePath
            // 
            this.labelOutputImagePath.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelOutputImagePath, "labelOutputImagePath");
            this.labelOutputImagePath.Name = "labelOutputImagePath";
            // 
            // pictureBoxCancelProcessing
            // 
            this.pictureBoxCancelProcessing.BackColor = System.Drawing.Color.Gray;
            this.pictureBoxCancelProcessing.Image = global::IWatermarkPro.Properties.Resources.smallIconClose;
            resources.ApplyResources(this.pictureBoxCancelProcessing, "pictureBoxCancelProcessing");
            this.pictureBoxCancelProcessing.Name = "pictureBoxCancelProcessing";
            this.pictureBoxCancelProcessing.TabStop = false;
            this.pictureBoxCancelProcessing.Click += new System.EventHandler(this.pictureBoxCancelProcessing_Click);
            // 
            // pictureBoxToggleSlideShow
            // 
            this.pictureBoxToggleSlideShow.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.pictureBoxToggleSlideShow, "pictureBoxToggleSlideShow");
            this.pictureBoxToggleSlideShow.Image = global::IWatermarkPro.Properties.Resources.DisclosureRightPressed;
            this.pictureBoxToggleSlideShow.Name = "pictureBoxToggleSlideShow";
            this.pictureBoxToggleSlideShow.TabStop = false;
            this.pictureBoxToggleSlideShow.Click += new System.EventHandler(this.pictureBoxToggleSlideShow_Click);
            // 
            // pictureBoxSlideShowOutputProgress
            // 
            this.pictureBoxSlideShowOutputProgress.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.pictureBoxSlideShowOutputProgress, "pictureBoxSlideShowOutputProgress");
            this.pictureBoxSlideShowOutputProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxSlideShowOutputProgress.Name = "pictureBoxSlideShowOutputProgress";
            this.pictureBoxSlideShowOutputProgress.TabStop = false;
            // 
            // frmOutputProgress
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::IWatermarkPro.Properties.Resources.bgwin2;
            this.Controls.Add(this.pictureBoxSlideShowOutputProgress);
            this.Controls.Add(this.pictureBoxToggleSlideShow);
            this.Controls.Add(this.pictureBoxCancelProcessing);
            this.Controls.Add(this.labelOutputImagePath);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelImageCount);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.pictureBoxHide);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOutputProgress";
            this.Opacity = 0.9D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.frmOutputProgress_Load);
            this.Move += new System.EventHandler(this.frmOutputProgress_Move);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCancelProcessing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxToggleSlideShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSlideShowOutputProgress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxHide;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelImageCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelOutputImagePath;
        private System.Windows.Forms.PictureBox pictureBoxCancelProcessing;
        private System.Windows.Forms.PictureBox pictureBoxToggleSlideShow;
        public System.Windows.Forms.PictureBox pictureBoxSlideShowOutputProgress;
    }
}
