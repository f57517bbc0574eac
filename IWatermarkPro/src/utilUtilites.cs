/*
 * Keeps process-wide static state for image metadata and output: one string field per EXIF, GPS or
 * IPTC tag name, plus converter and profile objects that start as null. emptyAllTagValues resets
 * the tag strings in this shared state. loadMetadataWithXMPCore opens a file and takes its first
 * XMP block through MetadataExtractor. SaveOutPutImage hands saving to colorSpaceConverter, which
 * must be assigned first, and the Convert helpers turn slash- or space-separated text into numeric
 * arrays.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using System.Windows.Forms;
using System.Drawing.Printing;
using ImageMagick;

namespace IWatermarkPro
{
    partial class utilUtilites
    {
        public static bool fileExtension = true;
        public static string tempPath = null;
        public static ImageMagick.Density Actualdensity = null;
        /// <summary>
        /// Both converters start as null; SaveOutPutImage calls colorSpaceConverter directly, so it
        /// must be assigned before any save.
        /// </summary>
        public static ImageColorContextConverter colorContextConverter = null;
        public static ImageColorSpaceConverter colorSpaceConverter = null;
        /// <summary>
        /// ImageMagick EXIF and IPTC profile objects, null until assigned.
        /// </summary>
        public static ImageMagick.ExifProfile globalEXIFProfileMDE = null;
        public static ImageMagick.IptcProfile globalIPTCProfileMDE = null;

        public static string ColorSpaceDescription = null; 
        public static string ProfileDescription = null;

        #region Tag Lists
        /// <summary>
        /// Tag values as text, null when not read or cleared. Being public and static there is one
        /// copy for the whole program, and a value stays until emptyAllTagValues or another
        /// assignment replaces it.
        /// </summary>
        public static string artist = null;
        public static string applicationNotes = null;
        public static string cameraOwnerName = null;
        public static string compression = null;
        public static string copyright = null;
        public static string datetime = null;
        public static string documentname = null;
        public static string hostcomputer = null;
        public static string imagedescription = null;
        public static string make = null;
        public static string model = null;
        public static string orientation = null;
        public static string resolutionunit = null;
        public static string software = null;
        public static string transferfunction = null;
        public static string whitepoint = null;
        public static string xresolution = null;
        public static string yresolution = null;
        public static string imagenumber = null;
        public static string aperturevalue = null;
        public static string brightnessvalue = null;
        public static string cfapattern = null;
        public static string colorspace = null;
        public static string componentsconfiguration = null;
        public static string compressedbitsperpixel = null;
        public static string contrast = null;
        public static string customrendered = null;
        public static string datetimedigitized = null;
        public static string datetimeoriginal = null;
        public static string devicesettingdescription = null;
        public static string digitalzoomratio = null;
        public static string exifversion = null;
        public static string exposurebiasvalue = null;
        public static string exposureindex = null;
        public static string exposuremode = null;
        public static string exposureprogram = null;
        public static string exposuretime = null;
        public static string filesource = null;
        public static string flash = null;
        public static string flashenergy = null;
        public static string flashpixversion = null;
        public static string fnumber = null;
        public static string focallength = null;
        public static string focallenin35mmfilm = null;
        public static string focalplaneresolutionunit = null;
        public static string focalplanexresolution = null;
        public static string focalplaneyresolution = null;
        public static string gaincontrol = null;
        public static string gamma = null;
        public static string imageuniqueid = null;
        public static string isospeedratings = null;
        public static string makernote = null;
        public static string maxaperturevalue = null;
        public static string meteringmode = null;
        public static string relatedsoundfile = null;
        public static string saturation = null;
        public static string scenecapturetype = null;
        public static string scenetype = null;
        public static string sensingmethod = null;
        public static string sharpness = null;
        public static string shutterspeedvalue = null;
        public static string spatialfrequencyresponse = null;
        public static string spectralsensitivity = null;
        public static string subjectdistance = null;
        public static string subjectdistancerange = null;
        public static string subjectlocation = null;
        public static string subsectime = null;
        public static string subsectimedigitized = null;
        public static string subsectimeoriginal = null;
        public static string usercomment = null;
        public static string whitebalance = null;
        public static string lensid = null;
        public static string lensinfo = null;
        public static string lensmodel = null;
        public static string gpsversion = null;
        public static string latitude = null;
        public static string longitude = null;
        public static string latituderef = null;
        public static string longituderef = null;
        public static string altitude = null;
        public static string altituderef = null;
        public static string speed = null;
        public static string subjectArea = null;
        public static string speedref = null;
        public static string imgdirection = null;
        public static string imgdirectionref = null;
        public static string destbearing = null;
        public static string destbearingref = null;
        public static string rating = null;
        public static string Actualorientation = null;
        public static string imgHeight = null;
        public static string imgWidth = null;
        public static string imgSize = null;
        public static string tileLength = null;
        public static string datestamp = null;
        public static string timestamp = null;
        public static string destdistance = null;
        public static string track = null;
        public static string DOP = null;
        public static string objectName = null;
        public static string keywords = null;
        public static string dateCreated = null;
        public static string byLine = null;
        public static string byLineTitle = null;
        public static string city = null;
        public static string provinceOrState = null;
        public static string country = null;
        public static string originalTransmissionReference = null;
        public static string headline = null;
        public static string credit = null;
        public static string source = null;
        public static string copyrightNotes = null;
        public static string caption = null;
        public static string captionWriter = null;
        public static string category = null;
        public static string specialInstructions = null;
        public static string urgence = null;
        public static string iptcRating = null;
        public static string countryCode = null;
        public static string subjectReference = null;
        public static string sceneCaptureType = null;
        public static string supplimentalCategories = null;
        public static string subLocation = null;
        public static string objectAttributeReference = null;
        public static string iptcSoftware = null;
        public static string releaseDate = null;
        public static string releaseTime = null;
        public static string expirationDate = null;
        public static string expirationTime = null;
        public static string editStatus = null;
        public static string editorialUpdate = null;
        public static string fixtureID = null;
        public static string objectCycle = null;
        public static string referenceService = null;
        public static string referenceDate = null;
        public static string referenceNumber = null;
        #endregion

        /// <summary>
        /// Reads the XMP metadata of the file at imgPath. Nothing here catches exceptions, so a
        /// missing or unreadable file throws to the caller.
        /// </summary>
        public static void loadMetadataWithXMPCore(string imgPath)
        {
            // Null when the file holds no XMP directory.
            XmpCore.IXmpMeta m;
            // The Image loaded here is disposed at once, so GDI+ does not keep a lock on the file.
            System.Drawing.Image im = System.Drawing.Image.FromFile(imgPath);
            im.Dispose();
            // The stream is closed as soon as parsing ends. The XMP packet is taken from inside
            // the image file (a JPEG's APP1 segment, for example); a file with no readable packet
            // has no properties to read.
            using (FileStream stream = File.OpenRead(imgPath)) {
                // Of the metadata directories ReadMetadata finds, only the first XMP one is kept;
                // FirstOrDefault gives null when there is none.
                m = MetadataExtractor.ImageMetadataReader.ReadMetadata(stream).OfType<MetadataExtractor.Formats.Xmp.XmpDirectory>().Select(x => x.XmpMeta).FirstOrDefault();
            }
            // With no XMP block there is nothing more to read.
            if (m == null)
                return;
            foreach (var p in m.Properties)
            {
                string str = p.ToString();

            }
                
        }

        /// <summary>
        /// Sets the tag fields back to null; run it before reading another image's metadata so that
        /// fields the new image lacks do not keep the earlier image's values. Fields outside the
        /// tag list, such as the converters, profiles and description strings, are left as they
        /// are.
        /// </summary>
        public static void emptyAllTagValues() {
            subjectArea = null;
            track = null;
            tileLength = null;
            cameraOwnerName = null;
            applicationNotes = null;
            imgSize = null;
            imgWidth = null;
            imgHeight = null;
            Actualorientation = null;
            rating = null;
            destbearingref = null;
            destdistance = null;
            destbearing = null;
            imgdirectionref = null;
            imgdirection = null;
            speedref = null;
            DOP = null;
            speed = null;
            altituderef = null;
            altitude = null;
            longituderef = null;
            latituderef = null;
            longitude = null;
            latitude = null;
            gpsversion = null;
            lensmodel = null;
            lensinfo = null;
            lensid = null;
            whitebalance = null;
            usercomment = null;
            subsectimeoriginal = null;
            subsectimedigitized = null;
            subsectime = null;
            subjectlocation = null;
            subjectdistancerange = null;
            subjectdistance = null;
            spectralsensitivity = null;
            spatialfrequencyresponse = null;
            shutterspeedvalue = null;
            sharpness = null;
            sensingmethod = null;
            scenetype = null;
            scenecapturetype = null;
            saturation = null;
            relatedsoundfile = null;
            meteringmode = null;
            maxaperturevalue = null;
            makernote = null;
            isospeedratings = null;
            imageuniqueid = null;
            gamma = null;
            gaincontrol = null;
            focalplaneyresolution = null;
            focalplanexresolution = null;
            focalplaneresolutionunit = null;
            focallenin35mmfilm = null;
            focallength = null;
            fnumber = null;
            flashpixversion = null;
            flashenergy = null;
            flash = null;
            filesource = null;
            exposuretime = null;
            exposureprogram = null;
            exposuremode = null;
            exposureindex = null;
            exposurebiasvalue = null;
            exifversion = null;
            digitalzoomratio = null;
            devicesettingdescription = null;
            datetimeoriginal = null;
            datetimedigitized = null;
            customrendered = null;
            contrast = null;
            compressedbitsperpixel = null;
            componentsconfiguration = null;
            colorspace = null;
            cfapattern = null;
            brightnessvalue = null;
            aperturevalue = null;
            imagenumber = null;
            yresolution = null;
            xresolution = null;
            whitepoint = null;
            transferfunction = null;
            software = null;
            resolutionunit = null;
            orientation = null;
            model = null;
            make = null;
            imagedescription = null;
            hostcomputer = null;
            documentname = null;
            datetime = null;
            copyright = null;
            compression = null;
            artist = null;
            timestamp = null;
            datestamp = null;
            referenceNumber = null;
            referenceDate = null;
            referenceService = null;
            objectCycle = null;
            fixtureID = null;
            editorialUpdate = null;
            editStatus = null;
            expirationTime = null;
            expirationDate = null;
            releaseTime = null;
            releaseDate = null;
            iptcSoftware = null;
            objectAttributeReference = null;
            subLocation = null;
            supplimentalCategories = null;
            sceneCaptureType = null;
            subjectReference = null;
            countryCode = null;
            iptcRating = null;
            urgence = null;
            specialInstructions = null;
            category = null;
            captionWriter = null;
            caption = null;
            copyrightNotes = null;
            source = null;
            credit = null;
            headline = null;
            originalTransmissionReference = null;
            country = null;
            provinceOrState = null;
            city = null;
            byLineTitle = null;
            byLine = null;
            dateCreated = null;
            keywords = null;
            objectName = null;
        }

        /// <summary>
        /// Forwards each argument unchanged to colorSpaceConverter.SaveOutputImageInNativeFormat;
        /// while colorSpaceConverter is still null the call throws NullReferenceException.
        /// </summary>
        public static void SaveOutPutImage(Image image, string imagePath, string outputFilePath, DateTime creationTimestamp, int imageQuality, ImageFormat format, string RGBProfilePath, string CMYKProfilePath, string GRAYProfilePath, bool addNonDefinedProfile, bool removeOldAddNewProfile) {
            colorSpaceConverter.SaveOutputImageInNativeFormat(image, imagePath, outputFilePath, creationTimestamp, imageQuality, format, RGBProfilePath, CMYKProfilePath, GRAYProfilePath, addNonDefinedProfile, removeOldAddNewProfile);
        }

        /// <summary>
        /// Splits on '/' and space and parses each piece as an unsigned 16-bit value, so "72/1"
        /// gives [72, 1]. A piece that fails to parse, including an empty one between adjacent
        /// separators or a value outside 0 to 65535, leaves 0 in its slot: "1/ 2" gives [1, 0, 2].
        /// The result has one slot per piece, and a null str throws.
        /// </summary>
        public static UInt16[] ConvertToUShort(string str)
        {
            string[] arrintval = str.Split(new char[] { '/', ' ' });
            UInt16[] ans = new UInt16[arrintval.Length];
            int i = 0;
            foreach (string s in arrintval) {
                // Indexing by i keeps slot i paired with piece i; TryParse writes 0 into the slot
                // when parsing fails.
                UInt16.TryParse(arrintval[i], out ans[i]);
                i++;
            }
            return ans;
        }
        /// <summary>
        /// Same as ConvertToUShort but with the unsigned 32-bit range, 0 to 4294967295; "-5" fails
        /// and gives 0.
        /// </summary>
        public static UInt32[] ConvertToUInt(string str)
        {
            string[] arrintval = str.Split(new char[] { '/', ' ' });
            UInt32[] ans = new UInt32[arrintval.Length];
            int i = 0;
            foreach (string s in arrintval) {
                UInt32.TryParse(arrintval[i], out ans[i]);
                i++;
            }
            return ans;
        }
        /// <summary>
        /// Parses each piece as a signed int and casts it to ImageMagick's Number, so unlike the
        /// unsigned versions "-5" keeps its value; pieces that fail give 0.
        /// </summary>
        public static ImageMagick.Number[] ConvertToNumber(string str)
        {
            string[] arrintval = str.Split(new char[] { '/', ' ' });
            Number[] ans = new Number[arrintval.Length];
            int i = 0;
            int x = 0;
            foreach (string s in arrintval) {
                // x is shared across pieces, but TryParse sets it to 0 on failure, so a bad piece
                // never repeats the previous number.
                int.TryParse(arrintval[i], out x);
                ans[i] = (Number)x;
                i++;
            }
            return ans;
        }
    }
}
