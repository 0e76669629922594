// Stand-in for FtpTransferCore, which no registry serves: how FTPS starts its encryption.
namespace FtpTransferCore.FtpComponentContract.Enums
{
    public enum SslMode
    {
        None,
        Explicit,
        Implicit
    }
}
