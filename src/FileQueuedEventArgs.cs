using System;

namespace FileUploader
{
    /// <summary>
    /// Event args specifically designed for file queued events.
    /// </summary>
    public class FileQueuedEventArgs : EventArgs
    {
        /// <summary>
        /// Set only by the constructor, so the specification a handler sees cannot be swapped by
        /// another subscriber; it is stored as passed, including null.
        /// </summary>
        public IFileSpecifications FileSpecification { get; private set; }

        /// <summary>
        /// Initializes the event arguments with a file specification.
        /// </summary>
        /// <param name="fileSpecifications">The specification of the file which has been queued.</param>
        public FileQueuedEventArgs(IFileSpecifications fileSpecifications)
        {
            FileSpecification = fileSpecifications;
        }
    }
}
