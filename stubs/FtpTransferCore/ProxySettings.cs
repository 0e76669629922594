// Stand-in for FtpTransferCore, which no registry serves: the proxy its client connects through.
namespace FtpTransferCore.ClientSettings
{
    /// <summary>
    ///     The proxy the transfer client connects through.
    /// </summary>
    public class ProxySettings
    {
        public bool IsAuthenticationRequired { get; set; }
        public string HostAddress { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int Port { get; set; }
        public ProxyConnectionType ConnectionType { get; set; }
    }
}
