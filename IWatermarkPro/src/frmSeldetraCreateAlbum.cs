using System;
using System.Windows.Forms;
using iWatermarkSeldetraAPI;

namespace IWatermarkPro
{
    public partial class frmSeldetraCreateAlbum : Form
    {
        /// <summary>
        /// Instance of the dialog box
        /// </summary>
        static frmSeldetraCreateAlbum seldetraCreateAlbum;
        /// <summary>
        /// Instance of Seldetra API Class
        /// </summary>
        APIMessages _seldetraAPI;

        /// <summary>
        /// Default constructor
        /// </summary>
        frmSeldetraCreateAlbum()
        {
            InitializeComponent();
            // Selecting the first items keeps SelectedIndex from being -1 when the values are
            // computed.
            comboBoxSeldetraAlbumAccess.SelectedIndex = 0;
            comboBoxSeldetraAlbumType.SelectedIndex = 0;
        }
        
        /// <summary>
        /// To Set the API instance for seldetra
        /// </summary>
        /// <param name="_seldetraAPI">instance of seldetra api class</param>
        public void SetSeldetraAPIObject(APIMessages _seldetraAPI)
        {
            // Must be called before Create is clicked.
            this._seldetraAPI = _seldetraAPI;
        }
        
        /// <summary>
        /// Instance of this class
        /// </summary>
        public static frmSeldetraCreateAlbum GetFormInstance
        {
            get
            {
                // The dialog is shared, and Cancel and Create only hide it, so the typed name
                // stays between openings.
                if (seldetraCreateAlbum == null)
                {
                    seldetraCreateAlbum = new frmSeldetraCreateAlbum();
                }
                return seldetraCreateAlbum;
            }
        }

        
        #region Events

        private void buttonSeldetraCancel_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void buttonSeldetraCreateAlbum_Click(object sender, EventArgs e)
        {
            try
            {
                string albumName = textBoxSeldetraAlbumName.Text;
                // Index plus 2: Watermark sends 2, Image 3, Watermarked Image 4; the combo is
                // disabled, so this stays 2.
                int albumType = comboBoxSeldetraAlbumType.SelectedIndex + 2;
                // Private sends 2 and Public sends 1, the codes of the album dialog, so reordering
                // the items changes the value sent.
                int albumViewType = 2 - comboBoxSeldetraAlbumAccess.SelectedIndex;
                if (albumName == "")
                {
                    MessageBox.Show("Please select an album.", globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // When not logged in, nothing is sent and the dialog stays open.
                if (_seldetraAPI.IsUserLogin())
                {
                   _seldetraAPI.CreateAlbum(albumName, albumType.ToString(), albumViewType.ToString());
                   Hide();
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
