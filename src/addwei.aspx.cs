/*
 * Edits two one-line keyword templates, tkeywords.html and ikeywords.html, in the current skin
 * folder. The first admin visit loads both into the form, and submit rewrites both files and
 * passes the current URL to Jscript.Url.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;

public partial class admin_addwei : System.Web.UI.Page
{
    Text text = new Text();
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.Cookies["admin"] == null)
            {
                Jscript.Url("Login.aspx");
            }
            else
            {
                // Newlines are removed on load so each value shows as a single line.
                tkeywords.Value = text.Textpath("template/" + Skin.skin + "/tkeywords.html").Replace("\n", "");
                ikeywords.Value = text.Textpath("template/" + Skin.skin + "/ikeywords.html").Replace("\n", "");
            }
        }
    }
    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        string mapPath = Server.MapPath("template/" + Skin.skin + "/tkeywords.html");
        StreamWriter sw = new StreamWriter(mapPath, false, System.Text.Encoding.Default);
        // Newlines and double quotes are stripped before saving, so a value of a, newline, b "c"
        // is stored as ab c.
        sw.Write(tkeywords.Value.Replace("\n","").Replace("\"",""));
        sw.Close();

        string mapPath2 = Server.MapPath("template/" + Skin.skin + "/ikeywords.html");
        StreamWriter sw2 = new StreamWriter(mapPath2, false, System.Text.Encoding.Default);
        sw2.Write(ikeywords.Value.Replace("\n", "").Replace("\"", ""));
        sw2.Close();
        Jscript.Url("" + Request.Url.AbsoluteUri + "");
    }
}
