public partial class admin_addwei
{
    protected System.Web.UI.HtmlControls.HtmlTextArea tkeywords;

    protected System.Web.UI.HtmlControls.HtmlTextArea ikeywords;
}
