/*
 * Edits robots.txt at the site root. A first load with an AdminName cookie puts the file's text,
 * read through text.Textpath, into TextArea1. Submit2 then overwrites the file with the area's
 * contents.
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
    public class admin_siterobots : System.Web.UI.Page
    {
        protected HtmlTextArea TextArea1;
        protected HtmlInputSubmit Submit2;
        protected HtmlForm form1;
        private Text text = new Text();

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
                    TextArea1.Value = text.Textpath("/robots.txt");
                }
            }
        }
        protected void Submit2_ServerClick(object sender, EventArgs e)
        {
            // A path beginning with / maps against the application root, not this page's folder.
            string file = Server.MapPath("/robots.txt");
            // Passing false for append truncates the file; on .NET Framework, Encoding.Default is
            // the system ANSI code page.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(file, false, System.Text.Encoding.Default);
            sw.Write(TextArea1.Value);
            sw.Close();
            Jscript.Url("" + Request.Url.AbsoluteUri + "");
        }
    }
}
