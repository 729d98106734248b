public partial class admin_siteseo
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.HtmlControls.HtmlInputSubmit Submit1;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
