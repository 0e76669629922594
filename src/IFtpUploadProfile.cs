using DSUtilities.Controls;

namespace FileUploader
{
    /// <summary>
    ///     What an <see cref="FtpUploader" /> needs to connect to the server.
    /// </summary>
    public interface IFtpUploadProfile
    {
        string Host { get; set; }
        int Port { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        TransferProtocol TransferProtocol { get; set; }
        FtpConnectionMode FtpConnectionMode { get; set; }
        SslMode SslMode { get; set; }

        /// <summary>
        ///     The proxy to connect through; null means no proxy.
        /// </summary>
        ProxySettings ProxySettings { get; set; }
    }
}
