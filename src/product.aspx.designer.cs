public partial class product
{
    protected System.Web.UI.WebControls.Repeater Repeater1;

    protected System.Web.UI.WebControls.XmlDataSource apixml;

    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
