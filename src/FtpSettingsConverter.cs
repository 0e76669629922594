/*
 * Translates FTP connection settings from the unqualified source types into their FtpTransferCore
 * counterparts: transfer protocol, connection mode, proxy settings and SSL mode. Each enum
 * conversion is a plain switch over the known members, and any value outside them throws
 * ArgumentOutOfRangeException. The proxy conversion goes through two private helpers, one for a
 * missing proxy and one that copies every field and maps the protocol.
 */
using System;
using DSUtilities.Controls;
using FtpTransferCore.ClientSettings;
using FtpTransferCore.FtpComponentContract.Enums;

namespace FileUploader
{
    public static class FtpSettingsConverter
    {
        /// <summary>
        /// Converts the <see cref="TransferProtocol"/> settings
        /// </summary>
        /// <param name="protocol">The protocol as <see cref="TransferProtocol"/></param>
        /// <returns>Returns the modern <see cref="FtpTransferCore.FtpComponentContract.Enums.TransferProtocol"/></returns>
        public static FtpTransferCore.FtpComponentContract.Enums.TransferProtocol GetTransferProtocol(TransferProtocol protocol)
        {
            switch (protocol)
            {
                // None is grouped with Ftp, so an unset protocol falls back to plain FTP instead
                // of throwing.
                case TransferProtocol.None:
                case TransferProtocol.Ftp:
                    return FtpTransferCore.FtpComponentContract.Enums.TransferProtocol.Ftp;
                case TransferProtocol.Ftps:
                    return FtpTransferCore.FtpComponentContract.Enums.TransferProtocol.Ftps;
                case TransferProtocol.Sftp:
                    return FtpTransferCore.FtpComponentContract.Enums.TransferProtocol.Sftp;
                // Reached only by values outside the listed members, for example an integer cast
                // to the enum; the exception carries no parameter name.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Converts the <see cref="FtpConnectionMode"/> settings
        /// </summary>
        /// <param name="mode">The connection mode</param>
        /// <returns>Returns the modern <see cref="FtpMode"/></returns>
        public static FtpMode GetFtpMode(FtpConnectionMode mode)
        {
            switch (mode)
            {
                // An unset connection mode is treated as passive rather than rejected.
                case FtpConnectionMode.None:
                case FtpConnectionMode.Passive:
                    return FtpMode.Passive;
                case FtpConnectionMode.Active:
                    return FtpMode.Active;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Converts the <see cref="DSUtilities.Controls.ProxySettings"/> settings
        /// </summary>
        /// <param name="proxySettings">The proxy settings as <see cref="DSUtilities.Controls.ProxySettings"/></param>
        /// <returns>The modern <see cref="FtpTransferCore.ClientSettings.ProxySettings"/></returns>
        public static FtpTransferCore.ClientSettings.ProxySettings GetProxySettings(DSUtilities.Controls.ProxySettings proxySettings)
        {
            // A null input means no proxy: the result has ConnectionType None and leaves host,
            // port and credentials at their defaults.
            return (proxySettings == null) ? NoProxySettings() : ToModernProxySettings(proxySettings);
        }
        
        private static FtpTransferCore.ClientSettings.ProxySettings NoProxySettings()
        {
            return new FtpTransferCore.ClientSettings.ProxySettings { ConnectionType = ProxyConnectionType.None };
        }

        private static FtpTransferCore.ClientSettings.ProxySettings ToModernProxySettings(DSUtilities.Controls.ProxySettings proxySettings)
        {
            // Host, port, credentials and the authentication flag are copied one to one; only the
            // connection type needs a mapping.
            return new FtpTransferCore.ClientSettings.ProxySettings
            {
                IsAuthenticationRequired = proxySettings.AuthenticationRequired,
                HostAddress = proxySettings.Host,
                UserName = proxySettings.UserName,
                Password = proxySettings.Password,
                Port = proxySettings.Port,
                ConnectionType = GetModernProxyType(proxySettings)
            };
        }

        private static ProxyConnectionType GetModernProxyType(DSUtilities.Controls.ProxySettings proxySettings)
        {
            // An unknown ProxyProtocol value throws here, which aborts the whole proxy conversion.
            switch (proxySettings.ProxyProtocol)
            {
                case DSUtilities.Controls.ProxyProtocol.None:
                    return ProxyConnectionType.None;
                case DSUtilities.Controls.ProxyProtocol.Http:
                    return ProxyConnectionType.Http;
                case DSUtilities.Controls.ProxyProtocol.Socks:
                    // The generic Socks protocol is always mapped to Socks5.
                    return ProxyConnectionType.Socks5;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        ///     Converts a <see cref="SslMode" /> to a modern <see cref="FtpTransferCore.FtpComponentContract.Enums.SslMode" />
        /// </summary>
        /// <param name="sslMode"></param>
        /// <returns></returns>
        public static FtpTransferCore.FtpComponentContract.Enums.SslMode GetSslMode(SslMode sslMode)
        {
            switch (sslMode)
            {
                // Unlike the protocol and mode conversions, None here maps to the target None
                // rather than to a fallback value.
                case SslMode.None:
                    return FtpTransferCore.FtpComponentContract.Enums.SslMode.None;
                case SslMode.Explicit:
                    return FtpTransferCore.FtpComponentContract.Enums.SslMode.Explicit;
                case SslMode.Implicit:
                    return FtpTransferCore.FtpComponentContract.Enums.SslMode.Implicit;
                default:
                    // This exception reports the parameter name and the offending value, unlike
                    // the other switches in this class.
                    throw new ArgumentOutOfRangeException("sslMode", sslMode, null);
            }
        }
    }
}
