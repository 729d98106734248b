/*
 * Lets an admin pick a file from the current skin folder in ListBox1, load its text into TextArea1
 * when the selection changes, and overwrite that file with the edited text on submit.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;

public partial class admin_editthem : System.Web.UI.Page
{
    List des = new List();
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
                des.Listfile(ListBox1, "template/" + Skin.skin + "");
            }
        }
    }
    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        // The file written is whichever entry is selected at submit time, joined onto the skin
        // folder path.
        string file = Server.MapPath("template/" + Skin.skin + "/" + ListBox1.SelectedValue.ToString() + "");
        StreamWriter sw = new StreamWriter(file, false, System.Text.Encoding.Default);
        sw.Write(TextArea1.Value);
        sw.Close();
        Jscript.Url("" + Request.Url.AbsoluteUri + "");
    }
    protected void ListBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // An empty selection reloads the page instead of reading a file.
        if (ListBox1.SelectedValue == "")
        {
            Jscript.Url("" + Request.Url.AbsoluteUri + "");
        }
        else
        {
            TextArea1.Value = text.Textpath("template/" + Skin.skin + "/" + ListBox1.SelectedValue.ToString() + "");
        }
    }
}
