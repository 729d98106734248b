/*
 * Manages the accounts in the Admin table. The first load binds all rows to Repeater1 and adds
 * confirm prompts to the save button and to each row's delete button. A row command deletes that
 * account unless it has Adminclass 1. The save handler writes every repeater row's edited fields
 * back, with one parameterized UPDATE per row over a single open connection. Each handler ends by
 * passing the current URL to Jscript.Url.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;



public partial class admin_adminclass : System.Web.UI.Page
{
    Conn conn = new Conn();
    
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
               
                    // conn.Xiandatads fills conn.ds, which is bound on the next lines, so the
                    // query has to run before the DataSource assignment.
                    conn.Xiandatads("select * from Admin");
                    Repeater1.DataSource = conn.ds;
                    Repeater1.DataBind();
             
            }
            // The confirm returns false when the user cancels, which stops the click from posting
            // back.
            Submit1.Attributes.Add("Onclick", "return confirm('确定要修改吗？');");
        }
    }
    protected void Repeater1_ItemCreated(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items have no delete button, so only data rows get the
        // prompt.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView rowv = (DataRowView)e.Item.DataItem;
            Button Button2 = (Button)e.Item.FindControl("Button2");

            Button2.Attributes.Add("onclick", "return confirm('确认要删除吗?账号删除后将无法登录!');");
        }
    }
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // CommandArgument holds the row id, and Convert.ToInt32 throws on a non-numeric value.
        int deleid = Convert.ToInt32(e.CommandArgument.ToString());
        string strsql = "select count(*) from Admin where Adminclass=1 and id=" + deleid + "";
        // A count above zero means the id belongs to an Adminclass 1 account. For example, id 3
        // with Adminclass 1 gives a count of 1, and the delete is refused.
        int listcount = conn.Count(strsql);
        if (listcount > 0)
        {
            Jscript.Alert("系统最高管理员无法删除!");
            Jscript.Url("" + Request.Url.AbsoluteUri + "");
        }
        else
        {
            conn.Cmd("delete from Admin where id=" + deleid + "");
            Jscript.Url("" + Request.Url.AbsoluteUri + "");
        }
    }
    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        // The connection is opened once for the whole loop and closed after it, and each row's
        // command reuses conn.conn.
        conn.ConnOpen();
        foreach (RepeaterItem alltr in Repeater1.Items)
        {
            HtmlInputHidden idnum = (HtmlInputHidden)alltr.FindControl("idnum");
            HtmlInputText adminclasst = (HtmlInputText)alltr.FindControl("adminclasst");
            HtmlInputText usertrue = (HtmlInputText)alltr.FindControl("usertrue");
            HtmlInputText passwordt = (HtmlInputText)alltr.FindControl("passwordt");
            HtmlTextArea bzdisplay= (HtmlTextArea)alltr.FindControl("bzdisplay");
            HtmlInputText userdengji = (HtmlInputText)alltr.FindControl("userdengji");

            int idd = Convert.ToInt32(Clean.Encode(idnum.Value.ToString()));
            string adminclasst2 = Clean.Encode(adminclasst.Value.ToString());
            string usertrue2 = Clean.Encode(usertrue.Value.ToString());
            string passwordt2 = Clean.Encode(passwordt.Value.ToString());
            string bzdisplay2 = Clean.Encode(bzdisplay.Value.ToString());
            int userdengji2 = Convert.ToInt32(Clean.Encode(userdengji.Value.ToString()));
            // OLE DB binds ? placeholders by position, not by name, so the AddWithValue calls must
            // stay in the same order as the placeholders in the SQL.
            conn.comm = new OleDbCommand("update Admin set adminclass=?,usertrue=?,password=?,bzdisplay=?,userdengji=? where id=?", conn.conn);
            conn.comm.Parameters.AddWithValue("@adminclass", adminclasst2);
            conn.comm.Parameters.AddWithValue("@usertrue", usertrue2);
            conn.comm.Parameters.AddWithValue("@password", passwordt2);
            conn.comm.Parameters.AddWithValue("@bzdisplay", bzdisplay2);
            conn.comm.Parameters.AddWithValue("@userdengji", userdengji2);
            conn.comm.Parameters.AddWithValue("@id", idd);
            conn.comm.ExecuteNonQuery();
        }
        conn.ConnClose();
        Jscript.Url("" + Request.Url.AbsoluteUri + "");
    }
}
