/*
 * Renders the home page. It fills the header, footer, link and category fragments from skin files,
 * and points the XML data source at either the default API file or a numbered cached one. It then
 * builds the pager HTML in _fenye, adding a link only for cached page files that are large enough.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Qian81.Span;
using System.Data.OleDb;
using System.IO;



public class _default : System.Web.UI.Page
{
    protected Qian81.Span.Span headinfo;
    protected Qian81.Span.Span fenlei;
    protected System.Web.UI.WebControls.Repeater Repeater2;
    protected System.Web.UI.WebControls.XmlDataSource apixml;
    protected ascx_default Default1;
    protected Qian81.Span.Span link;
    protected Qian81.Span.Span footinfo;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    private Conn bll = new Conn();
    private Text text = new Text();
    protected string _fenye;

    protected void Page_Load(object sender, EventArgs e)
    {

        if (!this.IsPostBack)//判断界面是不是 第一次加载
        {

            headinfo.Text = Skin.head();
            footinfo.Text = Skin.foot();
            link.Text = text.Textpath("skin/links.htm");
            // In the category template, {Print:url} becomes the skin folder path and
            // {print:repeater} becomes an absolute demo.aspx URL on the current host.
            fenlei.Text = text.Textpath("skin/"+Skin.skin+"/fenlei.htm").Replace("{Print:url}", "/" + Skin.skin + "/").Replace("{print:repeater}", "http://" + System.Web.HttpContext.Current.Request.Url.Host + "/demo.aspx");

            if (Request.QueryString["pageid"] == null)
            {
                apixml.DataFile = Publicconfig.apipath; //调用接口文件
            }
            else
            {
                // pageid, after Clean.Encode, is converted to an int and picks the cache file. For
                // example, pageid=3 loads cache/api/api2_3.dat.
                int pageid = System.Convert.ToInt32(Clean.Encode(Request.QueryString["pageid"]));
                apixml.DataFile = "cache/api/api2_"+pageid+".dat"; //调用接口文件
            }



            _fenye += "<table width='" + Publicconfig.listwidth + "' border='0' align='center' cellpadding='0' cellspacing='0' class='page'><tr><td><div align='center'>";

            for (int i = 1; i <= Publicconfig.apipage; i++)  //该段计算所有的文件。。。特别大时会浪费时间。
            {

                System.IO.FileInfo file = new System.IO.FileInfo(Server.MapPath("cache/api/api2_" + i + ".dat"));
                // Cache files under 2048 bytes get no pager link. A missing file makes
                // FileInfo.Length throw.
                if (file.Length < 2048)
                    continue;
                string plname, url;
                // Page 1 links to the bare list name and other pages add _i. For example, page 2
                // gives listproduct_2.aspx.
                if (i == 1)
                {
                    plname = Publicconfig.listproduct + ".aspx";
                }
                else
                {
                    plname = Publicconfig.listproduct + "_" + i + ".aspx";
                }

                url = Publicconfig.url;


                // The page equal to pageid gets class on. With no pageid, Convert.ToInt32(null)
                // returns 0, so no link is marked.
                if (i == System.Convert.ToInt32(Request.QueryString["pageid"])) _fenye += "  <a  class=on href='" + plname + url + "'>" + i + "</a>";
                else _fenye += "  <a  class=page-num href='" + plname + url + "'>" + i + "</a>";
            }
            _fenye += "</div></td></tr></table>";

        }
    }

}
