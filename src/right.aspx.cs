/*
 * Serves as the admin start page. After the cookie check it shows a fixed description and two
 * counts from the Message table: all messages with m_status 1, and those among them added today.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Qian81.Span;
using System.Data.OleDb;


public partial class admin_right : System.Web.UI.Page
{
    Conn conn = new Conn();
    protected Span infocount;
    protected Span todayinfo;
    protected Span quaravio;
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
                quaravio.Text = "SAT 0.3.2是基于.Net Frameword 1.1开发的一款功能强大的联盟系统，具有优越的灵活性、扩展性、安全性、稳定性，还有极强的首发团购功能，适用于淘宝客联盟站长、天猫盟网站、QQ商城、返利网站、团购网站、高利润零售公司及各分支网站！";
                conn.ConnOpen();
                OleDbCommand comm = new OleDbCommand("select count(*) from Message where m_status=1", conn.conn);
                // datediff('d', m_adddate, getdate()) is 0 only when m_adddate falls on the
                // current date, so this query counts today's additions.
                OleDbCommand comm2 = new OleDbCommand("select count(*) from Message where m_status=1 and datediff('d',m_adddate,getdate())=0", conn.conn);

                infocount.Text = "当前信息总数:" + Convert.ToInt32(comm.ExecuteScalar()) + " 条";
                todayinfo.Text = "今日新增信息:" + Convert.ToInt32(comm2.ExecuteScalar()) + " 条";
                // The connection is closed directly on conn.conn once both scalars have been read.
                conn.conn.Close();
            }
        }

    }
}
