/*
 * Checks that backup.aspx archives the database as a zip in Backup/bak.rar and that the download
 * button returns that archive rather than a page.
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
        // The page starts the archiver and does not wait for it.
        string rar = Path.Combine(Site.Root, "Backup", "bak.rar");
        ZipArchive zip = null;
        // Polls up to 100 times at 100 ms while the archive is missing or still being written.
        for (int i = 0; i < 100 && zip == null; i++)
        {
            Thread.Sleep(100);
            try { zip = ZipFile.OpenRead(rar); } catch (Exception e) when (e is IOException or InvalidDataException) { }
        }
        using (zip) Assert.Equal("#qian81#.data", Assert.Single(zip.Entries).FullName);

        string download = admin.Postback("/inadmin/backup.aspx", "Submit3");
        // PK opens every zip file.
        Assert.StartsWith("PK", download);
        Assert.Contains("#qian81#.data", download);
        Assert.DoesNotContain("<html", download);
    }
}
