public partial class admin_addsearch
{
    protected System.Web.UI.HtmlControls.HtmlTextArea TextArea1;
}
