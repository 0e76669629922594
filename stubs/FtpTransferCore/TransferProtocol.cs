// Stand-in for FtpTransferCore, which no registry serves: the protocols its client speaks.
namespace FtpTransferCore.FtpComponentContract.Enums
{
    public enum TransferProtocol
    {
        Ftp,
        Ftps,
        Sftp
    }
}
