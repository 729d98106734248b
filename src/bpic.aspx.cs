/*
 * Serves one product image as JPEG. It decodes a keyword from the lv query value and runs a remote
 * search with it. It then collects every http…jpg URL in the text extracted by pub.GetContent and
 * streams the image whose match index equals the number after the last dash in lv.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using System.IO;
using System.Net;
using System.Drawing;
using System.Text.RegularExpressions;
using Qian81.Span;

public class bpic : System.Web.UI.Page
{
    private Text text = new Text();
    private Publicconfig pub = new Publicconfig();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)//判断界面是不是 第一次加载
        {
            if (Request.QueryString["lv"] == null)
            {
                Jscript.Url("html/message.aspx?mess=containerror");
            }
            else
            {
                // lv has the form keyword-index. The "-index" text is removed before decoding, so
                // "abc-2" leaves "abc" and later selects match 2.
                string tb1 = Clean.ApiidDecode(Request.QueryString["lv"].ToString().Replace("-" + Request.QueryString["lv"].ToString().Substring(Request.QueryString["lv"].ToString().LastIndexOf("-") + 1), ""));


                string url = pub.GetContent(Clean.Decode(text.Textpath("http://pub.alimama.com/items/search.json?spm=a219t.7664554.a2226n1.13.vuMZkt&q=" + System.Web.HttpUtility.UrlEncode(tb1) + "")), "7299", "7298", 4);

                // Lazily matches from http to the first following jpg, with no whitespace allowed
                // in between.
                Regex regexObj = new Regex(@"http(\S)*?jpg", RegexOptions.IgnoreCase);
                MatchCollection matches = regexObj.Matches(url);

                int i = 0;
                while (i < matches.Count)
                {
                    // The index is re-parsed on every pass. Only the matching iteration fetches
                    // and writes the image, and the loop keeps scanning after it.
                    if (i == Convert.ToInt32(Request.QueryString["lv"].ToString().Substring(Request.QueryString["lv"].ToString().LastIndexOf("-") + 1)))
                    {
                        WebRequest mywebrequest = WebRequest.Create(matches[i].Groups["0"].Value);
                        HttpWebResponse httpwebrespones = (HttpWebResponse)mywebrequest.GetResponse();
                        Stream streamresult = httpwebrespones.GetResponseStream();
                        System.Drawing.Image Img = System.Drawing.Image.FromStream(streamresult);
                        System.IO.MemoryStream MStream = new System.IO.MemoryStream();
                        // The image is re-encoded as JPEG into memory, so the response is JPEG
                        // whatever the source format was.
                        Img.Save(MStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        Img.Dispose();
                        httpwebrespones.Close();
                        Response.ClearContent();
                        Response.ContentType = "image/Jpeg";
                        Response.BinaryWrite(MStream.ToArray());
                    }

                    i++;


                }
            }




        }
    }
}
