/*
 * Plain serializable holder for one email recipient, pairing a display name with an address; both
 * properties can be set freely and carry no validation.
 */
using System;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using IWatermarkPro.Properties;
using Newtonsoft.Json;
using System.Security.Policy;
using System.Security.Cryptography;

namespace IWatermarkPro
{
	[Serializable()]
	public class emailTo
	{
		#region General Events
		/// <summary>
		/// Name
		/// </summary>
		public string toName { get; set; }

		/// <summary>
		/// Email address
		/// </summary>
		public string toAddress { get; set; }
		#endregion
	}
}
