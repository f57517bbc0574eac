namespace IWatermarkPro
{
    partial class frmSeldetraManageAlbums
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSeldetraManageAlbums));
            this.groupBoxSeldetraAccess = new System.Windows.Forms.GroupBox();
            this.labelSeldetraAlbumAccessDetails = new System.Windows.Forms.Label();
            this.labelSeldetraAlbums = new System.Windows.Forms.Label();
            this.groupBoxSeldetraManageAlbums = new System.Windows.Forms.GroupBox();
            this.labelSeldetraAlbumFileCount = new System.Windows.Forms.Label();
            this.labelSeldetraNumberofFilesInAlbum = new System.Windows.Forms.Label();
            this.buttonSeldetraAlbumCreate = new System.Windows.Forms.Button();
            this.buttonSeldetraDeleteAlbumLower = new System.Windows.Forms.Button();
            this.buttonSeldetraUpdateAlbumName = new System.Windows.Forms.Button();
            this.comboBoxSeldetraAlbumType = new System.Windows.Forms.ComboBox();
            this.comboBoxSeldetraAlbumAccess = new System.Windows.Forms.ComboBox();
            this.textBoxSeldetraAlbumName = new System.Windows.Forms.TextBox();
            this.labelSeldetraAlbumType = new System.Windows.Forms.Label();
            this.labelSeldetraAlbumAccess = new System.Windows.Forms.Label();
            this.labelSeldetraAlbumName = new System.Windows.Forms.Label();
            this.labelSeldetraAlbumDetails = new System.Windows.Forms.Label();
            this.buttonSeldetraRefreshAlbumList = new System.Windows.Forms.Button();
            this.buttonSeldetraDeleteAlbumUpper = new System.Windows.Forms.Button();
            this.comboBoxSeldetraSelectAlbum = new System.Windows.Forms.ComboBox();
            this.labelSeldetraSelectAlbum = new System.Windows.Forms.Label();
            this.textBoxSeldetraLoginStatus = new System.Windows.Forms.TextBox();
            this.buttonOpenSeldetraOnline = new System.Windows.Forms.Button();
            this.buttonSeldetraClose = new System.Windows.Forms.Button();
            this.groupBoxBorder = new System.Windows.Forms.GroupBox();
            this.groupBoxSeldetraAccess.SuspendLayout();
            this.groupBoxSeldetraManageAlbums.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSeldetraAccess
            // 
            this.groupBoxSeldetraAccess.Controls.Add(this.labelSeldetraAlbumAccessDetails);
            this.groupBoxSeldetraAccess.Location = new System.Drawing.Point(21, 31);
            this.groupBoxSeldetraAccess.Name = "groupBoxSeldetraAccess";
            this.groupBoxSeldetraAccess.Size = new System.Drawing.Size(378, 74);
            this.groupBoxSeldetraAccess.TabIndex = 3;
            this.groupBoxSeldetraAccess.TabStop = false;
            // 
            // labelSeldetraAlbumAccessDetails
            // 
            this.labelSeldetraAlbumAccessDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSeldetraAlbumAccessDetails.Location = new System.Drawing.Point(6, 12);
            this.labelSeldetraAlbumAccessDetails.Name = "labelSeldetraAlbumAccessDetails";
            this.labelSeldetraAlbumAccessDetails.Size = new System.Drawing.Size(366, 47);
            this.labelSeldetraAlbumAccessDetails.TabIndex = 0;
            this.labelSeldetraAlbumAccessDetails.Text = "SeldeTra album access from iWatermark Pro, will allow exchange of watermarks an" +
    "d images from SeldeTra enabled applications running on Mac OS X, iOS, Windows" +
    " and Android.";
            // 
            // labelSeldetraAlbums
            // 
            this.labelSeldetraAlbums.AutoSize = true;
            this.labelSeldetraAlbums.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSeldetraAlbums.Location = new System.Drawing.Point(21, 15);
            this.labelSeldetraAlbums.Name = "labelSeldetraAlbums";
            this.labelSeldetraAlbums.Size = new System.Drawing.Size(133, 13);
            this.labelSeldetraAlbums.TabIndex = 2;
            this.labelSeldetraAlbums.Text = "SeldeTra Albums...";
            // 
            // groupBoxSeldetraManageAlbums
            // 
            this.groupBoxSeldetraManageAlbums.Controls.Add(this.labelSeldetraAlbumFileCount);
            this.groupBoxSeldetraManageAlbums.Controls.Add(this.labelSeldetraNumberofFilesInAlbum);
            this.groupBoxSeldetraManageAlbums.Controls.Add(this.buttonSeldetraAlbumCreate);
            this.groupBoxSeldetraManageAlbums.Controls.Add(this.buttonSeldetraDeleteAlbumLower);
            this.groupBoxSeldetraManageAlbums.Controls.Add(this.buttonSeldetraUpdateAlbumName);
            this.groupBoxSeldetraManageAlbums.Controls.Add(this.comboBoxSeldetraAlbumType);
            this.groupBoxSeldetraManageAlbums.Controls.Add(this.comboBoxSeldetraAlbumAccess);
            this.groupBoxSeldetraManageAlbums.Controls.Add(this.textBoxSeldetraAlbumName);
            this.groupBoxSeldetraManageAlbums.Controls.Add(this.labelSeldetraAlbumType);
            this.groupBoxSeldetraManageAlbums.Controls.Add(this.labelSeldetraAlbumAccess);
            this.groupBoxSeldetraManageAlbums.Controls.Add(this.labelSeldetraAlbumName);
            this.groupBoxSeldetraManageAlbums.Controls.Add(this.labelSeldetraAlbumDetails);
            this.groupBoxSeldetraManageAlbums.Controls.Add(this.buttonSeldetraRefreshAlbumList);
            this.groupBoxSeldetraManageAlbums.Controls.Add(this.buttonSeldetraDeleteAlbumUpper);
            this.groupBoxSeldetraManageAlbums.Controls.Add(this.comboBoxSeldetraSelectAlbum);
            this.groupBoxSeldetraManageAlbums.Controls.Add(this.labelSeldetraSelectAlbum);
            this.groupBoxSeldetraManageAlbums.Location = new System.Drawing.Point(21, 107);
            this.groupBoxSeldetraManageAlbums.Name = "groupBoxSeldetraManageAlbums";
            this.groupBoxSeldetraManageAlbums.Size = new System.Drawing.Size(378, 174);
            this.groupBoxSeldetraManageAlbums.TabIndex = 4;
            this.groupBoxSeldetraManageAlbums.TabStop = false;
            // 
            // labelSeldetraAlbumFileCount
            // 
            this.labelSeldetraAlbumFileCount.AutoSize = true;
            this.labelSeldetraAlbumFileCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSeldetraAlbumFileCount.Location = new System.Drawing.Point(154, 149);
            this.labelSeldetraAlbumFileCount.Name = "labelSeldetraAlbumFileCount";
            this.labelSeldetraAlbumFileCount.Size = new System.Drawing.Size(14, 13);
            this.labelSeldetraAlbumFileCount.TabIndex = 15;
            this.labelSeldetraAlbumFileCount.Text = "0";
            // 
            // labelSeldetraNumberofFilesInAlbum
            // 
            this.labelSeldetraNumberofFilesInAlbum.AutoSize = true;
            this.labelSeldetraNumberofFilesInAlbum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSeldetraNumberofFilesInAlbum.Location = new System.Drawing.Point(52, 148);
            this.labelSeldetraNumberofFilesInAlbum.Name = "labelSeldetraNumberofFilesInAlbum";
            this.labelSeldetraNumberofFilesInAlbum.Size = new System.Drawing.Size(99, 13);
            this.labelSeldetraNumberofFilesInAlbum.TabIndex = 14;
            this.labelSeldetraNumberofFilesInAlbum.Text = "Number of Files:";
            // 
            // buttonSeldetraAlbumCreate
            // 
            this.buttonSeldetraAlbumCreate.Location = new System.Drawing.Point(259, 114);
            this.buttonSeldetraAlbumCreate.Name = "buttonSeldetraAlbumCreate";
            this.buttonSeldetraAlbumCreate.Size = new System.Drawing.Size(90, 23);
            this.buttonSeldetraAlbumCreate.TabIndex = 9;
            this.buttonSeldetraAlbumCreate.Text = "Create";
            this.buttonSeldetraAlbumCreate.UseVisualStyleBackColor = true;
            this.buttonSeldetraAlbumCreate.Click += new System.EventHandler(this.buttonSeldetraAlbumCreate_Click);
            // 
            // buttonSeldetraDeleteAlbumLower
            // 
            this.buttonSeldetraDeleteAlbumLower.Location = new System.Drawing.Point(259, 88);
            this.buttonSeldetraDeleteAlbumLower.Name = "buttonSeldetraDeleteAlbumLower";
            this.buttonSeldetraDeleteAlbumLower.Size = new System.Drawing.Size(90, 23);
            this.buttonSeldetraDeleteAlbumLower.TabIndex = 7;
            this.buttonSeldetraDeleteAlbumLower.Text = "Delete ";
            this.buttonSeldetraDeleteAlbumLower.UseVisualStyleBackColor = true;
            this.buttonSeldetraDeleteAlbumLower.Click += new System.EventHandler(this.buttonSeldetraDeleteAlbumLower_Click);
            // 
            // buttonSeldetraUpdateAlbumName
            // 
            this.buttonSeldetraUpdateAlbumName.Location = new System.Drawing.Point(259, 61);
            this.buttonSeldetraUpdateAlbumName.Name = "buttonSeldetraUpdateAlbumName";
            this.buttonSeldetraUpdateAlbumName.Size = new System.Drawing.Size(90, 23);
            this.buttonSeldetraUpdateAlbumName.TabIndex = 5;
            this.buttonSeldetraUpdateAlbumName.Text = "Update Name";
            this.buttonSeldetraUpdateAlbumName.UseVisualStyleBackColor = true;
            this.buttonSeldetraUpdateAlbumName.Click += new System.EventHandler(this.buttonSeldetraUpdateAlbumName_Click);
            // 
            // comboBoxSeldetraAlbumType
            // 
            this.comboBoxSeldetraAlbumType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSeldetraAlbumType.FormattingEnabled = true;
            this.comboBoxSeldetraAlbumType.Items.AddRange(new object[] {
            "Watermarks",
            "Watermarked Image"});
            this.comboBoxSeldetraAlbumType.Location = new System.Drawing.Point(108, 116);
            this.comboBoxSeldetraAlbumType.Name = "comboBoxSeldetraAlbumType";
            this.comboBoxSeldetraAlbumType.Size = new System.Drawing.Size(138, 21);
            this.comboBoxSeldetraAlbumType.TabIndex = 8;
            // 
            // comboBoxSeldetraAlbumAccess
            // 
            this.comboBoxSeldetraAlbumAccess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSeldetraAlbumAccess.FormattingEnabled = true;
            this.comboBoxSeldetraAlbumAccess.Items.AddRange(new object[] {
            "Public",
            "Private"});
            this.comboBoxSeldetraAlbumAccess.Location = new System.Drawing.Point(108, 89);
            this.comboBoxSeldetraAlbumAccess.Name = "comboBoxSeldetraAlbumAccess";
            this.comboBoxSeldetraAlbumAccess.Size = new System.Drawing.Size(138, 21);
            this.comboBoxSeldetraAlbumAccess.TabIndex = 6;
            // 
            // textBoxSeldetraAlbumName
            // 
            this.textBoxSeldetraAlbumName.Location = new System.Drawing.Point(108, 63);
            this.textBoxSeldetraAlbumName.Name = "textBoxSeldetraAlbumName";
            this.textBoxSeldetraAlbumName.Size = new System.Drawing.Size(138, 20);
            this.textBoxSeldetraAlbumName.TabIndex = 4;
            // 
            // labelSeldetraAlbumType
            // 
            this.labelSeldetraAlbumType.AutoSize = true;
            this.labelSeldetraAlbumType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSeldetraAlbumType.Location = new System.Drawing.Point(52, 121);
            this.labelSeldetraAlbumType.Name = "labelSeldetraAlbumType";
            this.labelSeldetraAlbumType.Size = new System.Drawing.Size(39, 13);
            this.labelSeldetraAlbumType.TabIndex = 7;
            this.labelSeldetraAlbumType.Text = "Type:";
            // 
            // labelSeldetraAlbumAccess
            // 
            this.labelSeldetraAlbumAccess.AutoSize = true;
            this.labelSeldetraAlbumAccess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSeldetraAlbumAccess.Location = new System.Drawing.Point(52, 93);
            this.labelSeldetraAlbumAccess.Name = "labelSeldetraAlbumAccess";
            this.labelSeldetraAlbumAccess.Size = new System.Drawing.Size(52, 13);
            this.labelSeldetraAlbumAccess.TabIndex = 6;
            this.labelSeldetraAlbumAccess.Text = "Access:";
            // 
            // labelSeldetraAlbumName
            // 
            this.labelSeldetraAlbumName.AutoSize = true;
            this.labelSeldetraAlbumName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSeldetraAlbumName.Location = new System.Drawing.Point(52, 66);
            this.labelSeldetraAlbumName.Name = "labelSeldetraAlbumName";
            this.labelSeldetraAlbumName.Size = new System.Drawing.Size(43, 13);
            this.labelSeldetraAlbumName.TabIndex = 5;
            this.labelSeldetraAlbumName.Text = "Name:";
            // 
            // labelSeldetraAlbumDetails
            // 
            this.labelSeldetraAlbumDetails.AutoSize = true;
            this.labelSeldetraAlbumDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSeldetraAlbumDetails.Location = new System.Drawing.Point(11, 46);
            this.labelSeldetraAlbumDetails.Name = "labelSeldetraAlbumDetails";
            this.labelSeldetraAlbumDetails.Size = new System.Drawing.Size(50, 13);
            this.labelSeldetraAlbumDetails.TabIndex = 4;
            this.labelSeldetraAlbumDetails.Text = "Details:";
            // 
            // buttonSeldetraRefreshAlbumList
            // 
            this.buttonSeldetraRefreshAlbumList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSeldetraRefreshAlbumList.BackgroundImage")));
            this.buttonSeldetraRefreshAlbumList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSeldetraRefreshAlbumList.Location = new System.Drawing.Point(343, 17);
            this.buttonSeldetraRefreshAlbumList.Name = "buttonSeldetraRefreshAlbumList";
            this.buttonSeldetraRefreshAlbumList.Size = new System.Drawing.Size(24, 23);
            this.buttonSeldetraRefreshAlbumList.TabIndex = 3;
            this.buttonSeldetraRefreshAlbumList.UseVisualStyleBackColor = true;
            this.buttonSeldetraRefreshAlbumList.Click += new System.EventHandler(this.buttonSeldetraRefreshAlbumList_Click);
            // 
            // buttonSeldetraDeleteAlbumUpper
            // 
            this.buttonSeldetraDeleteAlbumUpper.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSeldetraDeleteAlbumUpper.BackgroundImage")));
            this.buttonSeldetraDeleteAlbumUpper.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSeldetraDeleteAlbumUpper.Location = new System.Drawing.Point(313, 17);
            this.buttonSeldetraDeleteAlbumUpper.Name = "buttonSeldetraDeleteAlbumUpper";
            this.buttonSeldetraDeleteAlbumUpper.Size = new System.Drawing.Size(24, 23);
            this.buttonSeldetraDeleteAlbumUpper.TabIndex = 2;
            this.buttonSeldetraDeleteAlbumUpper.UseVisualStyleBackColor = true;
            this.buttonSeldetraDeleteAlbumUpper.Click += new System.EventHandler(this.buttonSeldetraDeleteAlbumUpper_Click);
            // 
            // comboBoxSeldetraSelectAlbum
            // 
            this.comboBoxSeldetraSelectAlbum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSeldetraSelectAlbum.FormattingEnabled = true;
            this.comboBoxSeldetraSelectAlbum.Location = new System.Drawing.Point(94, 18);
            this.comboBoxSeldetraSelectAlbum.Name = "comboBoxSeldetraSelectAlbum";
            this.comboBoxSeldetraSelectAlbum.Size = new System.Drawing.Size(213, 21);
            this.comboBoxSeldetraSelectAlbum.TabIndex = 1;
            this.comboBoxSeldetraSelectAlbum.SelectedIndexChanged += new System.EventHandler(this.comboBoxSeldetraSelectAlbum_SelectedIndexChanged);
            // 
            // labelSeldetraSelectAlbum
            // 
            this.labelSeldetraSelectAlbum.AutoSize = true;
            this.labelSeldetraSelectAlbum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSeldetraSelectAlbum.Location = new System.Drawing.Point(8, 21);
            this.labelSeldetraSelectAlbum.Name = "labelSeldetraSelectAlbum";
            this.labelSeldetraSelectAlbum.Size = new System.Drawing.Size(85, 13);
            this.labelSeldetraSelectAlbum.TabIndex = 0;
            this.labelSeldetraSelectAlbum.Text = "Select Album:";
            // 
            // textBoxSeldetraLoginStatus
            // 
            this.textBoxSeldetraLoginStatus.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxSeldetraLoginStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSeldetraLoginStatus.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.textBoxSeldetraLoginStatus.Location = new System.Drawing.Point(21, 287);
            this.textBoxSeldetraLoginStatus.Multiline = true;
            this.textBoxSeldetraLoginStatus.Name = "textBoxSeldetraLoginStatus";
            this.textBoxSeldetraLoginStatus.ReadOnly = true;
            this.textBoxSeldetraLoginStatus.Size = new System.Drawing.Size(378, 31);
            this.textBoxSeldetraLoginStatus.TabIndex = 12;
            this.textBoxSeldetraLoginStatus.TabStop = false;
            this.textBoxSeldetraLoginStatus.Text = "Not logged in... or still downloading list";
            // 
            // buttonOpenSeldetraOnline
            // 
            this.buttonOpenSeldetraOnline.Location = new System.Drawing.Point(21, 325);
            this.buttonOpenSeldetraOnline.Name = "buttonOpenSeldetraOnline";
            this.buttonOpenSeldetraOnline.Size = new System.Drawing.Size(149, 23);
            this.buttonOpenSeldetraOnline.TabIndex = 10;
            this.buttonOpenSeldetraOnline.Text = "Open SeldeTra Online";
            this.buttonOpenSeldetraOnline.UseVisualStyleBackColor = true;
            this.buttonOpenSeldetraOnline.Click += new System.EventHandler(this.buttonOpenSeldetraOnline_Click);
            // 
            // buttonSeldetraClose
            // 
            this.buttonSeldetraClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonSeldetraClose.Location = new System.Drawing.Point(324, 324);
            this.buttonSeldetraClose.Name = "buttonSeldetraClose";
            this.buttonSeldetraClose.Size = new System.Drawing.Size(75, 23);
            this.buttonSeldetraClose.TabIndex = 11;
            this.buttonSeldetraClose.Text = "Close";
            this.buttonSeldetraClose.UseVisualStyleBackColor = true;
            this.buttonSeldetraClose.Click += new System.EventHandler(this.buttonSeldetraClose_Click);
            // 
            // groupBoxBorder
            // 
            this.groupBoxBorder.Location = new System.Drawing.Point(0, -7);
            this.groupBoxBorder.Name = "groupBoxBorder";
            this.groupBoxBorder.Size = new System.Drawing.Size(420, 368);
            this.groupBoxBorder.TabIndex = 13;
            this.groupBoxBorder.TabStop = false;
            // 
            // frmSeldetraManageAlbums
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonSeldetraClose;
            this.ClientSize = new System.Drawing.Size(420, 360);
            this.Controls.Add(this.buttonSeldetraClose);
            this.Controls.Add(this.buttonOpenSeldetraOnline);
            this.Controls.Add(this.textBoxSeldetraLoginStatus);
            this.Controls.Add(this.groupBoxSeldetraManageAlbums);
            this.Controls.Add(this.groupBoxSeldetraAccess);
            this.Controls.Add(this.labelSeldetraAlbums);
            this.Controls.Add(this.groupBoxBorder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 20);
            this.Name = "frmSeldetraManageAlbums";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Seldetra Albums";
            this.groupBoxSeldetraAccess.ResumeLayout(false);
            this.groupBoxSeldetraManageAlbums.ResumeLayout(false);
            this.groupBoxSeldetraManageAlbums.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        
        private System.Windows.Forms.GroupBox groupBoxSeldetraAccess;
        private System.Windows.Forms.Label labelSeldetraAlbumAccessDetails;
        private System.Windows.Forms.Label labelSeldetraAlbums;
        private System.Windows.Forms.GroupBox groupBoxSeldetraManageAlbums;
        private System.Windows.Forms.Label labelSeldetraSelectAlbum;
        private System.Windows.Forms.Button buttonSeldetraRefreshAlbumList;
        private System.Windows.Forms.Button buttonSeldetraDeleteAlbumUpper;
        private System.Windows.Forms.ComboBox comboBoxSeldetraSelectAlbum;
        private System.Windows.Forms.Label labelSeldetraAlbumDetails;
        private System.Windows.Forms.Label labelSeldetraAlbumFileCount;
        private System.Windows.Forms.Label labelSeldetraNumberofFilesInAlbum;
        private System.Windows.Forms.Button buttonSeldetraAlbumCreate;
        private System.Windows.Forms.Button buttonSeldetraDeleteAlbumLower;
        private System.Windows.Forms.Button buttonSeldetraUpdateAlbumName;
        private System.Windows.Forms.ComboBox comboBoxSeldetraAlbumType;
        private System.Windows.Forms.ComboBox comboBoxSeldetraAlbumAccess;
        private System.Windows.Forms.TextBox textBoxSeldetraAlbumName;
        private System.Windows.Forms.Label labelSeldetraAlbumType;
        private System.Windows.Forms.Label labelSeldetraAlbumAccess;
        private System.Windows.Forms.Label labelSeldetraAlbumName;
        private System.Windows.Forms.TextBox textBoxSeldetraLoginStatus;
        private System.Windows.Forms.Button buttonOpenSeldetraOnline;
        private System.Windows.Forms.Button buttonSeldetraClose;
        private System.Windows.Forms.GroupBox groupBoxBorder;
    }
}
