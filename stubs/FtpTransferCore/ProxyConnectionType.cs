// Stand-in for FtpTransferCore, which no registry serves: the kinds of proxy its client supports.
namespace FtpTransferCore.ClientSettings
{
    public enum ProxyConnectionType
    {
        None,
        Http,
        Socks5
    }
}
