using System.Windows.Forms;
namespace IWatermarkPro
{
	public partial class frmNewWatermarkEditor : Form
	{
	}
}
