/*
 * Checks the public home page and its pageid parameter against the product and page files already
 * in the scratch web root, plus one category row inserted here.
 */
using Xunit;

public class HomeTests
{
    [Fact]
    public void HomePageShowsSkinProductsPageLinksAndCategories()
    {
        // Inserted before the page is fetched, so its name must appear in the category listing.
        Site.Sql("insert into Api_styleClass(Function,LClsaaName,PClassID) values (1,'首页测试分类',0)");
        string page = new Site().Text("/default.aspx");
        Assert.Contains("class=\"head\"", page);
        Assert.Contains("class=\"foot\"", page);
        Assert.Contains("/outproduct.aspx?pid=1001", page);
        Assert.DoesNotContain("pid=2001", page);
        // api2_1 and api2_2 are 2048 bytes or more, api2_3 is not: two page links.
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(page, "class=page-num").Count);
        Assert.Contains("首页测试分类", page);
    }

    [Fact]
    public void PageIdShowsThatCacheFile()
    {
        // With pageid=2 the second page's product is shown and that page's link carries class=on.
        string page = new Site().Text("/default.aspx?pageid=2");
        Assert.Contains("/outproduct.aspx?pid=2001", page);
        Assert.Contains("class=on href='listproduct_2.aspx", page);
    }
}
