/*
 * Builds the sidebar HTML by listing every row of Api_styleClass and, under each one, the rows
 * whose PClassID points back to it. On the first load it runs one outer query ordered by Function
 * descending. For each outer row it writes a title link, then runs a second query on the same open
 * connection for the child rows with Function=2. Each child becomes a link inside a newsblog div.
 * All markup is appended to dinfo.Text, and the connection is closed only after the last row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

public partial class ascx_default : System.Web.UI.UserControl
{
    Conn data= new Conn();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            data.ConnOpen();
            OleDbCommand comm = new OleDbCommand("select * from [Api_styleClass] Order by [Function] Desc", data.conn);
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            adapter.SelectCommand = comm;
            DataSet isa = new DataSet();
            adapter.Fill(isa,"table");

            // An empty table leaves dinfo.Text unchanged, so the sidebar renders nothing.
            if (isa.Tables["table"].Rows.Count > 0)
            {
                for (Int32 i = 0; i < isa.Tables["table"].Rows.Count; i++)
                {
                    dinfo.Text +="<div class=\"sidebarTitle\">";
                    // The link is the request host, then Publicconfig.list, then "?" with the
                    // class id, then Publicconfig.url. For LClassID 5 the query part is ?5
                    // followed by that suffix.
                    dinfo.Text += "<span><a href=http://" + HttpContext.Current.Request.Url.Host + "/" + Publicconfig.list + "/?" + isa.Tables["table"].Rows[i]["LClassID"].ToString() + "" + Publicconfig.url + ">" + isa.Tables["table"].Rows[i]["LClsaaName"].ToString() + "</a></span></div>";
                    // 产品
                    OleDbCommand comm1 = new OleDbCommand("Select * from Api_styleClass where Function=2 and PClassID=?", data.conn);
                    // OleDb binds ? placeholders by position, so the parameter name is ignored and
                    // only the order of AddWithValue matters.
                    comm1.Parameters.AddWithValue("@PClassID", isa.Tables["table"].Rows[i]["LClassID"]);
                    OleDbDataAdapter adapter1 = new OleDbDataAdapter();
                    adapter1.SelectCommand = comm1;
                    DataSet isa1 = new DataSet();
                    adapter1.Fill(isa1, "table");
                    // A parent with no children gets no newsblog div but still gets the trailing
                    // break.
                    if (isa1.Tables["table"].Rows.Count > 0)
                    {
                        dinfo.Text += "<div id=\"newsblog\">";
                        for (Int32 a = 0; a < isa1.Tables["table"].Rows.Count; a++)
                        {
                            dinfo.Text += "<tr><a href=http://" + HttpContext.Current.Request.Url.Host + "/" + Publicconfig.news + "/" + isa1.Tables["table"].Rows[a]["LclassID"].ToString() + "" + Publicconfig.url + ">" + Clean.ApiTitle(isa1.Tables["table"].Rows[a]["LClsaaName"].ToString()) + "</a></tr>";
                        }
                        dinfo.Text += "</div>";
                    }
                    dinfo.Text += "<p><br/>";
                }
            }

            data.ConnClose();

        }

    }
}
