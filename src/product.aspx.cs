/*
 * On first load only, reads the "id" query value, decodes it, and binds the apixml data source to
 * the matching XML file under ../plus/view/, but only if that file's resolved path stays inside
 * the folder; otherwise it calls Jscript.Url with default.aspx.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Qian81.Span;

using System.Web.Profile;




public partial class product : System.Web.UI.Page
{
  
    protected string _producttitle;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            if (Request.QueryString["id"] == null) {
                Jscript.Url("default.aspx"); 
            }else{
                //获取ID直接解码然后赋值给APIXML
                string _apiid = Clean.ApiidDecode(Request.QueryString["id"].ToString());
                if (IsInViewFolder(_apiid))
                {
                    apixml.DataFile = "../plus/view/" + _apiid + ".xml";
                }
                else
                {
                    Jscript.Url("default.aspx");
                }
            }
        }    
    }

    private bool IsInViewFolder(string apiid)
    {
        // Trimming and re-adding one separator keeps the prefix check from matching a sibling
        // folder such as "view2".
        string viewDir = Path.GetFullPath(Server.MapPath("../plus/view/")).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        // GetFullPath collapses "..", so an id of "../x" resolves to ".../plus/x.xml" and fails
        // the check below.
        string filePath = Path.GetFullPath(Path.Combine(viewDir, apiid + ".xml"));
        return filePath.StartsWith(viewDir, StringComparison.OrdinalIgnoreCase);
    }
}
