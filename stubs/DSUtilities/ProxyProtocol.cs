// Stand-in for DSUtilities.Controls, which no registry serves: the saved proxy protocol.
namespace DSUtilities.Controls
{
    public enum ProxyProtocol
    {
        None,
        Http,
        Socks
    }
}
