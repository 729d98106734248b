/*
 * Shows a single content row picked by the aid query value and raises its hit counter. The reader
 * and the update command share one connection. The update runs only while a matching row is being
 * read. Title, keywords and description are kept in protected fields for the page markup. The
 * visible title, an author/date header and the decoded body fill the literals, and the body is
 * prefixed with text read from infotext.asp.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;

public partial class info : System.Web.UI.Page
{
	Conn data = new Conn();
	Text text = new Text();
	protected string _infotitle;
	protected string _infokeywords;
	protected string _infodescription;
	protected void Page_Load(object sender, EventArgs e)
	{
		if (!Page.IsPostBack)
		{
			// A missing aid makes ToString throw before Clean.Encode is reached, and a non-numeric
			// value makes Convert.ToInt32 throw; neither is caught here.
			int aid = Convert.ToInt32(Clean.Encode(Request.QueryString["aid"].ToString()));
			data.ConnOpen();
			OleDbCommand comm = new OleDbCommand("SELECT* From Api_content where Apiid=" + aid + "", data.conn); //添加指令
			// Hitdate is bound to the ? by position; the id is appended to the SQL as an int, so
			// only a number can reach it.
			OleDbCommand comm1 = new OleDbCommand("update Api_content set Pagehit=(Pagehit+1),Hitdate=? Where Apiid=" + aid + "", data.conn);
			comm1.Parameters.AddWithValue("@Hitdate", DateTime.Now.ToString());
			OleDbDataReader dr = comm.ExecuteReader();
			try
			{
				while (dr.Read())
				{
					// The counter is bumped inside the read loop, so an id with no row leaves
					// Pagehit untouched.
					comm1.ExecuteNonQuery();
					_infotitle = dr["Apititle"].ToString();
					infotitle.Text = Clean.ApiTitle(dr["Apititle"].ToString());
					_infokeywords = dr["Efield3"].ToString();
					_infodescription = dr["Efield4"].ToString();
					infostitle.Text = "<div class=\"info1\">" + "<span class=\"infoau\">" + Publicconfig.infouser + "" + dr["Apiuser"].ToString() + "</span><span class=\"infota\"> " + Convert.ToDateTime(dr["Apipdate"].ToString()).ToShortDateString() + "";
					infotext.Text = "" + text.Textpath("/File/Data/Seo/infotext.asp") + "" + Clean.ApiTitle(Clean.Decodeinfo(dr["Apicontent"].ToString()));
					dr.Close();
					data.ConnClose();
				}
			}
			catch
			{
				// Any exception is swallowed after closing the reader and connection, so the page
				// renders whatever fields were set before the failure.
				dr.Close();
				data.ConnClose();
			}
		}
	}
}
