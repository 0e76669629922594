namespace FileUploader
{
    /// <summary>
    ///     The saved SSL mode.
    /// </summary>
    public enum SslMode
    {
        None,
        Explicit,
        Implicit
    }
}
