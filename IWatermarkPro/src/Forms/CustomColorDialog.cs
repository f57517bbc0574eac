using System.Windows.Forms;
using IWatermarkPro.Watermarks;

namespace IWatermarkPro.Forms
{
    /// <summary>
    /// Colour window of the editor: it keeps the watermark it colours, which the editor hands
    /// on each time it builds a new one.
    /// </summary>
    public class CustomColorDialog : Form
    {
        private Watermark _watermark;

        public void setTextWatermarkPtr(TextWatermark watermark) { _watermark = watermark; }
        public void setTextArcWatermarkPtr(TextArcWatermark watermark) { _watermark = watermark; }
        public void setBannertWatermarkPtr(BannerWatermark watermark) { _watermark = watermark; }
        public void setGraphicsWatermarkPtr(GraphicsWatermark watermark) { _watermark = watermark; }
        public void setVectorWatermarkPtr(VectorWatermark watermark) { _watermark = watermark; }
        public void setLinesWatermarkPtr(LinesWatermark watermark) { _watermark = watermark; }
        public void setQRCodeWatermarkPtr(QRCodeWatermark watermark) { _watermark = watermark; }
    }
}
