/*
 * Lists ten rows per page from Api_content, keeping rows whose Apipemit is 1 and whose Efield2
 * matches the "sid" query value, newest Apiid first. Page_Load runs only on the first request:
 * without sid it calls Jscript.Url("/"); otherwise it writes numbered page links into fenye and
 * binds the current page's rows to Repeater1. While binding, Repeater1_ItemCreated appends HTML
 * for each row into that item's Span1 and sets the three class fields, so afterwards they hold the
 * last bound row's values.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
using Qian81.Span;

public partial class list : System.Web.UI.Page
{
	Conn data = new Conn();
	protected string _classname;
	protected string _classkeywords;
	protected string _classdescription;
	protected void Page_Load(object sender, EventArgs e)
	{
		if (!Page.IsPostBack)
		{
			if (Request.QueryString["sid"] == null)
			{
				Jscript.Url("/");
			}
			else
			{

				// Convert.ToInt32 throws if the encoded sid is not a whole number.
				int lclassid = Convert.ToInt32(Clean.Encode(Request.QueryString["sid"].ToString()));
				int page = 1;
				if (HttpContext.Current.Request.QueryString["page"] != null)
				{
					try
					{
						// A page value that does not parse falls back to page 1.
						page = Convert.ToInt32(HttpContext.Current.Request.QueryString["page"]);
					}
					catch
					{
						page = 1;
					}
				}
				string sql = "SELECT* From Api_content where Apipemit=1 and Efield2=" + lclassid + "";
				int sizie = data.Count(sql);        //数据条数
				int sizie1 = 10;        //每页显示的条数
				int count;
				// For example, 23 rows give 23 % 10 = 3, so count = 2 + 1 = 3 pages; 20 rows give
				// exactly 2.
				if (sizie % sizie1 == 0)        //数据条数整除每页条数时将相除成绩赋值给总页数
				{
					count = sizie / sizie1;
				}
				else                            //数据条数不整除每页条数时将相除成绩除1再加1赋值给总页数
				{
					count = (sizie / sizie1) + 1;
				}


				fenye.Text += "<div class=\"pagelist\">";
				// With zero rows count is 0 and only the empty pagelist div is written.
				for (int i = 1; i <= count; i++)
				{
					string lang = "<a href=\"" + Publicconfig.list + "?sid=" + lclassid + "&amp;page=" + i + "" + Publicconfig.url + "\"";

					if (i == page)
					{
						fenye.Text += "<span><strong>" + lang + "><font color=red>" + i + "</font></a></strong></span>";
					}
					else
					{
						fenye.Text += "<span><strong>" + lang + ">" + i + "</a></strong></span>";
					}

				}
				fenye.Text += "</div>";



				// With no rows the repeater is never bound and stays empty.
				if (sizie != 0)
				{
					string sqltext;
					if (page == 1)
					{
						sqltext = "top " + sizie1.ToString() + " * from Api_content where Apipemit=1 and Efield2=" + lclassid + " order by Apiid desc";
					}
					else
					{
						// The inner query takes the first (page-1)*10 ids in descending order, and
						// its minimum is the last id already shown; for page 3 that is the
						// smallest of the top 20, and the next ten ids below it are returned.
						sqltext = "top " + sizie1.ToString() + "* from Api_content where Apipemit=1 and Efield2=" + lclassid + " and Apiid < ((select min(Apiid) from (select top " + ((page - 1) * sizie1).ToString() + " Apiid  from Api_content where Apipemit=1 and Efield2=" + lclassid + " order by Apiid Desc) as T) ) order by Apiid desc";
					}
					Repeater1.DataSource = data.Xiandatads(sqltext);
					Repeater1.DataBind();

				}
			}
		}
	}
	protected void Repeater1_ItemCreated(object sender, RepeaterItemEventArgs e)
	{
		// Header, footer and separator items carry no row and are skipped.
		if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
		{
			DataRowView drv = (DataRowView)e.Item.DataItem;
			Span url = (Span)e.Item.FindControl("Span1");

			// DataItem is only set while DataBind runs, so items rebuilt without binding are left
			// untouched.
			if (drv != null)
			{
				if (Request.QueryString["SpecialName"] == "" || Request.QueryString["SpecialName"] == null)
				{
					_classname = drv["Apititle"].ToString();
				}
				else
				{
					_classname = drv["Apititle"].ToString() + "_" + Request.QueryString["SpecialName"] + "";
				}
				_classkeywords = drv["Efield3"].ToString();
				_classdescription = drv["Efield4"].ToString();
				url.Text += ("<span class=\"pic\"><a href=\"http://" + System.Web.HttpContext.Current.Request.Url.Host + "/" + Publicconfig.news + "/" + drv["Apiid"].ToString() + "" + Publicconfig.url + "\"><img src=../upload/" + drv["Efield8"].ToString() + " alt=\"" + Clean.ApiTitle(drv["Apititle"].ToString()) + "\"></a></span><div class=\"contitem\"> <div class=\"ft\"><p class=\"subtext\">" + Convert.ToDateTime(drv["Apipdate"].ToString()).ToShortDateString() + "</p></div>");
				url.Text += ("<p class=\"title\"><a class=\"text\" href=\"" + Publicconfig.infouser + "\">" + drv["Apiuser"].ToString() + "</a></div></div>");
				// Tags are stripped with a regex before measuring; a 200-character text keeps only
				// its first 150 characters.
				if (System.Text.RegularExpressions.Regex.Replace(Clean.Decode(drv["Apicontent"].ToString()), "<[^<]*>", "").Length > 150)
				{
					url.Text = url.Text + "" + System.Text.RegularExpressions.Regex.Replace(Clean.Decode(drv["Apicontent"].ToString()), "<[^<]*>", "").Substring(0, 150) + "";
				}
				else
				{

					url.Text += System.Text.RegularExpressions.Regex.Replace(Clean.Decode(drv["Apicontent"].ToString()), "<[^<]*>", "");
				}

			}
		}



	}

}
