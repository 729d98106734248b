/*
 * Tests the content collection pages against source pages that the test writes into the site's own
 * folder and serves from the site's own address. Source builds a list page and two articles split
 * by marker pairs. Point builds the caiji.aspx form for those markers, with a keyword that only
 * the first article's title holds. The tests cover managing source URLs in addcaiji.aspx, saving
 * and reloading a collection point, and previewing. They also check that each matching article is
 * stored once, and how text, entities and images come through in both collection modes and in
 * autocaiji.aspx.
 */
using System.Text.RegularExpressions;
using Xunit;

public class CollectTests
{
    /// <summary>A source site on the site's own address: a list page (its first entry is the
    /// header the pages skip) with two articles, the second without the keyword 旅游 in its title;
    /// <paramref name="body"/>: the first one's text.</summary>
    private static string Source(out string first, out string second, string body = "正文一")
    {
        // A unique folder per call keeps the files and stored rows of different tests and runs
        // apart, since later checks find rows by URL.
        string dir = Site.Unique("caiji"), web = Site.Url + "/" + dir + "/";
        Directory.CreateDirectory(Path.Combine(Site.Root, dir));
        first = web + "a1.htm"; second = web + "a2.htm";
        // The articles are listed twice: as table rows, and as anchors marked insert-target-url,
        // which also link more.htm, a page that is not an article.
        File.WriteAllText(Path.Combine(Site.Root, dir, "list.htm"),
            "<table><tr><td width=\"80%\" align=\"left\" valign=\"middle\">标题</td></tr>\n" +
            $"<tr><td width=\"80%\" align=\"left\" valign=\"middle\"><a href=\"{first}\">一</a></td></tr>\n" +
            $"<tr><td width=\"80%\" align=\"left\" valign=\"middle\"><a href=\"{second}\">二</a></td></tr></table>\n" +
            $"<a href=\"{web}more.htm\" insert-target-url=\"true\">更多</a>\n<a href=\"{first}\" insert-target-url=\"true\">一</a>\n<a href=\"{second}\" insert-target-url=\"true\">二</a>\n");
        // Only a1's title holds the keyword that Point and the jobs filter on; a2 has every marker
        // but lacks the keyword.
        File.WriteAllText(Path.Combine(Site.Root, dir, "a1.htm"), $"[t]旅游攻略一[/t][k]关键词一[/k][s]描述一[/s][n]{body}[/n]");
        File.WriteAllText(Path.Combine(Site.Root, dir, "a2.htm"), "[t]美食推荐二[/t][k]关键词二[/k][s]描述二[/s][n]正文二[/n]");
        return web + "list.htm";
    }

    /// <summary>
    /// Each pair of fields, such as t1 and t2, holds the start and end marker of one part of the
    /// article pages.
    /// </summary>
    private static Dictionary<string, string> Point(string url, string classid) => new()
    {
        ["url"] = url, ["ikeywords"] = "旅游", ["classid"] = classid, ["bianma"] = "UTF-8",
        ["t1"] = "[t]", ["t2"] = "[/t]", ["k1"] = "[k]", ["k2"] = "[/k]", ["s1"] = "[s]", ["s2"] = "[/s]", ["n1"] = "[n]", ["n2"] = "[/n]",
    };

    [Fact]
    public void AddcaijiAddsEditsResetsAndDeletesSourceUrl()
    {
        var admin = Site.Admin();
        string url = Site.Url + Site.Unique("/") + ".htm";
        admin.Postback("/inadmin/addcaiji.aspx", "Button1", new() { ["siteurl"] = url });
        string id = Site.Sql($"select id from caiji_href where HrefSite='{url}'");
        // A new source starts with HrefPage 1 and HrefNumber 200.
        Assert.Equal("1|200", Site.Sql($"select HrefPage,HrefNumber from caiji_href where id={id}"));
        // ctl00 is the first repeater row, so this relies on the new source being listed first;
        // Button3 saves that row's page and number fields.
        admin.Postback("/inadmin/addcaiji.aspx", "Repeater1$ctl00$Button3", new() { ["Repeater1$ctl00$Caiji_ChannelPage"] = "5", ["Repeater1$ctl00$Caiji_ChannelNumber"] = "50" });
        // HrefNextdown is set by hand so that Button4 has a value to clear; the check below shows
        // it empty while 5 and 50 stay.
        Site.Sql($"update caiji_href set HrefNextdown='next' where id={id}");
        admin.Postback("/inadmin/addcaiji.aspx", "Repeater1$ctl00$Button4");
        Assert.Equal("5|50|", Site.Sql($"select HrefPage,HrefNumber,HrefNextdown from caiji_href where id={id}"));
        admin.Postback("/inadmin/addcaiji.aspx", "Repeater1$ctl00$Button2");
        Assert.Equal("0", Site.Sql($"select count(*) from caiji_href where id={id}"));
    }

