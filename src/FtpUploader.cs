using System;
using FtpTransferCore;

namespace FileUploader
{
    /// <summary>
    ///     Uploads the files of its queue to the server that its <see cref="IFtpUploadProfile" /> names.
    /// </summary>
    public class FtpUploader
    {
        #region Fields

        private readonly IFtpUploadProfile _ftpUploadProfile;
        private int _uploadedFilesCount;
        private int _failedFilesCount;
        private FileUploaderStatus _status;

        #endregion

        #region C'Tor

        public FtpUploader(IFtpUploadProfile ftpUploadProfile)
        {
            _ftpUploadProfile = ftpUploadProfile;
            Queue = FileUploaderFactory.CreateUploadQueue();
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     Raised when the uploader starts a file, with that file, and when the queue is worked off.
        /// </summary>
        public event EventHandler<FileUploaderStatusChangedEventArgs> StatusChanged;

        /// <summary>
        ///     The files waiting to be uploaded.
        /// </summary>
        public IUploadQueue Queue { get; private set; }

        /// <summary>
        ///     A snapshot of the counts and the status.
        /// </summary>
        public FileUploaderStatistics Statistics =>
            new FileUploaderStatistics(Queue.Count, _uploadedFilesCount, _failedFilesCount, _status);

        #endregion

        #region Methods

        /// <summary>
        ///     Uploads every queued file in order; a file that fails is counted and the next one is still tried.
        /// </summary>
        public void UploadQueuedFiles()
        {
            var client = new FtpTransferClient(_ftpUploadProfile.Host, _ftpUploadProfile.Port,
                _ftpUploadProfile.UserName, _ftpUploadProfile.Password,
                FtpSettingsConverter.GetTransferProtocol(_ftpUploadProfile.TransferProtocol),
                FtpSettingsConverter.GetFtpMode(_ftpUploadProfile.FtpConnectionMode),
                FtpSettingsConverter.GetSslMode(_ftpUploadProfile.SslMode),
                FtpSettingsConverter.GetProxySettings(_ftpUploadProfile.ProxySettings));
            while (Queue.Count > 0)
            {
                var fileSpecifications = Queue.Dequeue();
                ChangeStatus(new FileUploaderStatusChangedEventArgs(FileUploaderStatus.Uploading, fileSpecifications));
                try
                {
                    client.UploadFile(fileSpecifications.LocalFilePath, fileSpecifications.RemoteFilePath);
                    _uploadedFilesCount++;
                }
                catch (Exception)
                {
                    _failedFilesCount++;
                }
            }
            ChangeStatus(new FileUploaderStatusChangedEventArgs(FileUploaderStatus.Completed));
        }

        private void ChangeStatus(FileUploaderStatusChangedEventArgs e)
        {
            _status = e.NewStatus;
            StatusChanged?.Invoke(this, e);
        }

        #endregion
    }
}
