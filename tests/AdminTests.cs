/*
 * Drives the admin side of the site over HTTP through Site clients, then checks the returned pages
 * and, through Site.Sql, the database itself. The tests cover installing the first administrator,
 * logging in through every login page, and adding, listing, editing and deleting administrators.
 * They also cover logging out and turning away a visitor with forged cookies. Small helpers wrap
 * the login and add-administrator postbacks, and find the repeater prefix of one administrator's
 * row on adminclass.aspx so that its fields and buttons can be posted.
 */
using System.Text.RegularExpressions;
using Xunit;

public class AdminTests
{

    /// <summary>Where a request for <paramref name="path"/> is sent, without the query.</summary>
    static string Redirect(Site site, string path) => site.Get(path).Headers.Location?.OriginalString.Split('?')[0];

    /// <summary>
    /// Reads only the names of the cookies the client holds, so a check passes whatever value a
    /// page stores in them.
    /// </summary>
    static string[] CookieNames(Site site) => site.Cookies.GetAllCookies().Select(c => c.Name).ToArray();

    /// <summary>
    /// Posts Submit1 of /index.aspx, one of the login pages, with the same adminuser and adminpass
    /// fields the login code reads.
    /// </summary>
    static string LogIn(Site site, string name, string pass) =>
        site.Postback("/index.aspx", "Submit1", new() { ["adminuser"] = name, ["adminpass"] = pass });

    /// <summary>
    /// The password is sent as both adminpass and adminrepass, so the repeat field always agrees.
    /// </summary>
    static string AddAdmin(Site admin, string name, string pass) =>
        admin.Postback("/WebRebateProgram/admin_addadmin.aspx", "Submit1", new() { ["adminuser"] = name, ["adminpass"] = pass, ["adminrepass"] = pass });

    /// <summary>The field prefix (Repeater1$ctlNN) of the adminclass.aspx row of an administrator.</summary>
    static string Row(Site admin, string name) =>
        Regex.Match(admin.Text("/inadmin/adminclass.aspx"), @"name=""(Repeater1\$ctl\d+)\$idnum""[^>]*/>" + name + "<").Groups[1].Value;

    [Fact]
    public void InstallPassesItsFolderChecksAndCreatesTheFirstAdministratorOnly()
    {
        // Empties the administrator table so that install.aspx sees an uninstalled site, and so
        // that the count of 1 at the end counts only the row made here.
        Site.Sql("delete from quaravio_admin");
        var site = new Site();
        string form = site.Text("/install.aspx");
        Assert.Contains("符合安装要求", form);
        Assert.DoesNotContain("disabled", form);
        string name = Site.Unique("inst");
        // Posted against the form fetched above; the response sends the browser to /inadmin.
        string page = site.Postback("/install.aspx", "Submit1", new() { ["adminuser"] = name, ["adminpass"] = "pw1" }, page: form);
        Assert.Contains("document.location='/inadmin'", page);
        // The stored password is the MD5 of the entered one, the same form login.aspx compares
        // against.
        Assert.Equal(Site.Md5("pw1"), Site.Sql($"select adminpass from quaravio_admin where adminuser='{name}'"));

        // Once installed, the form stays shut, and posting it as first shown adds nobody.
        Assert.Contains("不符合安装要求", site.Text("/install.aspx"));
        // A fresh client reposts the earlier form under another name, so the refusal cannot rest
        // on a login cookie.
        Assert.Contains("系统已经安装", new Site().Postback("/install.aspx", "Submit1", new() { ["adminuser"] = name + "x", ["adminpass"] = "pw1" }, page: form));
        Assert.Equal("1", Site.Sql("select count(*) from quaravio_admin"));
    }

    [Fact]
    public void EveryLoginPageLogsTheInstalledAdministratorIn()
    {
        string name = Site.Unique("log");
        Site.Installed(name, "pw2");
        // Paths that differ only in letter case are listed separately, so each spelling must reach
        // a working login page.
        foreach (string path in new[] { "/index.aspx", "/login.aspx", "/inadmin/login.aspx", "/inadmin/Login.aspx", "/inadmin/login_1.aspx", "/WebRebateProgram/admin_login.aspx", "/WebRebateProgram/admin_Login.aspx" })
        {
            // A new client for each path keeps cookies from an earlier login from making a later
            // one pass.
            var site = new Site();
            string page = site.Postback(path, "Submit1", new() { ["adminuser"] = name, ["adminpass"] = "pw2" });
            Assert.Contains("document.location='/inadmin/default.aspx'", page);
            // Superset only requires these seven names to be present; the page may set more.
            Assert.Superset(new HashSet<string> { "AdminName", "manage", "admin", "loginname", "loginok", "JBP2P_manager", "qian81" }, CookieNames(site).ToHashSet());
        }
    }

