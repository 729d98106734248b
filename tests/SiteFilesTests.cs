/*
 * Tests admin pages that save site files: robots.txt, uploaded images, the skin CSS, and text
 * areas holding templates, snippets and links. Each test posts a form with Site.Postback and reads
 * the saved value back from the page's textarea or list, or from the served file. Values come from
 * Site.Unique, because the saved files persist between runs.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

public class SiteFilesTests
{

    /// <summary>
    /// Returns the HTML-decoded text of the textarea with this id, with leading line breaks trimmed
    /// as Postback trims them, so a saved value reads back equal.
    /// </summary>
    private static string Area(string page, string id) =>
        WebUtility.HtmlDecode(Regex.Match(page, $"<textarea[^>]*id=\"{id}\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline).Groups[1].Value.TrimStart('\r', '\n'));

    /// <summary>
    /// A real JPEG from the site, for uploads that must pass the image check.
    /// </summary>
    private static byte[] Jpeg => File.ReadAllBytes(Path.Combine(Site.Root, "images", "p1.jpg"));

    [Fact]
    public void SiterobotsSavesRobotsTxt()
    {
        var admin = Site.Admin();
        string rule = "Disallow: /" + Site.Unique("r");
        admin.Postback("/WebRebateProgram/admin_siterobots.aspx", "Submit2", new() { ["TextArea1"] = rule });
        Assert.Equal(rule, Area(admin.Text("/WebRebateProgram/admin_siterobots.aspx"), "TextArea1"));
        // An anonymous client gets the new rule in the served robots.txt.
        Assert.Contains(rule, new Site().Text("/robots.txt"));
    }

    [Fact]
    public void UpimageUploadsListsAndDeletesImages()
    {
        var admin = Site.Admin();
        string name = Site.Unique("img") + ".jpg", page = "/WebRebateProgram/admin_upimage.aspx";
        // A folder's upload names the file with its folder: the image goes into images/ all the same.
        admin.Postback(page, "Submit1", files: new() { ["File1"] = ("album/" + name, Jpeg) });
        // The image is listed by its bare name, without the folder part.
        Assert.Contains($"<option value=\"{name}\">", admin.Text(page));
        // Submit3 deletes the image selected in ListBox1.
        admin.Postback(page, "Submit3", new() { ["ListBox1"] = name });
        Assert.DoesNotContain(name, admin.Text(page));
        Assert.False(File.Exists(Path.Combine(Site.Root, "WebRebateProgram", "images", name)));
    }

    [Fact]
    public void UpimageRefusesWhatIsNotAnImageOrHasAnotherExtension()
    {
        var admin = Site.Admin();
        string fake = Site.Unique("fake") + ".jpg", other = Site.Unique("pic") + ".txt", page = "/WebRebateProgram/admin_upimage.aspx";
        // A .jpg name whose bytes are not an image is refused with an alert.
        Assert.Contains("alert(", admin.Postback(page, "Submit1", files: new() { ["File1"] = (fake, "not an image"u8.ToArray()) }));
        // Real JPEG bytes under a .txt name are refused too.
        Assert.Contains("alert(", admin.Postback(page, "Submit1", files: new() { ["File1"] = (other, Jpeg) }));
        string list = admin.Text(page);
        Assert.DoesNotContain(fake, list);
        Assert.DoesNotContain(other, list);
    }

    [Fact]
    public void UpimageSavesSkinCss()
    {
        var admin = Site.Admin();
        string css = ".x" + Site.Unique("c") + " { color: red; }";
        admin.Postback("/WebRebateProgram/admin_upimage.aspx", "Submit2", new() { ["jscode"] = css });
        Assert.Equal(css, Area(admin.Text("/WebRebateProgram/admin_upimage.aspx"), "jscode"));
    }

    [Fact]
    public void AddlinkSavesFriendlyLinks()
    {
        var admin = Site.Admin();
        string link = $"<a href=\"/{Site.Unique("l")}\">友情链接</a>";
        admin.Postback("/inadmin/addlink.aspx", "Submit3", new() { ["link"] = link });
        Assert.Equal(link, Area(admin.Text("/inadmin/addlink.aspx"), "link"));
    }

    [Fact]
    public void AddsearchAndAddweiSaveTheTemplatesTheyShow()
    {
        var admin = Site.Admin();
        string search = $"<form>{Site.Unique("s")}</form>", t = Site.Unique("t"), i = Site.Unique("i");
        admin.Postback("/inadmin/addsearch.aspx", "Submit1", new() { ["TextArea1"] = search });
        Assert.Equal(search, Area(admin.Text("/inadmin/addsearch.aspx"), "TextArea1"));
        // The double quotes around q are dropped on save, as the check below shows: t,"q" reads
        // back as t,q.
        admin.Postback("/inadmin/addwei.aspx", "Submit1", new() { ["tkeywords"] = t + ",\"q\"", ["ikeywords"] = i });
        string page = admin.Text("/inadmin/addwei.aspx");
        Assert.Equal(t + ",q", Area(page, "tkeywords"));
        Assert.Equal(i, Area(page, "ikeywords"));
    }

    [Fact]
    public void EditthemListsLoadsAndSavesTemplateFiles()
    {
        var admin = Site.Admin();
        string name = Site.Unique("them") + ".html", text = Site.Unique("模板"), path = "/inadmin/editthem.aspx";
        // A file put straight into template/1 is listed by the page.
        File.WriteAllText(Path.Combine(Site.Root, "inadmin", "template", "1", name), "old");
        // Choosing a file posts back (AutoPostBack) and loads it; saving posts that page back.
        var choose = new Dictionary<string, string> { ["ListBox1"] = name, ["__EVENTTARGET"] = "ListBox1" };
        // Passing "__EVENTARGUMENT" as the button fills it with "1"; with __EVENTTARGET set to
        // ListBox1, the server runs the list's change handler, which loads the chosen file.
        string page = admin.Postback(path, "__EVENTARGUMENT", choose);
        Assert.Equal("old", Area(page, "TextArea1"));
        // Posting back the page that loaded the file keeps that file chosen, so the text is saved
        // into it.
        admin.Postback(path, "Submit1", new() { ["TextArea1"] = text }, page: page);
        // Choosing the file again reloads it from disk, which proves the save reached the file.
        Assert.Equal(text, Area(admin.Postback(path, "__EVENTARGUMENT", choose), "TextArea1"));
    }

    [Fact]
    public void InfoadSavesBlink()
    {
        var admin = Site.Admin();
        string ad = $"<a href=\"/{Site.Unique("ad")}\">广告</a>";
        admin.Postback("/inadmin/infoad.aspx", "Submit1", new() { ["TextArea1"] = ad });
        Assert.Equal(ad, Area(admin.Text("/inadmin/infoad.aspx"), "TextArea1"));
    }
}
