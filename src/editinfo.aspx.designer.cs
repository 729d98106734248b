public partial class admin_editinfo
{
    protected System.Web.UI.HtmlControls.HtmlInputText infotitle;

    protected System.Web.UI.WebControls.DropDownList classid;

    protected System.Web.UI.HtmlControls.HtmlInputText infokeywords;

    protected System.Web.UI.HtmlControls.HtmlTextArea infodescription;

    protected System.Web.UI.WebControls.TextBox infotext;

    protected System.Web.UI.HtmlControls.HtmlInputText infotime;
}