    [Fact]
    public void CaijiSavesPointAndLoadsItBackWhenChosen()
    {
        var admin = Site.Admin();
        string name = Site.Unique("采集");
        admin.Postback("/inadmin/addclass.aspx", "Submit1", new() { ["classname"] = name });
        string classid = Site.Sql($"select ChannelID from bzcms_class where classname='{name}'");
        // No page adds a collection point: the page saves into the one chosen in the list (here
        // with an id that no category has).
        string id = Site.Sql("insert into confpic(id,url) select max(ifnull((select max(id) from confpic),0),(select max(ChannelID) from bzcms_class))+1,''; select last_insert_rowid();");
        // Posting with __EVENTTARGET set to iurl acts as choosing that row in the iurl list.
        var choose = new Dictionary<string, string> { ["__EVENTTARGET"] = "iurl", ["iurl"] = id };
        string chosen = admin.Postback("/inadmin/caiji.aspx", "__EVENTARGUMENT", choose);
        var save = Point(Site.Url + "/list" + id + ".htm", classid);
        // With xuan checked and iurl set, Submit1 stores the point in that row, and choosing the
        // row again below loads it back.
        save["xuan"] = "on"; save["iurl"] = id;
        // Saved from the page that choosing returned, as a browser does.
        foreach (string state in new[] { "__VIEWSTATE", "__EVENTVALIDATION" })
            save[state] = Regex.Match(chosen, $"name=\"{state}\"[^>]*value=\"([^\"]*)\"").Groups[1].Value;
        admin.Postback("/inadmin/caiji.aspx", "Submit1", save);

        string page = admin.Postback("/inadmin/caiji.aspx", "__EVENTARGUMENT", choose);
        Assert.Contains($"value=\"{Site.Url}/list{id}.htm\"", page);
        Assert.Contains($"<option selected=\"selected\" value=\"{classid}\">{name}</option>", page);
        foreach (string field in new[] { "t1", "t2", "k1", "k2", "s1", "s2" })
            Assert.Contains($"name=\"{field}\" id=\"{field}\" type=\"text\" value=\"{save[field]}\"", page);
        // n1 is a textarea, unlike the other marker fields, so it is checked on its own.
        Assert.Contains("<textarea name=\"n1\" id=\"n1\">[n]</textarea>", page);
    }

    [Fact]
    public void CaijiPreviewsAndCollectsArticlesWithKeywordOnce()
    {
        var admin = Site.Admin();
        string list = Source(out string first, out string second);
        string preview = admin.Postback("/inadmin/caiji.aspx", "Submit1", Point(list, "0"));
        Assert.Matches("name=\"infotitle\"[^>]*value=\"[^\"]*旅游攻略一\"", preview);
        Assert.Contains("<textarea name=\"infodescription\" id=\"infodescription\">描述一</textarea>", preview);
        // Both runs report success; the row count below shows that the second adds nothing.
        for (int run = 0; run < 2; run++)
            Assert.Contains("入库完毕", admin.Postback("/inadmin/caiji.aspx", "Submit2", Point(list, "0")));
        // biaoti holds the article URL, k5 ends with its title, keti is the description and
        // content the text.
        Assert.Equal("1", Site.Sql($"select count(*) from biaotilvyou where biaoti like '%{first}%' and k5 like '%旅游攻略一' and keti='描述一' and content='正文一'"));
        Assert.Equal("0", Site.Sql($"select count(*) from biaotilvyou where biaoti like '%{second}%'"));
    }

    [Fact]
    public void CaijiPreviewTakesAnArticleWhoseEndMarkerLiesOnlyBeforeItsStart()
    {
        var admin = Site.Admin();
        string list = Source(out string first, out _);
        // The description is left open; only a teaser before it holds the end marker.
        File.WriteAllText(Site.Root + new Uri(first).AbsolutePath, "[/s][t]旅游攻略一[/t][k]关键词一[/k][s]描述一");
        string preview = admin.Postback("/inadmin/caiji.aspx", "Submit1", Point(list, "0"));
        Assert.Contains("<textarea name=\"infodescription\" id=\"infodescription\">描述一</textarea>", preview);
    }

