namespace IWatermarkPro
{
    /// <summary>
    /// Shared limits, changeable at run time because the fields are not const.
    /// </summary>
    public static class WaterMarkConstants
    {
        /// <summary>
        /// Percentage, not pixels.
        /// </summary>
        public static int ExtendedImageHeightLimitInPercentage = 8;
        public static int Rgbmax = 255;
    }
}
