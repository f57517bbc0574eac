/*
 * Shared numeric settings for watermarking: a percentage limit, a colour-channel maximum and nine
 * position codes numbered 0 through 8.
 */
namespace IWatermarkPro
{
    public static class WaterMarkConstants
    {
        public static int ExtendedImageHeightLimitInPercentage = 8;
        public static int Rgbmax = 255;

        /// <summary>
        /// Positions on the image (same order as the location list).
        /// </summary>
        public const int TopLeft = 0;
        /// <summary>
        /// Codes run left to right, then top to bottom, so leftcenter is row 1 × 3 + column 0 = 3.
        /// </summary>
        public const int topcenter = 1;
        public const int Topright = 2;
        public const int leftcenter = 3;
        public const int center = 4;
        public const int rightcenter = 5;
        public const int BottomLeft = 6;
        public const int bottomcenter = 7;
        public const int Bottomright = 8;
    }
}