    [Fact]
    public void WrongNameOrPasswordShowsAMessageAndSetsNoCookie()
    {
        string name = Site.Unique("bad");
        Site.Installed(name, "right");
        foreach (var (user, pass) in new[] { (name, "wrong"), (Site.Unique("nobody"), "right") })
        {
            var site = new Site();
            Assert.Contains("用户名或密码错误", LogIn(site, user, pass));
            Assert.DoesNotContain("AdminName", CookieNames(site));
            // With no login, the admin home sends the browser to /index.aspx.
            Assert.Equal("/index.aspx", Redirect(site, "/inadmin/default.aspx"));
        }
    }

    [Fact]
    public void AdminHomeLinksEveryAdminPage()
    {
        string page = Site.Admin().Text("/inadmin/default.aspx");
        // Each link is matched as the start of an href, so entries ending in ?id= pass whatever id
        // follows.
        foreach (string link in new[] {
            "/WebRebateProgram/admin_addadmin.aspx", "/WebRebateProgram/admin_admininfo.aspx", "/WebRebateProgram/admin_left.aspx",
            "/WebRebateProgram/admin_top.aspx", "/WebRebateProgram/admin_siterobots.aspx", "/WebRebateProgram/admin_upimage.aspx",
            "/inadmin/addapi.aspx", "/inadmin/addcaiji.aspx", "/inadmin/addclass.aspx", "/inadmin/addinfo.aspx",
            "/inadmin/addinfokeywords.aspx", "/inadmin/addlink.aspx", "/inadmin/addproduct.aspx", "/inadmin/addsearch.aspx",
            "/inadmin/addwei.aspx", "/inadmin/caiji.aspx", "/inadmin/autocaiji.aspx?id=", "/inadmin/editconfig.aspx",
            "/inadmin/adminclass.aspx", "/inadmin/adminproduct.aspx", "/inadmin/backup.aspx", "/inadmin/editapiproduct.aspx",
            "/inadmin/editinfo.aspx?id=", "/inadmin/editproduct.aspx?id=", "/inadmin/editthem.aspx", "/inadmin/infoad.aspx",
            "/inadmin/right.aspx", "/inadmin/siteseo.aspx", "/inadmin/url.aspx" })
            Assert.Contains("href=\"" + link, page);
    }

    [Fact]
    public void AddedAdministratorIsListedCanLogInAndCanBeDeleted()
    {
        var admin = Site.Admin();
        string name = Site.Unique("second");
        AddAdmin(admin, name, "pw3");
        string id = Site.Sql($"select id from [admin] where name='{name}'");
        // compet holds the MD5 of the password; it is the [admin] column that login.aspx compares.
        Assert.Equal(Site.Md5("pw3"), Site.Sql($"select compet from [admin] where id={id}"));
        Assert.Contains($"<option value=\"{id}\">{name}</option>", admin.Text("/WebRebateProgram/admin_addadmin.aspx"));
        // A fresh client logs in as the new administrator, which succeeds through the [admin] half
        // of the login query.
        Assert.Contains("document.location='/inadmin/default.aspx'", LogIn(new Site(), name, "pw3"));

        // Submit2 deletes the administrator whose id is selected in ListBox1.
        admin.Postback("/WebRebateProgram/admin_addadmin.aspx", "Submit2", new() { ["ListBox1"] = id });
        Assert.Equal("0", Site.Sql($"select count(*) from [admin] where id={id}"));
        Assert.Contains("用户名或密码错误", LogIn(new Site(), name, "pw3"));
    }

    [Fact]
    public void AdmininfoShowsTheInfoCount()
    {
        string page = Site.Admin().Text("/WebRebateProgram/admin_admininfo.aspx");
        // The count must stand between two spaces, directly before the red 1.
        Assert.Contains(" " + Site.Sql("select count(*) from info") + " <font color=red>1</font>/", page);
    }

