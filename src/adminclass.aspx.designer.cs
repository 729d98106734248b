public partial class admin_adminclass
{
    protected System.Web.UI.WebControls.Repeater Repeater1;

    protected System.Web.UI.HtmlControls.HtmlInputSubmit Submit1;
}
