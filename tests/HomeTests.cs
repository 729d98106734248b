using System.Text.RegularExpressions;
using Xunit;

public class HomeTests
{
    [Fact]
    public void HomePageShowsSkinProductsPageLinksAndCategories()
    {
        string id = Site.Sql("insert into Api_styleClass(Function,LClsaaName,PClassID) values (1,'首页测试分类',0); select last_insert_rowid();");
        var site = new Site();
        string page = site.Text("/default.aspx");
        Assert.Contains("class=\"head\"", page);
        Assert.Contains("class=\"foot\"", page);
        Assert.Contains("/outproduct.aspx?pid=1001", page);
        Assert.DoesNotContain("pid=2001", page);
        // api2_1 and api2_2 are 2048 bytes or more, api2_3 is not: two page links.
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(page, "class=page-num").Count);
        // The links go through the host's mapping of the page names (web.config's list, listproduct, url).
        // Collected articles (shown by the list page's list control) stop at a hidden string: none here.
        Site.Sql("delete from Stc_PublicInfo");
        Assert.Contains($"action=\"list.aspx?sid={id}\"", site.Text(Regex.Match(page, "<a href=([^>]*)>首页测试分类</a>").Groups[1].Value));
        Assert.Contains("/outproduct.aspx?pid=2001", site.Text("/" + Regex.Match(page, "href='([^']*)'>2</a>").Groups[1].Value));
    }

    [Fact]
    public void PageIdShowsThatCacheFile()
    {
        string page = new Site().Text("/default.aspx?pageid=2");
        Assert.Contains("/outproduct.aspx?pid=2001", page);
        Assert.Contains("class=on href='listproduct_2.aspx", page);
    }
}
