/*
 * Runs a backup and a download through backup.aspx, then checks the archive on disk and the one
 * sent in the response.
 */
using System.IO.Compression;
using Xunit;

public class BackupTests
{
    [Fact]
    public void BackupArchivesTheDatabaseAndTheDownloadSendsTheArchive()
    {
        var admin = Site.Admin();
        Assert.Contains("备份成功！", admin.Postback("/inadmin/backup.aspx", "Submit2"));
        // Success is told once the archive is there.
        using (var zip = ZipFile.OpenRead(Path.Combine(Site.Root, "Backup", "bak.rar"))) Assert.Equal("#qian81#.data", Assert.Single(zip.Entries).FullName);

        string download = admin.Postback("/inadmin/backup.aspx", "Submit3");
        // PK begins every zip entry header, and the absence of <html shows that the page sent the
        // archive alone.
        Assert.StartsWith("PK", download);
        Assert.Contains("#qian81#.data", download);
        Assert.DoesNotContain("<html", download);
    }
}
