using System;
using System.Windows.Forms;

namespace IWatermarkPro
{
    public partial class frmIWaterMarkPro : Form
    {
        #region Output progress

        /// <summary>
        /// The progress window of the current (or last) run; a run replaces it with a new one.
        /// </summary>
        private static frmOutputProgressBg _frmOutputProgressBg = null;

        /// <summary>
        /// Same shape as frmOutputProgress.ViewProgress, so the update can run through BeginInvoke.
        /// </summary>
        public delegate bool PreviewProgress(string outputFolderPath, string outputTempLocation, string watermarkedImageName, int currentCount, int totalImages);

        /// <summary>
        /// True while the progress window of the run is on screen.
        /// </summary>
        public static bool IsFrmOutPutProgressVisible
        {
            get
            {
                return _frmOutputProgressBg != null && !_frmOutputProgressBg.IsDisposed
                    && _frmOutputProgressBg.ChildForm != null && !_frmOutputProgressBg.ChildForm.IsDisposed
                    && _frmOutputProgressBg.ChildForm.Visible;
            }
        }

        /// <summary>
        /// True once the cancel button of the run's progress window has been clicked; the
        /// processing loop stops on it.
        /// </summary>
        public static bool IsOutputProcessingCancelled
        {
            get
            {
                return _frmOutputProgressBg != null && _frmOutputProgressBg.ChildForm != null
                    && _frmOutputProgressBg.ChildForm.Cross_Clicked;
            }
        }

        public void HideOutputProgressWindow()
        {
            try
            {
                if (_frmOutputProgressBg != null && !_frmOutputProgressBg.IsDisposed)
                {
                    _frmOutputProgressBg.HideAll();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        #endregion
    }
}
