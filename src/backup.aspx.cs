/*
 * Admin page that backs up the site's data file with WinRAR and offers the archive for download.
 * Page_Load sends visitors without the qian81 cookie to ../index.aspx. Submit2 deletes any old
 * ../Backup/bak.rar, finds WinRAR through the registry, runs it hidden in ../Backup and waits for
 * it to exit. Submit3 streams bak.rar to the browser as an attachment.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Qian81.Span;
using System.IO;
using System.Diagnostics;
using System.Security.Cryptography;

public partial class admin_backup : System.Web.UI.Page
{
    Conn conn = new Conn();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.Cookies["qian81"] == null)
        {
            Jscript.Url("../index.aspx");
        }
    }
    protected void Submit2_ServerClick(object sender, EventArgs e)
    {
        // Removing the old archive first means the "a" command builds a fresh bak.rar instead of
        // adding to the previous one.
        if (File.Exists(HttpContext.Current.Server.MapPath("../Backup/bak.rar")))
        {
            File.Delete(Server.MapPath("../Backup/bak.rar"));
        }
        try
        {
            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"WinRAR.ZIP\shell\cmd\command", false);
            string path = rk.GetValue("").ToString();
            rk.Close();
            // Drops the first character and the last six of the registry command string, keeping
            // the executable path that becomes FileName.
            path = path.Substring(1, path.Length - 7);

            string cmdArguments = "a bak.rar " + Server.MapPath("../data/#qian81#.data");
            ProcessStartInfo pInfo = new ProcessStartInfo();
            pInfo.FileName = path;
            pInfo.Arguments = cmdArguments;
            pInfo.WindowStyle = ProcessWindowStyle.Hidden;
            pInfo.WorkingDirectory = Server.MapPath("../Backup") + "\\";
            Process Compress = new Process();
            Compress.StartInfo = pInfo;
            Compress.Start();
            Compress.WaitForExit();
            Compress.Close();

            Jscript.Alert("备份成功！");
            Jscript.Url("" + Request.Url.AbsoluteUri + "");

        }
        catch
        {
            // Any failure in the try block ends here and is reported as WinRAR not being
            // installed, including a missing registry key.
            Jscript.Alert("请先安装Winrar压缩软件再运行备份！");
            Jscript.Url("" + Request.Url.AbsoluteUri + "");

        }

    }
    protected void Submit3_ServerClick(object sender, EventArgs e)
    {
        Response.ContentType = "application/x-zip-compressed";
        // The download name carries today's date in the server's short date format.
        Response.AddHeader("Content-Disposition", "attachment;filename=QianNiu_Backup_" + DateTime.Now.ToShortDateString() + ".rar");
        string path = Server.MapPath("../Backup/bak.rar");
        Response.TransmitFile(path);
        Response.End();
    }
}
