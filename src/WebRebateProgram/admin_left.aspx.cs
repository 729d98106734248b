/*
 * Frame page whose only server logic is to check for the AdminName cookie on first load and
 * redirect to the login page when it is absent.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace WebRebateProgram
{
    public class admin_left : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (Request.Cookies["AdminName"] == null)
                {
                    Jscript.Url("admin_Login.aspx");
                }
            }
        }
    }
}
