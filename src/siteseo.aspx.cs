/*
 * Builds a sitemap.xml for the site root when an admin button is clicked, after first-load
 * requests without the login cookie are sent away. The click handler reads three OleDb tables into
 * memory and closes the connection. It then appends url entries for category pages, paged list
 * pages, product list pages, theme product pages and recently changed product files. List page
 * counts come from a further count query for each row, while product list pages are included only
 * when their file on disk is at least 2048 bytes. The finished text overwrites sitemap.xml in
 * UTF-8 and the page reloads itself.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Text;

public partial class admin_siteseo : System.Web.UI.Page
{
    Conn conn = new Conn();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // The cookie check runs only on the first request, not on postbacks such as the
            // generate click.
            if (Request.Cookies[TC.cookie] == null)
            {
                //跳转到登录界面
                Jscript.Url("login.aspx");
            }
        }
    }
    /// <summary>
    /// 生成站点地图
    /// </summary>
    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        // All three tables are loaded in full before the connection is closed, so the XML loops
        // below work from memory.
        conn.ConnOpen();
        OleDbCommand Sql = new OleDbCommand("select * from YahooIndCat", conn.conn);
        OleDbDataAdapter da = new OleDbDataAdapter();
        da.SelectCommand = Sql;
        DataSet ds = new DataSet();
        da.Fill(ds, "ls");

        OleDbCommand Sql1 = new OleDbCommand("select * from YahooIndery", conn.conn);
        OleDbDataAdapter da1 = new OleDbDataAdapter();
        da1.SelectCommand = Sql1;
        DataSet ds1 = new DataSet();
        da1.Fill(ds1, "lsa");

        OleDbCommand Sql2 = new OleDbCommand("select * from YahooDomain", conn.conn);
        OleDbDataAdapter da2 = new OleDbDataAdapter();
        da2.SelectCommand = Sql2;
        DataSet ds2 = new DataSet();
        da2.Fill(ds2, "lsx");

        conn.conn.Close();




        //总地图
        StringBuilder xml = new StringBuilder();
        xml.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n");
        xml.Append("<urlset xmlns=\"http://www.sitemaps.org/schemas/sitemap/0.9\">\r\n");
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            xml.Append("<url>\r\n");
            xml.Append("<loc>http://" + Request.ServerVariables["SERVER_NAME"] + Publicconfig.news +  Clean.Encode(dr["id"].ToString()) +"" +  Publicconfig.url + "</loc>\r\n");
            // uTime must parse as a date, or Convert.ToDateTime throws and no file is written.
            xml.Append("<lastmod>" + Convert.ToDateTime(Clean.Encode(dr["uTime"].ToString())).ToString("yyyy-MM-dd") + "</lastmod>\r\n");
            xml.Append("</url>\r\n");
        }
        for (int i = 0; i <= ds1.Tables[0].Rows.Count - 1; i++)
        {
            xml.Append("<url>\r\n");
            xml.Append("<loc>http://" + Request.ServerVariables["SERVER_NAME"] + Publicconfig.list + ds1.Tables[0].Rows[i]["id"].ToString() + "" + Publicconfig.url + "</loc>\r\n");
            // List pages carry today's date as lastmod because no time column is read for them.
            xml.Append("<lastmod>" + DateTime.Now.ToString("yyyy-MM-dd") + "</lastmod>\r\n");
            xml.Append("</url>\r\n");

            //获取页数
            string Catsql1 = "Select count(ID) from Yahoo where truetitle='0' and (cid='" + ds1.Tables[0].Rows[i]["id"].ToString() + "' or id='39') ";
            int Count1 = conn.Count(Catsql1);
            int pagesize1 = 10;
            // The page count is a ceiling division: 25 rows at 10 per page gives 25/10 = 2, plus 1
            // for the remainder, so 3 pages. 0 rows gives 0 pages and no paged entries. The
            // if/else below computes the same value again.
            int pages1 = Count1 % pagesize1 == 0 ? Count1 / pagesize1 : (Count1 / pagesize1) + 1;
            if (Count1 % pagesize1 == 0)
            {
                pages1 = Count1 / pagesize1;
            }
            else
            {
                pages1 = (Count1 / pagesize1) + 1;
            }
            for (int j = 1; j <= pages1; j++)
            {
                // Page 1 is skipped because the unsuffixed list URL above already covers it, so
                // only pages 2 and up get an id_j suffix.
                if (j == 1)
                {
                }
                else
                {
                    xml.Append("<url>\r\n");
                    xml.Append("<loc>http://" + Request.ServerVariables["SERVER_NAME"] + Publicconfig.list + ds1.Tables[0].Rows[i]["id"].ToString() + "_" + j + "" + Publicconfig.url + "</loc>\r\n");
                    xml.Append("<lastmod>" + DateTime.Now.ToString("yyyy-MM-dd") + "</lastmod>\r\n");
                    xml.Append("</url>\r\n");
                }
            }
        }
        // A single entry for the product list root, before its numbered pages.
        xml.Append("<url>\r\n");
        xml.Append("<loc>http://" + Request.ServerVariables["SERVER_NAME"] + Publicconfig.listproduct + Publicconfig.url + "</loc>\r\n");
        xml.Append("<lastmod>" + DateTime.Now.ToString("yyyy-MM-dd") + "</lastmod>\r\n");
        xml.Append("</url>\r\n");

        //api分页商品
        for (int j = 1; j <= Publicconfig.apipage; j++)
        {
            //获取文件的大小
            if (new System.IO.FileInfo(Server.MapPath("/"+Publicconfig.listproduct + j +".aspx")).Length >= 2048)
            {
                // Every numbered file from 1 to apipage must exist, since FileInfo.Length throws
                // when the file is missing. Pages whose file is under 2048 bytes are left out.
                if (j == 1)
                {
                }
                else
                {
                    xml.Append("<url>\r\n");
                    xml.Append("<loc>http://" + Request.ServerVariables["SERVER_NAME"] + Publicconfig.listproduct + j + "" + Publicconfig.url + "</loc>\r\n");
                    xml.Append("<lastmod>" + DateTime.Now.ToString("yyyy-MM-dd") + "</lastmod>\r\n");
                    xml.Append("</url>\r\n");
                }
            }
        }
        //api主题商品
        for (int j = 0; j <= ds2.Tables[0].Rows.Count - 1; j++)
        {
            // Each theme row gets its unsuffixed list URL. Pages 2 to apipage follow only when the
            // file id_i.aspx is at least 2048 bytes, the same rule as for plain product pages.
            xml.Append("<url>\r\n");
            xml.Append("<loc>http://" + Request.ServerVariables["SERVER_NAME"] + Publicconfig.listproduct + ds2.Tables[0].Rows[j]["id"].ToString() + "" + Publicconfig.url + "</loc>\r\n");
            xml.Append("<lastmod>" + DateTime.Now.ToString("yyyy-MM-dd") + "</lastmod>\r\n");
            xml.Append("</url>\r\n");
            for (int i = 1; i <= Publicconfig.apipage; i++)
            {
                //获取文件的大小
                if (new System.IO.FileInfo(Server.MapPath("/"+Publicconfig.listproduct + ds2.Tables[0].Rows[j]["id"].ToString() + "_" + i +".aspx")).Length >= 2048)
                {
                    if (i == 1)
                    {
                    }
                    else
                    {
                        xml.Append("<url>\r\n");
                        xml.Append("<loc>http://" + Request.ServerVariables["SERVER_NAME"] + Publicconfig.listproduct + ds2.Tables[0].Rows[j]["id"].ToString() + "_" + i + "" + Publicconfig.url + "</loc>\r\n");
                        xml.Append("<lastmod>" + DateTime.Now.ToString("yyyy-MM-dd") + "</lastmod>\r\n");
                        xml.Append("</url>\r\n");
                    }
                }
            }
        }
        // Each file in the product folder that was written in the last 15 days becomes an entry
        // dated by its last write time. Older files are skipped.
        string[] files = Directory.GetFiles(Server.MapPath("/"+Publicconfig.product));
        foreach (string filepath in files)
        {
            FileInfo fi = new FileInfo(filepath);
            DateTime dt = Convert.ToDateTime(fi.LastWriteTime.ToString());
            // Days counts whole days only, so a file 15 days and 23 hours old is still included.
            if (DateTime.Now.Subtract(dt).Days <= 15)
            {
                xml.Append("<url>\r\n");
                // The file name after the last backslash, with .aspx and the configured URL suffix
                // removed, goes through Clean.ApiidEncode before the suffix is appended again.
                xml.Append("<loc>http://" + Request.ServerVariables["SERVER_NAME"] + Publicconfig.product + Clean.ApiidEncode(filepath.Substring(filepath.LastIndexOf("\\") + 1).Replace(".aspx", "").Replace(Publicconfig.url,"")) +"" +  Publicconfig.url + "</loc>\r\n");
                xml.Append("<lastmod>" + fi.LastWriteTime.ToString("yyyy-MM-dd") + "</lastmod>\r\n");
                xml.Append("</url>\r\n");
            }
        }
        xml.Append("</urlset>\r\n");
        // The sitemap is always written to the site root, replacing any earlier file there.
        string xmlFname = Server.MapPath("/sitemap.xml");
        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(xmlFname, false, System.Text.Encoding.UTF8))
        {
            sw.Write(xml.ToString());
            sw.Close();
            // The alert and reload come only after the text has been written, so a failure earlier
            // shows no success message.
            Jscript.Alert("生成性能优化平台地图成功");
            Jscript.Url("" + Request.Url.AbsoluteUri + "");
        }
    }
}
