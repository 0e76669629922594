// Stand-in for the FtpTransferCore client, which no registry serves: it sends a file by handing on to
// FluentFTP (FTP, FTPS) and SSH.NET (SFTP), whose certificate and host key checks stay as they are.
using System.IO;
using System.Net;
using FluentFTP;
using FluentFTP.Proxy.SyncProxy;
using FtpTransferCore.ClientSettings;
using FtpTransferCore.FtpComponentContract.Enums;
using Renci.SshNet;

namespace FtpTransferCore
{
    /// <summary>
    ///     Uploads files to one server, opening a connection for each file.
    /// </summary>
    public class FtpTransferClient
    {
        #region Fields

        private readonly string _host;
        private readonly int _port;
        private readonly NetworkCredential _credentials;
        private readonly TransferProtocol _protocol;
        private readonly FtpMode _mode;
        private readonly SslMode _sslMode;
        private readonly ProxySettings _proxy;

        #endregion

        #region C'Tor

        public FtpTransferClient(string host, int port, string userName, string password, TransferProtocol protocol,
            FtpMode mode, SslMode sslMode, ProxySettings proxy)
        {
            _host = host;
            _port = port;
            _credentials = new NetworkCredential(userName, password);
            _protocol = protocol;
            _mode = mode;
            _sslMode = sslMode;
            _proxy = proxy;
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Uploads a local file under the remote path; throws when it is not stored.
        /// </summary>
        public void UploadFile(string localFilePath, string remoteFilePath)
        {
            using (var stream = File.OpenRead(localFilePath))
            {
                if (_protocol == TransferProtocol.Sftp)
                    UploadSftp(stream, remoteFilePath);
                else
                    UploadFtp(stream, remoteFilePath);
            }
        }

        private NetworkCredential ProxyCredentials =>
            _proxy.IsAuthenticationRequired ? new NetworkCredential(_proxy.UserName, _proxy.Password) : null;

        private void UploadFtp(Stream stream, string remoteFilePath)
        {
            var config = new FtpConfig
            {
                EncryptionMode = _sslMode == SslMode.Implicit ? FtpEncryptionMode.Implicit
                    : _sslMode == SslMode.Explicit || _protocol == TransferProtocol.Ftps ? FtpEncryptionMode.Explicit
                    : FtpEncryptionMode.None,
                DataConnectionType = _mode == FtpMode.Active ? FtpDataConnectionType.AutoActive : FtpDataConnectionType.AutoPassive
            };
            using (var client = CreateFtpClient())
            {
                client.Config = config;
                client.Connect();
                if (client.UploadStream(stream, remoteFilePath, FtpRemoteExists.Overwrite, true) != FtpStatus.Success)
                    throw new IOException("The server did not store " + remoteFilePath);
            }
        }

        private FtpClient CreateFtpClient()
        {
            if (_proxy.ConnectionType == ProxyConnectionType.None)
                return new FtpClient(_host, _credentials, _port);
            var profile = new FtpProxyProfile
            {
                ProxyHost = _proxy.HostAddress,
                ProxyPort = _proxy.Port,
                ProxyCredentials = ProxyCredentials,
                FtpHost = _host,
                FtpPort = _port,
                FtpCredentials = _credentials
            };
            if (_proxy.ConnectionType == ProxyConnectionType.Http)
                return new FtpClientHttp11Proxy(profile);
            return new FtpClientSocks5Proxy(profile);
        }

        private void UploadSftp(Stream stream, string remoteFilePath)
        {
            var proxyType = _proxy.ConnectionType == ProxyConnectionType.Http ? ProxyTypes.Http
                : _proxy.ConnectionType == ProxyConnectionType.Socks5 ? ProxyTypes.Socks5 : ProxyTypes.None;
            var proxyCredentials = ProxyCredentials;
            var connectionInfo = new ConnectionInfo(_host, _port, _credentials.UserName, proxyType, _proxy.HostAddress,
                _proxy.Port, proxyCredentials?.UserName, proxyCredentials?.Password,
                new PasswordAuthenticationMethod(_credentials.UserName, _credentials.Password));
            using (var client = new SftpClient(connectionInfo))
            {
                client.Connect();
                client.UploadFile(stream, remoteFilePath);
            }
        }

        #endregion
    }
}
