/*
 * Lists products on an admin page and deletes a product together with its picture file. Page_Load,
 * on the first request only, passes login.aspx to Jscript.Url when there is no "admin" cookie;
 * otherwise it binds every product row, highest pid first, to Repeater1. ItemCreated formats each
 * row's price and date and adds a confirm prompt to the delete button. ItemCommand handles "del"
 * by reading the picture path from the product record, deleting that file, deleting the row and
 * reloading the current URL.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Qian81.Span;

public class admin_adminproduct : System.Web.UI.Page
{
    protected Repeater Repeater1;
    protected HtmlForm form1;

    Conn sq = new Conn();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Page.IsPostBack == false)
        {
            if (Request.Cookies["admin"] == null)
            {
                Jscript.Url("login.aspx");
            }
            else
            {
                Repeater1.DataSource = sq.Xiandatads("Select * from product order by pid desc");
                Repeater1.DataBind();
            }
        }
    }


    protected void Repeater1_ItemCreated(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items are skipped because they carry no CheckB button or
        // data row.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView rowview = (DataRowView)e.Item.DataItem;
            Span pprice = (Span)e.Item.FindControl("pprice");
            Span ptm = (Span)e.Item.FindControl("ptm");
            LinkButton sent = (LinkButton)e.Item.FindControl("CheckB");
            sent.Attributes.Add("onclick", "if(confirm('确定删除这件商品信息，删除后不能恢复～'))return true ;else return false");
            // DataItem is set only while binding, so rows recreated on postback get the prompt but
            // keep their formatted text from view state.
            if (rowview != null)
            {
                // A stored price of "12.50" becomes 12.5 and is shown as a red "￥12.5".
                pprice.Text = "<font color=red>￥" + System.Convert.ToDouble(rowview["pprice"].ToString()) + "</font>";
                ptm.Text = System.Convert.ToDateTime(rowview["ptm"].ToString()).ToShortDateString();
            }
        }
    }


    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // CommandArgument must parse as an integer, and it is parsed before the command name is
        // checked.
        int id = System.Convert.ToInt32(e.CommandArgument.ToString());

        if (e.CommandName == "del")
        {
            HtmlInputHidden picurl = (HtmlInputHidden)e.Item.FindControl("picurl");
            sq.ConnOpen();
            System.Data.OleDb.OleDbCommand piccmd = new System.Data.OleDb.OleDbCommand("select picurl from product where pid=?", sq.conn);
            piccmd.Parameters.AddWithValue("@pid", id);
            // Appending to "" turns a null or DBNull result into an empty string, so a missing row
            // or an empty path skips the file delete below.
            picurl.Value = "" + piccmd.ExecuteScalar();   //图片路径取自该商品的记录，不取客户端回传的值
            sq.ConnClose();
            if (picurl.Value == "")
            {
            }
            else
            {
                System.IO.File.Delete(Server.MapPath("/" + picurl.Value + ""));
            }
            sq.Cmd("Delete from product where pid=" + id + "");
            // Reloading the page rebinds the list without the deleted row.
            Jscript.Url("" + Request.Url.AbsoluteUri + "");
        }
    }
}
