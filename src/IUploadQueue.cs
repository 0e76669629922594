using System;

namespace FileUploader
{
    /// <summary>
    ///     The files waiting to be uploaded, in order.
    /// </summary>
    public interface IUploadQueue
    {
        /// <summary>
        ///     Raised after a file has been queued.
        /// </summary>
        event EventHandler<FileQueuedEventArgs> FileQueued;

        int Count { get; }

        void Enqueue(IFileSpecifications fileSpecifications);

        /// <summary>
        ///     Removes and returns the next file to upload.
        /// </summary>
        IFileSpecifications Dequeue();
    }
}
