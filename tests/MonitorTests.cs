/*
 * Starts a second copy of the site on its own address with a sped-up clock. It checks that the
 * copy's timer requests the hour stored in a monitor row, and that the site still answers
 * afterwards. Run starts a helper process with extra environment variables and waits for it to
 * end.
 */
using System.Diagnostics;
using Xunit;

public class MonitorTests
{
    /// <summary>
    /// Four levels up from the test output folder, such as tests/bin/Debug and the framework
    /// folder, leads back to the repository root.
    /// </summary>
    static readonly string Repo = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));

    static void Run(string file, Dictionary<string, string> env, params string[] args)
    {
        var info = new ProcessStartInfo(file, args);
        foreach (var pair in env) info.Environment[pair.Key] = pair.Value;
        Process.Start(info).WaitForExit();
    }

    [Fact]
    public async Task TimerRequestsTheHourOfAMonitorRowWithinItsFirstMinutes()
    {
        // A second copy of the site, its Mono side on a clock from 08:50 running 20 times as fast:
        // the timer fires every 15 s, and the one within 09:00-09:06 requests /9.
        string dir = Directory.CreateTempSubdirectory("monitor").FullName;
        var env = new Dictionary<string, string> { ["SITE_ADDR"] = "127.0.0.11", ["SITE_RUN"] = dir + "/run", ["SITE_FAKETIME"] = "@2024-01-01 08:50:00 x20" };
        Run("cp", env, "-r", Site.Root, dir + "/root");
        // The copy's monitor table holds a single row with sj 9, the hour the test then waits for
        // in the log.
        Run("sqlite3", env, dir + "/root/data/#qian81#.data", "delete from monitor; insert into monitor(yx,sj) values (1,9)");
        // Without a 404 page, that request fails: the site goes on answering.
        File.Delete(dir + "/root/404.aspx");
        try
        {
            Run(Repo + "/scripts/start.sh", env, dir + "/root");
            using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
            string log = "";
            // At 20 times speed, the 10 minutes to 09:00 take 30 real seconds, so 120 one-second
            // polls leave ample margin.
            for (int i = 0; i < 120 && !log.Contains("GET /9 "); i++)
            {
                // Failures while the copy starts or stalls are ignored; only the access log
                // decides.
                try { await client.GetAsync("http://127.0.0.11/html/message.aspx"); } catch (Exception e) when (e is HttpRequestException or TaskCanceledException) { }
                await Task.Delay(1000);
                log = File.ReadAllText(dir + "/run/access.log");
            }
            Assert.Contains("GET /9 ", log);
            await Task.Delay(2000);
            Assert.Equal(System.Net.HttpStatusCode.OK, (await client.GetAsync("http://127.0.0.11/html/message.aspx")).StatusCode);
        }
        finally
        {
            // Stops the copy and deletes its folder even when an assertion failed.
            Run(Repo + "/scripts/stop.sh", env);
            Directory.Delete(dir, true);
        }
    }
}
