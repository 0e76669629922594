namespace FileUploader
{
    /// <summary>
    ///     Which local file to send and the remote path to store it under.
    /// </summary>
    public interface IFileSpecifications
    {
        string LocalFilePath { get; }
        string RemoteFilePath { get; }
    }
}
