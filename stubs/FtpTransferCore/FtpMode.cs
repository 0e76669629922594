// Stand-in for FtpTransferCore, which no registry serves: how the FTP data connection is opened.
namespace FtpTransferCore.FtpComponentContract.Enums
{
    public enum FtpMode
    {
        Passive,
        Active
    }
}
