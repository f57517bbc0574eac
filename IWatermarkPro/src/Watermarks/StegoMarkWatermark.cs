/*
 * Carries a hidden message and its password between the watermark and its stored WatermarkItem
 * form. ToWatermarkItem copies the type, name, message, password, offsets and grid location out,
 * and ToStegomarkWatermark copies the same fields back in.
 */
namespace IWatermarkPro.Watermarks
{
    /// <summary>
    /// A hidden (StegoMark) message and its password; nothing is drawn.
    /// </summary>
    public class StegoMarkWatermark : Watermark
    {
        public string StegomarkText { get; set; }
        public string StegomarkPassword { get; set; }

        public WatermarkItem ToWatermarkItem()
        {
            WatermarkItem item = new WatermarkItem();
            item.Type = this._labelWatermarkType;
            // WatermarkName wins and Name is the fallback only when it is null.
            item.Name = this.WatermarkName ?? this.Name;
            item.StegomarkText = StegomarkText;
            item.StegomarkPassword = StegomarkPassword;
            item.OffsetX = OffsetX;
            item.OffsetY = OffsetY;
            item.location = LocationOnImage;
            return item;
        }

        public void ToStegomarkWatermark(WatermarkItem watermarkitem)
        {
            _labelWatermarkType = watermarkitem.Type;
            WatermarkName = watermarkitem.Name;
            // Name is never left null, so a stored null name comes back out of ToWatermarkItem as
            // an empty string through the fallback above.
            Name = watermarkitem.Name ?? string.Empty;
            StegomarkText = watermarkitem.StegomarkText;
            StegomarkPassword = watermarkitem.StegomarkPassword;
            OffsetX = watermarkitem.OffsetX;
            OffsetY = watermarkitem.OffsetY;
            LocationOnImage = watermarkitem.location;
        }
    }
}
