/*
 * Lists, adds and edits the rows of the caiji_href table for an admin. On first load it sends the
 * browser to login.aspx when there is no "admin" cookie; otherwise it binds every row, newest id
 * first, to the repeater. While each row is created it gets a delete prompt and a status cell. Row
 * commands delete a row, save its page and number, or clear HrefNextdown, and each one then
 * reloads the same URL. The button inserts a new row from the typed site address.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class admin_addcaiji : System.Web.UI.Page
{
    protected HtmlInputText siteurl;
    protected Button Button1;
    protected Repeater Repeater1;
    protected HtmlForm form1;

    Conn sq = new Conn();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip both the cookie check and the rebind; only the first request does either.
        if (Page.IsPostBack == false)
        {
            if (Request.Cookies["admin"] == null)
            {
                Jscript.Url("login.aspx");
            }
            else
            {

                sq.Xiandatads("Select * from caiji_href order by id desc");
                Repeater1.DataSource = sq.ds;
                Repeater1.DataBind();
            }
        }

    }


    protected void Repeater1_ItemCreated(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items have no Button2 or HrefZt, so only data rows are
        // handled.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView rowview = (DataRowView)e.Item.DataItem;
            Button sent = (Button)e.Item.FindControl("Button2");
            Label zt = (Label)e.Item.FindControl("HrefZt");
            sent.Attributes.Add("onclick", "if(confirm('确定删除这条资料？删除后不能恢复～'))return true ;else return false");
            // DataItem is set only while DataBind runs. On a postback the rows are rebuilt without
            // it, so they get the confirm prompt but no status text.
            if (rowview != null)
            {
                // An HrefYs value of "1" shows the red label. Any other value, including an empty
                // one, shows the copyable input box and the link.
                if (rowview["HrefYs"].ToString() == "1")
                {
                    zt.Text = "<font color=red>系统采集命令</font>";
                }
                else
                {
                    zt.Text = "<input id=\"TextBox1\" name=\"TextBox1\" value=\"复制到地址栏\" size=\"70\" onfocus=\"this.select();\" onclick=\"javascript:this.select();document.execCommand('copy')\"> <a href= target=_blank>点击列表采集</a>";
                }
            }
        }
    }


    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // The argument must parse as an int; a non-numeric value throws before any branch runs.
        int id = System.Convert.ToInt32(e.CommandArgument.ToString());


        // Any command name other than "del" or "edit" falls through to the last branch, which
        // clears HrefNextdown.
        if (e.CommandName == "del")
        {
            sq.Cmd("Delete from caiji_href where id=" + id + "");
            Jscript.Url("" + Request.Url.AbsoluteUri + "");
        }
        else if (e.CommandName == "edit")
        {
            TextBox Caiji_ChannelPage = (TextBox)e.Item.FindControl("Caiji_ChannelPage");
            TextBox Caiji_ChannelNumber = (TextBox)e.Item.FindControl("Caiji_ChannelNumber");
            // Both boxes must hold whole numbers. Typed text such as "abc" throws here, so the
            // update never runs.
            int Caiji_ChannelPage1 = System.Convert.ToInt32(Caiji_ChannelPage.Text.ToString());
            int Caiji_ChannelNumber1 = System.Convert.ToInt32(Caiji_ChannelNumber.Text.ToString());

            sq.Cmd("update caiji_href set HrefPage='" + Caiji_ChannelPage1 + "',HrefNumber=" + Caiji_ChannelNumber1 + "  where id=" + id + "");

            Jscript.Url("" + Request.Url.AbsoluteUri + "");
        }
        else
        {
            sq.Cmd("update caiji_href set HrefNextdown='' where id=" + id + "");
            Jscript.Url("" + Request.Url.AbsoluteUri + "");
        }
    }



    protected void Button1_Click(object sender, EventArgs e)
    {
        // Doubling single quotes keeps the value inside its quoted SQL literal; for example, a'b
        // becomes a''b.
        string kwd = Clean.Encode(siteurl.Value.ToString());
        if (kwd != null)
        {
            kwd = kwd.Replace("'", "''");
        }
        // New rows always start with HrefPage 1 and HrefNumber 200.
        sq.Cmd("insert into caiji_href (HrefSite,HrefPage,HrefNumber) values ('" + kwd + "',1,200)");
        Jscript.Alert("添加成功");
        Jscript.Url("" + Request.Url.AbsoluteUri + "");
    }
}
