namespace FileUploader
{
    /// <summary>
    ///     The saved transfer protocol; None is read as FTP.
    /// </summary>
    public enum TransferProtocol
    {
        None,
        Ftp,
        Ftps,
        Sftp
    }
}
