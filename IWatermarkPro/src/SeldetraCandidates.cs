/*
 * Plain data holders that pair an image or watermark file's path and name with an album name and
 * an upload status. Each status enum has a single member, pending, which is 0, so a new
 * candidate's status is pending by default.
 */
using System;


namespace IWatermarkPro
{
    /// <summary>
    /// Declared with no access modifier, so it is internal to the assembly, unlike the public
    /// watermark class.
    /// </summary>
    class SeldetraImageCandidates
    {
        public String ImagePath
        {
            get;
            set;
        }
        public String ImageName
        {
            get;
            set;
        }
        public SeldetraImageUploadStatus ImageUploadStatus
        {
            get;
            set;
        }
        public String AlbumName
        {
            get;
            set;
        }
    }
    public class SeldetraWatermarkCandidates
    {
        public String WatermarkPath
        {
            get;
            set;
        }
        public String WatermarkName
        {
            get;
            set;
        }
        public SeldetraWatermarkUploadStatus WatermarkUploadStatus
        {
            get;
            set;
        }
        public String AlbumName
        {
            get;
            set;
        }
    }

    public enum SeldetraImageUploadStatus
    {
        pending
    }
    public enum SeldetraWatermarkUploadStatus
    {
        pending
    }
}
