public partial class list
{
    protected Qian81.Span.Span fenye;

    protected System.Web.UI.WebControls.Repeater Repeater1;
}
