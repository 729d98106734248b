/*
 * Edits one bzcms_info record chosen by the id query value. On the first request Page_Load reads
 * the row through the shared Conn, fills the form and saves the referring URL in ViewState.
 * Submit1 builds an update from the form fields and Submit2 only returns; both redirect to that
 * saved URL, so they rely on the first load having stored it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


	public partial class admin_editinfo : System.Web.UI.Page
	{
		Conn Conn = new Conn();
		List List = new List();
	 
		
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!Page.IsPostBack)
			{
				// Without the loginname cookie, Jscript.Url is called with the login page and no
				// record is loaded.
				if(Request.Cookies["loginname"]==null)
				{
					Jscript.Url("login.aspx");
				}	
				else
				{
					try
					{
						int id=Convert.ToInt32(Clean.Encode(Request.QueryString["id"].ToString()));
						// UrlReferrer is null when the page is opened directly, so the page's own
						// URL is kept instead; ViewState carries it into later postbacks.
						this.ViewState["url"]=(Request.UrlReferrer ?? Request.Url).ToString();
						
						Conn.Xiandatadr("SELECT * FROM [bzcms_info] where id="+id+"");
						while(Conn.dr.Read())
						{
							infotitle.Value = Conn.dr["title"].ToString();		
							// The class list is filled before the stored classid is selected
							// below, so the selection has an item to match.
							List.Listclass(classid,"select ChannelID,classname as ChannelName from [bzcms_class] where classtype='info'");
							infokeywords.Value = Conn.dr["keywords"].ToString();		
							infodescription.Value = Conn.dr["description"].ToString();				
							classid.SelectedValue = Conn.dr["classid"].ToString();
				 			infotext.Text = Clean.Decodeinfo(Conn.dr["text"].ToString());
							infotime.Value=Convert.ToDateTime(Conn.dr["infotime"].ToString()).ToShortDateString();
						}
						Conn.dr.Close();
						Conn.ConnClose();
					}
					catch
					{
						// A missing or non-numeric id, or a failed read, lands here, and any
						// fields not yet filled stay empty.
						Conn.dr.Close();
						Conn.ConnClose();
					}
				}
			} 
		}

		protected void Submit1_ServerClick(object sender, EventArgs e)
		{

			int id=Convert.ToInt32(Clean.Encode(Request.QueryString["id"].ToString()));
			string infotitle1 = Clean.Encode(infotitle.Value.ToString());
			// The selected value is parsed as a number, so it goes into the update unquoted, like
			// id.
			int classid1 = Convert.ToInt32(Clean.Encode(classid.SelectedValue.ToString()));
			string infokeywords1 = Clean.Encode(infokeywords.Value.ToString());
			string infodescription1 = Clean.Encode(infodescription.Value.ToString());
			string infotext1 = Clean.Encode(infotext.Text.ToString());
			string infotime1 = Clean.Encode(infotime.Value.ToString());
			 
			
			string update="";
			update = "update bzcms_info set title='"+infotitle1+"',keywords='"+infokeywords1+"',description='"+infodescription1+"',classid="+classid1+",text='"+infotext1+"',infotime='"+infotime1+"'  where id="+id+""+"";


			Conn.Cmd(update);			
			Response.Redirect(this.ViewState["url"].ToString());

		}

		protected void Submit2_ServerClick(object sender, EventArgs e)
		{
			Response.Redirect(this.ViewState["url"].ToString());
		}
	}
