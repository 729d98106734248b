/*
 * Fills three spans in a user control on first load. fenlei gets a skin template file. newtitle
 * gets every published item (closeornot=1), newest Id first, and hottitle gets the same items by
 * Hits, highest first. Each list is an upward-scrolling marquee of links, and both queries share
 * one connection opened before them and closed after.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Sql;
using Qian81.Span;

public class ascx_list : System.Web.UI.UserControl
{
    protected Span fenlei;
    protected Span newtitle;
    protected Span hottitle;

    Conn Conn1 = new Conn();
  
    Text text = new Text();
   
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Reads list.htm from the current skin's ascx folder and replaces each /../ in it with
            // the skin name.
            fenlei.Text = text.Textpath(ResolveUrl("../" + Skin.skin + "/ascx/list.htm")).Replace("/../", "" + Skin.skin + "");

            // Both commands below run on Conn1.conn, so it is opened once here and closed only
            // after the second query.
            Conn1.ConnOpen();
            OleDbCommand cmd = new OleDbCommand("select * from Stc_PublicInfo where closeornot=1 order by Id desc", Conn1.conn);
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            adapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Stc_PublicInfo");
            // With no published rows the span is left as it was and no list markup is written.
            if (ds.Tables["Stc_PublicInfo"].Rows.Count != 0)
            {

                newtitle.Text += "";
                newtitle.Text += "<UL><span id=sl4>";
                newtitle.Text += "<marquee  direction=\"up\"  scrollAmount=1 scrollDelay=100 onmouseover=\"this.stop();\" onmouseout=\"this.start();\">";

                for (int i = 0; i < ds.Tables["Stc_PublicInfo"].Rows.Count; i++)
                {

                    newtitle.Text += "<LI><a href=\"http://" + System.Web.HttpContext.Current.Request.Url.Host + "/" + Publicconfig.news + "/" + ds.Tables["Stc_PublicInfo"].Rows[i]["Id"].ToString() + "" + Publicconfig.url + "\">" + Clean.ApiTitle(ds.Tables["Stc_PublicInfo"].Rows[i]["Title"].ToString()) + "</a></LI>";

                }
                newtitle.Text += "</marquee>";
                newtitle.Text += "</span></UL>";


            }

            ///热门信息
            OleDbCommand cmd1 = new OleDbCommand("select * from Stc_PublicInfo where closeornot=1 order by Hits desc", Conn1.conn);
            // There is no row limit, so every published item is listed again, this time in hit
            // order.
            OleDbDataAdapter adapter1 = new OleDbDataAdapter();
            adapter1.SelectCommand = cmd1;
            DataSet ds1 = new DataSet();
            adapter1.Fill(ds1, "Stc_PublicInfo");
            if (ds1.Tables["Stc_PublicInfo"].Rows.Count != 0)
            {

                hottitle.Text += "";
                hottitle.Text += "<UL><span id=sl4>";
                hottitle.Text += "<marquee  direction=\"up\"  scrollAmount=1 scrollDelay=100 onmouseover=\"this.stop();\" onmouseout=\"this.start();\">";

                for (int i = 0; i < ds1.Tables["Stc_PublicInfo"].Rows.Count; i++)
                {

                    hottitle.Text += "<LI><a href=\"http://" + System.Web.HttpContext.Current.Request.Url.Host + "/" + Publicconfig.news + "/" + ds1.Tables["Stc_PublicInfo"].Rows[i]["Id"].ToString() + "" + Publicconfig.url + "\">" + Clean.ApiTitle(ds1.Tables["Stc_PublicInfo"].Rows[i]["Title"].ToString()) + "</a></LI>";

                }
                hottitle.Text += "</marquee>";
                hottitle.Text += "</span></UL>";


            }
            // Closes the shared connection; it is not reached if either query throws.
            Conn1.ConnClose();
            
        }

    }
  }
