using System;

namespace FileUploader
{
    /// <summary>
    ///     Event args objects which are passed when the status of the FileUploader has changed
    /// </summary>
    public sealed class FileUploaderStatusChangedEventArgs : EventArgs
    {
        #region Public Properties

        /// <summary>
        ///     Gets the new status of the FileUploader
        /// </summary>
        public FileUploaderStatus NewStatus { get; private set; }

        /// <summary>
        ///     Optionally gets the new file specification <see cref="IFileSpecifications" />
        /// </summary>
        public IFileSpecifications FileSpecifications { get; private set; }

        #endregion

        #region C'Tor

        /// <summary>
        ///     Initializes the <see cref="FileUploaderStatusChangedEventArgs" /> with a not specified file specification.
        /// </summary>
        /// <param name="newStatus">
        ///     The new <see cref="FileUploaderStatus" /> in which the
        ///     <see cref="FileUploader" /> is currently in
        /// </param>
        public FileUploaderStatusChangedEventArgs(FileUploaderStatus newStatus)
        {
            // The constructor without a file leaves FileSpecifications null, so handlers must
            // check it before use.
            NewStatus = newStatus;
        }

        /// <summary>
        ///     Initializes the <see cref="FileUploaderStatusChangedEventArgs" /> with the current file specification
        ///     <see cref="IFileSpecifications" /> which is being processed.
        /// </summary>
        /// <param name="newStatus">
        ///     The new <see cref="FileUploaderStatus" /> in which the
        ///     <see cref="FileUploader" /> is currently in
        /// </param>
        /// <param name="fileSpecifications">The current <see cref="IFileSpecifications" /> which is being processed</param>
        public FileUploaderStatusChangedEventArgs(FileUploaderStatus newStatus, IFileSpecifications fileSpecifications)
            : this(newStatus)
        {
            // Chained after the status constructor, so NewStatus is always set before the file
            // specification is stored.
            FileSpecifications = fileSpecifications;
        }

        #endregion
    }
}
