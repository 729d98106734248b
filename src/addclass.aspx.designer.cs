public partial class admin_addclass
{
    protected System.Web.UI.WebControls.DropDownList classid;

    protected System.Web.UI.HtmlControls.HtmlInputText classname;

    protected System.Web.UI.HtmlControls.HtmlInputText classkeywords;

    protected System.Web.UI.HtmlControls.HtmlTextArea classdescription;

    protected System.Web.UI.HtmlControls.HtmlInputText classfather;
}
