public partial class admin_editproduct
{
    protected System.Web.UI.HtmlControls.HtmlInputText productname;

    protected System.Web.UI.HtmlControls.HtmlInputText username;

    protected System.Web.UI.WebControls.DropDownList userhot;

    protected System.Web.UI.HtmlControls.HtmlInputText productprice;

    protected System.Web.UI.HtmlControls.HtmlInputText productsum;

    protected System.Web.UI.HtmlControls.HtmlInputText shopurl;

    protected System.Web.UI.HtmlControls.HtmlInputText producturl;

    protected System.Web.UI.WebControls.TextBox producttext;

    protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

    protected System.Web.UI.HtmlControls.HtmlInputFile productpic;

    protected Qian81.Span.Span message;
}
