public partial class install
{
    protected System.Web.UI.WebControls.Label Label1;

    protected System.Web.UI.WebControls.Label Label2;

    protected System.Web.UI.WebControls.Label Label3;

    protected System.Web.UI.WebControls.Label Label4;

    protected System.Web.UI.HtmlControls.HtmlInputText adminuser;

    protected System.Web.UI.HtmlControls.HtmlInputPassword adminpass;

    protected System.Web.UI.HtmlControls.HtmlInputSubmit Submit1;
}
