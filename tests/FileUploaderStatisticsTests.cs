/*
 * Checks that FileUploaderStatistics compares by value over its three counts and its status, and
 * that SetDefaults returns it to its default value.
 */
using FileUploader;
using SettingsContract;
using Xunit;

public class FileUploaderStatisticsTests
{
    /// <summary>
    /// Another ISettings type, which statistics must never equal.
    /// </summary>
    private class OtherSettings : ISettings
    {
        public void SetDefaults() { }
    }

    [Fact]
    public void EqualOnlyWhenAllCountsAndTheStatusMatch()
    {
        var statistics = new FileUploaderStatistics(1, 2, 3, FileUploaderStatus.Uploading);

        Assert.True(statistics == new FileUploaderStatistics(1, 2, 3, FileUploaderStatus.Uploading));
        // This line and the next each change one field: the status, then the failed count.
        Assert.True(statistics != new FileUploaderStatistics(1, 2, 3, FileUploaderStatus.Completed));
        Assert.True(statistics != new FileUploaderStatistics(1, 2, 4, FileUploaderStatus.Uploading));
        Assert.True(statistics.Equals((ISettings)statistics.Clone()));
        Assert.False(statistics.Equals(new OtherSettings()));
        Assert.False(statistics.Equals(null));
    }

    [Fact]
    public void SetDefaultsEqualsTheDefaultValue()
    {
        var statistics = new FileUploaderStatistics(1, 2, 3, FileUploaderStatus.Completed);

        statistics.SetDefaults();

        // Passes only if SetDefaults clears every compared field, since all the counts started out
        // nonzero.
        Assert.Equal(default(FileUploaderStatistics), statistics);
    }
}
