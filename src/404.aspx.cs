/*
 * Builds the not-found page's link list from the "siteurl" connection string, turning each entry
 * into an absolute link on the current request host.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class _404 : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.Label message;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {

            string[] farr = System.Configuration.ConfigurationManager.ConnectionStrings["siteurl"].ConnectionString.ToString().Replace("http://", "").Split('，');
            foreach (string m in farr)
            {

                message.Text += "<a href='http://" + System.Web.HttpContext.Current.Request.Url.Host + "" + m + "'>http://" + System.Web.HttpContext.Current.Request.Url.Host + "" + m + "</a><br />";

            }
        }


    }
}
