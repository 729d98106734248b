/*
 * Admin page that edits the friendly-links file /webstyle/index.friendlylink as raw text. After
 * the cookie check, first load shows the file's contents. Submit overwrites the file with the text
 * area and reloads the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;

public class admin_addlink : System.Web.UI.Page
{
    protected HtmlTextArea link;
    protected HtmlInputSubmit Submit3;
    protected HtmlForm form1;
    Conn conn = new Conn();
    Text text = new Text();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (Request.Cookies["manage"] == null)
            {
                Jscript.Url("/login.aspx");
            }
            else
            {
                // The text is shown as loaded, with no quote escaping.
                link.Value = text.Textpath("/webstyle/index.friendlylink");
            }
        }
    }
    protected void Submit3_ServerClick(object sender, EventArgs e)
    {
        string friendlylink = Server.MapPath("/webstyle/index.friendlylink");
        // false replaces the whole file, written in the server's ANSI code page.
        StreamWriter writer = new StreamWriter(friendlylink, false, System.Text.Encoding.Default);
        writer.Write(link.Value);
        writer.Close();
        Jscript.Url("" + Request.Url.AbsoluteUri + "");
    }
}
