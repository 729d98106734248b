/*
 * Checks a posted name and password against two administrator tables and, on a match, signs the
 * user in, sets a fixed list of cookies and sends the browser to the admin home. The password is
 * MD5-hashed first, so both tables must hold hashes in the form HashPasswordForStoringInConfigFile
 * returns.
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;

/// <summary>
/// 后台登录：核对 install 与 admin_addadmin 建立的帐号，成功后写入各后台页读取的 cookie
/// </summary>
public partial class login : System.Web.UI.Page
{
    Conn conn = new Conn();

    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        string name = Clean.Encode(adminuser.Value.ToString());
        string pass = FormsAuthentication.HashPasswordForStoringInConfigFile("" + Clean.Encode(adminpass.Value).ToString() + "", "MD5");
        conn.ConnOpen();
        // OleDb binds the ? marks by position, not by the names given below, so the four values
        // must stay in this order; the sum is 0 only when neither table has a matching row.
        OleDbCommand comm = new OleDbCommand("select (select count(*) from quaravio_admin where adminuser=? and adminpass=?) + (select count(*) from [admin] where name=? and compet=?)", conn.conn);
        comm.Parameters.AddWithValue("@adminuser", name);
        comm.Parameters.AddWithValue("@adminpass", pass);
        comm.Parameters.AddWithValue("@name", name);
        comm.Parameters.AddWithValue("@compet", pass);
        int found = Convert.ToInt32(comm.ExecuteScalar());
        conn.ConnClose();
        if (found == 0)
        {
            Jscript.Alert("用户名或密码错误！");
            return;
        }
        FormsAuthentication.SetAuthCookie(name, false);
        foreach (string cookie in new string[] { "AdminName", "manage", "loginname", "loginok", "JBP2P_manager", "qian81", TC.cookie })
        {
            // Path / lets pages in every folder read these cookies, and each one holds the
            // URL-encoded name.
            Response.Cookies.Add(new HttpCookie(cookie, Server.UrlEncode(name)) { Path = "/" });
        }
        Jscript.Url("/inadmin/default.aspx");
    }
}
