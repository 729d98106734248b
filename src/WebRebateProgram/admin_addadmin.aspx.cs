/*
 * Adds and deletes rows of the [admin] table from a page whose ListBox1 lists the existing
 * administrators. Page_Load fills that list on a first load that carries an AdminName cookie, and
 * otherwise passes the login page to Jscript.Url. Both buttons end by passing the current URL to
 * Jscript.Url.
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace WebRebateProgram
{
    public class admin_addadmin : System.Web.UI.Page
    {
        protected HtmlInputText adminuser;
        protected HtmlInputPassword adminpass;
        protected HtmlInputPassword adminrepass;
        protected ListBox ListBox1;
        protected HtmlInputSubmit Submit1;
        protected HtmlInputSubmit Submit2;
        protected HtmlForm form1;
        private Conn conn = new Conn();
        private List list = new List();
        protected void Page_Load(object sender, EventArgs e)
        {
            // The cookie check runs only on a first load; postbacks from Submit1 and Submit2 skip
            // it.
            if (!Page.IsPostBack)
            {
                if (Request.Cookies["AdminName"] == null)
                {
                    Jscript.Url("admin_login.aspx");
                }
                else
                {
                    // Submit2 parses the selected value as an integer id, so this list has to
                    // carry id as each item's value.
                    list.Listadmin(ListBox1, "select * from [admin]", "name", "id");
                }
            }
        }

        protected void Submit1_ServerClick(object sender, EventArgs e)
        {
            string username = Clean.Encode(adminuser.Value.ToString());
            // The MD5 hex string is taken from the Clean.Encode output, not from the raw text
            // typed into adminpass.
            string password = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile("" + Clean.Encode(adminpass.Value).ToString() + "", "MD5");
            conn.ConnOpen();
            // OleDb binds ? placeholders by position, so the order of the two AddWithValue calls
            // decides which value reaches name and which reaches compet.
            conn.comm = new OleDbCommand("insert into [admin](name,compet) values(?,?)", conn.conn);
            conn.comm.Parameters.AddWithValue("@name", username);
            conn.comm.Parameters.AddWithValue("@compet", password);
            conn.comm.ExecuteNonQuery();
            conn.ConnClose();
            Jscript.Alert("");
            Jscript.Url("" + Request.Url.AbsoluteUri + "");
        }
        protected void Submit2_ServerClick(object sender, EventArgs e)
        {
            // With nothing selected, the page is reloaded and no row is deleted.
            if (ListBox1.SelectedValue == "")
            {
                Jscript.Url("" + Request.Url.AbsoluteUri + "");
                return;
            }
            // Convert.ToInt32 throws on a non-numeric value.
            int id = System.Convert.ToInt32(ListBox1.SelectedValue.ToString());
            conn.Cmd("delete from [admin] where id=" + id + "");
            Jscript.Alert("ɾɹ");
            Jscript.Url("" + Request.Url.AbsoluteUri + "");
        }
    }
}
