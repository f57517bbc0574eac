/*
 * Provides a hidden, borderless white background form that owns a frmOutputProgress window. The
 * progress form is created and shown on top in Load. When it closes, this form closes too.
 * CloseAll and HideAll act on both forms, and the VisibleChanged handler hides this form whenever
 * the front form's slide show picture box is not visible.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace IWatermarkPro
{
    public class frmOutputProgressBg : Form
    {
        /// <summary>
        /// Null until the Load handler has run, and again after CloseAll.
        /// </summary>
        public frmOutputProgress ChildForm
        {
            get
            {
                return this.frontForm;
            }
        }
        public frmOutputProgressBg()
        {
            InitializeComponent();
            globalDefines.Localize(this.Controls, "IWatermarkPro.frmOutputProgressBg", this);
            // The form starts hidden; Load still runs when it is first shown.
            this.Visible = false;
        }
        private void frmOutputProgressBg_Load(object sender, EventArgs e)
        {
            try
            {
                this.frontForm = new frmOutputProgress();
                this.frontForm.StartPosition = FormStartPosition.Manual;
                this.frontForm.FormClosed += new FormClosedEventHandler(frontFormCloseNotify);
                // Showing with this form as owner keeps the progress window above it and ties
                // their minimizing and closing together.
                this.frontForm.Show(this);
            }
            catch
            {
            }
        }
        public void ChangePosition(System.Drawing.Point position)
        {
            this.StartPosition = FormStartPosition.Manual;
            this.Location = position;
        }

        /// <summary>
        /// Unsubscribes before calling Close, so this form's own closing cannot re-enter the
        /// handler through the front form.
        /// </summary>
        private void frontFormCloseNotify(object sender, FormClosedEventArgs e)
        {
            if (sender is frmOutputProgress)
            {
                if (this.frontForm != null)
                {
                    this.frontForm.FormClosed -= new FormClosedEventHandler(frontFormCloseNotify);
                }
                Close();
            }
        }

        public void CloseAll()
        {
            if (this.frontForm != null)
            {
                this.frontForm.Close();
                this.frontForm = null;
            }
        }

        public void HideAll()
        {
            if (this.frontForm != null)
            {
                this.frontForm.Hide();
            }
            this.Hide();
        }

        /// <summary>
        /// Whenever this form becomes visible while the front form's slide show is not showing, it
        /// hides itself again. So HideAll followed by Show stays hidden until the slide show is
        /// visible.
        /// </summary>
        private void frmOutputProgressBg_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible && this.frontForm != null && !this.frontForm.IsPictureBoxSlideShowVisible())
                {
                    this.Hide();
                }
            }
            catch 
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOutputProgressBg));
            this.SuspendLayout();
            // 
            // frmOutputProgressBg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmOutputProgressBg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.TransparencyKey = System.Drawing.Color.Black;
            this.Load += new EventHandler(frmOutputProgressBg_Load);
            this.VisibleChanged += new EventHandler(frmOutputProgressBg_VisibleChanged);
            this.ResumeLayout(false);
        }

        #endregion

        private frmOutputProgress frontForm;
        private IContainer components = null;
    }
}
