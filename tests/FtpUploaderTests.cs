/*
 * Runs a real FTP server, pyftpdlib under python3, on a free loopback port, and uploads a text
 * file, a missing file and a binary file through FtpUploader. It then checks the stored copies,
 * the statistics and the order of FileQueued and StatusChanged events, and kills the server and
 * deletes the temporary tree even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using FileUploader;
using Xunit;

public class FtpUploaderTests
{
    [Fact]
    public void UploadsQueuedFilesAndCountsTheMissingOneAsFailed()
    {
        var root = Directory.CreateTempSubdirectory().FullName;
        var serverDirectory = Directory.CreateDirectory(Path.Combine(root, "server")).FullName;
        var first = Path.Combine(root, "first.txt");
        var second = Path.Combine(root, "second.bin");
        File.WriteAllText(first, "first file");
        // (byte)i wraps, so the bytes run from 0 to 255 over and over; 256 becomes 0.
        File.WriteAllBytes(second, Enumerable.Range(0, 70000).Select(i => (byte)i).ToArray());

        // Port 0 lets the system pick a free port; the listener is stopped right away so the
        // server can bind to it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        // -w grants the write access that uploads need; -u and -P set the login that the profile
        // uses below.
        using var server = Process.Start("/usr/bin/python3",
            $"-m pyftpdlib -i 127.0.0.1 -p {port} -w -u tester -P secret -d {serverDirectory}");
        try
        {
            WaitForPort(port);
            // Protocol, mode and SSL stay None, which is read as plain FTP, passive, no SSL;
            // ProxySettings stays null.
            var profile = FileUploaderFactory.CreateFtpUploadProfile();
            profile.Host = "127.0.0.1";
            profile.Port = port;
            profile.UserName = "tester";
            profile.Password = "secret";
            var uploader = FileUploaderFactory.CreateFtpFileUploader(profile);
            var queued = new List<IFileSpecifications>();
            var changes = new List<FileUploaderStatusChangedEventArgs>();
            uploader.Queue.FileQueued += (sender, e) => queued.Add(e.FileSpecification);
            uploader.StatusChanged += (sender, e) => changes.Add(e);
            var files = new[]
            {
                new FileSpecifications(first, "first.txt"),
                new FileSpecifications(Path.Combine(root, "missing.txt"), "missing.txt"),
                new FileSpecifications(second, "second.bin")
            };
            foreach (var file in files) uploader.Queue.Enqueue(file);
            Assert.Equal(new FileUploaderStatistics(3, 0, 0, FileUploaderStatus.None), uploader.Statistics);

            uploader.UploadQueuedFiles();

            Assert.Equal(File.ReadAllBytes(first), File.ReadAllBytes(Path.Combine(serverDirectory, "first.txt")));
            Assert.Equal(File.ReadAllBytes(second), File.ReadAllBytes(Path.Combine(serverDirectory, "second.bin")));
            Assert.False(File.Exists(Path.Combine(serverDirectory, "missing.txt")));
            // The missing file is counted as failed and the loop goes on: 2 uploaded, 1 failed,
            // none queued.
            Assert.Equal(new FileUploaderStatistics(0, 2, 1, FileUploaderStatus.Completed), uploader.Statistics);
            Assert.Equal(files, queued);
            // StatusChanged carries each file in queue order, then null with the final Completed.
            Assert.Equal(files.Cast<IFileSpecifications>().Append(null), changes.Select(c => c.FileSpecifications));
            Assert.Equal(new[] { FileUploaderStatus.Uploading, FileUploaderStatus.Uploading,
                FileUploaderStatus.Uploading, FileUploaderStatus.Completed }, changes.Select(c => c.NewStatus));
        }
        finally
        {
            server.Kill();
            Directory.Delete(root, true);
        }
    }

    private static void WaitForPort(int port)
    {
        // Catches up to 100 refusals 100 ms apart, about 10 seconds in all; the 101st
        // SocketException escapes and fails the test.
        for (var attempt = 0; ; attempt++)
        {
            try
            {
                using var client = new TcpClient("127.0.0.1", port);
                return;
            }
            catch (SocketException) when (attempt < 100)
            {
                Thread.Sleep(100);
            }
        }
    }
}
