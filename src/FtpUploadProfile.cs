using DSUtilities.Controls;

namespace FileUploader
{
    /// <summary>
    ///     An upload profile initialized to port 21 and the enums at None (FTP, passive, no SSL).
    /// </summary>
    public class FtpUploadProfile : IFtpUploadProfile
    {
        public string Host { get; set; }
        public int Port { get; set; } = 21;
        public string UserName { get; set; }
        public string Password { get; set; }
        public TransferProtocol TransferProtocol { get; set; }
        public FtpConnectionMode FtpConnectionMode { get; set; }
        public SslMode SslMode { get; set; }
        public ProxySettings ProxySettings { get; set; }
    }
}
