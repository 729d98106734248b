using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The running site (scripts/test.sh starts it): a browser-like client with its own cookies,
/// Web Forms postbacks, and the scratch web root and database behind it.
/// </summary>
public class Site
{
    public static readonly string Url = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1";
    public static readonly string Root = Environment.GetEnvironmentVariable("SITE_ROOT");
    public static string Db => Path.Combine(Root, "data", "#qian81#.data");

    public readonly CookieContainer Cookies = new CookieContainer();
    private readonly HttpClient client;

    /// <summary>The page the following requests come from (for pages that read the referrer).</summary>
    public string Referrer { set => client.DefaultRequestHeaders.Referrer = new Uri(new Uri(Url), value); }

    public Site()
    {
        client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false }) { BaseAddress = new Uri(Url) };
    }

    public HttpResponseMessage Get(string path) => client.GetAsync(path).Result;

    public string Text(string path) => Get(path).Content.ReadAsStringAsync().Result;

    /// <summary>Posts the page's form back as if <paramref name="button"/> was clicked, with the
    /// page's own hidden fields and inputs, changed by <paramref name="fields"/>; <paramref name="page"/>:
    /// the page as a former postback returned it (default: fetched anew).</summary>
    public string Postback(string path, string button, Dictionary<string, string> fields = null, Dictionary<string, (string name, byte[] data)> files = null, string page = null)
    {
        page ??= Text(path);
        var form = new Dictionary<string, string>();
        foreach (Match input in Regex.Matches(page, @"<input\b(?:[^>""']|""[^""]*""|'[^']*')*>", RegexOptions.IgnoreCase))
        {
            string name = Attr(input.Value, "name"), type = Attr(input.Value, "type") ?? "text";
            if (name == null || type is "submit" or "image" or "file" or "button") continue;
            if (type is "checkbox" or "radio" && !Regex.IsMatch(input.Value, @"\bchecked\b")) continue;
            form[name] = WebUtility.HtmlDecode(Attr(input.Value, "value") ?? "");
        }
        foreach (Match area in Regex.Matches(page, @"<textarea\b([^>]*)>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            form[Attr(area.Value, "name")] = WebUtility.HtmlDecode(area.Groups[2].Value.TrimStart('\r', '\n'));
        foreach (Match select in Regex.Matches(page, @"<select\b[^>]*>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
        {
            var chosen = Regex.Match(select.Groups[1].Value, @"<option[^>]*selected[^>]*>");
            if (chosen.Success) form[Attr(select.Value, "name")] = WebUtility.HtmlDecode(Attr(chosen.Value, "value"));
        }
        foreach (var field in fields ?? new()) form[field.Key] = field.Value;
        if (button.EndsWith(".x")) { form[button] = "1"; form[button[..^2] + ".y"] = "1"; }
        else form[button] = "1";

        string action = Regex.Match(page, @"<form\b[^>]*\baction=""([^""]*)""").Groups[1].Value;
        var target = new Uri(new Uri(new Uri(Url), path), WebUtility.HtmlDecode(action));
        HttpContent content;
        if (files == null) content = new FormUrlEncodedContent(form);
        else
        {
            var multipart = new MultipartFormDataContent();
            foreach (var field in form) multipart.Add(new StringContent(field.Value), field.Key);
            foreach (var file in files) multipart.Add(new ByteArrayContent(file.Value.data), file.Key, file.Value.name);
            content = multipart;
        }
        return client.PostAsync(target, content).Result.Content.ReadAsStringAsync().Result;
    }

    /// <summary>A name no other test uses: <paramref name="prefix"/> and eight random hex digits.</summary>
    public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N")[..8];

    private static string Attr(string tag, string name)
    {
        var m = Regex.Match(tag, @"\b" + name + @"\s*=\s*(""([^""]*)""|'([^']*)')", RegexOptions.IgnoreCase);
        return m.Success ? (m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value) : null;
    }

    /// <summary>Runs SQL on the site's database (for rows that no page writes) and returns the
    /// output, one row a line, columns split by '|'.</summary>
    public static string Sql(string sql)
    {
        var p = Process.Start(new ProcessStartInfo("sqlite3", new[] { Db, sql }) { RedirectStandardOutput = true, RedirectStandardError = true });
        string output = p.StandardOutput.ReadToEnd();
        string error = p.StandardError.ReadToEnd();
        p.WaitForExit();
        if (p.ExitCode != 0) throw new InvalidOperationException(error);
        return output.Trim();
    }

    /// <summary>A password hashed as the pages store it (MD5, upper-case hex).</summary>
    public static string Md5(string text) => Convert.ToHexString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(text)));

    /// <summary>A row of quaravio_admin as install.aspx writes it (install.aspx itself makes only the first).</summary>
    public static void Installed(string name, string pass) =>
        Sql($"insert into quaravio_admin(adminuser,adminpass,adminmsg) values ('{name}','{Md5(pass)}','超级管理员！')");

    /// <summary>A client logged in to the admin pages with a fresh administrator.</summary>
    public static Site Admin()
    {
        var site = new Site();
        string name = Unique("admin");
        Installed(name, "secret");
        site.Postback("/index.aspx", "Submit1", new() { ["adminuser"] = name, ["adminpass"] = "secret" });
        return site;
    }
}