    [Fact]
    public void TopShowsTheUserAndLogoutReturnsToTheLogin()
    {
        var admin = Site.Admin();
        // login.aspx sets AdminName to the URL-encoded name, and admin_top.aspx must show that
        // same value.
        string name = admin.Cookies.GetAllCookies()["AdminName"].Value;
        Assert.Contains($"<span id=\"username\">{name}</span>", admin.Text("/WebRebateProgram/admin_top.aspx"));
        Assert.Contains("href=\"admin_addadmin.aspx\"", admin.Text("/WebRebateProgram/admin_left.aspx"));

        // An image button posts its click position as name.x and name.y, so posting ImageButton1.x
        // is how its click arrives.
        Assert.Contains("top.location.href='admin_login.aspx'", admin.Postback("/WebRebateProgram/admin_top.aspx", "ImageButton1.x"));
        Assert.DoesNotContain("AdminName", CookieNames(admin));
        Assert.Equal("/index.aspx", Redirect(admin, "/WebRebateProgram/admin_top.aspx"));
        Assert.Equal("/index.aspx", Redirect(admin, "/inadmin/default.aspx"));
    }

    [Fact]
    public void AdminFoldersAnswerOnlyALoggedInAdministrator()
    {
        // A visitor who sets the cookies the pages read himself, and posts back a form an administrator was given.
        var admin = Site.Admin();
        var visitor = new Site();
        foreach (string cookie in new[] { "AdminName", "manage", "admin", "loginname", "loginok", "JBP2P_manager", "qian81" })
            visitor.Cookies.Add(new Uri(Site.Url), new System.Net.Cookie(cookie, "x"));
        string name = Site.Unique("intruder");
        // Only the visitor's forged cookies go with this post, so no row being added shows that
        // those cookie names alone admit nobody.
        visitor.Postback("/WebRebateProgram/admin_addadmin.aspx", "Submit1", new() { ["adminuser"] = name, ["adminpass"] = "pw" }, page: admin.Text("/WebRebateProgram/admin_addadmin.aspx"));
        Assert.Equal("0", Site.Sql($"select count(*) from [admin] where name='{name}'"));
        foreach (string path in new[] { "/inadmin/addapi.aspx", "/inadmin/url.aspx", "/inadmin/backup.aspx", "/WebRebateProgram/admin_siterobots.aspx" })
            Assert.Equal("/index.aspx", Redirect(visitor, path));
        foreach (string path in new[] { "/inadmin/login.aspx", "/inadmin/Login.aspx", "/inadmin/login_1.aspx", "/WebRebateProgram/admin_login.aspx", "/WebRebateProgram/admin_Login.aspx" })
            Assert.Equal(System.Net.HttpStatusCode.OK, visitor.Get(path).StatusCode);
    }

    [Fact]
    public void AdminclassUpdatesTheRowsAndDeletesARow()
    {
        var admin = Site.Admin();
        string name = Site.Unique("cls");
        AddAdmin(admin, name, "pw4");
        string row = Row(admin, name);
        admin.Postback("/inadmin/adminclass.aspx", "Submit1", new() { [row + "$usertrue"] = "张三", [row + "$bzdisplay"] = "备注", [row + "$userdengji"] = "5" });
        // Site.Sql joins the columns with |; Adminclass stays 0 while usertrue, bzdisplay and
        // userdengji take the posted values.
        Assert.Equal("0|张三|备注|5", Site.Sql($"select Adminclass,usertrue,bzdisplay,userdengji from [admin] where name='{name}'"));

        // The row prefix is looked up again from a fresh copy of the list before that row's
        // Button2 is pressed.
        admin.Postback("/inadmin/adminclass.aspx", Row(admin, name) + "$Button2");
        Assert.Equal("0", Site.Sql($"select count(*) from [admin] where name='{name}'"));
    }

    [Fact]
    public void TopAdministratorCannotBeDeleted()
    {
        var admin = Site.Admin();
        string name = Site.Unique("top");
        AddAdmin(admin, name, "pw5");
        // Setting adminclasst to 1 makes the row a top administrator, as the Adminclass check
        // below shows.
        admin.Postback("/inadmin/adminclass.aspx", "Submit1", new() { [Row(admin, name) + "$adminclasst"] = "1" });

        // Deleting a row whose Adminclass is 1 is refused with a message, and the row stays.
        Assert.Contains("系统最高管理员无法删除", admin.Postback("/inadmin/adminclass.aspx", Row(admin, name) + "$Button2"));
        Assert.Equal("1", Site.Sql($"select Adminclass from [admin] where name='{name}'"));
    }
}
