namespace iWatermarkSeldetraAPI
{
    /// <summary>
    /// One album of the signed-in user, as listed by getUserAlbums.
    /// </summary>
    public class ClientAlbum
    {
        public string id { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public string access { get; set; }
        public string count { get; set; }
    }

    /// <summary>
    /// A public album as listed by getPublicAlbumIDs.
    /// </summary>
    public class PublicAlbum
    {
        public string id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// A file of an album as listed by getAllFilesInAlbum and getPublicFiles.
    /// </summary>
    public class FileInAlbum
    {
        public string id { get; set; }
        public string name { get; set; }
        public string mimetype { get; set; }
        public string url { get; set; }
    }

    /// <summary>
    /// The account details returned by getUserAccountDetail.
    /// </summary>
    public class AccountDetails
    {
        public string displayname { get; set; }
        public string picture { get; set; }
    }
}
