namespace FileUploader
{
    /// <summary>
    ///     A factory which creates the FtpFileUploader
    /// </summary>
    public static class FileUploaderFactory
    {
        /// <summary>
        ///     Created an <see cref="FileUploader" />
        /// </summary>
        /// <param name="ftpUploadProfile">An initialized ftp settings object</param>
        /// <returns>Returns an initialized <see cref="FileUploader" /> object</returns>
        public static FtpUploader CreateFtpFileUploader(IFtpUploadProfile ftpUploadProfile)
        {
            // Each call returns a separate uploader bound to the given profile; nothing is cached
            // or shared between calls.
            return new FtpUploader(ftpUploadProfile);
        }

        /// <summary>
        /// Internal so callers outside this assembly cannot build queues themselves and only reach
        /// one through an uploader.
        /// </summary>
        internal static IUploadQueue CreateUploadQueue() => new UploadQueue();

        ///<summary>
        ///Creates a new FileUploader.IFtpUploadProfile object
        ///</summary>
        ///<returns>Returns a new initialized FileUploader.IFtpUploadProfile object.</returns>
        public static IFtpUploadProfile CreateFtpUploadProfile()
        {
            // Returns a fresh profile each time, so changing one profile never affects another.
            return new FtpUploadProfile();
        }
    }
}
