/*
 * First-in first-out list of files for the uploader, backed by a Queue, that raises FileQueued
 * after each addition.
 */
using System;
using System.Collections.Generic;

namespace FileUploader
{
    /// <summary>
    ///     A first-in first-out <see cref="IUploadQueue" />.
    /// </summary>
    internal class UploadQueue : IUploadQueue
    {
        private readonly Queue<IFileSpecifications> _files = new Queue<IFileSpecifications>();

        public event EventHandler<FileQueuedEventArgs> FileQueued;

        public int Count => _files.Count;

        public void Enqueue(IFileSpecifications fileSpecifications)
        {
            _files.Enqueue(fileSpecifications);
            // Raised after the file is stored, so handlers already see it counted.
            FileQueued?.Invoke(this, new FileQueuedEventArgs(fileSpecifications));
        }

        /// <summary>
        /// Throws InvalidOperationException when empty; FtpUploader checks Count first.
        /// </summary>
        public IFileSpecifications Dequeue() => _files.Dequeue();
    }
}
