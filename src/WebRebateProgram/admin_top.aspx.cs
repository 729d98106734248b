/*
 * Shows the administrator name held in the AdminName cookie, and logs out through ImageButton1.
 * Logging out expires that cookie, calls FormsAuthentication.SignOut and sends the top window to
 * the login page.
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
    public class admin_top : System.Web.UI.Page
    {
        private Text text = new Text();
        protected Label username;
        protected ImageButton ImageButton1;
        protected HtmlForm form1;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (Request.Cookies["AdminName"] == null)
                {
                    Jscript.Url("admin_login.aspx");
                }
                else
                {
                    // Clean.Encode is applied before Server.UrlDecode, so URL-encoded characters
                    // in the cookie are decoded after that step.
                    username.Text = Server.UrlDecode(Clean.Encode(Request.Cookies["AdminName"].Value.ToString()));
                }
            }
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            System.Web.HttpCookie myCookie = new System.Web.HttpCookie("AdminName");
            myCookie.Value = "";
            // Browsers drop a cookie whose expiry lies in the past, so this empty replacement
            // dated a year back removes AdminName.
            myCookie.Expires = System.DateTime.Now.AddYears(-1);
            System.Web.HttpContext.Current.Response.Cookies.Add(myCookie);
            FormsAuthentication.SignOut();
            // This page can sit in a frame, so the script navigates the top or parent window
            // instead of its own.
            Response.Write("<script> if (self == top){parent.location='admin_login.aspx'} else {top.location.href='admin_login.aspx'}</script>");
        }
    }
}
