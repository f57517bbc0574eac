/*
 * Holds static state shared by every instance of the form: a name, a lock flag, a slot for one
 * instance, a metadata list, and two parameterless bool-returning delegate types.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using IWatermarkPro.Properties;
using Microsoft.VisualBasic.CompilerServices;

namespace IWatermarkPro
{
	public partial class frmSlidingMainPanelManageANDEdit : SlideDialog.SlideDialog
	{
		public static string bookmarkName = null;

		public static bool IsLockedWatermark = false;

		private static frmSlidingMainPanelManageANDEdit _myInstance = null;

		/// <summary>
		/// Starts as an empty list, not null.
		/// </summary>
		public static List<WatermarkMetadataInformation> waterMarksMetaDataInfoList = new List<WatermarkMetadataInformation>();

		public delegate bool DropboxDeleteDelegate();

		public delegate bool DropboxUploadDelegate();
	}
}
