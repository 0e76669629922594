/*
 * Checks FtpSettingsConverter, which FtpUploader uses to turn saved settings into the transfer
 * client's types: None values fall back to FTP, passive and no SSL, proxies are copied field by
 * field, and undefined values throw.
 */
using System;
using FileUploader;
using FtpTransferCore.ClientSettings;
using FtpTransferCore.FtpComponentContract.Enums;
using Xunit;
using SavedProxySettings = DSUtilities.Controls.ProxySettings;

public class FtpSettingsConverterTests
{
    [Fact]
    public void UnsetValuesFallBackToFtpPassiveAndNoSsl()
    {
        // Both namespaces define TransferProtocol and SslMode, so those names are written in full.
        Assert.Equal(FtpTransferCore.FtpComponentContract.Enums.TransferProtocol.Ftp,
            FtpSettingsConverter.GetTransferProtocol(FileUploader.TransferProtocol.None));
        Assert.Equal(FtpMode.Passive, FtpSettingsConverter.GetFtpMode(FtpConnectionMode.None));
        Assert.Equal(FtpTransferCore.FtpComponentContract.Enums.SslMode.None,
            FtpSettingsConverter.GetSslMode(FileUploader.SslMode.None));
    }

    [Fact]
    public void ProxySettingsAreCopiedWithSocksAsSocks5AndNullAsNoProxy()
    {
        // A null saved proxy still gives a settings object whose type is None, so callers can read
        // ConnectionType without a null check.
        Assert.Equal(ProxyConnectionType.None, FtpSettingsConverter.GetProxySettings(null).ConnectionType);

        var proxy = FtpSettingsConverter.GetProxySettings(new SavedProxySettings
        {
            AuthenticationRequired = true, Host = "proxy", UserName = "user", Password = "secret", Port = 1080,
            ProxyProtocol = DSUtilities.Controls.ProxyProtocol.Socks
        });

        Assert.Equal(ProxyConnectionType.Socks5, proxy.ConnectionType);
        Assert.Equal((true, "proxy", "user", "secret", 1080),
            (proxy.IsAuthenticationRequired, proxy.HostAddress, proxy.UserName, proxy.Password, proxy.Port));
    }

    [Fact]
    public void UndefinedValuesThrow()
    {
        // 99 names no member of any of these enums, so the converter must reject it rather than
        // cast it through.
        Assert.Throws<ArgumentOutOfRangeException>(() =>
            FtpSettingsConverter.GetTransferProtocol((FileUploader.TransferProtocol)99));
        Assert.Throws<ArgumentOutOfRangeException>(() => FtpSettingsConverter.GetFtpMode((FtpConnectionMode)99));
        Assert.Throws<ArgumentOutOfRangeException>(() => FtpSettingsConverter.GetSslMode((FileUploader.SslMode)99));
        Assert.Throws<ArgumentOutOfRangeException>(() => FtpSettingsConverter.GetProxySettings(
            new SavedProxySettings { ProxyProtocol = (DSUtilities.Controls.ProxyProtocol)99 }));
    }
}
