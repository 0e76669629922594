namespace FileUploader
{
    /// <summary>
    ///     The states an <see cref="FtpUploader" /> passes through.
    /// </summary>
    public enum FileUploaderStatus
    {
        None,
        Uploading,
        Completed
    }
}
