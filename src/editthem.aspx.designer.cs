public partial class admin_editthem
{
    protected System.Web.UI.WebControls.ListBox ListBox1;

    protected System.Web.UI.HtmlControls.HtmlTextArea TextArea1;
}
