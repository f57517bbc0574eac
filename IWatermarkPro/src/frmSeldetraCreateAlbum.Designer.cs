namespace IWatermarkPro
{
    partial class frmSeldetraCreateAlbum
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
            this.labelSeldetraAlbumName = new System.Windows.Forms.Label();
            this.labelSeldetraAlbumAccess = new System.Windows.Forms.Label();
            this.labelSeldetraAlbumType = new System.Windows.Forms.Label();
            this.textBoxSeldetraAlbumName = new System.Windows.Forms.TextBox();
            this.comboBoxSeldetraAlbumAccess = new System.Windows.Forms.ComboBox();
            this.comboBoxSeldetraAlbumType = new System.Windows.Forms.ComboBox();
            this.buttonSeldetraCreateAlbum = new System.Windows.Forms.Button();
            this.buttonSeldetraCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSeldetraAlbumName
            // 
            this.labelSeldetraAlbumName.AutoSize = true;
            this.labelSeldetraAlbumName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSeldetraAlbumName.Location = new System.Drawing.Point(26, 21);
            this.labelSeldetraAlbumName.Name = "labelSeldetraAlbumName";
            this.labelSeldetraAlbumName.Size = new System.Drawing.Size(39, 13);
            this.labelSeldetraAlbumName.TabIndex = 0;
            this.labelSeldetraAlbumName.Text = "Name";
            // 
            // labelSeldetraAlbumAccess
            // 
            this.labelSeldetraAlbumAccess.AutoSize = true;
            this.labelSeldetraAlbumAccess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSeldetraAlbumAccess.Location = new System.Drawing.Point(26, 54);
            this.labelSeldetraAlbumAccess.Name = "labelSeldetraAlbumAccess";
            this.labelSeldetraAlbumAccess.Size = new System.Drawing.Size(48, 13);
            this.labelSeldetraAlbumAccess.TabIndex = 1;
            this.labelSeldetraAlbumAccess.Text = "Access";
            // 
            // labelSeldetraAlbumType
            // 
            this.labelSeldetraAlbumType.AutoSize = true;
            this.labelSeldetraAlbumType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSeldetraAlbumType.Location = new System.Drawing.Point(26, 85);
            this.labelSeldetraAlbumType.Name = "labelSeldetraAlbumType";
            this.labelSeldetraAlbumType.Size = new System.Drawing.Size(35, 13);
            this.labelSeldetraAlbumType.TabIndex = 2;
            this.labelSeldetraAlbumType.Text = "Type";
            // 
            // textBoxSeldetraAlbumName
            // 
            this.textBoxSeldetraAlbumName.Location = new System.Drawing.Point(79, 21);
            this.textBoxSeldetraAlbumName.Name = "textBoxSeldetraAlbumName";
            this.textBoxSeldetraAlbumName.Size = new System.Drawing.Size(183, 20);
            this.textBoxSeldetraAlbumName.TabIndex = 3;
            // 
            // comboBoxSeldetraAlbumAccess
            // 
            this.comboBoxSeldetraAlbumAccess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSeldetraAlbumAccess.FormattingEnabled = true;
            this.comboBoxSeldetraAlbumAccess.Items.AddRange(new object[] {
            "Private",
            "Public"});
            this.comboBoxSeldetraAlbumAccess.Location = new System.Drawing.Point(79, 51);
            this.comboBoxSeldetraAlbumAccess.Name = "comboBoxSeldetraAlbumAccess";
            this.comboBoxSeldetraAlbumAccess.Size = new System.Drawing.Size(106, 21);
            this.comboBoxSeldetraAlbumAccess.TabIndex = 4;
            // 
            // comboBoxSeldetraAlbumType
            // 
            this.comboBoxSeldetraAlbumType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSeldetraAlbumType.Enabled = false;
            this.comboBoxSeldetraAlbumType.FormattingEnabled = true;
            this.comboBoxSeldetraAlbumType.Items.AddRange(new object[] {
            "Watermark",
            "Image",
            "Watermarked Image"});
            this.comboBoxSeldetraAlbumType.Location = new System.Drawing.Point(79, 82);
            this.comboBoxSeldetraAlbumType.Name = "comboBoxSeldetraAlbumType";
            this.comboBoxSeldetraAlbumType.Size = new System.Drawing.Size(139, 21);
            this.comboBoxSeldetraAlbumType.TabIndex = 5;
            // 
            // buttonSeldetraCreateAlbum
            // 
            this.buttonSeldetraCreateAlbum.Location = new System.Drawing.Point(115, 122);
            this.buttonSeldetraCreateAlbum.Name = "buttonSeldetraCreateAlbum";
            this.buttonSeldetraCreateAlbum.Size = new System.Drawing.Size(75, 23);
            this.buttonSeldetraCreateAlbum.TabIndex = 6;
            this.buttonSeldetraCreateAlbum.Text = "Create";
            this.buttonSeldetraCreateAlbum.UseVisualStyleBackColor = true;
            this.buttonSeldetraCreateAlbum.Click += new System.EventHandler(this.buttonSeldetraCreateAlbum_Click);
            // 
            // buttonSeldetraCancel
            // 
            this.buttonSeldetraCancel.Location = new System.Drawing.Point(205, 122);
            this.buttonSeldetraCancel.Name = "buttonSeldetraCancel";
            this.buttonSeldetraCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonSeldetraCancel.TabIndex = 7;
            this.buttonSeldetraCancel.Text = "Cancel";
            this.buttonSeldetraCancel.UseVisualStyleBackColor = true;
            this.buttonSeldetraCancel.Click += new System.EventHandler(this.buttonSeldetraCancel_Click);
            // 
            // frmSeldetraCreateAlbum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 157);
            this.Controls.Add(this.buttonSeldetraCancel);
            this.Controls.Add(this.buttonSeldetraCreateAlbum);
            this.Controls.Add(this.comboBoxSeldetraAlbumType);
            this.Controls.Add(this.comboBoxSeldetraAlbumAccess);
            this.Controls.Add(this.textBoxSeldetraAlbumName);
            this.Controls.Add(this.labelSeldetraAlbumType);
            this.Controls.Add(this.labelSeldetraAlbumAccess);
            this.Controls.Add(this.labelSeldetraAlbumName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSeldetraCreateAlbum";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmSeldetraCreateAlbum";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSeldetraAlbumName;
        private System.Windows.Forms.Label labelSeldetraAlbumAccess;
        private System.Windows.Forms.Label labelSeldetraAlbumType;
        private System.Windows.Forms.TextBox textBoxSeldetraAlbumName;
        private System.Windows.Forms.ComboBox comboBoxSeldetraAlbumAccess;
        private System.Windows.Forms.ComboBox comboBoxSeldetraAlbumType;
        private System.Windows.Forms.Button buttonSeldetraCreateAlbum;
        private System.Windows.Forms.Button buttonSeldetraCancel;
    }
}
