/*
 * Tests the admin pages for categories, articles, keyword links and the counts on the right page,
 * posting through a logged-in Site client and reading rows back with Site.Sql. AddClass creates a
 * category through addclass.aspx and returns its ChannelID for the article tests. Articles added
 * through addinfo.aspx land in p_info, while editinfo.aspx works on bzcms_info rows the tests
 * write directly.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Xunit;

public class ContentTests
{

    private static string AddClass(Site admin, string name)
    {
        admin.Postback("/inadmin/addclass.aspx", "Submit1", new() { ["classname"] = name, ["classkeywords"] = "k", ["classdescription"] = "d" });
        // Only rows with classtype info are read, so a category stored under another type yields
        // an empty id.
        return Site.Sql($"select ChannelID from bzcms_class where classname='{name}' and classtype='info'");
    }

    [Fact]
    public void AddclassAddsCategoryThatClassListsOffer()
    {
        var admin = Site.Admin();
        string name = Site.Unique("栏目");
        string id = AddClass(admin, name);
        Assert.NotEmpty(id);
        foreach (string page in new[] { "/inadmin/addclass.aspx", "/inadmin/addinfo.aspx" })
        {
            string list = admin.Text(page);
            Assert.Contains($"<option value=\"{id}\">{name}</option>", list);
            // Both lists also offer an option with value 0.
            Assert.Contains("value=\"0\">顶级栏目</option>", list);
        }
    }

    [Fact]
    public void AddinfoAddsArticleInChosenCategoryWithTodayPrefilled()
    {
        var admin = Site.Admin();
        string id = AddClass(admin, Site.Unique("栏目"));
        string page = admin.Text("/inadmin/addinfo.aspx");
        // The date is taken from the form's prefilled infotime field and must parse as today.
        string date = Regex.Match(page, "id=\"infotime\"[^>]*value=\"([^\"]*)\"").Groups[1].Value;
        Assert.Equal(DateTime.Today, DateTime.Parse(date, CultureInfo.InvariantCulture));
        string title = Site.Unique("文章");
        admin.Postback("/inadmin/addinfo.aspx", "Submit1", new() { ["infotitle"] = title, ["classid"] = id, ["infotext"] = "正文" });
        // Site.Sql joins the columns with |, and the date is stored exactly as the form offered
        // it.
        Assert.Equal($"{id}|正文|{date}", Site.Sql($"select classid,infotext,infotime from p_info where infotitle='{title}'"));
    }

    [Fact]
    public void AddinfokeywordsAddsListsAndDeletesWithConfirmation()
    {
        var admin = Site.Admin();
        string first = Site.Unique("词"), second = Site.Unique("词");
        admin.Postback("/inadmin/addinfokeywords.aspx", "Button1", new() { ["keywordtitle"] = first, ["keywordurl"] = "http://a.example/" });
        admin.Postback("/inadmin/addinfokeywords.aspx", "Button1", new() { ["keywordtitle"] = second, ["keywordurl"] = "http://b.example/" });
        string page = admin.Text("/inadmin/addinfokeywords.aspx");
        Assert.Contains("http://b.example/", page);
        // Without Singleline the lazy .*? stays on one line, so the button found is the first
        // delete button after the keyword's cell on that line; &#39; is the encoded apostrophe of
        // the confirm call.
        var delete = Regex.Match(page, first + "</td>.*?name=\"([^\"]+)\" value=\"删除\" onclick=\"return confirm\\(&#39;确实要删除吗\\?&#39;\\);\"");
        Assert.True(delete.Success);
        admin.Postback("/inadmin/addinfokeywords.aspx", delete.Groups[1].Value);
        page = admin.Text("/inadmin/addinfokeywords.aspx");
        Assert.DoesNotContain(first, page);
        Assert.Contains(second, page);
    }

    [Fact]
    public void EditinfoFillsFormUntilHiddenStringAndSavesBackToReferrer()
    {
        var admin = Site.Admin();
        string classid = AddClass(admin, Site.Unique("栏目"));
        string title = Site.Unique("旧标题");
        // The row goes straight into bzcms_info, the table that editinfo.aspx edits.
        string id = Site.Sql($"insert into bzcms_info(title,keywords,description,classid,text,infotime) values ('{title}','kw','desc',{classid},'旧正文','2025-03-04'); select last_insert_rowid()");
        // The referrer decides where the page sends the browser after saving.
        admin.Referrer = "/inadmin/right.aspx";
        string page = admin.Text("/inadmin/editinfo.aspx?id=" + id);
        Assert.Contains($"value=\"{title}\"", page);
        Assert.Contains($"<option selected=\"selected\" value=\"{classid}\">", page);
        // Clean.Decodeinfo needs a hidden string as SQL: the text and date stay empty.
        Assert.Contains("id=\"infotime\" type=\"text\" />", page);
        // keywords and description are not posted, yet below they still read kw and desc.
        string saved = admin.Postback("/inadmin/editinfo.aspx?id=" + id, "Submit1", new() { ["infotitle"] = title + "新", ["infotext"] = "新正文", ["infotime"] = "2026-01-02" });
        Assert.Contains("/inadmin/right.aspx", saved);
        Assert.Equal($"{title}新|kw|desc|{classid}|新正文|2026-01-02", Site.Sql($"select title,keywords,description,classid,text,infotime from bzcms_info where id={id}"));
    }

    [Fact]
    public void EditinfoOpenedWithoutReferrerFillsFormAndSavesBackToItself()
    {
        var admin = Site.Admin();
        string title = Site.Unique("旧标题");
        string id = Site.Sql($"insert into bzcms_info(title,classid,text,infotime) values ('{title}',0,'旧正文','2025-03-04'); select last_insert_rowid()");
        Assert.Contains($"value=\"{title}\"", admin.Text("/inadmin/editinfo.aspx?id=" + id));
        string saved = admin.Postback("/inadmin/editinfo.aspx?id=" + id, "Submit1", new() { ["infotitle"] = title + "新", ["infotime"] = "2026-01-02" });
        // With no referrer, the page returns to the editor's own URL after saving.
        Assert.Contains("/inadmin/editinfo.aspx?id=" + id, saved);
        Assert.Equal(title + "新", Site.Sql($"select title from bzcms_info where id={id}"));
    }

    [Fact]
    public void RightCountsShownMessagesAllAndToday()
    {
        var admin = Site.Admin();
        // Reads the number between the label's colon and the counting suffix.
        int Count(string page, string label) => int.Parse(Regex.Match(page, label + ":(\\d+) 条").Groups[1].Value);
        string before = admin.Text("/inadmin/right.aspx");
        // The three rows are shown today, shown two days ago, and hidden today; the total grows by
        // 2 and today's count by 1, so only rows with m_status 1 are counted.
        Site.Sql("insert into Message(m_status,m_adddate) values (1,datetime('now','localtime')),(1,datetime('now','localtime','-2 days')),(0,datetime('now','localtime'))");
        string after = admin.Text("/inadmin/right.aspx");
        Assert.Equal(Count(before, "当前信息总数") + 2, Count(after, "当前信息总数"));
        Assert.Equal(Count(before, "今日新增信息") + 1, Count(after, "今日新增信息"));
    }
}
