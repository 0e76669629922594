/*
 * Holds a snapshot of uploader progress: counts of queued, uploaded and failed files plus a
 * FileUploaderStatus, exposed as an ISettings value. Equality is by value over those four members,
 * and GetHashCode mixes the same four so equal snapshots hash alike. Clone returns a boxed copy,
 * so callers must unbox it to a FileUploaderStatistics.
 */
using System;
using SettingsContract;

namespace FileUploader
{
    public struct FileUploaderStatistics : ISettings, ICloneable, IEquatable<ISettings>
    {
        #region Fields

        public int QueuedFilesCount { get; private set; }
        public int UploadedFilesCount { get; private set; }
        public int FailedFilesCount { get; private set; }
        public FileUploaderStatus FileUploaderStatus { get; private set; }

        #endregion

        #region Public Constructor

        /// <summary>
        /// Chaining to this() zero-initializes the backing fields first, which lets the struct's
        /// auto-property setters be called in the constructor body.
        /// </summary>
        public FileUploaderStatistics(int queuedFilesCount, int uploadedFilesCount, int failedFilesCount,
            FileUploaderStatus fileUploaderStatus) : this()
        {
            FileUploaderStatus = fileUploaderStatus;
            FailedFilesCount = failedFilesCount;
            UploadedFilesCount = uploadedFilesCount;
            QueuedFilesCount = queuedFilesCount;
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Sets the values to default values.
        /// </summary>
        public void SetDefaults()
        {
            // Because this mutates a struct, calling it on a copy, such as one returned by a
            // property, resets only that copy.
            FileUploaderStatus = FileUploaderStatus.None;
            FailedFilesCount = 0;
            UploadedFilesCount = 0;
            QueuedFilesCount = 0;
        }

        /// <summary>
        ///     Defines the semantics for equality
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(ISettings other)
        {
            // Only an ISettings that is a boxed FileUploaderStatistics is compared member by
            // member; null or any other implementation gives false.
            return other is FileUploaderStatistics && Equals((FileUploaderStatistics)other);
        }

        /// <summary>
        ///     Defines the semantics for forward equality
        /// </summary>
        /// <param name="firstObject"></param>
        /// <param name="secondObject"></param>
        public static bool operator == (FileUploaderStatistics firstObject,
            FileUploaderStatistics secondObject)
        {
            // With two arguments this binds to the static object.Equals, which boxes both operands
            // and ends in the overridden Equals(object) below.
            return Equals(firstObject, secondObject);
        }

        /// <summary>
        ///     Defines the semantics for NotEqual
        /// </summary>
        /// <param name="firstObject"></param>
        /// <param name="secondObject"></param>
        public static bool operator != (FileUploaderStatistics firstObject,
            FileUploaderStatistics secondObject)
        {
            return !Equals(firstObject, secondObject);
        }

        /// <summary>
        ///     Defines the semantics for equality
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(FileUploaderStatistics other)
        {
            return other.QueuedFilesCount == QueuedFilesCount &&
                   other.UploadedFilesCount == UploadedFilesCount &&
                   other.FailedFilesCount == FailedFilesCount &&
                   Equals(other.FileUploaderStatus, FileUploaderStatus);
        }

        public override bool Equals(object obj)
        {
            // A null object can never equal a struct value, so return false early.
            if (ReferenceEquals(null, obj)) return false;
            return obj is FileUploaderStatistics && Equals((FileUploaderStatistics)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Example: counts 1, 2, 3 give 1, then (1*397)^2 = 399, then (399*397)^3 = 158400,
                // which is then multiplied again and XORed with the status hash; unchecked lets
                // large counts wrap instead of throwing.
                var hashCode = QueuedFilesCount;
                hashCode = (hashCode * 397) ^ UploadedFilesCount;
                hashCode = (hashCode * 397) ^ FailedFilesCount;
                hashCode = (hashCode * 397) ^ FileUploaderStatus.GetHashCode();
                return hashCode;
            }
        }

        public object Clone()
        {
            // The object initializer starts from the default struct and sets each private setter,
            // which is allowed inside the struct itself.
            return new FileUploaderStatistics
            {
                FailedFilesCount = FailedFilesCount,
                FileUploaderStatus = FileUploaderStatus,
                QueuedFilesCount = QueuedFilesCount,
                UploadedFilesCount = UploadedFilesCount
            };
        }

        #endregion
    }
}
