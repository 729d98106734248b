/*
 * On first load, splits the webemail setting on commas of either width, e.g. "a,b" gives a and b,
 * and appends one line per part together with the request host.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class _500 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            string webhost = ConfigurationManager.ConnectionStrings["webemail"].ConnectionString.ToString().Replace(",", "，");
            string[] hostarr = webhost.Split('，');
            foreach (string host in hostarr)
            {
                message.Text += ",错误网址：" + System.Web.HttpContext.Current.Request.Url.Host + ",错误关键字：" + host + "";
            }
        }

    }
}
