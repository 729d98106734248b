/*
 * Adds an info-type category to bzcms_class from an admin form. On first load, a visitor without a
 * loginname cookie is sent to login.aspx; anyone else gets classid filled with the existing info
 * categories. On submit, the four fields go through Clean.Encode and are built into an insert
 * statement, then the page reloads.
 */
using System;
 
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


	public partial class admin_addclass : System.Web.UI.Page
	{
		Conn Conn = new Conn();
		List List = new List();
	  
		
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!Page.IsPostBack)
			{
				if(Request.Cookies["loginname"]==null)
				{
					Jscript.Url("login.aspx");
				}	
				else
				{
					List.Listclass(classid,"select ChannelID,classname as ChannelName from [bzcms_class] where classtype='info'");	
				}
			} 
		}

		protected void Submit1_ServerClick(object sender, EventArgs e)
		{
			 
			string classname2 = Clean.Encode(classname.Value.ToString());
			string classkeywords2 = Clean.Encode(classkeywords.Value.ToString());
			string classdescription2 = Clean.Encode(classdescription.Value.ToString());
			string classfather2 = Clean.Encode(classfather.Value.ToString());
			 

			Conn.Cmd("insert into [bzcms_class]"+
				"(classname,keywords,description,classtype,fatherid)"+
				"values("+
				"'"+classname2+"',"+
				"'"+classkeywords2+"',"+
				"'"+classdescription2+"',"+
				"'info',"+
				"'"+classfather2+"'"+
				")"+"");





			Jscript.Alert("增加成功！"); 
			// Loading the page's own URL starts a fresh GET, so the form comes back empty and
			// Page_Load fills classid again.
			Jscript.Url(""+Request.Url.AbsoluteUri+"");
		}
	}
