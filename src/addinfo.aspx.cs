/*
 * An admin page for adding one info record. On first load it checks the manage cookie, fills the
 * category list from classes of type info, and presets today's date. On submit it encodes each
 * field with Clean.Encode, inserts one row into p_info through conn.Cmd, then calls Jscript.Alert
 * and Jscript.Url.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class admin_addinfo : System.Web.UI.Page
{
    protected HtmlInputText infotitle;
    protected HtmlInputText infotime;
    protected DropDownList classid;
    protected HtmlInputText infokeywords;
    protected HtmlTextArea infodescription;
    protected TextBox infotext;
    protected HtmlInputSubmit Submit1;
    protected Label message;
    protected HtmlForm form1;
    Conn conn = new Conn();
    List list = new List();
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
                list.Listclass(classid, "select ChannelID,classname as ChannelName from [bzcms_class] where classtype='info'");
            }
            // Runs even when the cookie is missing. The date text follows the server's current
            // culture.
            infotime.Value = DateTime.Now.ToShortDateString();
        }
    }
    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        string infotitle1 = Clean.Encode(infotitle.Value.ToString());
        // Convert.ToInt32 throws a FormatException when the encoded selection is empty or not
        // numeric, so no row is inserted.
        int classid1 = Convert.ToInt32(Clean.Encode(classid.SelectedValue.ToString()));
        string infokeywords1 = Clean.Encode(infokeywords.Value.ToString());
        string infodescription1 = Clean.Encode(infodescription.Value.ToString());
        string infotext1 = Clean.Encode(infotext.Text.ToString());
        string infotime1 = Clean.Encode(infotime.Value.ToString());

        // classid1 is written unquoted as a number. Every other value, including the date text, is
        // placed inside single quotes.
        conn.Cmd("insert into p_info (infotitle,classid,infokeywords,infodescription,infotext,infotime)" +
                    " values('" + infotitle1 + "'," + classid1 + ",'" + infokeywords1 + "','" + infodescription1 + "','" + infotext1 + "'" +
                    ",'" + infotime1 + "')");
        Jscript.Alert("添加成功");
        Jscript.Url("" + Request.Url.AbsoluteUri + "");
    }
}
