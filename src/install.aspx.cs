/*
 * Installer page that checks the host on first load and, on submit, creates the first
 * administrator account. Page_Load tests creating and deleting the /install folder, reads the
 * runtime major version and counts rows in quaravio_admin, then enables Submit1 only when both
 * folder tests passed and the table is empty. Submit1_ServerClick repeats the count, hashes the
 * password, inserts the admin row and redirects to /inadmin.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class install : System.Web.UI.Page
{
    /// <summary>
    /// Shared by both handlers for the count query and the insert.
    /// </summary>
    Conn conn = new Conn();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Checks run only on the initial request, not on the submit postback.
        if (!Page.IsPostBack)
        {
            try
            {
                Directory.CreateDirectory(HttpContext.Current.Server.MapPath("/install"));
                Label2.Text = "【<span class=\"on\">√</span>】Sys/Install目录可写";
            }
            catch
            {
                Label2.Text = "【<span class=\"ok\">×</span>】Sys/Install目录不可写";
            }
            try
            {
                // Removes the folder just created, so the probe leaves nothing behind.
                Directory.Delete(HttpContext.Current.Server.MapPath("/install"), true);
                Label4.Text = "【<span class=\"on\">√</span>】Sys/Install目录已删除";
            }
            catch
            {
                Label4.Text = "【<span class=\"ok\">×</span>】Sys/Install目录没有删除";
            }
            // Reported only; the enable decision below does not use this result.
            if (Environment.Version.Major == 2)
            {
                Label3.Text = "【<span class=\"on\">√</span>】主机有.net2.0功能";
            }
            else
            {
                Label3.Text = "【<span class=\"ok\">×</span>】主机无.net2.0功能";
            }
            // The decision compares label text, so these literals must match the ones assigned
            // above exactly; rewording either one disables installation.
            if (Label2.Text == "【<span class=\"on\">√</span>】Sys/Install目录可写" && Label4.Text == "【<span class=\"on\">√</span>】Sys/Install目录已删除" && conn.Count("select count(*) from quaravio_admin") == 0)
            {
                Label1.Text = "【<span class=\"on\">√</span>】符合安装要求，可以进行以下配置！";
                Submit1.Disabled = false;
            }
            else
            {

                Label1.Text = "【<span class=\"ok\">×</span>】不符合安装要求，无法进行下一步的配置！";
                Submit1.Disabled = true;
            }
        }
    }
 
    protected void Submit1_ServerClick(object sender, EventArgs e)
	{
        // Rechecked because another install may have finished after this page loaded.
        if (conn.Count("select count(*) from quaravio_admin") > 0)
        {
            Jscript.Alert("系统已经安装，无法再次安装！");
            return;
        }
        string svalue =Clean.Encode(adminuser.Value.ToString());
        // The password is encoded with Clean.Encode before the MD5 hash, so login code must encode
        // and hash the same way.
        string spass = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile("" + Clean.Encode(adminpass.Value).ToString() + "", "MD5");

        // Quotes in the user name are doubled to keep the SQL literal closed.
        conn.Cmd("insert into quaravio_admin(adminuser,adminpass,adminmsg) values ('"+svalue.Replace("'", "''")+"','"+spass+"','超级管理员！')");
        Jscript.Alert("恭喜您安装成功，用户名："+svalue+" 密码："+adminpass.Value+" 建议您立即完成基本的系统设置!");  
      Jscript.Url("/inadmin");
    }
    
}
