/*
 * Turns watermark text with angle-bracket tags into display text by putting a metadata value in
 * place of each tag. GetWatermarkTextString scans the text and passes each tag name to
 * GetMetadataTagValue. That method lowercases the name, maps legacy spellings to current keys, and
 * sends it to a source: address-book settings, file-system attributes, stored IPTC settings, or
 * static EXIF and GPS fields on utilUtilites. Every lookup that finds nothing yields an empty
 * string, and the scanner then leaves out that tag and the literal character after it. The class
 * has no instance state, and no call order is needed; the remaining helpers read EXIF properties,
 * format GPS values and apply EXIF orientation codes to images.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.DirectoryServices;
using System.Drawing;
using ImageMagick;
using MetadataExtractor.Formats.Exif;

namespace IWatermarkPro
{
    /// <summary>
    /// Holds only static members, so callers use it without creating an instance, and the shown
    /// methods share no state except what utilUtilites and the application settings hold.
    /// </summary>
    class WatermarkTagValues
    {
        /// <summary>
        /// Walks the watermark text once, character by character, with a small state machine.
        /// Literal characters are copied to the output, and text between '&lt;' and '&gt;' is
        /// resolved through GetMetadataTagValue. For example, "Shot by &lt;me&gt;" with the Name
        /// setting holding "Ann" gives "Shot by Ann". srcImgPath is passed through unchanged to the
        /// file-attribute lookups and the image-size lookup.
        /// </summary>
        public static string GetWatermarkTextString(WatermarkItem watermarkItem, string srcImgPath)
        {
           // Text is read straight from the item without a null check, so a null Text throws at
           // wmText.Length and the exception is not caught here.
           string wmText = watermarkItem.Text;

            StringBuilder sb = new StringBuilder();
            List<string> tags = new List<string>();

            // True while the scanner is between a '<' and the '>' that closes it; it decides
            // whether a character is copied to the output or added to the tag name.
            bool isTag = false;
            // Collects the characters of the current tag name, which is cleared after each '>' so
            // that the next tag starts empty.
            StringBuilder tag = new StringBuilder();
            string val = null;
            // Cleared when a tag resolves to null or empty, and checked by the literal branch
            // below so that the first literal character after an empty tag is dropped.
            bool goodMetadataValue = true;

            for (int i = 0; i < wmText.Length; i++)
            {
                char c = wmText[i];
                // A '<' opens a tag only when no tag is open, so a '<' inside a tag becomes part
                // of the name: "<a<b>" looks up the name "a<b". The opening bracket itself is
                // never copied to the output.
                if (!isTag && c == '<')
                {
                    isTag = true;
                    continue;
                }
                else if (c == '>' && isTag)
                {
                    // A '>' closes a tag only while one is open, so a '>' in plain text falls
                    // through and is copied as a literal.
                    val = string.Empty;
                    isTag = false;
                    tags.Add(tag.ToString());

                    // The raw tag text goes to the lookup with its case and inner spaces
                    // unchanged; the lookup does its own lowercasing, so "<City>" and "<city>"
                    // resolve the same way.
                    val = GetMetadataTagValue(tag.ToString(), srcImgPath);
                    // Null and empty results are treated alike, and neither adds anything to the
                    // output.
                    if (val != null && val != string.Empty)
                    {
                        sb.Append(val);
                    }
                    else
                    {
                        // Marks that the tag produced nothing, so the literal branch skips one
                        // following character, such as a separator written after the tag.
                        goodMetadataValue = false;
                    }

                    // Without this reset the next tag name would be appended to this one, for
                    // example "cityheadline".
                    tag.Clear();
                    continue;
                }

                // Characters inside an open tag go only into the tag buffer. If the text ends
                // before a closing '>', they are never added to the output, so "A <b" yields "A ".
                if (isTag)
                {
                    tag.Append(c);

                }
                else
                {
                    // Example: "<city>, rest" with an empty city value. The ',' arrives while the
                    // flag is false and is dropped, the flag is then set back to true, and " rest"
                    // is copied, giving " rest". Only one character is skipped. If two tags sit
                    // next to each other, the flag from the first is replaced by the result of the
                    // second.
                    if (goodMetadataValue)
                    {
                        sb.Append(c); ;
                    }
                    // Set back after every literal character, so the skip never covers more than
                    // the single character that follows an empty tag.
                    goodMetadataValue = true;
                }

            }

            // Returns only resolved values and literals. The recorded tag names in tags are not
            // part of the result.
            return sb.ToString();
        }


        #region tag parsing and value function
        /// <summary>
        /// Resolves one tag name to its text. The name is lowercased, legacy names are translated
        /// through a lookup table, and a switch on the result picks the source. Names that share a
        /// source share one return through case fall-through. Names with no case are logged and
        /// give an empty string, so the caller drops them from the output.
        /// </summary>
        public static string GetMetadataTagValue(string tag, string srcImgPath)
        {
            // Lowercasing here makes every case label below match without regard to case, so each
            // label must be written in lowercase to be reachable.
            string tagVal = tag.ToLower();

            // IWP < 2.0 included only partial list of contstants for EXIF tags.
            // Map the old constants to the new EXIF keys
            Hashtable _tagMapping = null;
            // The table is a local that starts as null, so it is rebuilt on every call.
            // Hashtable.Add throws ArgumentException on a key that is already present, so a
            // repeated key added below would make every tag lookup throw.
            if (_tagMapping == null)
            {
                _tagMapping = new Hashtable();

                // map all the upper case to lower case (the other code all uses lower tag attribute names)
                _tagMapping.Add("date time", "datetime");
                _tagMapping.Add("resolution unit", "resolutionunit");
                _tagMapping.Add("resolution units", "resolutionunit");
                _tagMapping.Add("resolution x", "xresolution");
                _tagMapping.Add("resolution y", "yresolution");
                _tagMapping.Add("document name", "documentname");
                _tagMapping.Add("white point", "whitepoint");
                _tagMapping.Add("image description", "imagedescription");
                _tagMapping.Add("host computer", "hostcomputer");
                _tagMapping.Add("lens info", "lensinfo");
                _tagMapping.Add("lens model", "lensmodel");
                _tagMapping.Add("serial number", "serialnumber");
                _tagMapping.Add("lens id", "lensid");
                _tagMapping.Add("lens serial number", "lensserialnumber");
                _tagMapping.Add("flash compensation", "flashcompensation");
                _tagMapping.Add("image number", "imagenumber");
                _tagMapping.Add("exposure time", "exposuretime");
                _tagMapping.Add("exposure program", "exposureprogram");

                // Two legacy spellings point to the same key: "<ISO>" becomes "iso", then
                // "isospeedratings", and reaches the isospeedratings case further down.
                _tagMapping.Add("iso", "isospeedratings");
                _tagMapping.Add("iso speed rating", "isospeedratings");
                
                _tagMapping.Add("date time of original", "datetimeoriginal");
                _tagMapping.Add("date time original", "datetimeoriginal");
                _tagMapping.Add("date time digitized", "datetimedigitized");
                _tagMapping.Add("shutter speed", "shutterspeedvalue");
                _tagMapping.Add("sensing method", "sensing method");
                _tagMapping.Add("aperture", "aperturevalue");
                _tagMapping.Add("brightness", "brightnessvalue");
                _tagMapping.Add("flash on/off", "flash");
                _tagMapping.Add("light source", "lightsource");
                _tagMapping.Add("exposure mode", "exposuremode");
                _tagMapping.Add("white balance", "whitebalance");
                _tagMapping.Add("digital zoom ratio", "digitalzoomratio");
                _tagMapping.Add("focal length", "focallength");
                _tagMapping.Add("focal distrance","focaldistrance");
                _tagMapping.Add("focal length in 35mm film", "focallenin35mmfilm");
                
                _tagMapping.Add("pixel x dimension", "pixelxdimension");
                _tagMapping.Add("pixel y dimension", "pixelydimension");
                _tagMapping.Add("user comment", "usercomment");
            }
            
            // set the mapping if the key is older constant
            if ((string)_tagMapping[tagVal] != null)
            {
                // The Hashtable indexer returns null for a missing key, so names that are not
                // legacy spellings pass through unchanged.
                tagVal = (string)_tagMapping[tagVal];
            }
            

            switch (tagVal)
            {
                // AddressBook Metadata 
                // Common
                case "me":
                case "url":
                case "email":
                case "company":
                // All the common and legacy address-book names fall through to one call that
                // receives the already lowercased name, and that method then picks the matching
                // setting.
                case "phone":
                    
                // IWP Legacy supported constants
                case "ab.company":
                case "ab.email":
                case "ab.email1":
                case "ab.email2":
                case "ab.email3":
                case "ab.email4":
                case "ab.email5":
                case "ab.email6":
                case "ab.hompage":
                case "ab.url":
                case "ab.phone1":
                case "ab.phone2":
                    
                    // Names in this group are resolved only from stored settings; the image path
                    // is not used.
                    return GetAddressBookMetadata(tagVal);

                // FileAttributes Metadata
                case "current time":
                case "current time 24":
                case "current time24":
                case "file extension":
                case "file name no extension":
                case "file name":
                case "file size":
                case "file type":
                case "year":
                case "current year":
                case "current date":
                case "year created":
                case "month abr":
                case "month name":
                case "month##":
                case "month":
                case "month created":
                case "day##":
                case "day":
                case "day created":
                    // These names depend on the clock or on the file at srcImgPath, so the path is
                    // passed along with the lowercased tag.
                    return GetFileAttributeMetadata(tagVal, srcImgPath);

                // Quick Metadata
                case "image (w x h)":
                    {
                        // The size is formatted as width, then " x ", then height; a 4000 by 3000
                        // image gives "4000 x 3000".
                        Size imgSize = utilUtilites.GetImageDimensions(srcImgPath);
                        return imgSize.Width.ToString() + " x " + imgSize.Height.ToString();
                    }

                // IPTC Metadata
                case "title":
                case "objectname":
                    // Each IPTC name maps to a fixed row number. These numbers must match the case
                    // numbers in GetValuesOfIPTCGridCellValue, because a number with no case there
                    // returns an empty string without any log entry.
                    return GetValuesOfIPTCGridCellValue(0);
                case "editstatus":
                    return GetValuesOfIPTCGridCellValue(32);
                case "editorialupdate":
                    return GetValuesOfIPTCGridCellValue(33);
                case "urgency":
                    return GetValuesOfIPTCGridCellValue(17);
                case "subjectreference":
                    return GetValuesOfIPTCGridCellValue(21);
                case "category":
                    return GetValuesOfIPTCGridCellValue(15);
                case "supplementalcategory":
                    return GetValuesOfIPTCGridCellValue(23);
                case "fixtureidentifier":
                    return GetValuesOfIPTCGridCellValue(34);
                case "keywords":
                    return GetValuesOfIPTCGridCellValue(1);
                case "rights usage terms":
                case "usage terms":
                case "usageterms":
                    return GetValuesOfIPTCGridCellValue(20);
                case "scene":
                    return GetValuesOfIPTCGridCellValue(22);
                case "objectattributereference":
                    return GetValuesOfIPTCGridCellValue(25);
                case "currentlocationcode":
                    return GetValuesOfIPTCGridCellValue(26);
                case "currentlocationname":
                    return GetValuesOfIPTCGridCellValue(27);
                case "date created":
                case "datecreated":
                    return GetValuesOfIPTCGridCellValue(2);
                case "time created":
                case "timecreated":
                    // Several IPTC names here return an empty string directly, without a log
                    // entry, so in the watermark they behave like a field that holds no value.
                    return string.Empty;
                case "digitalcreationdate":
                    return string.Empty;
                case "originatingprogram":
                    return string.Empty;
                case "programversion":
                    return string.Empty;
                case "objectcycle":
                    return GetValuesOfIPTCGridCellValue(35);
                case "creator/author":
                case "byline":
                    return GetValuesOfIPTCGridCellValue(3);
                case "by-line title/author position":
                case "bylinetitle":
                    return GetValuesOfIPTCGridCellValue(4);
                case "city":
                    return GetValuesOfIPTCGridCellValue(5);
                case "sublocation":
                    return GetValuesOfIPTCGridCellValue(24);
                case "province/state":
                    return GetValuesOfIPTCGridCellValue(6);
                case "iso country code":
                case "country/primarylocationcode":
                    return GetValuesOfIPTCGridCellValue(19);
                case "country":
                case "country/primarylocationname":
                    return GetValuesOfIPTCGridCellValue(7);
                case "originaltransmissionreference":
                    return GetValuesOfIPTCGridCellValue(8);
                case "headline":
                    return GetValuesOfIPTCGridCellValue(9);
                case "credit":
                    return GetValuesOfIPTCGridCellValue(10);
                case "source":
                    return GetValuesOfIPTCGridCellValue(11);
                case "copyright notice":
                case "copyrightnotice":
                    return GetValuesOfIPTCGridCellValue(12);
                case "contact":
                    return string.Empty;
                case "caption/abstract":
                    return GetValuesOfIPTCGridCellValue(13);
                case "description writer/editor":
                case "writer/editor":
                    return GetValuesOfIPTCGridCellValue(14);
                case "imagetype":
                    return string.Empty;

                case "imageorientation":
                    return string.Empty;
                case "starrating":
                    return GetValuesOfIPTCGridCellValue(18);
                case "contentlocationcode":
                    return string.Empty;
                case "contentlocationname":
                    return string.Empty;
                case "releasedate":
                    return GetValuesOfIPTCGridCellValue(28);
                case "releasetime":
                    return GetValuesOfIPTCGridCellValue(29);
                case "expirationdate":
                    return GetValuesOfIPTCGridCellValue(30);
                case "expirationtime":
                    return GetValuesOfIPTCGridCellValue(31);
                case "specialinstructions":
                    return GetValuesOfIPTCGridCellValue(16);
                case "actionadvised":
                    return string.Empty;
                case "referenceservice":
                    return GetValuesOfIPTCGridCellValue(36);
                case "referencedate":
                    return GetValuesOfIPTCGridCellValue(37);
                case "referencenumber":
                    return GetValuesOfIPTCGridCellValue(38);

                case "gps ver":
                    // GPS values are read from static fields on utilUtilites rather than from
                    // srcImgPath, so the text reflects whatever those fields hold when this runs.
                    // A null field becomes empty.
                    return utilUtilites.gpsversion != null ? utilUtilites.gpsversion : string.Empty;
                case "latitude":
                    return utilUtilites.latitude != null ? utilUtilites.latitude : string.Empty;
                case "longitude":
                    return utilUtilites.longitude != null ? utilUtilites.longitude : string.Empty;
                case "latituderef":
                    return utilUtilites.latituderef != null ? utilUtilites.latituderef : string.Empty;
                case "longituderef":
                    return utilUtilites.longituderef != null ? utilUtilites.longituderef : string.Empty;
                case "latitude deg mm ss":
                    // Returns the same field as the plain "latitude" case, so this name gives
                    // exactly the same text as "latitude".
                    return utilUtilites.latitude != null ? utilUtilites.latitude  : string.Empty;
                case "longitude deg mm ss":
                    return utilUtilites.longitude != null ? utilUtilites.longitude  : string.Empty;
                case "altitude":
                    return utilUtilites.altitude != null ? utilUtilites.altitude : string.Empty;
                case "altituderef":
                    return utilUtilites.altituderef != null ? utilUtilites.altituderef : string.Empty;
                case "speed":
                    return utilUtilites.speed != null ? utilUtilites.speed : string.Empty;
                case "speedref":
                    return utilUtilites.speedref != null ? utilUtilites.speedref : string.Empty;
                case "imgdirection":
                    return utilUtilites.imgdirection != null ? utilUtilites.imgdirection : string.Empty;
                case "imgdirectionref":
                    return utilUtilites.imgdirectionref != null ? utilUtilites.imgdirectionref : string.Empty;


                case "artist":
                    // EXIF values come from static utilUtilites fields in the same way as the GPS
                    // values; only fields that are not null reach the output.
                    return utilUtilites.artist   != null ? utilUtilites.artist : string.Empty;
                case "compression":
                    return utilUtilites.compression  != null ? utilUtilites.compression : string.Empty;
                case "copyright":
                    return utilUtilites.copyright  != null ? utilUtilites.copyright : string.Empty;
                case "datetime":
                    return utilUtilites.datetime  != null ? utilUtilites.datetime : string.Empty;
                case "documentname":
                    return utilUtilites.documentname  != null ? utilUtilites.documentname : string.Empty;
                case "hostcomputer":
                    return utilUtilites.hostcomputer  != null ? utilUtilites.hostcomputer : string.Empty;
                case "imagedescription":
                    return utilUtilites.imagedescription  != null ? utilUtilites.imagedescription : string.Empty;
                case "make":
                    return utilUtilites.make  != null ? utilUtilites.make : string.Empty;
                case "model":
                    return utilUtilites.model  != null ? utilUtilites.model : string.Empty;
                case "orientation":
                    return utilUtilites.orientation  != null ? utilUtilites.orientation : string.Empty;
                case "resolutionunit":
                    return utilUtilites.resolutionunit  != null ? utilUtilites.resolutionunit : string.Empty;
                case "software":
                    return utilUtilites.software  != null ? utilUtilites.software : string.Empty;
                case "transferfunction":
                    return utilUtilites.transferfunction  != null ? utilUtilites.transferfunction : string.Empty;
                case "whitepoint":
                    return utilUtilites.whitepoint  != null ? utilUtilites.whitepoint : string.Empty;
                case "xresolution":
                    return utilUtilites.xresolution  != null ? utilUtilites.xresolution : string.Empty;
                case "yresolution":
                    return utilUtilites.yresolution  != null ? utilUtilites.yresolution : string.Empty;

                case "imagenumber":
                    return utilUtilites.imagenumber  != null ? utilUtilites.imagenumber : string.Empty;
                case "aperturevalue":
                    return utilUtilites.aperturevalue  != null ? utilUtilites.aperturevalue : string.Empty;
                case "brightnessvalue":
                    return utilUtilites.brightnessvalue  != null ? utilUtilites.brightnessvalue : string.Empty;
                case "cfapattern":
                    return utilUtilites.cfapattern  != null ? utilUtilites.cfapattern : string.Empty;
                case "colorspace":
                    return utilUtilites.colorspace  != null ? utilUtilites.colorspace : string.Empty;
                case "componentsconfiguration":
                    return utilUtilites.componentsconfiguration  != null ? utilUtilites.componentsconfiguration : string.Empty;
                case "compressedbitsperpixel":
                    return utilUtilites.compressedbitsperpixel  != null ? utilUtilites.compressedbitsperpixel : string.Empty;
                case "contrast":
                    return utilUtilites.contrast  != null ? utilUtilites.contrast : string.Empty;
                case "customrendered":
                    return utilUtilites.customrendered  != null ? utilUtilites.customrendered : string.Empty;
                case "datetimedigitized":
                    return utilUtilites.datetimedigitized  != null ? utilUtilites.datetimedigitized : string.Empty;
                case "datetimeoriginal":
                    return utilUtilites.datetimeoriginal  != null ? utilUtilites.datetimeoriginal : string.Empty;
                case "devicesettingdescription":
                    return utilUtilites.devicesettingdescription  != null ? utilUtilites.devicesettingdescription : string.Empty;
                case "digitalzoomratio":
                    return utilUtilites.digitalzoomratio  != null ? utilUtilites.digitalzoomratio : string.Empty;
                case "exifversion":
                    return utilUtilites.exifversion  != null ? utilUtilites.exifversion : string.Empty;
                case "exposurebiasvalue":
                    return utilUtilites.exposurebiasvalue  != null ? utilUtilites.exposurebiasvalue : string.Empty;
                case "exposureindex":
                    return utilUtilites.exposureindex  != null ? utilUtilites.exposureindex : string.Empty;
                case "exposuremode":
                    return utilUtilites.exposuremode  != null ? utilUtilites.exposuremode : string.Empty;
                case "exposureprogram":
                    return utilUtilites.exposureprogram  != null ? utilUtilites.exposureprogram : string.Empty;
                case "exposuretime":
                    return utilUtilites.exposuretime  != null ? utilUtilites.exposuretime : string.Empty;
                case "filesource":
                    return utilUtilites.filesource  != null ? utilUtilites.filesource : string.Empty;
                case "flash":
                    return utilUtilites.flash  != null ? utilUtilites.flash : string.Empty;
                case "flashenergy":
                    return utilUtilites.flashenergy  != null ? utilUtilites.flashenergy : string.Empty;
                case "flashpixversion":
                    return utilUtilites.flashpixversion  != null ? utilUtilites.flashpixversion : string.Empty;
                case "fnumber":
                    return utilUtilites.fnumber  != null ? utilUtilites.fnumber : string.Empty;
                case "focallength":
                    return utilUtilites.focallength  != null ? utilUtilites.focallength : string.Empty;
                case "focallenin35mmfilm":
                    return utilUtilites.focallenin35mmfilm  != null ? utilUtilites.focallenin35mmfilm : string.Empty;
                case "focalplaneresolutionunit":
                    return utilUtilites.focalplaneresolutionunit  != null ? utilUtilites.focalplaneresolutionunit : string.Empty;
                case "focalplanexresolution":
                    return utilUtilites.focalplanexresolution  != null ? utilUtilites.focalplanexresolution : string.Empty;
                case "focalplaneyresolution":
                    return utilUtilites.focalplaneyresolution  != null ? utilUtilites.focalplaneyresolution : string.Empty;
                case "gaincontrol":
                    return utilUtilites.gaincontrol  != null ? utilUtilites.gaincontrol : string.Empty;
                case "gamma":
                    return utilUtilites.gamma  != null ? utilUtilites.gamma : string.Empty;
                case "imageuniqueid":
                    return utilUtilites.imageuniqueid  != null ? utilUtilites.imageuniqueid : string.Empty;
                case "isospeedratings":
                    return utilUtilites.isospeedratings  != null ? utilUtilites.isospeedratings : string.Empty;
                case "makernote":
                    return utilUtilites.makernote  != null ? utilUtilites.makernote : string.Empty;
                case "maxaperturevalue":
                    return utilUtilites.maxaperturevalue  != null ? utilUtilites.maxaperturevalue : string.Empty;
                case "meteringmode":
                    return utilUtilites.meteringmode  != null ? utilUtilites.meteringmode : string.Empty;
                case "relatedsoundfile":
                    return utilUtilites.relatedsoundfile  != null ? utilUtilites.relatedsoundfile : string.Empty;
                case "saturation":
                    return utilUtilites.saturation  != null ? utilUtilites.saturation : string.Empty;
                case "scenecapturetype":
                    return utilUtilites.scenecapturetype  != null ? utilUtilites.scenecapturetype : string.Empty;
                case "scenetype":
                    return utilUtilites.scenetype  != null ? utilUtilites.scenetype : string.Empty;
                case "sensingmethod":
                    return utilUtilites.sensingmethod  != null ? utilUtilites.sensingmethod : string.Empty;
                case "sharpness":
                    return utilUtilites.sharpness  != null ? utilUtilites.sharpness : string.Empty;
                case "shutterspeedvalue":
                    return utilUtilites.shutterspeedvalue  != null ? utilUtilites.shutterspeedvalue : string.Empty;
                case "spatialfrequencyresponse":
                    return utilUtilites.spatialfrequencyresponse  != null ? utilUtilites.spatialfrequencyresponse : string.Empty;
                case "spectralsensitivity":
                    return utilUtilites.spectralsensitivity  != null ? utilUtilites.spectralsensitivity : string.Empty;
                case "subjectdistance":
                    return utilUtilites.subjectdistance  != null ? utilUtilites.subjectdistance : string.Empty;
                case "subjectdistancerange":
                    return utilUtilites.subjectdistancerange  != null ? utilUtilites.subjectdistancerange : string.Empty;
                case "subjectlocation":
                    return utilUtilites.subjectlocation  != null ? utilUtilites.subjectlocation : string.Empty;
                case "subsectime":
                    return utilUtilites.subsectime  != null ? utilUtilites.subsectime : string.Empty;
                case "subsectimedigitized":
                    return utilUtilites.subsectimedigitized  != null ? utilUtilites.subsectimedigitized : string.Empty;
                case "subsectimeoriginal":
                    return utilUtilites.subsectimeoriginal  != null ? utilUtilites.subsectimeoriginal : string.Empty;
                case "usercomment":
                    return utilUtilites.usercomment  != null ? utilUtilites.usercomment : string.Empty;
                case "whitebalance":
                    return utilUtilites.whitebalance  != null ? utilUtilites.whitebalance : string.Empty;

                case "lensid":
                    return utilUtilites.lensid  != null ? utilUtilites.lensid : string.Empty;
                case "lensinfo":
                    return utilUtilites.lensinfo  != null ? utilUtilites.lensinfo : string.Empty;
                case "lensmodel":
                    return utilUtilites.lensmodel  != null ? utilUtilites.lensmodel : string.Empty;
                default:
                    // The log message uses the tag as the caller wrote it, before lowercasing,
                    // which helps find the source text; 9 is the level that every log call in this
                    // class passes.
                    LogManager.GetInstance().GoLogMessage("Tag metadata support is not implemented. Returning blank text for tag " + tag, 9);
                    return string.Empty;
            }
        }


        // ####################################################################
        // ### AddressBook Metadata
        // Added for v1.3.0
        private static string GetAddressBookMetadata(string tag)
        {
            // Added for v1.4.2 - moved from code that was calling this class
            if (tag == null || tag == string.Empty)
                return string.Empty;

            // Lowercasing again lets this method accept mixed-case names even when called from
            // elsewhere; the caller here already passes lowercase.
            switch (tag.ToLower())
            {
                case "me":
                    // Address-book values come straight from the application settings, so a
                    // changed setting affects every later watermark.
                    return IWatermarkPro.Properties.Settings.Default.Name;
                case "ab.email":
                case "email":
                    return IWatermarkPro.Properties.Settings.Default.Email;
                case "ab.hompage":
                case "ab.url":
                case "url":
                    return IWatermarkPro.Properties.Settings.Default.URL;
                case "ab.company":
                case "company":
                    return IWatermarkPro.Properties.Settings.Default.Company;
                case "ab.phone1":
                case "phone":
                    return IWatermarkPro.Properties.Settings.Default.Phone;
                // The extra email slots fall through to default together with any unknown name,
                // including "ab.email1" and "ab.phone2" which the caller sends here, so all of
                // them log and yield an empty string.
                case "ab.email2":
                case "ab.email3":
                case "ab.email4":
                case "ab.email5":
                case "ab.email6":
                default:
                    LogManager.GetInstance().GoLogMessage("AddressBook metadata support is not implemented. Returning blank text for tag " + tag, 9);
                    return string.Empty;
            }
        }


        // ####################################################################
        // ### FileAttributes Metadata
        // Added for v1.3.0
        public static string GetFileAttributeMetadata(string tag, string srcImgPath)
        {
            // Added for v1.4.2 - moved from code that was calling this class
            if (tag == null && tag == string.Empty && srcImgPath == null && srcImgPath == string.Empty)
                return string.Empty;

            // Starts empty so that an unknown tag or a caught exception returns an empty string
            // rather than null.
            string tagValue = string.Empty;
            try
            {
                // The creation time is read before the switch for every tag, including the
                // current-time tags that do not use it. A null path therefore throws here, and the
                // catch below turns that into an empty result.
                DateTime dateCreated = File.GetCreationTime(srcImgPath);

                switch (tag.ToLower())
                {
                        // FileAttribute Date Metadata
                    case "current date":
                        // In a custom format the '/' stands for the culture's date separator, so
                        // the output can use a different character than a slash on some systems.
                        tagValue = DateTime.Now.ToString("dd/MM/yyyy"); ;
                        break;
                    case "current time":
                        // "T" is the current culture's long time pattern, so whether a 12-hour or
                        // 24-hour clock is used depends on the system settings.
                        tagValue = DateTime.Now.ToString("T");  // hh:mm:ss
                        break;
                    case "current time 24":
                    case "current time24":
                        // "HH" is the 24-hour hour padded to two digits, so half past two in the
                        // afternoon prints as "14:30:00" in any culture.
                        tagValue = DateTime.Now.ToString("HH:mm:ss"); ;
                        break;
                    case "year":
                    case "current year":
                        // The "year" names use the current clock; only "year created" below reads
                        // the file's creation time.
                        tagValue = DateTime.Now.ToString("yyyy");
                        break;
                    case "year created":
                        tagValue = dateCreated.ToString("yyyy");
                        break;
                    case "month abr":
                        // "MMM" gives the culture's abbreviated month name, and "MMMM" below gives
                        // the full month name.
                        tagValue = dateCreated.ToString("MMM");
                        break;
                    case "month name":
                    case "month created":
                        tagValue = dateCreated.ToString("MMMM");
                        break;
                    case "month##":
                        tagValue = dateCreated.ToString("MM");
                        break;
                    case "month":
                        // The two month forms differ only in padding: for March, "month" gives "3"
                        // and "month##" gives "03".
                        tagValue = dateCreated.Month.ToString();
                        break;
                    case "day##":
                        // Days follow the same pattern: day 5 gives "05" here and "5" for "day"
                        // and "day created".
                        tagValue = dateCreated.ToString("dd");
                        break;
                    case "day":
                    case "day created":
                        tagValue = dateCreated.Day.ToString();
                        break;

                        // FileAttribute Image Metadata
                    case "file extension":
                        // The extension includes its leading dot, for example ".jpg", and is empty
                        // when the file name has none.
                        tagValue = Path.GetExtension(srcImgPath);
                        break;
                    case "file name no extension":
                        tagValue = Path.GetFileNameWithoutExtension(srcImgPath);
                        break;
                    case "file name":
                        tagValue = Path.GetFileName(srcImgPath);
                        break;
                    case "file size":
                        // FileInfo.Length throws when the file does not exist; the catch below
                        // then makes the result empty.
                        FileInfo fileInfo = new FileInfo(srcImgPath);
                        long fileSize = fileInfo.Length;
                        // Sizes below 1024 bytes are shown exactly, for example 1023 gives "1023
                        // B".
                        if (fileSize < 1024) // bytes
                        {
                            tagValue = fileSize.ToString() + " B";
                        }
                        else if (fileSize < 1024 * 1024) // Kilobytes
                        {
                            // Integer division truncates: 1536 bytes gives "1 KB" and 1048575
                            // gives "1023 KB".
                            fileSize = fileSize / 1024;
                            tagValue = fileSize.ToString() + " KB";
                        }
                        else  // Megabytes
                        {
                            // Also truncating: 1048576 bytes gives "1 MB", and 5,500,000 bytes
                            // gives "5 MB".
                            fileSize = fileSize / (1024 * 1024);
                            tagValue = fileSize.ToString() + " MB";
                        }
                        break;
                    case "file type":
                        // The extension is matched without regard to case, so ".JPG" and ".jpg"
                        // both give "JPEG Image".
                        string ext = Path.GetExtension(srcImgPath);
                        switch (ext.ToLower())
                        {
                            case ".jpg":
                            case ".jpeg":
                                tagValue = "JPEG Image";
                                break;
                            case ".png":
                                tagValue = "Portable Network Graphics image";
                                break;
                            case ".tiff":
                                tagValue = "Tagged Image File Format";
                                break;
                            case ".bmp":
                                tagValue = "Bitmap Image";
                                break;
                            case ".psd":
                                tagValue = "Adobe Photoshop file";
                                break;
                            case ".nef":
                                tagValue = "Nikon Raw Format";
                                break;

                            case ".heic":
                                tagValue = "High Efficiency Video Coding (HEVC)";
                                break;
                            case ".heif":
                                tagValue = "High Efficiency Image File Format (HEIF)";
                                break;

                            default:
                                // Extensions without a case get a generic label, with the dot
                                // removed and the rest in capitals: ".gif" gives "GIF File" and
                                // ".tif" gives "TIF File". A path without an extension gives "
                                // File".
                                tagValue = ext.Trim(new char[] { '.' }).ToUpper() + " File";
                                break;
                        }
                        break;

                    // An unknown tag is logged, and the method returns the empty initial value.
                    default:
                        LogManager.GetInstance().GoLogMessage("Unknown tag " + tag + " for File Attributes Metadata\n", 9);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure in reading the file or the clock is logged with the tag and the
                // exception message, and the result is empty instead of throwing to the watermark
                // builder.
                LogManager.GetInstance().GoLogMessage("Error occured while retrieving metadata tag " + tag + " for File Attributes Metadata\n" + ex.Message, 9);
            }

            // Always returns a string, never null: either the formatted value or empty.
            return tagValue;
        }

        // ####################################################################
        // ### IPTC Metadata
        // Added for v1.3.0

        public static string GetValuesOfIPTCGridCellValue(int row)
        {
            // be verbose
            // December 2020: IWPro4.2292 - return text only if text is not the DefaultSettingValue
            switch (row)
            {
                // Each row uses the same rule. The current setting is returned only when it
                // differs from the default value declared on its settings property. If the user
                // has not changed the field from its default, the tag is treated as blank. String
                // != compares contents, not references.
                case 0: //IPTCField_ObjectName
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_ObjectName") != IWatermarkPro.Properties.Settings.Default.IPTCField_ObjectName)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_ObjectName;
                    else
                        return string.Empty;

                case 1: //IPTCField_Keywords
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_Keywords") != IWatermarkPro.Properties.Settings.Default.IPTCField_Keywords)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_Keywords;
                    else
                        return string.Empty;

                case 2: //IPTCField_DateCreated
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_DateCreated") != IWatermarkPro.Properties.Settings.Default.IPTCField_DateCreated)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_DateCreated;
                    else
                        return string.Empty;

                case 3: //IPTCField_Byline
                    // The byline row returns the setting without comparing it to the default, so
                    // an unchanged default byline still appears in the watermark.
                    return IWatermarkPro.Properties.Settings.Default.IPTCField_Byline; // for v5.1 does not use DefautkEttingValue so do not call GetValueOf...() and remove GetSettingsPosition

                case 4: //IPTCField_BylineTitle
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_BylineTitle") != IWatermarkPro.Properties.Settings.Default.IPTCField_BylineTitle)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_BylineTitle;
                    else
                        return string.Empty;

                case 5: //IPTCField_City
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_City") != IWatermarkPro.Properties.Settings.Default.IPTCField_City)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_City;
                    else
                        return string.Empty;

                case 6: //IPTCField_Province_State
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_Province_State") != IWatermarkPro.Properties.Settings.Default.IPTCField_Province_State)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_Province_State;
                    else
                        return string.Empty;

                case 7: //IPTCField_Country_PrimaryLocationName
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_Country_PrimaryLocationName") != IWatermarkPro.Properties.Settings.Default.IPTCField_Country_PrimaryLocationName)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_Country_PrimaryLocationName;
                    else
                        return string.Empty;

                // The "originaltransmissionreference" tag in GetMetadataTagValue maps to row 8.
                case 8: //IPTCField_OriginalTransmissionReference
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_OriginalTransmissionReference") != IWatermarkPro.Properties.Settings.Default.IPTCField_OriginalTransmissionReference)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_OriginalTransmissionReference;
                    else
                        return string.Empty;

                case 9: //IPTCField_Headline
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_Headline") != IWatermarkPro.Properties.Settings.Default.IPTCField_Headline)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_Headline;
                    else
                        return string.Empty;

                case 10: //IPTCField_Credit
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_Credit") != IWatermarkPro.Properties.Settings.Default.IPTCField_Credit)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_Credit;
                    else
                        return string.Empty;

                case 11: //IPTCField_Source
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_Source") != IWatermarkPro.Properties.Settings.Default.IPTCField_Source)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_Source;
                    else
                        return string.Empty;

                case 12: //IPTCField_CopyrightNotice
                    return IWatermarkPro.Properties.Settings.Default.IPTCField_CopyrightNotice; // for v5.1 does not use DefautkEttingValue so do not call GetValueOf...() and remove GetSettingsPosition

                case 13: //IPTCField_Caption_Abstract
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_Caption_Abstract") != IWatermarkPro.Properties.Settings.Default.IPTCField_Caption_Abstract)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_Caption_Abstract;
                    else
                        return string.Empty;

                case 14: //IPTCField_Writer_Editor
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_Writer_Editor") != IWatermarkPro.Properties.Settings.Default.IPTCField_Writer_Editor)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_Writer_Editor;
                    else
                        return string.Empty;

                case 15: //IPTCField_Category
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_Category") != IWatermarkPro.Properties.Settings.Default.IPTCField_Category)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_Category;
                    else
                        return string.Empty;

                case 16: //IPTCField_SpecialInstructions
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_SpecialInstructions") != IWatermarkPro.Properties.Settings.Default.IPTCField_SpecialInstructions)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_SpecialInstructions;
                    else
                        return string.Empty;

                case 17: //IPTCField_Urgency
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_Urgency") != IWatermarkPro.Properties.Settings.Default.IPTCField_Urgency)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_Urgency;
                    else
                        return string.Empty;

                case 18: //IPTCField_StartRating
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_StartRating") != IWatermarkPro.Properties.Settings.Default.IPTCField_StartRating)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_StartRating;
                    else
                        return string.Empty;

                case 19: //IPTCField_Country_PrimaryLocationCode
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_Country_PrimaryLocationCode") != IWatermarkPro.Properties.Settings.Default.IPTCField_Country_PrimaryLocationCode)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_Country_PrimaryLocationCode;
                    else
                        return string.Empty;

                case 20: //IPTCField_UsageTerms
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_UsageTerms") != IWatermarkPro.Properties.Settings.Default.IPTCField_UsageTerms)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_UsageTerms;
                    else
                        return string.Empty;

                case 21: //IPTCField_SubjectReference
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_SubjectReference") != IWatermarkPro.Properties.Settings.Default.IPTCField_SubjectReference)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_SubjectReference;
                    else
                        return string.Empty;

                case 22: //IPTCField_Scene
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_Scene") != IWatermarkPro.Properties.Settings.Default.IPTCField_Scene)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_Scene;
                    else
                        return string.Empty;

                case 23: //IPTCField_SupplementalCategory
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_SupplementalCategory") != IWatermarkPro.Properties.Settings.Default.IPTCField_SupplementalCategory)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_SupplementalCategory;
                    else
                        return string.Empty;

                case 24: //IPTCField_SubLocation
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_SubLocation") != IWatermarkPro.Properties.Settings.Default.IPTCField_SubLocation)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_SubLocation;
                    else
                        return string.Empty;

                case 25: //IPTCField_ObjectAttributeReference
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_ObjectAttributeReference") != IWatermarkPro.Properties.Settings.Default.IPTCField_ObjectAttributeReference)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_ObjectAttributeReference;
                    else
                        return string.Empty;

                case 26: //IPTCField_CurrentLocationCode
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_CurrentLocationCode") != IWatermarkPro.Properties.Settings.Default.IPTCField_CurrentLocationCode)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_CurrentLocationCode;
                    else
                        return string.Empty;

                case 27: //IPTCField_CurrentLocationName
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_CurrentLocationName") != IWatermarkPro.Properties.Settings.Default.IPTCField_CurrentLocationName)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_CurrentLocationName;
                    else
                        return string.Empty;

                case 28: //IPTCField_ReleaseDate
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_ReleaseDate") != IWatermarkPro.Properties.Settings.Default.IPTCField_ReleaseDate)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_ReleaseDate;
                    else
                        return string.Empty;

                case 29: //IPTCField_ReleaseTime
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_ReleaseTime") != IWatermarkPro.Properties.Settings.Default.IPTCField_ReleaseTime)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_ReleaseTime;
                    else
                        return string.Empty;

                case 30: //IPTCField_ExpirationDate
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_ExpirationDate") != IWatermarkPro.Properties.Settings.Default.IPTCField_ExpirationDate)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_ExpirationDate;
                    else
                        return string.Empty;

                case 31: //IPTCField_ExpirationTime
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_ExpirationTime") != IWatermarkPro.Properties.Settings.Default.IPTCField_ExpirationTime)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_ExpirationTime;
                    else
                        return string.Empty;

                case 32: //IPTCField_EditStatus
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_EditStatus") != IWatermarkPro.Properties.Settings.Default.IPTCField_EditStatus)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_EditStatus;
                    else
                        return string.Empty;

                case 33: //IPTCField_EditorialUpdate
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_EditorialUpdate") != IWatermarkPro.Properties.Settings.Default.IPTCField_EditorialUpdate)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_EditorialUpdate;
                    else
                        return string.Empty;

                case 34: //IPTCField_FixtureIdentifier
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_FixtureIdentifier") != IWatermarkPro.Properties.Settings.Default.IPTCField_FixtureIdentifier)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_FixtureIdentifier;
                    else
                        return string.Empty;

                case 35: //IPTCField_ObjectCycle
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_ObjectCycle") != IWatermarkPro.Properties.Settings.Default.IPTCField_ObjectCycle)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_ObjectCycle;
                    else
                        return string.Empty;

                case 36: //IPTCField_ReferenceService
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_ReferenceService") != IWatermarkPro.Properties.Settings.Default.IPTCField_ReferenceService)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_ReferenceService;
                    else
                        return string.Empty;

                case 37: //IPTCField_ReferenceDate
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_ReferenceDate") != IWatermarkPro.Properties.Settings.Default.IPTCField_ReferenceDate)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_ReferenceDate;
                    else
                        return string.Empty;

                case 38: //IPTCField_ReferenceNumber
                    if (GetValueOfDefaultSettingValueAttribute("IPTCField_ReferenceNumber") != IWatermarkPro.Properties.Settings.Default.IPTCField_ReferenceNumber)
                        return IWatermarkPro.Properties.Settings.Default.IPTCField_ReferenceNumber;
                    else
                        return string.Empty;

                // Row numbers with no case, including any negative value, give an empty string
                // without a log entry.
                default:
                    return string.Empty;
            }
        }


        #endregion

        // ####################################################################
        // ### Helper methods for tag values
        // Added for v1.3.0

        #region helper methods

        // DefaultSetting.Value has problems when the resources.translation values are not present.
        // The DefaultSetting.Value will always return the original English Default Value string even if there
        // is a translation value provided.  Thus the original design used the Settings.get values for the data
        // and reserved the .DefaultValue attribute as a way to determine if the field is blank.

        // Calling this method to get the value of .DefaultValue for a property.
        public static string GetValueOfDefaultSettingValueAttribute(string propertyName)
        {
            // Uses reflection on the settings class to read the default declared in code for one
            // property, independent of the value currently stored in the settings.
            Type T = typeof(IWatermarkPro.Properties.Settings);
            Type attrType = typeof(System.Configuration.DefaultSettingValueAttribute);
            string propName = "Value";

            // GetProperty finds only public properties and matches the name exactly. A misspelled
            // name gives null here, and the method then returns null.
            PropertyInfo pi = T.GetProperty(propertyName);
            if (pi != null)
            {
                // A property without the default-value attribute also ends with null. The IPTC
                // comparison then treats any stored value that is not null as changed from the
                // default.
                if (Attribute.IsDefined(pi, attrType))
                {
                    Attribute attr = Attribute.GetCustomAttribute(pi, attrType);
                    if (attr != null)
                    {
                        // The attribute's readable property named "Value" is found by a name
                        // comparison that ignores case; it holds the default as a string.
                        foreach (PropertyInfo pi2 in attrType.GetProperties())
                        {
                            if (pi2.CanRead && (String.Compare(pi2.Name, propName, StringComparison.InvariantCultureIgnoreCase) == 0))
                            {
                                // Returns the first match right away; the attribute type has one
                                // property with that name.
                                return pi2.GetValue(attr, null).ToString();
                            }
                        }
                    }
                }
            }

            // Null means no default could be found, which callers must allow for, because it never
            // equals a stored value that is not null.
            return null;
        }


        private static string GetExifTagValue(string tag, string srcImgPath)
        {
            // Returns empty when the tag or the path is null or empty, before any file is read.
            if (tag == null || tag == string.Empty || srcImgPath == null || srcImgPath == string.Empty)
                return string.Empty;

            // Stays empty unless a matching key is found, so the callers receive "" when the tag
            // is missing.
            string tagValue = string.Empty;
            try
            {
                string srcTmp = null;
                Hashtable hash = null;
                if (srcTmp == null || hash == null)
                {
                    hash = EXIF.GetEXIFProperties(srcImgPath);
                    srcTmp = srcImgPath;
                }
                else if (srcTmp != srcImgPath)
                {
                    if (hash != null)
                    {
                        hash.Clear();
                    }
                    hash = EXIF.GetEXIFProperties(srcImgPath);
                    srcTmp = srcImgPath;
                }

                // Scans every EXIF entry and logs each key and value at level 9 until the
                // requested tag is found.
                if (hash.Count > 0)
                {
                    // Trimming NUL, space and tab removes padding from the ends of fixed-length
                    // EXIF strings, so "Canon\0\0" becomes "Canon".
                    char[] delimChars = { '\0', ' ', '\t' };

                    foreach (System.Collections.DictionaryEntry de in hash)
                    {
                        LogManager.GetInstance().GoLogMessage("EXIF: '" + 9 + de.Key.ToString() + "' =  " + de.Value.ToString(), 9);
                        // Only the key is lowercased, so the tag must already be lowercase to
                        // match; GetGeoTagValues passes lowercase names.
                        if (de.Key.ToString().ToLower() == tag)
                        {
                            tagValue = de.Value.ToString();
                            // Only the first matching entry is used; the loop stops at the break.
                            tagValue = tagValue.Trim(delimChars);
                            break;
                        }
                    }
                }

                // Logging a missing value here lets an empty watermark tag be traced to missing
                // EXIF data rather than to a parsing error.
                if (tagValue == string.Empty)
                    LogManager.GetInstance().GoLogMessage("No EXIF data for '" + tag + "' returning blank text.", 9);
            }
            catch
            {
                // The bare catch also covers a null property table or a key or value that is null,
                // and in those cases the result is empty.
                LogManager.GetInstance().GoLogMessage("GetExifTagValue metadata failed. Returning blank text for tag " + tag, 9);
            }

            return tagValue;
        }


        private static string GetGeoTagValues(string tag, string srcImgPath)
        {
            // Only the tag is checked here; the path check happens inside GetExifTagValue, which
            // returns empty for a missing path.
            if (tag == null || tag == string.Empty)
            {
                return string.Empty;
            }

            string geoValue = string.Empty;

            // Aliases are normalized to the base key for the lookup, but the formatting switch
            // below still uses the original name, so "latitude6" reads "gps latitude" and is then
            // formatted to six decimals.
            string t = tag.ToLower();
            switch (t)
            {
                case "latitude deg mm ss":
                case "latitude6":
                    t = "latitude";
                    break;
                case "longitude deg mm ss":
                case "longitude6":
                    t = "longitude";
                    break;
            }

            // Added for v7.1 - GPS metadata is now parsed for Degree and Minutes and there is no need
            // to parse these values
            if (t.Trim().StartsWith("gps "))
            {
                // Read the GPS value without the GPS prefix
                geoValue = GetExifTagValue(t, srcImgPath);
                // Names that already start with "gps " are looked up as written and returned
                // without any numeric formatting.
                return geoValue;
            }

            // Read the GPS value with the GPS prefix since GetExifTagValue() does not
            // process the GPS prefix
            geoValue = GetExifTagValue("gps " + t, srcImgPath);

            // This switch uses the original lowercased tag, not t, so aliases keep their own
            // formatting. Any other name ends in the default case and returns empty even after the
            // EXIF lookup has run.
            string findTag = tag.ToLower();
            switch (findTag)
            {
                case "altituderef":
                case "latituderef":
                case "longituderef":
                case "speedref":
                case "imgdirectionref":
                case "imgdirection":
                    // Reference and direction values are returned as read, with no numeric
                    // parsing.
                    return geoValue;
                case "latitude deg mm ss":
                case "longitude deg mm ss":
                    return geoValue;
                case "latitude6":
                case "longitude6":
                    // Added for v7.1 and Version 8.0
                    double gv;
                    // TryParse and the format below both follow the current culture, so a decimal
                    // comma or point is read and written the same way. Text that does not parse is
                    // returned unchanged.
                    if (double.TryParse(geoValue, out gv))
                    {
                        // "F6" rounds to six decimals and keeps trailing zeros, so 12.5 gives
                        // "12.500000".
                        return string.Format("{0:F6}", gv); // 36.66428540592258 -> 36.664286
                    }
                    return geoValue;
                case "latitude":
                case "longitude":
                case "altitude":
                case "speed":
                    // Added for v7.1 and Version 8.0
                    double gv2;
                    // Values that parse as numbers are written again with the default number
                    // format for the current culture; text that does not parse is returned as
                    // read.
                    if (double.TryParse(geoValue, out gv2))
                    {
                        return string.Format("{0}", gv2); //36.66428540592258 
                    }
                    return geoValue;
                // Unknown geo names are logged with the original tag and give an empty string.
                default:
                    LogManager.GetInstance().GoLogMessage("GeoTag metadata support is not implemented. Returning blank text for tag " + tag, 9);
                    return string.Empty;
            }
        }


        /// <summary>
        /// Applies an EXIF orientation code from "1" to "8" to the image in place with RotateFlip
        /// and returns the same instance. Callers should therefore expect the image they passed in
        /// to be changed as well.
        /// </summary>
        public static Image GetImageWithOrientation(Image _sourceImage, string orientation)
        {
            try
            {
                // A null orientation or any unknown code matches no case and reaches default,
                // which leaves the image unchanged.
                switch (orientation)
                {
                    case "1": // No rotation required.
                        // RotateNoneFlipNone does nothing to the pixels; it is there so that code
                        // "1" is handled explicitly.
                        _sourceImage.RotateFlip(RotateFlipType.RotateNoneFlipNone);
                        break;
                    case "2": // No Horizontal flip... c'mon... do any cameras really rotate 180 AND FLIP?
                        _sourceImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        break;
                    case "3": // Rotate 180 degrees CW.
                        _sourceImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        break;
                    case "4": // No vertical Flip.... c'mon... do any cameras really rotate 180 AND FLIP?
                        _sourceImage.RotateFlip(RotateFlipType.Rotate180FlipX);
                        break;
                    case "5": // Rotate 90 degreess CW and Flip Vertically
                        _sourceImage.RotateFlip(RotateFlipType.Rotate90FlipX);
                        break;
                    case "6": // Rotate 90 degreess CW
                        _sourceImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        break;
                    case "7": // Rotate 270 degreess CW and Flip Vertically
                        _sourceImage.RotateFlip(RotateFlipType.Rotate270FlipX);
                        break;
                    case "8": // Rotate 270 degreess CW
                        _sourceImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        break;
                    default:
                        _sourceImage.RotateFlip(RotateFlipType.RotateNoneFlipNone);
                        break;
                }

                // The object returned is the same one that was passed in, not a copy.
                return _sourceImage;
            }
            catch
            {
                // Any exception, such as a null image or one that RotateFlip cannot process, gives
                // null, so callers must check for null before drawing.
                return null;
            }
        }

        #endregion // helper functions
    }
}
