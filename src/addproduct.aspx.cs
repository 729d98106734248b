/*
 * Admin page that adds a product. On first load, a visitor without the qian81 cookie is sent to
 * ../index.aspx; otherwise List.Listuserhot fills the userhot list. On submit, each form value
 * passes through Clean.Encode, the picture goes through Upfile.Upload and SaveAs, and one
 * qiangoods row is inserted before the page reloads itself.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Qian81.Span;

public partial class admin_addproduct : System.Web.UI.Page
{
    Conn conn = new Conn();
    List list = new List();
    Upfile upfile = new Upfile();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (Request.Cookies["qian81"] == null)
            {
                Jscript.Url("../index.aspx");
            }
            else
            {
                list.Listuserhot(userhot);
            }
        }
    }
    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        string productname1 = Clean.Encode(productname.Value.ToString());
        string username1 = Clean.Encode(username.Value.ToString());
        string userhot1 = Clean.Encode(userhot.SelectedValue.ToString());
        string productprice1 = Clean.Encode(productprice.Value.ToString());
        string productsum1 = Clean.Encode(productsum.Value.ToString());
        string shopurl1 = Clean.Encode(shopurl.Value.ToString());
        string producturl1 = Clean.Encode(producturl.Value.ToString());
        string producttext1 = Clean.Encode(producttext.Text.ToString());
        // An empty result from Upload makes the handler do nothing: no file is saved and no row is
        // inserted. Upload runs again below to get the value.
        if (upfile.Upload(productpic,message) == "")
        {
            ;
        }
        else
        {
            // The returned value serves two uses: MapPath turns it into a disk path for SaveAs,
            // and the same string is stored in qianImg.
            string productpic1 = upfile.Upload(productpic,message);
            productpic.PostedFile.SaveAs(HttpContext.Current.Server.MapPath(productpic1));
            // Each value is placed between single quotes in the SQL text. qianRq takes the
            // database's now.
            conn.Cmd("insert into qiangoods (qianName,qianWho,qianCount,qianMonery,qianSum,Quanurl,Tiemoney,qianBz,qianImg,qianRq) values ('"+ productname1 + "','"+ username1 + "','"+ userhot1 + "','"+ productprice1 + "','"+ productsum1 + "','"+ shopurl1 + "','"+ producturl1 + "','"+ producttext1 + "','"+ productpic1 + "',now)");
            Jscript.Alert("添加成功！");
            Jscript.Url("" + Request.Url.AbsoluteUri + "");
        }

    }
}
