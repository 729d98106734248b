/*
 * Shows the [info] table newest first in pages of eight and deletes the rows whose checkboxes are
 * ticked. On a first load with an AdminName cookie, Page_Load reads the page number from the query
 * string and counts the rows through conn.Count. It then writes a summary into fenye and binds one
 * page of rows to Repeater1. Repeater1_ItemCreated fills each item's spans from its row. Submit2
 * walks the repeater items and deletes by the id in each item's hidden field, then reloads the
 * current URL.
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
using Qian81.Span;
namespace WebRebateProgram
{
    public class admin_admininfo : System.Web.UI.Page
    {
        protected Repeater Repeater1;
        protected Span fenye;
        protected HtmlInputSubmit Submit2;
        protected HtmlForm form1;
        private Conn conn = new Conn();
        protected bool IsChecked = false;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (Request.Cookies["AdminName"] == null)
                {
                    Jscript.Url("admin_login.aspx");
                }
                else
                {
                    int page = 1;
                    if (System.Web.HttpContext.Current.Request.QueryString["page"] != null)
                    {
                        // Any page value that Convert.ToInt32 rejects falls back to 1.
                        try
                        {
                            page = System.Convert.ToInt32(System.Web.HttpContext.Current.Request.QueryString["page"]);
                        }
                        catch
                        {
                            page = 1;
                        }
                    }
                    string sql = "select * from [info] order by id desc";
                    int intcount = conn.Count(sql);
                    int intpagesize = 8;
                    int intpagecount;
                    // Ceiling division: 17 rows give 17/8 = 2 with a remainder of 1, so 3 pages,
                    // while 16 rows give exactly 2.
                    if (intcount % intpagesize == 0)
                    {
                        intpagecount = intcount / intpagesize;
                    }
                    else
                    {
                        intpagecount = intcount / intpagesize + 1;
                    }

                    fenye.Text = "ÿҳ " + intcount.ToString() +  " <font color=red>" + page.ToString() + "</font>/" + intpagecount.ToString() + " ҳ ";
                    // With no rows, the summary is still written but Repeater1 is left unbound.
                    if (intcount != 0)
                    {
                        string strsql;
                        if (page == 1)
                        {
                            strsql = "select top " + intpagesize.ToString() + "* from [info] order by id desc";
                        }
                        else
                        {
                            // Later pages use NOT IN to skip the (page-1)*8 highest ids and take
                            // the next eight; for page 3 that is the top 8 whose id is not among
                            // the 16 highest.
                            strsql = "select top " + intpagesize.ToString() + "* from [info] where id not in(select top " + ((page - 1) * intpagesize).ToString() + " id from [info] order by id desc) order by id desc";
                        }
                        Repeater1.DataSource = conn.Xiandatads(strsql);
                        Repeater1.DataBind();
                    }
                }
                // Returning the confirm result from onclick cancels the submit when the user
                // declines, so Submit2_ServerClick runs only after agreement.
                Submit2.Attributes.Add("Onclick", "return window.confirm('ȷʵҪɾô?');");
            }
        }


        /// <summary>
        /// ItemCreated also fires when items are rebuilt from view state on a postback. DataItem is
        /// then null, so the row check leaves the spans with their saved values.
        /// </summary>
        protected void Repeater1_ItemCreated(Object sender, RepeaterItemEventArgs e)
        {
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                System.Data.DataRowView row = (System.Data.DataRowView)e.Item.DataItem;
                Span bt = (Span)e.Item.FindControl("bt");
                Span text = (Span)e.Item.FindControl("text");
                Span date = (Span)e.Item.FindControl("date");
                Span time = (Span)e.Item.FindControl("time");
             
                if (row != null)
                {
                    text.Text = row["id"].ToString();
                    // Tags are stripped from the decoded title and the result is cut to 150
                    // characters; the same replacement is recomputed in each branch.
                    if (System.Text.RegularExpressions.Regex.Replace(Clean.Decode(row["title"].ToString()), "[<].*?[>]", "").Length > 150)
                    {
                        // += appends to whatever text the item template already gives bt.
                        bt.Text += System.Text.RegularExpressions.Regex.Replace(Clean.Decode(row["title"].ToString()), "[<].*?[>]", "").Substring(0, 150);
                    }
                    else
                    {
                        bt.Text += System.Text.RegularExpressions.Regex.Replace(Clean.Decode(row["title"].ToString()), "[<].*?[>]", "");
                    }

                    date.Text = System.Convert.ToDateTime(row["date"].ToString()).ToShortDateString();
                    // A time of today or earlier is shown in red. A value later than midnight
                    // today compares greater than DateTime.Today and stays plain.
                    if (DateTime.Compare(System.Convert.ToDateTime(row["time"].ToString()), DateTime.Today) <= 0)
                    {
                        time.Text = "<font color=red>" + System.Convert.ToDateTime(row["time"].ToString()).ToString("yyyy-MM-dd") + "</font>";
                    }
                    else
                    {
                        time.Text = System.Convert.ToDateTime(row["time"].ToString()).ToString("yyyy-MM-dd");
                    }
                }
            }
        }
        protected void Submit2_ServerClick(object sender, EventArgs e)
        {
            // A single open connection is shared by every delete in the loop and closed after it.
            conn.ConnOpen();
            foreach (RepeaterItem ri in Repeater1.Items)
            {
                IsChecked = ((HtmlInputCheckBox)ri.FindControl("select")).Checked;

                HtmlInputHidden id = (HtmlInputHidden)ri.FindControl("id");
                // The hidden id is converted before the checkbox is tested, so every item's id
                // must parse, even on unticked rows.
                int nn = System.Convert.ToInt32(id.Value.ToString());
                if (IsChecked)
                {
                    conn.comm = new OleDbCommand("delete from [info] where id=" + nn.ToString() + "", conn.conn);
                    conn.comm.ExecuteNonQuery();
                }
            }
            conn.ConnClose();
            Jscript.Url("" + Request.Url.AbsoluteUri + "");
        }
    }
}
