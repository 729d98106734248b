public partial class admin_infoad
{
    protected System.Web.UI.HtmlControls.HtmlTextArea TextArea1;
}
