public partial class admin_url
{
    protected System.Web.UI.HtmlControls.HtmlInputText url;

    protected System.Web.UI.HtmlControls.HtmlInputText list;

    protected System.Web.UI.HtmlControls.HtmlInputText news;

    protected System.Web.UI.HtmlControls.HtmlInputText listproduct;

    protected System.Web.UI.HtmlControls.HtmlInputText product;

    protected System.Web.UI.HtmlControls.HtmlInputText outshop;

    protected System.Web.UI.HtmlControls.HtmlInputText outproduct;

    protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

    protected System.Web.UI.HtmlControls.HtmlInputSubmit Submit1;
}
