/*
 * Holds the fixed choice lists and enumerations the interface draws on: panel and tool-form
 * numbers, effect names, tag categories and watermark location pairs. Display strings come from
 * frmIWaterMarkPro.gResx in the current thread's culture and are read once, when the static fields
 * initialize, so a later culture change does not refresh them. Location pairs keep a numeric Id
 * beside the localized Name, so code can key on the Id while the Name differs by language.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
namespace IWatermarkPro
{
    [Serializable()]
    public class ApplicationEnumerations
    {
        /// <summary>
        /// Numbering starts at 1, so casting mainPanel to int gives 1, while ToolsForms starts at
        /// 0.
        /// </summary>
        public enum PanelList
        {
            mainPanel = 1,
            Filtering = 2,
            Resizing = 3,
            Renaming = 4,
            Thumbnails = 5,
            EXIF_IPTC = 6,
            Seldetra = 7,
            Advanced=8,
            Register=9
        }
        /// <summary>
        /// Each value is set explicitly, 0 to 9, with None as 10, so a new member needs its own
        /// number to leave the existing ones unchanged.
        /// </summary>
        public enum ToolsForms
        {
            Scale = 0,
            BackgroundAndBorder = 1,
            Shadow = 2,
            Rotation = 3,
            Effects = 4,
            Opacity = 5,
            Location = 6,
            QRCode = 7,
            BarCode=8,
            StegoMark=9,
            None = 10
        }
        /// <summary>
        /// Entries are looked up by resource key and kept in the order written, with Normal at
        /// index 0 and Outlined last at index 9.
        /// </summary>
        public static readonly List<string> EffectsList =
            new List<string> { frmIWaterMarkPro.gResx.GetString("Normal",Thread.CurrentThread.CurrentCulture),
                frmIWaterMarkPro.gResx.GetString("Inverse",Thread.CurrentThread.CurrentCulture), frmIWaterMarkPro.gResx.GetString("InverseOutline",Thread.CurrentThread.CurrentCulture),
                frmIWaterMarkPro.gResx.GetString("Embossed",Thread.CurrentThread.CurrentCulture), frmIWaterMarkPro.gResx.GetString("EmbossedBackground",Thread.CurrentThread.CurrentCulture),
                frmIWaterMarkPro.gResx.GetString("Engraved",Thread.CurrentThread.CurrentCulture), frmIWaterMarkPro.gResx.GetString("EngravedBackground",Thread.CurrentThread.CurrentCulture),
                frmIWaterMarkPro.gResx.GetString("BlackShadow",Thread.CurrentThread.CurrentCulture), frmIWaterMarkPro.gResx.GetString("WhiteShadow",Thread.CurrentThread.CurrentCulture),
                frmIWaterMarkPro.gResx.GetString("Outlined",Thread.CurrentThread.CurrentCulture) };
        /// <summary>
        /// These names are literal strings, not resource lookups, so they read the same in every
        /// culture.
        /// </summary>
        public static readonly List<string> TagsList =
            new List<string> { "Attributes", "Address Book", "EXIF", "IPTC", "iPhoto", "TIFF", "GPS" };
        /// <summary>
        /// Ids walk the 3x3 grid row by row as row*3 + column, so BottomCenter is 2*3 + 1 = 7.
        /// </summary>
        public static readonly List<LocationPair> LocationList =
            new List<LocationPair> 
            { 
                new LocationPair { Id = 0, Name = frmIWaterMarkPro.gResx.GetString("ComboTopLeft",Thread.CurrentThread.CurrentCulture) },
                new LocationPair { Id = 1,Name = frmIWaterMarkPro.gResx.GetString("ComboTopCenter",Thread.CurrentThread.CurrentCulture)}, 
                new LocationPair { Id = 2,Name = frmIWaterMarkPro.gResx.GetString("ComboTopRight",Thread.CurrentThread.CurrentCulture) }, 
                new LocationPair { Id = 3, Name = frmIWaterMarkPro.gResx.GetString("ComboCenterLeft",Thread.CurrentThread.CurrentCulture) }, 
                new LocationPair { Id = 4,Name = frmIWaterMarkPro.gResx.GetString("ComboCenterCenter",Thread.CurrentThread.CurrentCulture) },
                new LocationPair { Id = 5,Name = frmIWaterMarkPro.gResx.GetString("ComboCenterRight",Thread.CurrentThread.CurrentCulture) }, 
                new LocationPair { Id = 6,Name = frmIWaterMarkPro.gResx.GetString("ComboBottomLeft",Thread.CurrentThread.CurrentCulture) },
                new LocationPair { Id = 7,Name = frmIWaterMarkPro.gResx.GetString("ComboBottomCenter",Thread.CurrentThread.CurrentCulture) }, 
                new LocationPair { Id = 8,Name = frmIWaterMarkPro.gResx.GetString("ComboBottomRight",Thread.CurrentThread.CurrentCulture) } 
            };
        /// <summary>
        /// Keeps only the middle column of the grid (Ids 1, 4, 7) and reuses the Ids from
        /// LocationList, so a choice here names the same position there.
        /// </summary>
        public static readonly List<LocationPair> TextBannerLocationListHorizontal =
            new List<LocationPair> 
            { 
                new LocationPair { Id = 1,Name = frmIWaterMarkPro.gResx.GetString("ComboTopCenter",Thread.CurrentThread.CurrentCulture)}, 
                new LocationPair { Id = 4,Name = frmIWaterMarkPro.gResx.GetString("ComboCenterCenter",Thread.CurrentThread.CurrentCulture) },
                new LocationPair { Id = 7,Name = frmIWaterMarkPro.gResx.GetString("ComboBottomCenter",Thread.CurrentThread.CurrentCulture) }
            };
        /// <summary>
        /// Keeps only the middle row (Ids 3, 4, 5); Id 4 is in both banner lists.
        /// </summary>
        public static readonly List<LocationPair> TextBannerLocationListVertical =
            new List<LocationPair> 
            { 
                 new LocationPair { Id = 3, Name = frmIWaterMarkPro.gResx.GetString("ComboCenterLeft",Thread.CurrentThread.CurrentCulture) }, 
                new LocationPair { Id = 4,Name = frmIWaterMarkPro.gResx.GetString("ComboCenterCenter",Thread.CurrentThread.CurrentCulture) },
                new LocationPair { Id = 5,Name = frmIWaterMarkPro.gResx.GetString("ComboCenterRight",Thread.CurrentThread.CurrentCulture) }
            };

    }
    /// <summary>
    /// Plain Id and Name holder with public setters; nothing here enforces unique Ids, so
    /// uniqueness rests on the lists that build these pairs.
    /// </summary>
    public class LocationPair  //Do Not change this
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
