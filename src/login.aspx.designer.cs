public partial class login
{
    protected System.Web.UI.HtmlControls.HtmlInputText adminuser;

    protected System.Web.UI.HtmlControls.HtmlInputPassword adminpass;

    protected System.Web.UI.HtmlControls.HtmlInputSubmit Submit1;
}
