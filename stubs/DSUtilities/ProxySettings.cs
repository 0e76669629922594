// Stand-in for DSUtilities.Controls, which no registry serves: the saved proxy settings the converter reads.
namespace DSUtilities.Controls
{
    /// <summary>
    ///     Saved proxy settings.
    /// </summary>
    public class ProxySettings
    {
        public bool AuthenticationRequired { get; set; }
        public string Host { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int Port { get; set; }
        public ProxyProtocol ProxyProtocol { get; set; }
    }
}
