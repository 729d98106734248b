/*
 * Holds site settings that are read once from the connectionStrings section when the type is first
 * used. It also holds string helpers that cut text between markers, fetch web pages and pull image
 * URLs out of HTML. Every setting is looked up by name, so a missing entry, or a non-numeric value
 * for an int setting, fails the static initialization and makes every later use of Publicconfig
 * throw. The four instance methods share no state with each other or with the static fields.
 */
using System;
using System.Configuration;
using System.Data.OleDb;
using System.Web;
using System.Web.UI.WebControls;
using System.IO;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
public class Publicconfig
{
    /// <summary>
    /// Ends at "key=", ready for a key value to follow.
    /// </summary>
    public static String apiurl = "http://api.affiliate.example/api/index?key=";
    public static string upimagetype = ConfigurationManager.ConnectionStrings["upimagetype"].ConnectionString.ToString();
    /// <summary>
    /// Convert.ToInt32 throws during type initialization if this entry is not a whole number, and
    /// the same holds for the other int settings.
    /// </summary>
    public static int upimagesize = Convert.ToInt32(ConfigurationManager.ConnectionStrings["upimagesize"].ConnectionString.ToString());
    public static string conn = ConfigurationManager.ConnectionStrings["data"].ConnectionString.ToString();
    public static string list = ConfigurationManager.ConnectionStrings["list"].ConnectionString.ToString();
    public static string news = ConfigurationManager.ConnectionStrings["news"].ConnectionString.ToString();
    public static string url = ConfigurationManager.ConnectionStrings["url"].ConnectionString.ToString();
    public static string listproduct = ConfigurationManager.ConnectionStrings["listproduct"].ConnectionString.ToString();
    public static string product = ConfigurationManager.ConnectionStrings["product"].ConnectionString.ToString();
    public static string outshop = ConfigurationManager.ConnectionStrings["outshop"].ConnectionString.ToString();
    public static string outproduct = ConfigurationManager.ConnectionStrings["outproduct"].ConnectionString.ToString();
    public static string infouser = ConfigurationManager.ConnectionStrings["infouser"].ConnectionString.ToString();
    public static int pid = Convert.ToInt32(ConfigurationManager.ConnectionStrings["pid"].ConnectionString.ToString());
    public static int apipage = Convert.ToInt32(ConfigurationManager.ConnectionStrings["apipage"].ConnectionString.ToString());
    public static int apicount = Convert.ToInt32(ConfigurationManager.ConnectionStrings["apicount"].ConnectionString.ToString());
    public static int approle = Convert.ToInt32(ConfigurationManager.ConnectionStrings["approle"].ConnectionString.ToString());
    public static string apipath = ConfigurationManager.ConnectionStrings["apipath"].ConnectionString.ToString();
    public static string listwidth = ConfigurationManager.ConnectionStrings["listwidth"].ConnectionString.ToString();
    /// <summary>
    /// Finds start and last without regard to case by lowering both the text and the markers, but
    /// it slices the original text, so its casing is kept. n picks which slice is returned; an n
    /// outside the cases of the branch that runs returns str unchanged.
    /// </summary>
    public string GetContent(string str, string start, string last, int n)
    {
        if (str.ToLower().IndexOf(start.ToLower()) >= 0)
        {
            if (str.ToLower().IndexOf(last.ToLower()) >= 0)
            {
                // These cases run only when both markers occur. Odd n keep the markers and even n
                // drop them. Cases 1 and 2 take the first start and the first end after it, 3 and
                // 4 take the last start and the last end, and 5 and 6 take the first start and the
                // last end. For "a<B>x</b>y<b>z</b>" with "<b>" and "</b>": case 1 gives
                // "<B>x</b>", 2 gives "x", 4 gives "z" and 6 gives "x</b>y<b>z".
                switch (n)
                {
                    case 1:
                        str = str.Substring(str.ToLower().IndexOf(start.ToLower()), str.Length - str.ToLower().IndexOf(start.ToLower()));
                        str = str.Substring(0, str.ToLower().IndexOf(last.ToLower()) + last.Length);
                        break;
                    case 2:
                        str = str.Substring(str.ToLower().IndexOf(start.ToLower()) + start.Length, str.Length - str.ToLower().IndexOf(start.ToLower()) - start.Length);
                        // An end marker found only before the start one cuts nothing.
                        if (str.ToLower().IndexOf(last.ToLower()) >= 0)
                            str = str.Substring(0, str.ToLower().IndexOf(last.ToLower()));
                        break;
                    case 3:
                        str = str.Substring(str.ToLower().LastIndexOf(start.ToLower()), str.Length - str.ToLower().LastIndexOf(start.ToLower()));
                        str = str.Substring(0, str.ToLower().LastIndexOf(last.ToLower()) + last.Length);
                        break;
                    case 4:
                        str = str.Substring(str.ToLower().LastIndexOf(start.ToLower()) + start.Length, str.Length - str.ToLower().LastIndexOf(start.ToLower()) - start.Length);
                        if (str.ToLower().LastIndexOf(last.ToLower()) >= 0)
                            str = str.Substring(0, str.ToLower().LastIndexOf(last.ToLower()));
                        break;
                    case 5:
                        str = str.Substring(str.ToLower().IndexOf(start.ToLower()), str.Length - str.ToLower().IndexOf(start.ToLower()));
                        str = str.Substring(0, str.ToLower().LastIndexOf(last.ToLower()) + last.Length);
                        break;
                    case 6:
                        str = str.Substring(str.ToLower().IndexOf(start.ToLower()) + start.Length, str.Length - str.ToLower().IndexOf(start.ToLower()) - start.Length);
                        if (str.ToLower().LastIndexOf(last.ToLower()) >= 0)
                            str = str.Substring(0, str.ToLower().LastIndexOf(last.ToLower()));
                        break;

                }
            }
            else
            {
                // These cases run only when start occurs and last does not. Cases 7 to 10 keep the
                // text before a start marker: 7 keeps up to and including the first one, 8 up to
                // the first one, and 9 and 10 do the same with the last one. Cases 11 to 14 keep
                // the text from a start marker onward, with odd n including it. For "p<i>q<i>r"
                // with "<i>": case 8 gives "p", 9 gives "p<i>q<i>" and 14 gives "r".
                switch (n)
                {
                    case 7:
                        str = str.Substring(0, str.ToLower().IndexOf(start.ToLower()) + start.Length);
                        break;
                    case 8:
                        str = str.Substring(0, str.ToLower().IndexOf(start.ToLower()));
                        break;
                    case 9:
                        str = str.Substring(0, str.ToLower().LastIndexOf(start.ToLower()) + start.Length);
                        break;
                    case 10:
                        str = str.Substring(0, str.ToLower().LastIndexOf(start.ToLower()));
                        break;
                    case 11:
                        str = str.Substring(str.ToLower().IndexOf(start.ToLower()), str.Length - str.ToLower().IndexOf(start.ToLower()));
                        break;
                    case 12:
                        str = str.Substring(str.ToLower().IndexOf(start.ToLower()) + start.Length, str.Length - str.ToLower().IndexOf(start.ToLower()) - start.Length);
                        break;
                    case 13:
                        str = str.Substring(str.ToLower().LastIndexOf(start.ToLower()), str.Length - str.ToLower().LastIndexOf(start.ToLower()));
                        break;
                    case 14:
                        str = str.Substring(str.ToLower().LastIndexOf(start.ToLower()) + start.Length, str.Length - str.ToLower().LastIndexOf(start.ToLower()) - start.Length);
                        break;

                }
            }
        }
        else
        {
            // When start is absent, n is ignored and only the lowercase <p> and </p> tags are
            // removed; Replace matches case, so "<P>" stays.
            str = str.Replace("<p>", "").Replace("</p>", "");
        }
        return str;
    }
    /// <summary>
    /// Reads the response body with Encoding.Default, the system's default code page. Any
    /// exception, from the request or from reading, returns an empty string, so a failed fetch
    /// looks the same as an empty page.
    /// </summary>
    public string getsearch(string strUrl)
    {
        try
        {


            System.Net.WebRequest request = System.Net.WebRequest.Create(strUrl);
            using (System.Net.WebResponse response = request.GetResponse())
            {
                Stream responseStream = response. //获得响应的字符串流
                GetResponseStream();
                StreamReader sr = new StreamReader(
                responseStream, //Response流
                System.Text.Encoding.Default             //要使用的字符编码
                );

                return sr.ReadToEnd();
            }
        }
        catch
        {
            return "";
        }
    }
    /// <summary>
    /// Only the exact string "GB2312" selects Encoding.Default. Any other value, including null or
    /// lowercase "gb2312", reads the page as UTF-8.
    /// </summary>
    public string getsearchweb(string strUrl, string bianma)
    {
        try
        {


            System.Net.WebRequest request = System.Net.WebRequest.Create(strUrl);
            using (System.Net.WebResponse response = request.GetResponse())
            {
                Stream responseStream = response. //获得响应的字符串流
                GetResponseStream();
                StreamReader sr = new StreamReader(
                                   responseStream, //Response流
                                   bianma == "GB2312" ? System.Text.Encoding.Default : System.Text.Encoding.UTF8            //要使用的字符编码
                                   );

                string html = sr.ReadToEnd();
                response.Close();   //释放连接
                return html;
            }
        }
        catch
        {
            // Failure comes back as this fixed message in place of page text, so a caller can only
            // detect it by comparing against the same string.
            return "网页地址错误";
        }


    }
    /// <summary>
    /// Returns the src values of img tags in document order, one array slot per match. Tags with no
    /// src attribute are not matched and add nothing.
    /// </summary>
    public string[] GetHtmlImageUrlList(string htmlText)
    {
        // 定义正则表达式用来匹配 img 标签
        Regex regImg = new Regex(@"<img\b[^<>]*?\bsrc[\s\t\r\n]*=[\s\t\r\n]*[""']?[\s\t\r\n]*(?<imgUrl>[^\s\t\r\n""'<>]*)[^<>]*?/?[\s\t\r\n]*>", RegexOptions.IgnoreCase);
        // The captured URL stops at the first whitespace, quote or angle bracket, so src='x.png'
        // yields "x.png", src="a b.png" yields only "a", and an empty quoted src yields an empty
        // string.
        MatchCollection matches = regImg.Matches(htmlText);
        int i = 0;
        string[] sUrlList = new string[matches.Count];

        // 取得匹配项列表
        foreach (Match match in matches)
            sUrlList[i++] = match.Groups["imgUrl"].Value;
        return sUrlList;
    }
}
