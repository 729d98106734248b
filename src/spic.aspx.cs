/*
 * Serves a JPEG for the apiid query value. It decodes the value to a search keyword, fetches
 * remote search results and extracts an image URL from them with pub.GetContent. It then downloads
 * that image and writes it back re-encoded as JPEG.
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
using Qian81.Span;

public class spic : System.Web.UI.Page
{
    private Text text = new Text();
    private Publicconfig pub = new Publicconfig();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)//判断界面是不是 第一次加载
        {

            // Without apiid, Jscript.Url is called with the message page and the containerror
            // code, and no image is served.
            if (Request.QueryString["apiid"] == null)
            {
                Jscript.Url("html/message.aspx?mess=containerror");
            }
            else
            {
                string myimg = Clean.ApiidDecode(Request.QueryString["apiid"].ToString());

                string url = pub.GetContent(text.Textpath("http://pub.alimama.com/items/search.json?spm=a219t.7664554.a2226n1.13.vuMZkt&q=" + System.Web.HttpUtility.UrlEncode(myimg) + ""), "1201", "800", 4);

                // The extracted text is used directly as the request URL.
                WebRequest mywebrequest = WebRequest.Create(url);
                HttpWebResponse httpwebrespones = (HttpWebResponse)mywebrequest.GetResponse();
                Stream streamresult = httpwebrespones.GetResponseStream();
                System.Drawing.Image Img = System.Drawing.Image.FromStream(streamresult);
                System.IO.MemoryStream MStream = new System.IO.MemoryStream();
                Img.Save(MStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                Img.Dispose();
                httpwebrespones.Close();
                // ClearContent drops any page markup buffered so far, so only the JPEG bytes reach
                // the client.
                Response.ClearContent();
                Response.ContentType = "image/Jpeg";
                Response.BinaryWrite(MStream.ToArray());
            }





        }
    }
}
