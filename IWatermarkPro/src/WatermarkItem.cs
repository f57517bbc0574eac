/*
 * Holds one watermark of any kind as a flat set of values, with enumerations that give the codes
 * for kind, position, units, scaling, blending and effects. The views copy their members into an
 * item and back, and several members serve kinds they are not named for: the border and picture
 * views keep an inset or padding in TextboxPadding and a fill in BackgroundColor, and picture
 * views put their background opacity in the alpha of BackgroundColor. Position has no storage of
 * its own and reads and writes the int location, while the Is... font flags are computed from the
 * bits of fontStyle.
 */
using System;
using System.Drawing;

namespace IWatermarkPro
{
    /// <summary>
    /// One watermark as it is stored in a .iwk4 file; the views (Watermark subclasses)
    /// convert to and from it with ToWatermarkItem() / To...Watermark(item).
    /// </summary>
    public class WatermarkItem
    {
        #region Enumerations

        /// <summary>
        /// ios_INVALID is 0, so a new item whose Type is never set has the invalid kind. The other
        /// members count up from 1 in declaration order, so inserting a member renumbers every
        /// later one.
        /// </summary>
        public enum WatermarkTypes
        {
            ios_INVALID = 0,
            ios_TEXT,
            ios_ARC_TEXT,
            ios_BANNER_TEXT,
            ios_GRAPHIC,
            ios_QR_CODE,
            ios_X_LINES,
            ios_VECTOR,
            ios_BORDER,
            ios_EXIF_TAGS,
            ios_HIDDENStego,
            ios_SIGNATURE
        }

        /// <summary>
        /// Percentage is 0, so a new item measures its offsets in percent until LocationUnit is set
        /// to Pixel.
        /// </summary>
        public enum LocationUnits
        {
            Percentage = 0,
            Pixel
        }

        /// <summary>
        /// Actual is another name for None, since both are 0, so a value of 0 compares equal to
        /// either. Horizontal is 1 and Vertical is 2.
        /// </summary>
        public enum ScaleOrientations
        {
            None = 0,
            Actual = None,
            Horizontal,
            Vertical
        }

        /// <summary>
        /// Members 0-8 walk the 3x3 grid row by row, so location 4 is Center and location 8 is
        /// BottomRight. Absolute follows as 9.
        /// </summary>
        public enum WatermarkPosition
        {
            TopLeft = 0,
            TopMiddle = 1,
            TopRight = 2,
            MiddleLeft = 3,
            Center = 4,
            MiddleRight = 5,
            BottomLeft = 6,
            BottomMiddle = 7,
            BottomRight = 8,
            Absolute
        }

        public enum BlendingMode
        {
            Normal = 0,
            Multiply,
            Screen,
            Overlay,
            ColorDodge,
            ColorBurn,
            SoftLight,
            HardLight,
            Hue,
            Saturation,
            Color,
            Luminosity,
            XOR,
            PlusDarker,
            PlusLighter,
            Inverse
        }

        /// <summary>
        /// None is 0, so a new item has no effect template. This is separate from the plain int
        /// Effect code.
        /// </summary>
        public enum EffectTemplates
        {
            None = 0,
            Engraved,
            Shadow,
            Emboss,
            OutlineText,
            Background,
            Bronze,
            Gold,
            Silver,
            BlueMarble,
            RedMarble,
            GreenMarble,
            BlackMarble,
            BlueWater,
            PurpleTexture,
            YellowTexture,
            PinkTexture,
            RedTexture,
            GreenTexture,
            BlueTexture
        }

        #endregion

        #region Identity

