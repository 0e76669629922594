namespace FileUploader
{
    /// <summary>
    ///     The saved FTP connection mode; None is read as passive.
    /// </summary>
    public enum FtpConnectionMode
    {
        None,
        Passive,
        Active
    }
}
