// Stand-in for the ThoughtWorks.QRCode library: QRCodeEncoder with the members the program
// calls, drawing through the QRCoder package.
using System.Drawing;
using System.Linq;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { ALPHA_NUMERIC, NUMERIC, BYTE }

        public enum ERROR_CORRECTION { L, M, Q, H }

        /// <summary>
        /// Encode never reads this, so QRCoder picks the data mode itself, while ThoughtWorks
        /// encodes in the mode set here.
        /// </summary>
        public ENCODE_MODE QRCodeEncodeMode { get; set; } = ENCODE_MODE.BYTE;

        public int QRCodeScale { get; set; } = 4;

        public int QRCodeVersion { get; set; } = 7;

        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; } = ERROR_CORRECTION.M;

        /// <summary>Black modules on white, QRCodeScale pixels per module, no quiet zone.</summary>
        public Bitmap Encode(string content)
        {
            QRCodeGenerator.ECCLevel ecc;
            switch (QRCodeErrorCorrect)
            {
                case ERROR_CORRECTION.L: ecc = QRCodeGenerator.ECCLevel.L; break;
                case ERROR_CORRECTION.Q: ecc = QRCodeGenerator.ECCLevel.Q; break;
                case ERROR_CORRECTION.H: ecc = QRCodeGenerator.ECCLevel.H; break;
                default: ecc = QRCodeGenerator.ECCLevel.M; break;
            }
            bool unicode = content.Any(c => c > 127);
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, ecc, unicode, false, QRCodeGenerator.EciMode.Default, QRCodeVersion))
            {
                int scale = QRCodeScale < 1 ? 1 : QRCodeScale;
                var matrix = data.ModuleMatrix;
                int n = matrix.Count;
                Bitmap bmp = new Bitmap(n * scale, n * scale);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    for (int y = 0; y < n; y++)
                        for (int x = 0; x < n; x++)
                            if (matrix[y][x])
                                g.FillRectangle(Brushes.Black, x * scale, y * scale, scale, scale);
                }
                return bmp;
            }
        }
    }
}
