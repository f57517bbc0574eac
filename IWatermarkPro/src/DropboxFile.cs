using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace IWatermarkPro
{
    /// <summary>
    /// Opt-in serialization: only members marked JsonProperty are read or written, under the
    /// service's snake_case field names. Setters are internal, so outside code can only read the
    /// values. A field missing from the response leaves its default, for example null Contents or
    /// zero Bytes.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DropboxFile
    {
        /// <summary>
        /// File size as user readable
        /// </summary>
        [JsonProperty(PropertyName = "size")]
        public string Size { get; internal set; }

        /// <summary>
        /// File revision on server
        /// </summary>
        [JsonProperty(PropertyName = "rev")]
        public string Revision { get; internal set; }
        /// <summary>
        /// File thumbnail is exist or not
        /// </summary>
        [JsonProperty(PropertyName = "thumb_exists")]
        public bool ThumbnailExists { get; internal set; }

        /// <summary>
        /// File size as bytes
        /// </summary>
        [JsonProperty(PropertyName = "bytes")]
        public long Bytes { get; internal set; }

        /// <summary>
        /// Informs whether represented file is a directory
        /// </summary>
        [JsonProperty(PropertyName = "is_dir")]
        public bool IsDirectory { get; internal set; }

        /// <summary>
        /// Location of represented file/directory
        /// </summary>
        [JsonProperty(PropertyName = "root")]
        public string Root { get; internal set; }

        /// <summary>
        /// Icon name for file
        /// </summary>
        [JsonProperty(PropertyName = "icon")]
        public string Icon { get; internal set; }

        /// <summary>
        /// Mime type for file
        /// </summary>
        [JsonProperty(PropertyName = "mime_type")]
        public string MimeType { get; internal set; }

        /// <summary>
        /// Full path to file
        /// </summary>
        [JsonProperty(PropertyName = "path")]
        public string Path { get; internal set; }

        /// <summary>
        /// Children of current directory
        /// </summary>
        [JsonProperty(PropertyName = "contents")]
        public IEnumerable<DropboxFile> Contents { get; internal set; }

        /// <summary>
        /// Modified date of file
        /// </summary>
        [JsonProperty(PropertyName = "modified")]
        public DateTime Modified { get; internal set; }
    }
}
