/*
 * Tests admin pages that write site settings into web.config, key.config and
 * bin/publicconfig.config, and the page that writes sitemap.xml. These files outlive a test, so
 * each settings test reads the current values first and restores them in finally. Rewriting
 * web.config restarts the site, so reads after a save go through Saved, which polls until the new
 * value shows.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

public class SettingsTests
{
    /// <summary>
    /// Returns the HTML-decoded value of the text input with this id; a failed match gives "",
    /// since Groups[1].Value is empty then.
    /// </summary>
    static string Value(string page, string id) =>
        WebUtility.HtmlDecode(Regex.Match(page, "id=\"" + id + "\" type=\"text\" value=\"([^\"]*)\"").Groups[1].Value);

    // A page that rewrites web.config restarts the site: the page, once it shows the text.
    static string Saved(Site admin, string path, string text)
    {
        string page = admin.Text(path);
        // At most 60 tries, 500 ms apart (about 30 s); the last page is returned even without the
        // text, so the caller's assertion fails, not this loop.
        for (int i = 0; i < 60 && !page.Contains(text); i++, Thread.Sleep(500)) page = admin.Text(path);
        return page;
    }

    static readonly string Config = Path.Combine(Site.Root, "web.config");

    [Fact]
    public void EditconfigShowsAndSavesTheSettingsTheSiteReadsAndTheSnippet()
    {
        var admin = Site.Admin();
        string page = admin.Text("/inadmin/editconfig.aspx");
        // The conn box shows the database path the site uses, the same file as Site.Db under
        // /data.
        Assert.Equal("/data/#qian81#.data", Value(page, "conn"));
        Assert.Contains("<option selected=\"selected\" value=\"1\">1</option>", page);
        // Kept so finally can put the site title back.
        string title = Value(page, "defaulttitle");
        try
        {
            admin.Postback("/inadmin/editconfig.aspx", "Submit1", new() { ["defaulttitle"] = "设置测试标题", ["tongji"] = "<script>var tj=1;</script>" });
            page = Saved(admin, "/inadmin/editconfig.aspx", "value=\"设置测试标题\"");
            // A new client reading default.aspx proves the site took the saved title after its
            // restart.
            Assert.Contains("<title>设置测试标题</title>", new Site().Text("/default.aspx"));
            // The tongji snippet comes back HTML-encoded inside its textarea, not run as script.
            Assert.Contains("&lt;script&gt;var tj=1;&lt;/script&gt;</textarea>", page);
        }
        finally
        {
            admin.Postback("/inadmin/editconfig.aspx", "Submit1", new() { ["defaulttitle"] = title, ["tongji"] = "" });
            Saved(admin, "/inadmin/editconfig.aspx", "value=\"" + title + "\"");
        }
    }

    [Fact]
    public void AddapiSavesPidAndApproleWherePublicconfigReadsThemAndKeyConfig()
    {
        var admin = Site.Admin();
        string page = admin.Text("/inadmin/addapi.aspx");
        string pid = Value(page, "pid"), approle = Value(page, "approle");
        try
        {
            // The key text goes into key.config word for word, quotes included.
            admin.Postback("/inadmin/addapi.aspx", "Submit1", new() { ["pid"] = "87654321", ["approle"] = "200", ["key"] = "appkey=\"k1\"" });
            page = Saved(admin, "/inadmin/addapi.aspx", "value=\"87654321\"");
            Assert.Equal("200", Value(page, "approle"));
            Assert.Equal("appkey=\"k1\"", File.ReadAllText(Path.Combine(Site.Root, "key.config")));
        }
        finally
        {
            admin.Postback("/inadmin/addapi.aspx", "Submit1", new() { ["pid"] = pid, ["approle"] = approle, ["key"] = "" });
            Saved(admin, "/inadmin/addapi.aspx", "value=\"" + pid + "\"");
        }
    }

    [Fact]
    public void UrlRewritesWebConfigAndPublicconfig()
    {
        var admin = Site.Admin();
        // Both files are copied here and written back in finally, whatever the test does to them.
        string publicconfig = Path.Combine(Site.Root, "bin", "publicconfig.config"), oldConfig = File.ReadAllText(Config), oldPublic = File.ReadAllText(publicconfig);
        try
        {
            // web.config changes after the page was shown: saving the page keeps that change.
            string page = admin.Text("/inadmin/url.aspx");
            File.WriteAllText(Config, oldConfig.Replace("\"示例商城\"", "\"网址测试标题\""));
            // Wait until the site has restarted on the hand-edited web.config before posting the
            // older form.
            Saved(new Site(), "/default.aspx", "<title>网址测试标题</title>");
            // page: page posts the form as shown before the edit, so the title check below tests
            // that saving merges into the current web.config.
            admin.Postback("/inadmin/url.aspx", "Submit1", new() { ["url"] = ".htm", ["news"] = "wenzhang" }, page: page);
            Assert.Equal(".htm", Value(Saved(admin, "/inadmin/url.aspx", "value=\".htm\""), "url"));
            Assert.Contains("\"网址测试标题\"", File.ReadAllText(Config));
            string config = File.ReadAllText(publicconfig);
            Assert.Contains("<add key=\"url\" value=\".htm\" />", config);
            Assert.Contains("<add key=\"news\" value=\"wenzhang\" />", config);

            // With an empty suffix saved, the next save fails before it writes: web.config stays whole.
            admin.Postback("/inadmin/url.aspx", "Submit1", new() { ["url"] = "" });
            Saved(admin, "/inadmin/url.aspx", "id=\"url\" type=\"text\" value=\"\"");
            admin.Postback("/inadmin/url.aspx", "Submit1", new() { ["url"] = ".htm" });
            // The url entry still holds the empty suffix: the failing save wrote nothing.
            Assert.Contains("<add name=\"url\" connectionString=\"\" />", File.ReadAllText(Config));
        }
        finally
        {
            File.WriteAllText(Config, oldConfig);
            File.WriteAllText(publicconfig, oldPublic);
            // Restoring web.config restarts the site; wait until the default ".html" suffix shows
            // again.
            Saved(admin, "/inadmin/url.aspx", "value=\".html\"");
        }
    }

    [Fact]
    public void SiteseoWritesTheSitemapAndStopsAtAProductFileOfTheLast15Days()
    {
        // One random id ties together the category rows in the three Yahoo tables and the product
        // rows below.
        int id = Random.Shared.Next(100000, 999999);
        // Eleven rows fill two list pages, so list{id}_2 is in the sitemap and list{id}_3 is not.
        Site.Sql($"insert into YahooIndCat(id,uTime) values ({id},'2024-05-06 10:00:00'); insert into YahooIndery(id) values ({id}); insert into YahooDomain(id) values ({id});"
            + string.Concat(Enumerable.Repeat($"insert into Yahoo(truetitle,cid) values ('0','{id}');", 11)));
        // API page files: listproduct<j>.aspx and listproduct<theme>_<j>.aspx, listed from 2048 bytes on.
        File.WriteAllText(Path.Combine(Site.Root, "listproduct2.aspx"), new string('x', 2048));
        foreach (int j in new[] { 1, 2, 3 })
            File.WriteAllText(Path.Combine(Site.Root, $"listproduct{id}_{j}.aspx"), j == 3 ? new string('x', 2048) : "");
        string old = Path.Combine(Site.Root, "product", $"old{id}.aspx"), recent = Path.Combine(Site.Root, "product", $"new{id}.aspx");
        File.WriteAllText(old, "");
        // Sixteen days old, outside the 15-day window: the run goes on and the file gets no
        // sitemap entry.
        File.SetLastWriteTime(old, DateTime.Now.AddDays(-16));
        string sitemap = Path.Combine(Site.Root, "sitemap.xml");

        var admin = Site.Admin();
        admin.Postback("/inadmin/siteseo.aspx", "Submit1");
        string map = File.ReadAllText(sitemap);
        // lastmod is the date part of the category's uTime.
        Assert.Contains($"news{id}.html</loc>\r\n<lastmod>2024-05-06</lastmod>", map);
        Assert.Contains($"list{id}.html</loc>", map);
        Assert.Contains($"list{id}_2.html</loc>", map);
        Assert.DoesNotContain($"list{id}_3.html", map);
        Assert.Contains("listproduct2.html</loc>", map);
        Assert.DoesNotContain("listproduct3.html", map);
        Assert.Contains($"listproduct{id}.html</loc>", map);
        Assert.Contains($"listproduct{id}_3.html</loc>", map);
        Assert.DoesNotContain($"listproduct{id}_2.html", map);
        Assert.DoesNotContain($"old{id}", map);

        // A product file of the last 15 days stops at the hidden string (Clean.ApiidEncode): no sitemap.
        File.WriteAllText(recent, "");
        // Deleted so that its absence afterwards shows the second run wrote nothing.
        File.Delete(sitemap);
        try
        {
            admin.Postback("/inadmin/siteseo.aspx", "Submit1");
            Assert.False(File.Exists(sitemap));
        }
        finally
        {
            // Removed so later runs are not stopped by it.
            File.Delete(recent);
        }
    }
}
