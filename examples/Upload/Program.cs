/*
 * Reads connection settings from the arguments, queues each remaining argument as a file stored
 * remotely under its bare file name, uploads them all and prints the statistics.
 */
using System;
using System.IO;
using FileUploader;

// Usage: Upload HOST PORT USER PASSWORD PROTOCOL FILE...   (PROTOCOL: Ftp, Ftps or Sftp)
var profile = FileUploaderFactory.CreateFtpUploadProfile();
profile.Host = args[0];
profile.Port = int.Parse(args[1]);
profile.UserName = args[2];
profile.Password = args[3];
// Case-insensitive, so "sftp" matches Sftp; an unknown name throws.
profile.TransferProtocol = Enum.Parse<TransferProtocol>(args[4], true);

var uploader = FileUploaderFactory.CreateFtpFileUploader(profile);
// The Completed event carries no file, hence the null-conditional.
uploader.StatusChanged += (sender, e) =>
    Console.WriteLine($"{e.NewStatus} {e.FileSpecifications?.LocalFilePath}");
foreach (var file in args[5..])
    uploader.Queue.Enqueue(new FileSpecifications(file, Path.GetFileName(file)));

uploader.UploadQueuedFiles();
var statistics = uploader.Statistics;
Console.WriteLine($"Uploaded: {statistics.UploadedFilesCount}, failed: {statistics.FailedFilesCount}, " +
                  $"queued: {statistics.QueuedFilesCount}, status: {statistics.FileUploaderStatus}");
