/*
 * Admin page that lists keyword/URL pairs from p_keywords in a repeater, adds new pairs and
 * deletes them by id. The cookie check and the listing run only on first load. After each insert
 * or delete, the page redirects to itself, so the list is rebuilt from the table.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class admin_addinfokeywords : System.Web.UI.Page
{
    protected HtmlInputText keywordtitle;
    protected HtmlInputText keywordurl;
    protected Button Button1;
    protected Repeater Repeater1;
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
                // Xiandatads fills conn.ds, which the repeater then binds to.
                conn.Xiandatads("select id,keywordtitle,keywordurl from p_keywords");
                Repeater1.DataSource = conn.ds;
                Repeater1.DataBind();
            }
        }

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string keywordtitle1 = Clean.Encode(keywordtitle.Value.ToString());
        string keywordurl1 = Clean.Encode(keywordurl.Value.ToString());
        conn.Cmd("insert into p_keywords (keywordtitle,keywordurl)" + " values('" + keywordtitle1 + "'" + ",'" + keywordurl1 + "')");
        Jscript.Alert("添加成功");
        Jscript.Url("" + Request.Url.AbsoluteUri + "");
    }
    protected void Repeater1_ItemCreated(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items have no Button1, so only data rows are looked up.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView drv = (DataRowView)e.Item.DataItem;
            Button Button1 = (Button)e.Item.FindControl("Button1");
            // If the user cancels, confirm returns false, which stops the postback and so the
            // delete.
            Button1.Attributes.Add("onclick", "return confirm('确实要删除吗?');");
        }
    }
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // CommandArgument carries the row id, and every repeater command is handled as a delete. A
        // non-numeric id throws here, before the delete runs.
        int cid = Convert.ToInt32(e.CommandArgument.ToString());
        conn.Cmd("delete from p_keywords where id=" + cid + "");
        Jscript.Url("" + Request.Url.AbsoluteUri + "");
    }
}
