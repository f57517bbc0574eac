using System.Windows.Forms;

namespace IWatermarkPro
{
    /// <summary>
    /// The program's track bar (quality and offset sliders): a plain TrackBar.
    /// </summary>
    public class TrackBarEx : TrackBar
    {
    }
}
