/*
 * Edits one bzcms_product record chosen by the id query value. The first request fills the form
 * from the row and keeps the stored picture path in Hidden1. On save, an empty file input updates
 * only the text fields. A chosen file is instead uploaded through Upfile, the old picture under
 * /uppic/ is deleted, the new one is saved and picurl is updated too. Both buttons redirect to the
 * URL saved in ViewState on the first load.
 */
using System;
 
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;



	public partial class admin_editproduct : System.Web.UI.Page
	{
		Conn Conn = new Conn();
		List List = new List();
		Upfile Upfile = new Upfile();
		 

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
					// The URL is stored before the id is parsed and outside the try, so a bad id
					// still leaves the return URL set but its error is not caught.
					this.ViewState["url"]=(Request.UrlReferrer ?? Request.Url).ToString();
					int id=Convert.ToInt32(Clean.Encode(Request.QueryString["id"].ToString()));

					try
					{
						Conn.Xiandatadr("SELECT * FROM [bzcms_product] where id="+id+"");
						while(Conn.dr.Read())
						{
							productname.Value = Conn.dr["name"].ToString();	
							username.Value = Conn.dr["username"].ToString();
							List.Listuserhot(userhot);
							userhot.SelectedValue = Conn.dr["hotid"].ToString();
							// Round-tripping the price through double drops trailing zeros, so a
							// stored 12.50 shows as 12.5.
							productprice.Value = ""+Convert.ToDouble(Conn.dr["price"].ToString())+"";
							productsum.Value = Conn.dr["sumid"].ToString();
							shopurl.Value = Clean.Decode(Conn.dr["shopurl"].ToString());
							producturl.Value = Clean.Decode(Conn.dr["url"].ToString());
							producttext.Text = Clean.Decode(Conn.dr["text"].ToString());
							// Keeps the current picture path so the save handler can remove that
							// file when a new one is uploaded.
							Hidden1.Value = Conn.dr["picurl"].ToString();
						}
						Conn.dr.Close();
						Conn.ConnClose();
					}
					catch
					{
						Conn.dr.Close();
						Conn.ConnClose();
					}
				  }
			} 
		}

		protected void Submit1_ServerClick(object sender, EventArgs e)
		{
			int id=Convert.ToInt32(Clean.Encode(Request.QueryString["id"].ToString()));
			string productname2 = Clean.Encode(productname.Value.ToString());
			string username2 = Clean.Encode(username.Value.ToString());
			string userhot2 = Clean.Encode(userhot.SelectedValue.ToString());
			string productprice2 = Clean.Encode(productprice.Value.ToString());
			string productsum2 = Clean.Encode(productsum.Value.ToString());
			string shopurl2 = Clean.Encode(shopurl.Value.ToString());
			string producturl2 = Clean.Encode(producturl.Value.ToString());
			string producttext2 = Clean.Encode(producttext.Text.ToString());
 
			// An empty value means no file was chosen, so the picurl column is left untouched.
			if(productpic.Value=="")//没图片
			{
				Conn.Cmd("update bzcms_product set "+
					 "name='"+productname2+"' ,"+
					 "username='"+username2+"' ,"+
					 "hotid='"+userhot2+"' ,"+
					 "price='"+productprice2+"' ,"+
					 "sumid='"+productsum2+"' ,"+
					 "shopurl='"+shopurl2+"' ,"+
					 "url='"+producturl2+"' ,"+
					 "text='"+producttext2+"'  where id="+id+""+"");
				 
			}
			else//有图片
			{
                // An empty result from Upload ends the handler with no update and no redirect.
                if(Upfile.Upload(productpic,message)=="")
				{
					return;
				}
				 
				string picurl = Upfile.Upload(productpic,message);

                string picdir = Path.GetFullPath(Server.MapPath("/uppic/"));
                string oldpic = Path.GetFullPath(Path.Combine(picdir, Hidden1.Value + ""));
                if (Hidden1.Value != "" && oldpic.StartsWith(picdir.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                {
                    File.Delete(oldpic);//删除原图片
                }







                // The new file is written at the virtual path that Upload returned, and the same
                // path is stored in picurl.
                productpic.PostedFile.SaveAs(System.Web.HttpContext.Current.Server.MapPath(picurl));

				Conn.Cmd("update bzcms_product set "+
					"name='"+productname2+"' ,"+
					"username='"+username2+"' ,"+
					"hotid='"+userhot2+"' ,"+
					"price='"+productprice2+"' ,"+
					"sumid='"+productsum2+"' ,"+
					"shopurl='"+shopurl2+"' ,"+
					"url='"+producturl2+"' ,"+
					"text='"+producttext2+"' ,"+
					"picurl='"+picurl+"'  where id="+id+""+"");
			}

			Response.Redirect(this.ViewState["url"].ToString());
		}

		protected void Submit2_ServerClick(object sender, EventArgs e)
		{
			Response.Redirect(this.ViewState["url"].ToString());
		}


	}
