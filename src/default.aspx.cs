/*
 * Admin home page whose only logic runs on first load: a request without the qian81 cookie is sent
 * to ../index.aspx through Jscript.Url.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Qian81.Span;

public partial class admin_default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (Request.Cookies["qian81"] == null)
            {
                Jscript.Url("../index.aspx");
            }
           
        }
    }
}
