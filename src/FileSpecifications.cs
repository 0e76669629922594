/*
 * Holds a local path and the remote path to store it under, set once in the constructor and kept
 * without any checks.
 */
namespace FileUploader
{
    /// <summary>
    ///     A file to queue for upload.
    /// </summary>
    public class FileSpecifications : IFileSpecifications
    {
        public string LocalFilePath { get; private set; }
        public string RemoteFilePath { get; private set; }

        public FileSpecifications(string localFilePath, string remoteFilePath)
        {
            LocalFilePath = localFilePath;
            RemoteFilePath = remoteFilePath;
        }
    }
}