    [Fact]
    public void CaijiPreviewsAndCollectsSummariesWithLazyImages()
    {
        var admin = Site.Admin();
        // The body ends with a lazy-loading image; both the preview and the stored text must hold
        // the text without it.
        string list = Source(out string first, out _, "正文一<img class=\"lazy\" src=\"load.gif\" data-original=\"a.jpg\" />");
        var point = Point(list, "0");
        point["htmlor"] = "采集HTML首页本站摘要";
        Assert.Contains("正文一</textarea>", admin.Postback("/inadmin/caiji.aspx", "Submit1", point));
        Assert.Contains("入库完毕", admin.Postback("/inadmin/caiji.aspx", "Submit2", point));
        Assert.Equal("正文一", Site.Sql($"select content from biaotilvyou where biaoti like '%{first}%'"));
    }

    [Fact]
    public void CaijiKeepsAmpersandsAndBracesOfTheText()
    {
        var admin = Site.Admin();
        foreach (string mode in new[] { "采集正文", "采集HTML首页本站摘要" })
        {
            string list = Source(out string first, out _, "正文一 A&amp;B {x}");
            var point = Point(list, "0");
            point["htmlor"] = mode;
            // The textarea encodes its content once more, so &amp; in the source shows as
            // &amp;amp;, while the stored text below keeps &amp;.
            Assert.Contains("正文一 A&amp;amp;B {x}</textarea>", admin.Postback("/inadmin/caiji.aspx", "Submit1", point));
            admin.Postback("/inadmin/caiji.aspx", "Submit2", point);
            Assert.Equal("正文一 A&amp;B {x}", Site.Sql($"select content from biaotilvyou where biaoti like '%{first}%'"));
        }
    }

    [Fact]
    public void AutocaijiStoresArticlesWithKeywordOnce()
    {
        string list = Source(out string first, out string second);
        // No page writes collection jobs.
        string id = Site.Sql("insert into Stc_Collect(Title,Sourceurl,infoclass,bianma,Ts,Te,Ks,Ke,Ss,Se,Ns,Ne,QFilter) " +
            $"values('旅游','{list}','0','UTF-8','[t]','[/t]','[k]','[/k]','[s]','[/s]','[n]','[/n]',''); select last_insert_rowid();");
        var admin = Site.Admin();
        // Each request runs the job once; it is made twice to show that repeating adds no article.
        for (int run = 0; run < 2; run++)
            Assert.Equal(System.Net.HttpStatusCode.OK, admin.Get("/inadmin/autocaiji.aspx?id=" + id).StatusCode);
        // Infoclass comes from the job's infoclass, Copyfrom is empty, Largepicurl holds the text
        // and Closeornot is 1.
        Assert.Equal("旅游攻略一|0||正文一|1", Site.Sql($"select Title,Infoclass,Copyfrom,Largepicurl,Closeornot from Stc_PublicInfo where SourceUrl='{first}'"));
        Assert.Equal("0", Site.Sql($"select count(*) from Stc_PublicInfo where SourceUrl like '%{second}%' or SourceUrl like '%more.htm'"));
    }

    [Fact]
    public void AutocaijiPutsAPictureKeyInTheFirstArticleToo()
    {
        string list = Source(out string first, out _, "正文一<img src=\"a.jpg\">");
        string id = Site.Sql("insert into Stc_Collect(Title,Sourceurl,infoclass,bianma,Ts,Te,Ks,Ke,Ss,Se,Ns,Ne,QFilter) " +
            $"values('旅游','{list}','0','UTF-8','[t]','[/t]','[k]','[/k]','[s]','[/s]','[n]','[/n]',''); select last_insert_rowid();");
        // No page writes the pictures that stand in for collected ones.
        Site.Sql("insert into Stc_Imgs(Picurl) values ('/pic/k.jpg')");
        // The finally block removes the picture row, so later tests find Stc_Imgs as it was
        // before.
        try
        {
            Site.Admin().Get("/inadmin/autocaiji.aspx?id=" + id);
            // The img tag is gone, and the Stc_Imgs path follows the text in Largepicurl.
            Assert.Equal("正文一/pic/k.jpg", Site.Sql($"select Largepicurl from Stc_PublicInfo where SourceUrl='{first}'"));
        }
        finally { Site.Sql("delete from Stc_Imgs where Picurl='/pic/k.jpg'"); }
    }
}
