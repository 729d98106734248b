/*
 * Lets a holder of the admin cookie edit the current skin's search.html template: the first load
 * fills TextArea1 with the file, and the submit handler overwrites the file and reloads the page.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;

public partial class admin_addsearch : System.Web.UI.Page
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
                TextArea1.Value = text.Textpath("template/" + Skin.skin + "/search.html");
            }
        }
    }
    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        string mapPath = Server.MapPath("template/" + Skin.skin + "/search.html");
        // Passing false overwrites instead of appending, and Encoding.Default is the system ANSI
        // code page, so the file is saved in that encoding.
        StreamWriter sw = new StreamWriter(mapPath, false, System.Text.Encoding.Default);
        sw.Write(TextArea1.Value);
        sw.Close();
        Jscript.Url("" + Request.Url.AbsoluteUri + "");
    }
}
