/*
 * Holds a watermark's metadata options (which copy flags to apply and which text tags to write)
 * and maps them one to one onto the Meta-prefixed fields of a WatermarkItem and back.
 * ToWatermarkItem and ToMetaData are inverses over these properties plus the watermark type;
 * neither sets the name, offsets or opacity.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MetadataExtractor;
using System.Drawing.Imaging;
using System.Xml.Serialization;

namespace IWatermarkPro.Watermarks
{
    class MetaDataWatermark: Watermark
    {
        // MetaData Watermark specific properties
        
        public bool CopyAllMetadata { get; set; }
        public bool DontCopyGPS { get; set; }
        public bool CopyCreationDate { get; set; }
        public bool ReplaceMetaData { get; set; }
        public bool AppendKeywords { get; set; }
        public bool DetectFace { get; set; }
        public string Title { get; set; }
        public string HeadLine { get; set; }
        public string Auther { get; set; }
        public string Copyright { get; set; }
        public string Keywords { get; set; }
        public string Comment { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }


        public WatermarkItem ToWatermarkItem()
        {
            try
            {

                WatermarkItem watermarkitem = new WatermarkItem();
                
                // The type travels with the item so that ToMetaData can restore it.
                watermarkitem.Type = this._labelWatermarkType;
                watermarkitem.MetaCopyAllMetadata = this.CopyAllMetadata;
                watermarkitem.MetaDontCopyGPS = this.DontCopyGPS;
                watermarkitem.MetaCopyCreationDate = this.CopyCreationDate;
                watermarkitem.MetaReplaceMetaData = this.ReplaceMetaData;
                watermarkitem.MetaAppendKeywords = this.AppendKeywords;
                watermarkitem.MetaFaceAndSmilesKeywords = this.DetectFace;
                watermarkitem.MetaObjectName = this.Title;
                watermarkitem.MetaHeadline = this.HeadLine;
                watermarkitem.MetaAuthorTag = this.Auther;
                watermarkitem.MetaCopyrightTag = this.Copyright;
                watermarkitem.MetaKeywordTag = this.Keywords;
                watermarkitem.MetaCommentTag = this.Comment;
                watermarkitem.MetaCityTag = this.City;
                watermarkitem.MetaStateTag = this.State;
                watermarkitem.MetaCountryTag = this.Country;

                return watermarkitem;
            }
            catch (Exception ex)
            {
                // On failure the error is logged at level 9 and null is returned, so callers must
                // handle a missing item.
                LogManager logManager = LogManager.GetInstance();
                
                logManager.GoLogMessage("Error while converting from watermarkitem to TextWatermark. Error detail is:\n\t" + ex.Message, 9);
                
                return null;
            }
        }

        public void ToMetaData(WatermarkItem watermarkitem)
        {
            try
            {
                // Assignments run in order, so an exception partway through leaves the earlier
                // properties updated and the rest unchanged; the error is only logged.
                this._labelWatermarkType = watermarkitem.Type;
                this.CopyAllMetadata = watermarkitem.MetaCopyAllMetadata;
                this.DontCopyGPS = watermarkitem.MetaDontCopyGPS;
                this.CopyCreationDate = watermarkitem.MetaCopyCreationDate;
                this.ReplaceMetaData = watermarkitem.MetaReplaceMetaData;
                this.AppendKeywords = watermarkitem.MetaAppendKeywords;
                this.DetectFace = watermarkitem.MetaFaceAndSmilesKeywords;
                // Strings are assigned by reference, so null tags in the item remain null here.
                this.Title = watermarkitem.MetaObjectName;
                this.HeadLine = watermarkitem.MetaHeadline;
                this.Auther = watermarkitem.MetaAuthorTag;
                this.Copyright = watermarkitem.MetaCopyrightTag;
                this.Keywords = watermarkitem.MetaKeywordTag;
                this.Comment = watermarkitem.MetaCommentTag;
                this.City = watermarkitem.MetaCityTag;
                this.State = watermarkitem.MetaStateTag;
                this.Country = watermarkitem.MetaCountryTag;

            }
            catch (Exception ex)
            {
                LogManager logManager = LogManager.GetInstance();

                logManager.GoLogMessage("Error while converting from watermarkitem to TextWatermark. Error detail is:\n\t" + ex.Message, 9);
            }
        }
    }
}
