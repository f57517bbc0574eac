using System.Collections.Generic;

namespace iWatermarkSeldetraAPI
{
    /// <summary>
    /// The operation a reply comes from.
    /// </summary>
    public enum _responseBy
    {
        Login,
        Logout,
        LoadUserAlbums,
        LoadPublicAlbums,
        LoadFilesInPublicAlbums,
        LoadFilesInAlbum,
        CreateAlbum,
        UploadWatermark,
        UploadPicture,
        DeleteAlbum,
        RenameAlbum
    }

    /// <summary>
    /// Reply codes of the library. Success is 1; any other code is a failure (a server code such
    /// as 206, 302, 401 or 498 is passed on unchanged).
    /// </summary>
    public enum MessageStatus
    {
        Fail = 0,
        Success = 1
    }

    public delegate void Reply(_responseBy by, int status, string message);
    public delegate void LoadAlbumsReply(int status, List<ClientAlbum> albums);
    public delegate void LoadFilesInPublicAlbumReply(int status, string albumId, string albumName, List<FileInAlbum> files);
}
