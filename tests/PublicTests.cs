/*
 * Drives the public pages of the running site through fresh Site clients and checks the text they
 * return. Pages often send the browser on by writing a script redirect ("document.location='…'")
 * rather than an HTTP redirect, and the tests match that text. Some tests first seed or clear
 * database rows with Site.Sql so a page has known data. Site clients never follow HTTP redirects,
 * so the 404 and 500 checks read the Location header and fetch that page themselves.
 */
using Xunit;

public class PublicTests
{
    /// <summary>
    /// Prefix of a script redirect; tests append the target and the closing quote, so Go + "/'"
    /// means exactly the site root.
    /// </summary>
    private const string Go = "document.location='";

    [Fact]
    public void MessageAnswersOneLinePerValue()
    {
        var site = new Site();
        Assert.Equal("ok,this pass is sucess.", site.Text("/html/message.aspx?mess=sucess"));
        Assert.Equal("Sorry,we can't find this password.", site.Text("/html/message.aspx?mess=error"));
        Assert.Equal("Sorry,the pass's number is error.", site.Text("/html/message.aspx?mess=containerror"));
        // Any mess value not matched above, such as "other", falls through to this last message.
        Assert.Equal("very sorry,this pass isn't exist.", site.Text("/html/message.aspx?mess=other"));
    }

    [Fact]
    public void ListWithoutSidGoesHomeAndEmptyCategoryShowsPageLinksAndSkinList()
    {
        var site = new Site();
        // Collected articles (shown by the page's list control) stop at a hidden string: none here.
        Site.Sql("delete from Stc_PublicInfo");
        // Without a sid, list.aspx sends the browser to the root.
        Assert.Contains(Go + "/'", site.Text("/list.aspx"));
        // A random six-digit sid (100000–999999) names a category with no rows, so the page-link
        // block comes out empty.
        string page = site.Text("/list.aspx?sid=" + new Random().Next(100000, 999999));
        Assert.Contains("<div class=\"pagelist\"></div>", page);
        Assert.Contains("<div class=\"fenlei\">", page);
    }

    [Fact]
    public void InfoCountsTheHit()
    {
        string title = Site.Unique("文章");
        // Both statements run in one sqlite3 call, so last_insert_rowid() returns the Apiid of
        // this insert.
        string aid = Site.Sql($"insert into Api_content(Pagehit,Apititle,Apipemit,Efield2) values (0,'{title}',1,0); select last_insert_rowid();");
        string page = new Site().Text("/info.aspx?aid=" + aid);
        Assert.Contains("<title>" + title + "</title>", page);
        // Sql joins columns with '|', so hit[0] is Pagehit and hit[1] is Hitdate; one view moves
        // Pagehit from 0 to 1 and fills Hitdate.
        string[] hit = Site.Sql("select Pagehit, Hitdate from Api_content where Apiid=" + aid).Split('|');
        Assert.Equal("1", hit[0]);
        Assert.NotEqual("", hit[1]);
    }

    [Theory]
    [InlineData("/product.aspx", "default.aspx")]
    [InlineData("/outproduct.aspx", "/")]
    [InlineData("/spic.aspx", "html/message.aspx?mess=containerror")]
    [InlineData("/bpic.aspx", "html/message.aspx?mess=containerror")]
    public void PageWithoutItsParameterGoesOn(string path, string target)
    {
        Assert.Contains(Go + target + "'", new Site().Text(path));
    }

    [Fact]
    public void UnknownPageShows404AndThrowingPageShows500()
    {
        var site = new Site();
        var missing = site.Get("/no-such-page.aspx");
        Assert.StartsWith("/404.aspx", missing.Headers.Location.OriginalString);
        // Each site url is a working link, with its address as text.
        Assert.Matches("<a href='(http://[^']*/html/message.aspx)'>\\1</a>", site.Text(missing.Headers.Location.OriginalString));
        // Without an aid, info.aspx throws, and the site redirects to /500.aspx, which shows the
        // error keyword line.
        var thrown = site.Get("/info.aspx");
        Assert.StartsWith("/500.aspx", thrown.Headers.Location.OriginalString);
        Assert.Contains("错误关键字：webmaster@example.com", site.Text(thrown.Headers.Location.OriginalString));
    }
}
