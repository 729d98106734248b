/*
 * Turns a pid query value into a target address and sends it to Jscript.Url, but only when a
 * host-based check passes. The pid is decoded and checked so that its file stays inside the Seo
 * data folder. A value is then read from that file through GetContent. Next, an MD5 derived from
 * the request host must equal the contents of rightsApi.asp. A missing pid, an escaping path, a
 * missing rights file or a mismatch each send a fixed address to Jscript.Url instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Security;

public partial class outproduct : System.Web.UI.Page
{
    Text data = new Text();
    Publicconfig pubconfig = new Publicconfig();
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!Page.IsPostBack)
        {
            if (Request.QueryString["pid"] == null)
            {
                Jscript.Url("/");
            }
            else
            {
                //安全代码                      
                string pid = Clean.ApiidDecode(Request.QueryString["pid"].ToString());

                // The trailing separator keeps the prefix test from accepting a sibling folder
                // such as Seo2.
                string seoDir = System.IO.Path.GetFullPath(Server.MapPath("\\File\\data\\Seo\\")).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
                string pidPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(seoDir, pid + ".asp"));
                // A pid holding ".." resolves outside seoDir and is rejected here.
                if (!pidPath.StartsWith(seoDir, StringComparison.OrdinalIgnoreCase))
                {
                    Jscript.Url("/");
                }
                else
                {
                    string apiid = pubconfig.GetContent(data.Textpath("\\File\\data\\Seo\\" + pid + ".asp"), "Right", "utf-8", 4);
                    if (!System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("\\File\\Seo\\rightsApi.asp")))
                    {
                        Jscript.Url("http://www.vendor.example");
                    }
                    else
                    {
                        string rights = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile("" + Request.Url.Host.Replace("www.", "") + "", "MD5");
                        // Only the first five hex characters of the host hash are hashed again;
                        // the comparison below with the file text is exact and case-sensitive.
                        string rightsApi = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile("" + rights.Substring(0, 5) + "", "MD5");
                        string code = data.Textpath("\\File\\Seo\\rightsApi.asp");
                        if (rightsApi == code)
                        {
                            Jscript.Url("" + apiid + "");
                        }
                        else
                        {
                            Jscript.Url("http://www.vendor.example");
                        }
                    }
                }
            }
        }
    }
}