        public WatermarkTypes Type { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public string Rtf { get; set; }

        #endregion

        #region Font

        public string FontName { get; set; }
        public float FontSize { get; set; }
        /// <summary>
        /// Bit flags, so one value can hold several styles. For example, Bold|Italic (1|2 = 3)
        /// makes both IsBold and IsItalic true. The four Is... properties are read-only and change
        /// only through fontStyle.
        /// </summary>
        public FontStyle fontStyle { get; set; }
        public bool IsBold { get { return (fontStyle & FontStyle.Bold) != 0; } }
        public bool IsItalic { get { return (fontStyle & FontStyle.Italic) != 0; } }
        public bool IsUnderline { get { return (fontStyle & FontStyle.Underline) != 0; } }
        public bool IsStrikeOut { get { return (fontStyle & FontStyle.Strikeout) != 0; } }

        #endregion

        #region Colours

        public Color TextColor { get; set; }
        /// <summary>
        /// Picture views store their background opacity in this colour's alpha: 20 percent is
        /// written as alpha 51 (255*20/100) and read back as 20 (100*51/255).
        /// </summary>
        public Color BackgroundColor { get; set; }
        public Color BorderColor { get; set; }
        public Color ShadowColor { get; set; }
        public Color LineColorStart { get; set; }
        public Color LineColorEnd { get; set; }

        #endregion

        #region Placement

        /// <summary>
        /// 0-8, index into the location list (top left ... bottom right).
        /// </summary>
        public int location { get; set; }

        /// <summary>
        /// A view of location with no field of its own: setting BottomRight stores 8, and location
        /// 4 reads back as Center. A location outside 0-9 gives an unnamed enum value, and the cast
        /// does not throw.
        /// </summary>
        public WatermarkPosition Position
        {
            get { return (WatermarkPosition)location; }
            set { location = (int)value; }
        }

        public Point LocationOnImage { get; set; }
        public float OffsetX { get; set; }
        public float OffsetY { get; set; }
        public LocationUnits LocationUnit { get; set; }

        /// <summary>
        /// Returns "px" only for Pixel. Percentage, and any unnamed value, gives "%".
        /// </summary>
        public string LocationUnitToString()
        {
            return LocationUnit == LocationUnits.Pixel ? "px" : "%";
        }

        #endregion

        #region Size and rotation

        public ScaleOrientations ScaleOrientation { get; set; }
        public int ScalePercent { get; set; }
        public int Rotation { get; set; }

        #endregion

        #region Look

        /// <summary>
        /// Copied unchanged to and from the views, whose constructors start it at 100.
        /// </summary>
        public int Opacity { get; set; }
        public int Effect { get; set; }
        public EffectTemplates EffectTemplate { get; set; }
        public BlendingMode BlendModes { get; set; }
        public bool Outline { get; set; }
        public int DropAmount { get; set; }
        /// <summary>
        /// Holds the frame line width for border views and the box border width for picture views.
        /// </summary>
        public int BorderThickness { get; set; }
        public int BorderCornerRadius { get; set; }
        public float TextAlignment { get; set; }
        /// <summary>
        /// A float, but border and picture views store an int inset or padding here and read it
        /// back through an (int) cast, so any fraction is dropped.
        /// </summary>
        public float TextboxPadding { get; set; }
        public bool MakeWhiteTransparent { get; set; }

        #endregion

        #region Shadow

        public int ShadowOffset { get; set; }
        public int ShadowAngle { get; set; }
        public int ShadowBlur { get; set; }
        public bool DropshadowTextOnOff { get; set; }

        #endregion

        #region Repeat

        public bool RepeatToCoverImage { get; set; }
        public int RepeatToCoverGap { get; set; }

        #endregion

        #region Arc and banner

        public int TextArcRadius_ios { get; set; }
        public int TextArcAngleStart_ios { get; set; }
        public bool TextArcOutward_ios { get; set; }
        public bool TextArcSizeToFix { get; set; }
        public bool BannerVertical { get; set; }

        #endregion

        #region Lines

        public float LineWidth { get; set; }
        public float LineHSpace { get; set; }
        public float LineVSpace { get; set; }
        public float LineBSpace { get; set; }
        public bool LinePlusTemplate { get; set; }
        public bool LineXTemplate { get; set; }

        #endregion

        #region Files, QR code and StegoMark

        public string FileRelativePath { get; set; }
        public string FileFullyQualifiedName { get; set; }
        public int QRCodeError { get; set; }
        public string StegomarkText { get; set; }
        public string StegomarkPassword { get; set; }

        #endregion

        #region Metadata

        public string MetaObjectName { get; set; }
        public string MetaHeadline { get; set; }
        public string MetaAuthorTag { get; set; }
        public string MetaCopyrightTag { get; set; }
        public string MetaKeywordTag { get; set; }
        public string MetaCommentTag { get; set; }
        public string MetaCityTag { get; set; }
        public string MetaStateTag { get; set; }
        public string MetaCountryTag { get; set; }
        public bool MetaCopyAllMetadata { get; set; }
        public bool MetaDontCopyGPS { get; set; }
        public bool MetaCopyCreationDate { get; set; }
        public bool MetaReplaceMetaData { get; set; }
        public bool MetaAppendKeywords { get; set; }
        public bool MetaFaceAndSmilesKeywords { get; set; }

        #endregion

        /// <summary>
        /// Sets nothing, so numbers start at 0, strings at null, colours at Color.Empty, Type at
        /// ios_INVALID and Position at TopLeft.
        /// </summary>
        public WatermarkItem()
        {
        }
    }

    /// <summary>
    /// Effect codes of the editor's effect combo (same numbers as Watermark.LabelEffect).
    /// </summary>
    public enum EffectType
    {
        /// <summary>
        /// The numbers are set explicitly and are not consecutive. After 10 the next codes are 98
        /// and 99, so a code cannot be used as a position in a list.
        /// </summary>
        Emboss = 1,
        BoldFont = 2,
        WrapTextUp = 3,
        WrapTextDown = 4,
        Curved = 5,
        WrapTextTopLeft = 6,
        WrapTextEllipse = 7,
        WrapTextTopRight = 8,
        WrapTextBottomLeft = 9,
        WrapTextBottomRight = 10,
        MultiLinedown = 98,
        MultiLineup = 99
    }

    public enum TRACE_MESSAGE_LEVEL
    {
        ERROR = 0,
        NOTICE,
        INFORMATIONAL
    }
}
